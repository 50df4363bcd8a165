// Stand-in for Microsoft SQL Server, which can't be had on these machines. It listens on
// 127.0.0.1, speaks the part of TDS 7.4 that System.Data.SqlClient (as Mono ships it) uses, and
// hands every statement to SQLite: the database file is created from db/Publisher.sql when new.
//
//   dotnet run --project stubs/SqlServer -- <port> <database file> <schema file>
//
// Login takes any user and password. Requests served: SQL batches, sp_executesql calls with
// typed parameters, and transaction begin, commit and rollback. Results carry each column's type
// from the SQLite column's declared type (int, bit, float, datetime, nvarchar).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main( string[] args )
		{
			if( args.Length != 3 )
			{
				Console.Error.WriteLine( "usage: SqlServer <port> <database file> <schema file>" );
				return 2;
			}
			int port = int.Parse( args[0], CultureInfo.InvariantCulture );
			string connectionString = new SqliteConnectionStringBuilder { DataSource = Path.GetFullPath( args[1] ) }.ToString();
			if( !File.Exists( args[1] ) )
			{
				using( SqliteConnection db = new SqliteConnection( connectionString ) )
				{
					db.Open();
					using( SqliteCommand command = db.CreateCommand() )
					{
						command.CommandText = "PRAGMA journal_mode=WAL;" + File.ReadAllText( args[2] );
						command.ExecuteNonQuery();
					}
				}
			}
			TcpListener listener = new TcpListener( IPAddress.Loopback, port );
			listener.Start();
			Console.WriteLine( "listening on 127.0.0.1:" + port );
			while( true )
			{
				TcpClient client = listener.AcceptTcpClient();
				Session session = new Session( client, connectionString );
				new Thread( session.Run ) { IsBackground = true }.Start();
			}
		}
	}

	/// <summary>One client connection, with its own SQLite connection and transaction.</summary>
	internal class Session
	{
		// Packet types.
		const byte SqlBatch = 0x01, Rpc = 0x03, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10,
			PreLogin = 0x12, TransactionManager = 0x0E;
		// Tokens.
		const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
			EnvChange = 0xE3, LoginAck = 0xAD, Error = 0xAA, ReturnStatus = 0x79;
		// DONE status bits.
		const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		// Types.
		const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DateTimeN = 0x6F, DecimalN = 0x6A, NumericN = 0x6C,
			NVarChar = 0xE7, NChar = 0xEF;
		// Chinese_PRC_CI_AS.
		static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
		static readonly DateTime BaseDate = new DateTime( 1900, 1, 1 );

		enum Kind { Int, BigInt, Bit, Float, DateTime, String }

		readonly TcpClient client;
		readonly Stream stream;
		readonly SqliteConnection db;
		SqliteTransaction transaction;
		long transactionId;
		int packetSize = 4096;
		readonly MemoryStream output = new MemoryStream();
		readonly BinaryWriter w;

		public Session( TcpClient client, string connectionString )
		{
			this.client = client;
			stream = client.GetStream();
			db = new SqliteConnection( connectionString );
			w = new BinaryWriter( output, Encoding.Unicode );
		}

		public void Run()
		{
			try
			{
				db.Open();
				byte type, status;
				byte[] message;
				while( ReadMessage( out type, out status, out message ) )
				{
					// A pooled connection handed out again asks for a reset: its transaction ends.
					if( ( status & 0x08 ) != 0 && null != transaction )
						EndTransaction( false );
					BinaryReader r = new BinaryReader( new MemoryStream( message ), Encoding.Unicode );
					switch( type )
					{
						case PreLogin: SendPreLogin(); break;
						case Login7: Login( r ); break;
						case SqlBatch: SkipAllHeaders( r ); Execute( ReadRest( r ), null, false ); break;
						case Rpc: SkipAllHeaders( r ); CallProcedure( r ); break;
						case TransactionManager: SkipAllHeaders( r ); ManageTransaction( r ); break;
						// Each request here finishes before the next message is read, so an
						// attention cancels nothing and only gets its acknowledgment. SQL Server
						// stops the request that is still running.
						case Attention: DoneToken( Done, DoneAttention, 0, 0 ); break;
						default: return;
					}
					Flush();
				}
			}
			catch( IOException )
			{
			}
			finally
			{
				transaction?.Dispose();
				db.Dispose();
				client.Close();
			}
		}

		bool ReadMessage( out byte type, out byte status, out byte[] message )
		{
			MemoryStream body = new MemoryStream();
			byte[] header = new byte[8];
			type = status = 0;
			do
			{
				if( !ReadExactly( header, 8 ) )
				{
					message = null;
					return false;
				}
				type = header[0];
				status |= header[1];
				byte[] part = new byte[( ( header[2] << 8 ) | header[3] ) - 8];
				if( !ReadExactly( part, part.Length ) )
					throw new IOException( "connection closed inside a packet" );
				body.Write( part, 0, part.Length );
			}
			while( ( header[1] & 0x01 ) == 0 );
			message = body.ToArray();
			return true;
		}

		bool ReadExactly( byte[] buffer, int count )
		{
			int read = 0;
			while( read < count )
			{
				int n = stream.Read( buffer, read, count - read );
				if( n == 0 )
					return false;
				read += n;
			}
			return true;
		}

		/// <summary>Sends what the tokens wrote as a tabular result, in packets of the agreed size.</summary>
		void Flush()
		{
			byte[] data = output.ToArray();
			output.SetLength( 0 );
			int offset = 0, packetId = 1;
			do
			{
				int length = Math.Min( packetSize - 8, data.Length - offset );
				bool last = offset + length == data.Length;
				byte[] header = { TabularResult, (byte)( last ? 1 : 0 ), (byte)( ( length + 8 ) >> 8 ), (byte)( length + 8 ), 0, 0, (byte)packetId++, 0 };
				stream.Write( header, 0, 8 );
				stream.Write( data, offset, length );
				offset += length;
			}
			while( offset < data.Length );
			stream.Flush();
		}

		static void SkipAllHeaders( BinaryReader r )
		{
			int length = r.ReadInt32();
			r.BaseStream.Seek( length - 4, SeekOrigin.Current );
		}

		static string ReadRest( BinaryReader r )
		{
			return Encoding.Unicode.GetString( r.ReadBytes( (int)( r.BaseStream.Length - r.BaseStream.Position ) ) );
		}

		static string ReadBVarChar( BinaryReader r )
		{
			return Encoding.Unicode.GetString( r.ReadBytes( r.ReadByte() * 2 ) );
		}

		void BVarChar( string value )
		{
			w.Write( (byte)value.Length );
			w.Write( Encoding.Unicode.GetBytes( value ) );
		}

		void SendPreLogin()
		{
			// Options: version, encryption (not supported), instance (ok), thread id, MARS (off).
			byte[] options = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF };
			w.Write( options );
			w.Write( new byte[] { 11, 0, 0x08, 0x34, 0, 0 } );
			w.Write( new byte[] { 0x02, 0x00, 0x00 } );
		}

		void Login( BinaryReader r )
		{
			// The database named in the login is only echoed back, with no check that it exists.
			// SQL Server refuses a login whose database it cannot open.
			r.BaseStream.Position = 8;
			packetSize = r.ReadInt32();
			r.BaseStream.Position = 68;
			int databaseOffset = r.ReadUInt16(), databaseLength = r.ReadUInt16();
			r.BaseStream.Position = databaseOffset;
			string database = Encoding.Unicode.GetString( r.ReadBytes( databaseLength * 2 ) );

			EnvChangeString( 1, database.Length > 0 ? database : "master", "master" );
			w.Write( EnvChange );
			w.Write( (ushort)( 3 + Collation.Length ) );
			w.Write( (byte)7 );
			w.Write( (byte)Collation.Length );
			w.Write( Collation );
			w.Write( (byte)0 );
			EnvChangeString( 4, packetSize.ToString( CultureInfo.InvariantCulture ), "4096" );

			string program = "Microsoft SQL Server";
			w.Write( LoginAck );
			w.Write( (ushort)( 1 + 4 + 1 + program.Length * 2 + 4 ) );
			w.Write( (byte)1 );
			w.Write( new byte[] { 0x74, 0x00, 0x00, 0x04 } );
			BVarChar( program );
			w.Write( new byte[] { 11, 0, 0x08, 0x34 } );
			DoneToken( Done, 0, 0, 0 );
		}

		void EnvChangeString( byte type, string newValue, string oldValue )
		{
			w.Write( EnvChange );
			w.Write( (ushort)( 3 + ( newValue.Length + oldValue.Length ) * 2 ) );
			w.Write( type );
			BVarChar( newValue );
			BVarChar( oldValue );
		}

		void DoneToken( byte token, ushort status, ushort command, long count )
		{
			w.Write( token );
			w.Write( status );
			w.Write( command );
			w.Write( count );
		}

		void ErrorToken( string message )
		{
			w.Write( Error );
			w.Write( (ushort)( 4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4 ) );
			w.Write( 50000 );
			w.Write( (byte)1 );
			w.Write( (byte)16 );
			w.Write( (ushort)message.Length );
			w.Write( Encoding.Unicode.GetBytes( message ) );
			w.Write( (byte)0 );
			w.Write( (byte)0 );
			w.Write( 1 );
		}

		/// <summary>An RPC request: sp_executesql with the statement, its declaration and the values.</summary>
		void CallProcedure( BinaryReader r )
		{
			ushort nameLength = r.ReadUInt16();
			string procedure = nameLength == 0xFFFF ? ( r.ReadUInt16() == 10 ? "sp_executesql" : "" )
				: Encoding.Unicode.GetString( r.ReadBytes( nameLength * 2 ) );
			r.ReadUInt16();
			List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
			try
			{
				// Any procedure other than sp_executesql gets an error here, while SQL Server runs
				// whichever stored procedure is named.
				if( !string.Equals( procedure, "sp_executesql", StringComparison.OrdinalIgnoreCase ) )
					throw new NotSupportedException( "Only sp_executesql can be called: " + procedure );
				while( r.BaseStream.Position < r.BaseStream.Length )
				{
					string name = ReadBVarChar( r );
					r.ReadByte();
					parameters.Add( new KeyValuePair<string, object>( name, ReadValue( r ) ) );
				}
			}
			catch( Exception ex ) when( ex is NotSupportedException || ex is EndOfStreamException )
			{
				ErrorToken( ex.Message );
				DoneToken( DoneProc, DoneError, 0, 0 );
				return;
			}
			Execute( (string)parameters[0].Value, parameters.GetRange( 2, parameters.Count - 2 ), true );
		}

		/// <summary>Reads a parameter's TYPE_INFO and value.</summary>
		static object ReadValue( BinaryReader r )
		{
			byte type = r.ReadByte();
			switch( type )
			{
				case IntN:
				case BitN:
				case FltN:
				case DateTimeN:
				{
					r.ReadByte();
					byte length = r.ReadByte();
					if( length == 0 )
						return null;
					if( type == BitN )
						return r.ReadByte() != 0 ? 1L : 0L;
					if( type == FltN )
						return length == 4 ? r.ReadSingle() : r.ReadDouble();
					if( type == DateTimeN )
					{
						DateTime value = length == 4 ? BaseDate.AddDays( r.ReadUInt16() ).AddMinutes( r.ReadUInt16() )
							: BaseDate.AddDays( r.ReadInt32() ).AddMilliseconds( r.ReadUInt32() * 10 / 3.0 );
						return value.ToString( "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture );
					}
					return length == 1 ? r.ReadByte() : length == 2 ? r.ReadInt16() : length == 4 ? r.ReadInt32() : r.ReadInt64();
				}
				case DecimalN:
				case NumericN:
				{
					r.ReadByte();
					r.ReadByte();
					byte scale = r.ReadByte();
					byte length = r.ReadByte();
					if( length == 0 )
						return null;
					bool positive = r.ReadByte() == 1;
					byte[] magnitude = r.ReadBytes( length - 1 );
					decimal value = 0;
					for( int i = magnitude.Length - 1; i >= 0; i-- )
						value = value * 256 + magnitude[i];
					for( int i = 0; i < scale; i++ )
						value /= 10;
					// Decimal and numeric values reach SQLite as double, so they lose the
					// exactness SQL Server keeps for them.
					return (double)( positive ? value : -value );
				}
				case NVarChar:
				case NChar:
				{
					ushort maxLength = r.ReadUInt16();
					r.ReadBytes( Collation.Length );
					if( maxLength != 0xFFFF )
					{
						ushort length = r.ReadUInt16();
						return length == 0xFFFF ? null : Encoding.Unicode.GetString( r.ReadBytes( length ) );
					}
					// PLP: total length, then chunks up to a zero-length one.
					if( r.ReadUInt64() == ulong.MaxValue )
						return null;
					MemoryStream text = new MemoryStream();
					for( uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32() )
						text.Write( r.ReadBytes( (int)chunk ), 0, (int)chunk );
					return Encoding.Unicode.GetString( text.ToArray() );
				}
				default:
					throw new NotSupportedException( "Parameter type 0x" + type.ToString( "X2" ) + " is not supported." );
			}
		}

		void ManageTransaction( BinaryReader r )
		{
			ushort request = r.ReadUInt16();
			// Only a begin with no transaction open, a commit and a rollback are honoured. Any
			// other request, such as a savepoint, gets an error here, while SQL Server carries it
			// out.
			if( request == 5 && null == transaction )
			{
				transaction = db.BeginTransaction();
				transactionId++;
				w.Write( EnvChange );
				w.Write( (ushort)( 3 + 8 ) );
				w.Write( (byte)8 );
				w.Write( (byte)8 );
				w.Write( transactionId );
				w.Write( (byte)0 );
			}
			else if( ( request == 7 || request == 8 ) && null != transaction )
			{
				EndTransaction( request == 7 );
				w.Write( EnvChange );
				w.Write( (ushort)( 3 + 8 ) );
				w.Write( (byte)( request == 7 ? 9 : 10 ) );
				w.Write( (byte)0 );
				w.Write( (byte)8 );
				w.Write( transactionId );
			}
			else
			{
				ErrorToken( "Transaction request " + request + " is not supported here." );
				DoneToken( Done, DoneError, 0, 0 );
				return;
			}
			DoneToken( Done, 0, 0, 0 );
		}

		void EndTransaction( bool commit )
		{
			if( commit )
				transaction.Commit();
			else
				transaction.Rollback();
			transaction.Dispose();
			transaction = null;
		}

		/// <summary>
		/// Runs the SQL on SQLite and writes its result sets and the affected-row count, or an
		/// error. T-SQL's dbo. schema prefix is dropped; [names] and @parameters SQLite takes as
		/// they are.
		/// </summary>
		void Execute( string sql, List<KeyValuePair<string, object>> parameters, bool rpc )
		{
			byte done = rpc ? DoneInProc : Done;
			try
			{
				using( SqliteCommand command = db.CreateCommand() )
				{
					command.CommandText = Regex.Replace( sql, @"\bdbo\.", "", RegexOptions.IgnoreCase );
					command.Transaction = transaction;
					if( null != parameters )
						foreach( KeyValuePair<string, object> parameter in parameters )
							command.Parameters.AddWithValue( parameter.Key, parameter.Value ?? DBNull.Value );
					using( SqliteDataReader reader = command.ExecuteReader() )
					{
						while( reader.FieldCount > 0 )
						{
							WriteResultSet( reader, done );
							if( !reader.NextResult() )
								break;
						}
						if( reader.RecordsAffected >= 0 )
							DoneToken( done, (ushort)( DoneCount | ( rpc ? DoneMore : 0 ) ), CommandCode( sql ), reader.RecordsAffected );
						else if( !rpc )
							DoneToken( Done, 0, 0, 0 );
					}
				}
				if( rpc )
				{
					w.Write( ReturnStatus );
					w.Write( 0 );
					DoneToken( DoneProc, 0, 0, 0 );
				}
			}
			catch( Exception ex )
			{
				// Rows already written for earlier statements in the batch are thrown away, so the
				// client sees only the error. SQL Server delivers the results produced before a
				// failing statement.
				output.SetLength( 0 );
				ErrorToken( ex.Message );
				DoneToken( rpc ? DoneProc : Done, DoneError, 0, 0 );
			}
		}

		static ushort CommandCode( string sql )
		{
			string verb = sql.TrimStart().Split( ' ', '\t', '\r', '\n' )[0].ToUpperInvariant();
			return verb == "INSERT" ? (ushort)0xC3 : verb == "DELETE" ? (ushort)0xC4 : verb == "UPDATE" ? (ushort)0xC5 : (ushort)0;
		}

		static Kind KindOf( string declaredType )
		{
			string type = declaredType.ToLowerInvariant();
			if( type.Contains( "bigint" ) )
				return Kind.BigInt;
			if( type.Contains( "int" ) )
				return Kind.Int;
			if( type.Contains( "bit" ) || type.Contains( "bool" ) )
				return Kind.Bit;
			if( type.Contains( "real" ) || type.Contains( "floa" ) || type.Contains( "doub" ) || type.Contains( "dec" ) || type.Contains( "num" ) )
				return Kind.Float;
			if( type.Contains( "date" ) || type.Contains( "time" ) )
				return Kind.DateTime;
			return Kind.String;
		}

		void WriteResultSet( SqliteDataReader reader, byte done )
		{
			// The first row, if any, is read before the column types are taken, so that a column
			// with no declared type (an expression) is typed by its value.
			bool hasRow = reader.Read();
			Kind[] kinds = new Kind[reader.FieldCount];
			w.Write( ColMetadata );
			w.Write( (ushort)kinds.Length );
			for( int i = 0; i < kinds.Length; i++ )
			{
				kinds[i] = KindOf( reader.GetDataTypeName( i ) );
				w.Write( 0 );
				// Every column is flagged nullable: SqlClient reads a non-nullable INTN as a fixed int.
				w.Write( (ushort)0x0001 );
				switch( kinds[i] )
				{
					case Kind.Int: w.Write( IntN ); w.Write( (byte)4 ); break;
					case Kind.BigInt: w.Write( IntN ); w.Write( (byte)8 ); break;
					case Kind.Bit: w.Write( BitN ); w.Write( (byte)1 ); break;
					case Kind.Float: w.Write( FltN ); w.Write( (byte)8 ); break;
					case Kind.DateTime: w.Write( DateTimeN ); w.Write( (byte)8 ); break;
					// Every text column is described as nvarchar(max), while SQL Server gives the
					// column's declared length.
					default: w.Write( NVarChar ); w.Write( (ushort)0xFFFF ); w.Write( Collation ); break;
				}
				BVarChar( reader.GetName( i ) );
			}
			long rows = 0;
			for( ; hasRow; hasRow = reader.Read(), rows++ )
			{
				w.Write( Row );
				for( int i = 0; i < kinds.Length; i++ )
					WriteValue( kinds[i], reader.GetValue( i ) );
			}
			DoneToken( done, (ushort)( DoneMore | DoneCount ), 0xC1, rows );
		}

		void WriteValue( Kind kind, object value )
		{
			bool isNull = value == null || value is DBNull;
			switch( kind )
			{
				case Kind.Int:
				case Kind.BigInt:
					if( isNull )
						w.Write( (byte)0 );
					else if( kind == Kind.Int )
					{
						w.Write( (byte)4 );
						w.Write( Convert.ToInt32( value, CultureInfo.InvariantCulture ) );
					}
					else
					{
						w.Write( (byte)8 );
						w.Write( Convert.ToInt64( value, CultureInfo.InvariantCulture ) );
					}
					break;
				case Kind.Bit:
					w.Write( (byte)( isNull ? 0 : 1 ) );
					if( !isNull )
						w.Write( (byte)( Convert.ToInt64( value, CultureInfo.InvariantCulture ) != 0 ? 1 : 0 ) );
					break;
				case Kind.Float:
					w.Write( (byte)( isNull ? 0 : 8 ) );
					if( !isNull )
						w.Write( Convert.ToDouble( value, CultureInfo.InvariantCulture ) );
					break;
				case Kind.DateTime:
					w.Write( (byte)( isNull ? 0 : 8 ) );
					if( !isNull )
					{
						DateTime date = DateTime.Parse( Convert.ToString( value, CultureInfo.InvariantCulture ), CultureInfo.InvariantCulture );
						w.Write( (int)( date.Date - BaseDate ).TotalDays );
						w.Write( (uint)Math.Min( Math.Round( date.TimeOfDay.TotalMilliseconds * 0.3 ), 25919999 ) );
					}
					break;
				default:
					if( isNull )
					{
						w.Write( ulong.MaxValue );
						break;
					}
					byte[] text = Encoding.Unicode.GetBytes( Convert.ToString( value, CultureInfo.InvariantCulture ) );
					w.Write( (ulong)text.Length );
					if( text.Length > 0 )
					{
						w.Write( (uint)text.Length );
						w.Write( text );
					}
					w.Write( 0u );
					break;
			}
		}
	}
}
