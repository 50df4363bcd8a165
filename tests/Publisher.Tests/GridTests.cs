using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Publisher.Tests
{
	[Collection( "Database" )]
	public class GridTests
	{
		/// <summary>Loads the file into a new import tool and hands it on.</summary>
		static void Show( string file, Action<ImportForm> look )
		{
			Ui.Run( () =>
			{
				using( ImportForm form = new ImportForm( Database.ConnectionString ) )
				{
					form.Show();
					ImportTests.Open( form, file );
					look( form );
				}
			} );
		}

		/// <summary>Shows the named table in the tool's grid.</summary>
		static DataGrid Table( ImportForm form, string table )
		{
			Ui.Get<ComboBox>( form, "comboBoxTableSelect" ).SelectedItem = table;
			Application.DoEvents();
			return Ui.Get<DataGrid>( form, "dataGridMain" );
		}

		static Rectangle Cell( DataGrid grid, int row, string column )
		{
			GridColumnStylesCollection columns = grid.TableStyles[( (DataView)grid.DataSource ).Table.TableName].GridColumnStyles;
			return grid.GetCellBounds( row, columns.IndexOf( columns[column] ) );
		}

		static Bitmap Paint( DataGrid grid )
		{
			Bitmap bitmap = new Bitmap( grid.Width, grid.Height );
			grid.DrawToBitmap( bitmap, new Rectangle( Point.Empty, grid.Size ) );
			return bitmap;
		}

		/// <summary>The colour at the top right corner inside a cell, where no text is drawn.</summary>
		static Color Back( Bitmap bitmap, Rectangle cell )
		{
			return bitmap.GetPixel( cell.Right - 4, cell.Top + 2 );
		}

		/// <summary>How many dark pixels, text or a check mark, are drawn in the cell.</summary>
		static int Ink( Bitmap bitmap, Rectangle cell )
		{
			int ink = 0;
			for( int x = cell.Left + 1; x < cell.Right - 2; x++ )
				for( int y = cell.Top + 1; y < cell.Bottom - 2; y++ )
					if( bitmap.GetPixel( x, y ).GetBrightness() < 0.4 )
						ink++;
			return ink;
		}

		[Fact]
		public void EachRowIsPaintedInTheColourOfItsChange()
		{
			Pupils pupils = Database.NewClass( "颜色班" );
			Database.Insert( "Resume", "ResumeID", "StudentID, Unit", pupils.Active, "第二中学" );
			string file = ImportTests.ChangedFile<dsStuBase>( pupils, 0, data =>
			{
				data.Resume.Rows[0]["Unit"] = "第一小学";
				data.Resume.Rows[1].Delete();
				DataRow added = data.Resume.NewRow();
				added["StudentID"] = pupils.Active;
				data.Resume.Rows.Add( added );
			} );

			Show( file, form =>
			{
				DataGrid grid = Table( form, "简历" );
				using( Bitmap bitmap = Paint( grid ) )
				{
					// Rows: modified, deleted, unchanged, added.
					Assert.Equal( Color.Bisque.ToArgb(), Back( bitmap, Cell( grid, 0, "BeginDate" ) ).ToArgb() );
					Assert.Equal( Color.LightCoral.ToArgb(), Back( bitmap, Cell( grid, 0, "Unit" ) ).ToArgb() );
					Assert.Equal( Color.LightBlue.ToArgb(), Back( bitmap, Cell( grid, 1, "Unit" ) ).ToArgb() );
					Assert.Equal( Color.LightBlue.ToArgb(), Back( bitmap, Cell( grid, 1, "StudentID" ) ).ToArgb() );
					Assert.Equal( grid.BackColor.ToArgb(), Back( bitmap, Cell( grid, 2, "Unit" ) ).ToArgb() );
					Assert.Equal( Color.LightGreen.ToArgb(), Back( bitmap, Cell( grid, 3, "StudentID" ) ).ToArgb() );
					// The StudentID column shows the student's name, and nothing for a student the
					// file's student table leaves out.
					Assert.NotEqual( 0, Ink( bitmap, Cell( grid, 0, "StudentID" ) ) );
					Assert.Equal( 0, Ink( bitmap, Cell( grid, 1, "StudentID" ) ) );
				}
				// The first row's check boxes show its values: IsPoor is set, IsDeformity is not.
				grid = Table( form, "学生基本资料" );
				using( Bitmap bitmap = Paint( grid ) )
					Assert.True( Ink( bitmap, Cell( grid, 0, "IsPoor" ) ) > Ink( bitmap, Cell( grid, 0, "IsDeformity" ) ) );
			} );
		}

		[Fact]
		public void ACodeColumnOffersTheTextsOfItsLookupViewInEdit()
		{
			Pupils pupils = Database.NewClass( "下拉班" );
			string file = ImportTests.ChangedFile<dsStuFinish>( pupils, 1, data => { } );

			Show( file, form =>
			{
				DataGrid grid = Table( form, "学生完成资料" );
				GridColumnStylesCollection columns = grid.TableStyles["学生完成资料"].GridColumnStyles;
				grid.CurrentCell = new DataGridCell( 0, columns.IndexOf( columns["PEMark"] ) );
				Application.DoEvents();
				ComboBox box = grid.Controls.OfType<ComboBox>().Single( control => control.Visible );
				Assert.Equal( "免修", box.Text );
				Assert.Equal( new[] { "未评", "免修", "合格", "不合格" }, box.Items.Cast<DataRowView>().Select( row => (string)row["text"] ) );
			} );
		}
	}
}
