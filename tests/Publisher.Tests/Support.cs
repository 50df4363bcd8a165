using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Publisher.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in on a new database, on the port of the "Publisher" connection
	/// string that MainForm reads from this assembly's configuration file.
	/// </summary>
	public sealed class Database : IDisposable
	{
		public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["Publisher"].ConnectionString;
		readonly ProcessStartInfo start;
		Process server;
		/// <summary>The tests' files, under the home folder, which the folder dialog's tree shows.</summary>
		public static readonly string Folder = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal ), "publisher-tests-" + Guid.NewGuid().ToString( "N" ) );

		public Database()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while( !File.Exists( Path.Combine( root, "db", "Publisher.sql" ) ) )
				root = Path.GetDirectoryName( root.TrimEnd( Path.DirectorySeparatorChar ) );
			string serverDll = Directory.GetFiles( Path.Combine( root, "stubs", "SqlServer", "bin" ), "SqlServer.dll", SearchOption.AllDirectories )
				.OrderByDescending( File.GetLastWriteTimeUtc ).First();
			Directory.CreateDirectory( Folder );
			string port = new SqlConnectionStringBuilder( ConnectionString ).DataSource.Split( ',' )[1];
			start = new ProcessStartInfo( "dotnet",
				$"\"{serverDll}\" {port} \"{Path.Combine( Folder, "test.db" )}\" \"{Path.Combine( root, "db", "Publisher.sql" )}\"" )
			{ UseShellExecute = false, RedirectStandardOutput = true };
			Start();
		}

		/// <summary>Starts the stand-in, again on the same database file after Stop.</summary>
		public void Start()
		{
			server = Process.Start( start );
			Assert.StartsWith( "listening", server.StandardOutput.ReadLine() );
		}

		/// <summary>Stops the stand-in, which drops every open connection.</summary>
		public void Stop()
		{
			SqlConnection.ClearAllPools();
			server.Kill();
			server.WaitForExit();
		}

		public void Dispose()
		{
			Stop();
			Directory.Delete( Folder, true );
		}

		public static string NewFolder()
		{
			return Directory.CreateDirectory( Path.Combine( Folder, Guid.NewGuid().ToString( "N" ) ) ).FullName;
		}

		public static object Scalar( string sql, params object[] values )
		{
			return Column( sql, values ).FirstOrDefault();
		}

		/// <summary>The first column of the rows the SQL returns; values go in as @p0, @p1 …</summary>
		public static List<object> Column( string sql, params object[] values )
		{
			List<object> result = new List<object>();
			using( SqlConnection connection = new SqlConnection( ConnectionString ) )
			using( SqlCommand command = new SqlCommand( sql, connection ) )
			{
				for( int i = 0; i < values.Length; i++ )
					command.Parameters.AddWithValue( "@p" + i, values[i] ?? DBNull.Value );
				connection.Open();
				using( SqlDataReader reader = command.ExecuteReader() )
					while( reader.Read() )
						result.Add( reader[0] );
			}
			return result;
		}

		public static int Insert( string table, string key, string columns, params object[] values )
		{
			string parameters = string.Join( ", ", values.Select( ( v, i ) => "@p" + i ) );
			Scalar( $"INSERT INTO {table} ({columns}) VALUES ({parameters})", values );
			return Convert.ToInt32( Scalar( $"SELECT MAX({key}) FROM {table}" ) );
		}

		/// <summary>
		/// A new class in grade 初三 with two students, the second one suspended; each has a resume,
		/// a family member, a term summary, an award and a punishment.
		/// </summary>
		public static Pupils NewClass( string name )
		{
			Pupils pupils = new Pupils { ClassName = name, ClassID = Insert( "Class", "ClassID", "GradeID, Name", 3, name ) };
			pupils.Active = Insert( "Student", "StudentID", "ClassID, Name, Sex, Nation, StuNo, Postcode, IsPoor, PEMark",
				pupils.ClassID, "张三", 1, 1, "2026001", "200001", true, 2 );
			pupils.Suspended = Insert( "Student", "StudentID", "ClassID, Name, Sex, StuNo, IsSuspended", pupils.ClassID, "李四", 2, "2026002", true );
			foreach( int student in new[] { pupils.Active, pupils.Suspended } )
			{
				Insert( "Resume", "ResumeID", "StudentID, BeginDate, Unit", student, new DateTime( 2019, 9, 1 ), "实验小学" );
				Insert( "SocialRelation", "SocialRelationID", "StudentID, Name, Appellation, PoliPresent", student, "家长", "父亲", 4 );
				Insert( "Summary", "SummaryID", "StudentID, TermID, ConductMark, ChineseSco", student, 1, 7, 90.5 );
				Insert( "Award", "AwardID", "StudentID, Date, Class, [Level], Content", student, new DateTime( 2026, 10, 1 ), 1, 3, "竞赛" );
				Insert( "Punish", "PunishID", "StudentID, Date, [Level], Reason", student, new DateTime( 2026, 11, 1 ), 1, "迟到" );
			}
			return pupils;
		}
	}

	public class Pupils
	{
		public string ClassName;
		public int ClassID, Active, Suspended;
	}

	[CollectionDefinition( "Database" )]
	public class DatabaseCollection : ICollectionFixture<Database>
	{
	}

	public static class Ui
	{
		/// <summary>Runs a test's forms on a thread of their own, as a program's UI thread.</summary>
		public static void Run( Action action )
		{
			Exception failure = null;
			Thread thread = new Thread( () =>
			{
				try
				{
					action();
				}
				catch( Exception ex )
				{
					failure = ex;
				}
			} );
			thread.SetApartmentState( ApartmentState.STA );
			thread.Start();
			thread.Join();
			if( null != failure )
				throw new Exception( failure.Message, failure );
		}

		public static T Get<T>( object owner, string field )
		{
			return (T)owner.GetType().GetField( field, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( owner );
		}

		public static void Set( object owner, string field, object value )
		{
			owner.GetType().GetField( field, BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( owner, value );
		}

		public static IEnumerable<Control> All( Control control )
		{
			foreach( Control child in control.Controls )
			{
				yield return child;
				foreach( Control grandChild in All( child ) )
					yield return grandChild;
			}
		}

		public static void Click( Form form, string button )
		{
			Get<Button>( form, button ).PerformClick();
			Application.DoEvents();
		}
	}

	/// <summary>
	/// Answers the modal windows that open while it is alive, one handler each in order, and
	/// keeps the text of every message box. A window beyond the handlers is closed with OK.
	/// </summary>
	public sealed class Dialogs : IDisposable
	{
		public readonly List<string> Messages = new List<string>();
		readonly Queue<Action<Form>> handlers;
		readonly HashSet<Form> seen = new HashSet<Form>();
		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

		public Dialogs( params Action<Form>[] handlers )
		{
			this.handlers = new Queue<Action<Form>>( handlers );
			timer.Tick += delegate
			{
				foreach( Form form in Application.OpenForms.Cast<Form>().ToList() )
				{
					if( !form.Modal || !form.Visible || !seen.Add( form ) )
						continue;
					PropertyInfo text = form.GetType().GetProperty( "UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic );
					if( null != text )
						Messages.Add( (string)text.GetValue( form ) );
					( this.handlers.Count > 0 ? this.handlers.Dequeue() : Press( DialogResult.OK ) )( form );
				}
			};
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
		}

		public static Action<Form> Press( DialogResult result )
		{
			return form => form.DialogResult = result;
		}

		/// <summary>Types the path into the file dialog's name box and presses its Open button.</summary>
		public static Action<Form> OpenFile( string path )
		{
			return form =>
			{
				Ui.All( form ).OfType<ComboBox>().Single( box => box.DropDownStyle == ComboBoxStyle.DropDown ).Text = path;
				( (Button)form.AcceptButton ).PerformClick();
			};
		}

		/// <summary>Selects the folder in the folder dialog's tree and presses OK.</summary>
		public static Action<Form> ChooseFolder( string path )
		{
			return form =>
			{
				TreeView tree = Ui.All( form ).OfType<TreeView>().Single();
				tree.GetType().GetProperty( "SelectedPath" ).SetValue( tree, path );
				( (Button)form.AcceptButton ).PerformClick();
			};
		}
	}
}
