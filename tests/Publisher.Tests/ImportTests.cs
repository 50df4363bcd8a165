/*
 * Tests the import form end to end. ChangedFile exports a class through ExportTests, edits the
 * read-back DataSet and writes it again as a DiffGram, so the edits travel as row states with
 * original and current values. Import opens that file in a fresh ImportForm, reads the per-table
 * counters, runs an optional hook, presses the update button and reads the counters again,
 * gathering the messages shown into the caller's list. The tests then query the database directly
 * to see which changes were written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Publisher.Tests
{
	[Collection( "Database" )]
	public class ImportTests
	{
		/// <summary>
		/// The collection's shared fixture; only the dropped-connection test uses it, to call Stop
		/// and Start on the database.
		/// </summary>
		readonly Database database;

		public ImportTests( Database database )
		{
			this.database = database;
		}

		/// <summary>
		/// Exports the class's file of the kind, changes it as an editor elsewhere does and writes
		/// it back as a DiffGram.
		/// </summary>
		public static string ChangedFile<T>( Pupils pupils, int kind, Action<T> change ) where T : DataSet, new()
		{
			string folder = Database.NewFolder();
			Ui.Run( () => ExportTests.Export( pupils, kind, folder ) );
			T data = new T();
			// Read as a DiffGram, the exported records arrive unchanged, so after change runs, the
			// only changes besides the FileInfo row are the test's edits.
			data.ReadXml( Path.Combine( folder, pupils.ClassName + " " + ExportTests.Kinds[kind] + ".stmpub" ), XmlReadMode.DiffGram );
			change( data );
			string file = Path.Combine( folder, "changed.stmpub" );
			// Writing as a DiffGram keeps the row states and original values, which the import
			// tool counts as new, deleted and modified rows.
			data.WriteXml( file, XmlWriteMode.DiffGram );
			return file;
		}

		public static DataRow Row( DataTable table, string column, object value )
		{
			// Skips deleted rows, because reading a column of a deleted row throws. Single fails
			// the test if no live row or more than one matches. The value must have the column's
			// own type, since Equals between a boxed int and a boxed long is false.
			return table.Rows.Cast<DataRow>().Single( row => row.RowState != DataRowState.Deleted && row[column].Equals( value ) );
		}

		/// <summary>
		/// Opens the file in the import tool through its open-file dialog. The dialog starts in the
		/// file's folder, since the folder Mono's dialog remembers from an earlier run may be gone.
		/// </summary>
		public static void Open( ImportForm form, string file, List<string> messages = null )
		{
			Ui.Get<OpenFileDialog>( form, "openFileDialog" ).InitialDirectory = Path.GetDirectoryName( file );
			using( Dialogs dialogs = new Dialogs( Dialogs.OpenFile( file ) ) )
			{
				Ui.Click( form, "buttonOpenFile" );
				messages?.AddRange( dialogs.Messages );
			}
		}

		/// <summary>The counters the tool shows for each table of its combo box.</summary>
		public static string Counts( ImportForm form )
		{
			ComboBox tables = Ui.Get<ComboBox>( form, "comboBoxTableSelect" );
			List<string> counts = new List<string>();
			for( int i = 0; i < tables.Items.Count; i++ )
			{
				// Selecting each table in turn updates the four labels, read as the new, deleted,
				// modified and failed counts. One entry reads like 简历:新加1行,删除0行,修改1行,导入失败0行, and
				// entries are joined with spaces. With an empty combo box the loop never runs and
				// the result is an empty string.
				tables.SelectedIndex = i;
				counts.Add( tables.Text + ":" + string.Join( ",", new[] { "labelNewText", "labelDeleteText", "labelModifyText", "labelErrorText" }
					.Select( label => Ui.Get<Label>( form, label ).Text ) ) );
			}
			return string.Join( " ", counts );
		}

		/// <summary>
		/// Opens the file, reads the counters, does what the test asks of the open tool, presses 导入
		/// and reads the counters again.
		/// </summary>
		public static string[] Import( string file, List<string> messages, Action<ImportForm> beforeImport = null )
		{
			// Index 0 holds the counters after opening, index 1 those after the update.
			string[] counts = new string[2];
			Ui.Run( () =>
			{
				using( ImportForm form = new ImportForm( Database.ConnectionString ) )
				{
					form.Show();
					Open( form, file, messages );
					counts[0] = Counts( form );
					// Runs after the file is open and before the update, so a test can hook the
					// form's adapters.
					beforeImport?.Invoke( form );
					using( Dialogs dialogs = new Dialogs() )
					{
						Ui.Click( form, "buttonUpdate" );
						messages.AddRange( dialogs.Messages );
					}
					counts[1] = Counts( form );
				}
			} );
			return counts;
		}

		[Fact]
		public void ImportWritesTheBasicFilesChangesToTheDatabase()
		{
			Pupils pupils = Database.NewClass( "导入基本班" );
			string file = ChangedFile<dsStuBase>( pupils, 0, data =>
			{
				Row( data.StudentBas, "StudentID", pupils.Active )["Name"] = "张三丰";
				Row( data.StudentBas, "StudentID", pupils.Active )["PostCode"] = "100080";
				Row( data.Resume, "StudentID", pupils.Active )["Unit"] = "第一小学";
				DataRow resume = data.Resume.NewRow();
				resume["StudentID"] = pupils.Active;
				resume["BeginDate"] = new DateTime( 2016, 9, 1 );
				resume["Unit"] = "幼儿园";
				data.Resume.Rows.Add( resume );
				Row( data.SocialRelation, "StudentID", pupils.Suspended ).Delete();
			} );
			List<string> messages = new List<string>();

			string[] counts = Import( file, messages );

			// The two edits to the active student's row count as one modified row, and the added
			// and edited resume rows count as one new and one modified.
			Assert.Equal( "学生基本资料:新加0行,删除0行,修改1行,导入失败0行 家庭成员:新加0行,删除1行,修改0行,导入失败0行 简历:新加1行,删除0行,修改1行,导入失败0行", counts[0] );
			Assert.Equal( new[] { "导入工作全部完成。" }, messages );
			// A full import leaves nothing pending, so every counter drops to zero.
			Assert.Equal( "学生基本资料:新加0行,删除0行,修改0行,导入失败0行 家庭成员:新加0行,删除0行,修改0行,导入失败0行 简历:新加0行,删除0行,修改0行,导入失败0行", counts[1] );
			Assert.Equal( new object[] { "张三丰", "李四" }, Database.Column( "SELECT Name FROM Student WHERE ClassID = @p0 ORDER BY StudentID", pupils.ClassID ) );
			Assert.Equal( new object[] { "100080" }, Database.Column( "SELECT Postcode FROM Student WHERE StudentID = @p0", pupils.Active ) );
			Assert.Equal( new object[] { "第一小学", "幼儿园" }, Database.Column( "SELECT Unit FROM Resume WHERE StudentID = @p0 ORDER BY ResumeID", pupils.Active ) );
			Assert.Empty( Database.Column( "SELECT Name FROM SocialRelation WHERE StudentID = @p0", pupils.Suspended ) );
			Assert.Single( Database.Column( "SELECT Name FROM SocialRelation WHERE StudentID = @p0", pupils.Active ) );
		}

		[Fact]
		public void ImportWritesTheGraduationFilesChangesToTheDatabase()
		{
			Pupils pupils = Database.NewClass( "导入毕业班" );
			string file = ChangedFile<dsStuFinish>( pupils, 1, data =>
			{
				DataRow student = Row( data.StudentFin, "StudentID", pupils.Active );
				student["GraduMark"] = 1;
				student["IsGraduated"] = true;
				student["PromoTo"] = "第一中学";
			} );
			List<string> messages = new List<string>();

			string[] counts = Import( file, messages );

			Assert.Equal( "学生完成资料:新加0行,删除0行,修改1行,导入失败0行", counts[0] );
			Assert.Equal( new[] { "导入工作全部完成。" }, messages );
			// The query filters on all three edited columns, so a single returned row shows that
			// each of them was written.
			Assert.Equal( new object[] { 1 }, Database.Column( "SELECT GraduMark FROM Student WHERE StudentID = @p0 AND IsGraduated = 1 AND PromoTo = '第一中学'", pupils.Active ) );
			// The student's other columns keep what the file carried.
			Assert.Equal( new object[] { 2 }, Database.Column( "SELECT PEMark FROM Student WHERE StudentID = @p0", pupils.Active ) );
		}

		[Fact]
		public void ImportWritesTheAppraisalFilesChangesToTheDatabase()
		{
			Pupils pupils = Database.NewClass( "导入总结班" );
			string file = ChangedFile<dsStuAppraise>( pupils, 2, data =>
			{
				Row( data.Summary, "StudentID", pupils.Suspended )["Comment"] = "表现良好";
				DataRow award = data.Award.NewRow();
				award["StudentID"] = pupils.Active;
				award["Level"] = 5;
				award["Content"] = "全国一等奖";
				data.Award.Rows.Add( award );
				Row( data.Punish, "StudentID", pupils.Active ).Delete();
			} );
			List<string> messages = new List<string>();

			string[] counts = Import( file, messages );

			Assert.Equal( "学生评价资料:新加0行,删除0行,修改0行,导入失败0行 学期总结:新加0行,删除0行,修改1行,导入失败0行 处分记录:新加0行,删除1行,修改0行,导入失败0行 奖励记录:新加1行,删除0行,修改0行,导入失败0行", counts[0] );
			Assert.Equal( new[] { "导入工作全部完成。" }, messages );
			Assert.Equal( new object[] { "表现良好" }, Database.Column( "SELECT Comment FROM Summary WHERE StudentID = @p0", pupils.Suspended ) );
			// The active student already had one award, so the new row follows it in AwardID
			// order.
			Assert.Equal( new object[] { "竞赛", "全国一等奖" }, Database.Column( "SELECT Content FROM Award WHERE StudentID = @p0 ORDER BY AwardID", pupils.Active ) );
			Assert.Empty( Database.Column( "SELECT Reason FROM Punish WHERE StudentID = @p0", pupils.Active ) );
		}

		[Fact]
		public void ARowGoneFromTheDatabaseFailsAloneAndIsCountedWithAWarning()
		{
			Pupils pupils = Database.NewClass( "失败班" );
			string file = ChangedFile<dsStuBase>( pupils, 0, data =>
			{
				Row( data.Resume, "StudentID", pupils.Active )["Unit"] = "第一小学";
				Row( data.Resume, "StudentID", pupils.Suspended )["Unit"] = "第二小学";
			} );
			// Removing the resume rows after the file was made leaves the import with a modified
			// row that has nothing to update in the database.
			Database.Scalar( "DELETE FROM Resume WHERE StudentID = @p0", pupils.Active );
			List<string> messages = new List<string>();

			string[] counts = Import( file, messages );

			Assert.Equal( new[] { "导入工作已经完成，部分行无法导入，这大多是由于填写不规范或者该行在数据库中已经不存在。" }, messages );
			// The failed row is still counted as modified beside its failure, while the suspended
			// student's edit is still written.
			Assert.EndsWith( "简历:新加0行,删除0行,修改1行,导入失败1行", counts[1] );
			Assert.Equal( new object[] { "第二小学" }, Database.Column( "SELECT Unit FROM Resume WHERE StudentID = @p0", pupils.Suspended ) );
		}

		[Fact]
		public void ADroppedConnectionRollsTheImportBackAndKeepsEveryChangeInTheTool()
		{
			Pupils pupils = Database.NewClass( "断线班" );
			string file = ChangedFile<dsStuBase>( pupils, 0, data =>
			{
				Row( data.StudentBas, "StudentID", pupils.Active )["Name"] = "张三丰";
				Row( data.Resume, "StudentID", pupils.Active )["Unit"] = "第一小学";
				Row( data.SocialRelation, "StudentID", pupils.Suspended ).Delete();
			} );
			List<string> messages = new List<string>();
			string[] counts;

			// The finally block restarts the database even when the import throws, so later tests
			// in the collection still have one.
			try
			{
				// The connection drops once the student and resume tables are written.
				counts = Import( file, messages, form =>
					Ui.Get<SqlDataAdapter>( form, "daSocialRelation" ).RowUpdating += delegate { database.Stop(); } );
			}
			finally
			{
				database.Start();
			}

			// After the drop, the tool shows one error and keeps all three tables' changes
			// pending, with the SocialRelation row counted as failed. The database still holds the
			// exported name and unit, so the student and resume writes were rolled back too.
			Assert.StartsWith( "导入工作未能进行。错误原因：", Assert.Single( messages ) );
			Assert.Equal( "学生基本资料:新加0行,删除0行,修改1行,导入失败0行 家庭成员:新加0行,删除1行,修改0行,导入失败1行 简历:新加0行,删除0行,修改1行,导入失败0行", counts[1] );
			Assert.Equal( new object[] { "张三", "李四" }, Database.Column( "SELECT Name FROM Student WHERE ClassID = @p0 ORDER BY StudentID", pupils.ClassID ) );
			Assert.Equal( new object[] { "实验小学" }, Database.Column( "SELECT Unit FROM Resume WHERE StudentID = @p0", pupils.Active ) );
		}

		[Fact]
		public void AFileOfNoKnownKindIsRefusedAndLeavesNoFileOpen()
		{
			Pupils pupils = Database.NewClass( "错误文件班" );
			string good = ChangedFile<dsStuFinish>( pupils, 1, data => Row( data.StudentFin, "StudentID", pupils.Active )["FinCode"] = "F1" );
			// A DiffGram of another typed DataSet serves as a file of no kind the tool knows.
			dsSelectGrade other = new dsSelectGrade();
			other.Grade.AddGradeRow( 1, "初一" );
			string bad = Path.Combine( Path.GetDirectoryName( good ), "other.stmpub" );
			other.WriteXml( bad, XmlWriteMode.DiffGram );
			List<string> messages = new List<string>();
			string counts = null;

			Ui.Run( () =>
			{
				using( ImportForm form = new ImportForm( Database.ConnectionString ) )
				{
					form.Show();
					// The valid file is opened first, so the test shows that refusing the second
					// file also drops the one already open.
					Open( form, good );
					Open( form, bad, messages );
					// With no file open, the combo box is empty and Counts returns an empty
					// string, so the expected text is the modify label alone.
					counts = Counts( form ) + Ui.Get<Label>( form, "labelModifyText" ).Text;
					using( new Dialogs() )
						Ui.Click( form, "buttonUpdate" );
				}
			} );

			Assert.Equal( new[] { "错误的文件格式或文件已经遭到破坏。" }, messages );
			Assert.Equal( "修改0行", counts );
			// The good file's FinCode edit never reached the database, because pressing update had
			// no file to import.
			Assert.Equal( new object[] { DBNull.Value }, Database.Column( "SELECT FinCode FROM Student WHERE StudentID = @p0", pupils.Active ) );
		}
	}
}
