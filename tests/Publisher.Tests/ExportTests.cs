/*
 * Drives the export form through its controls as a user would, with Dialogs answering the folder
 * chooser and collecting the message boxes, then reads the written .stmpub file back into the
 * matching typed DataSet. Open picks the grade and the one class, and Export adds the kind, the
 * folder and the export press. Each test runs its steps under Ui.Run. The Database collection
 * keeps these tests from running in parallel with the other test classes that use it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Publisher.Tests
{
	[Collection( "Database" )]
	public class ExportTests
	{
		/// <summary>
		/// Indexed by the kind combo box's index. The export names its file "&lt;class name&gt;
		/// &lt;kind&gt;.stmpub", and both these tests and the import tests rebuild that name from
		/// this array.
		/// </summary>
		public static readonly string[] Kinds = { "基本资料", "毕业升学资料", "学期总结资料" };

		/// <summary>Opens the export tool with the class's grade and the class chosen.</summary>
		public static ExportForm Open( Pupils pupils )
		{
			ExportForm form = new ExportForm( Database.ConnectionString );
			form.Show();
			// Lets the shown form process its pending messages before its combo box and list are
			// set.
			Application.DoEvents();
			Ui.Get<ComboBox>( form, "comboBoxGrade" ).SelectedValue = 3;
			ListBox classes = Ui.Get<ListBox>( form, "listBoxClass" );
			// Sets the selection of every item, so only the test's class ends up selected and any
			// earlier selection is cleared; the items are DataRowViews of a table with a ClassID
			// column.
			for( int i = 0; i < classes.Items.Count; i++ )
				classes.SetSelected( i, (int)( (DataRowView)classes.Items[i] )["ClassID"] == pupils.ClassID );
			return form;
		}

		/// <summary>
		/// Exports the class as a user does: grade, class, kind, 设置 for the folder, then 导出.
		/// Returns the messages shown.
		/// </summary>
		public static Dialogs Export( Pupils pupils, int kind, string folder )
		{
			using( ExportForm form = Open( pupils ) )
			using( Dialogs dialogs = new Dialogs( Dialogs.ChooseFolder( folder ) ) )
			{
				Ui.Get<ComboBox>( form, "comboBoxType" ).SelectedIndex = kind;
				Ui.Click( form, "buttonSetPath" );
				// Checks that the folder reached the path box, so a failure here is caught at the
				// folder step rather than at the export.
				Assert.Equal( folder, Ui.Get<TextBox>( form, "textBoxPath" ).Text );
				Ui.Click( form, "buttonExport" );
				// The form and dialogs are disposed on return, and callers still read the
				// collected Messages afterwards.
				return dialogs;
			}
		}

		[Theory]
		[InlineData( 0, "StudentBas", "Resume", "SocialRelation" )]
		[InlineData( 1, "StudentFin" )]
		[InlineData( 2, "StudentApp", "Summary", "Award", "Punish" )]
		public void ExportWritesTheClassFileOfTheChosenKind( int kind, string students, params string[] children )
		{
			Pupils pupils = Database.NewClass( "导出" + kind + "班" );
			string folder = Database.NewFolder();

			Dialogs dialogs = null;
			Ui.Run( () => dialogs = Export( pupils, kind, folder ) );

			Assert.Equal( new[] { "导出文件工作已完成，共导出了1个文件。" }, dialogs.Messages );
			string file = Path.Combine( folder, pupils.ClassName + " " + Kinds[kind] + ".stmpub" );
			// Picks the typed DataSet of the kind; the cast gives the conditional operator a
			// single type.
			DataSet data = kind == 0 ? new dsStuBase() : kind == 1 ? (DataSet)new dsStuFinish() : new dsStuAppraise();
			// DiffGram mode keeps each row's state, which the last assertion checks.
			data.ReadXml( file, XmlReadMode.DiffGram );
			Assert.Equal( pupils.ClassName, data.Tables["Class"].Rows.Cast<DataRow>().Single()["Name"] );
			// The suspended student is left out of the student table, but not out of the others.
			Assert.Equal( new object[] { pupils.Active }, data.Tables[students].Rows.Cast<DataRow>().Select( row => row["StudentID"] ) );
			foreach( string child in children )
				Assert.Equal( new object[] { pupils.Active, pupils.Suspended }, data.Tables[child].Rows.Cast<DataRow>().Select( row => row["StudentID"] ) );
			// Only the FileInfo row is written as a change; the records go out unchanged.
			Assert.Equal( new[] { "FileInfo" }, data.Tables.Cast<DataTable>().Where( table => null != table.GetChanges() ).Select( table => table.TableName ) );
		}

		[Fact]
		public void ExportSendsEachColumnToTheFileUnderItsDataSetName()
		{
			Pupils pupils = Database.NewClass( "邮编班" );
			string folder = Database.NewFolder();
			Ui.Run( () => Export( pupils, 0, folder ) );

			dsStuBase data = new dsStuBase();
			data.ReadXml( Path.Combine( folder, "邮编班 基本资料.stmpub" ), XmlReadMode.DiffGram );
			dsStuBase.StudentBasRow student = data.StudentBas[0];
			Assert.Equal( "200001", student.PostCode );
			Assert.True( student.IsPoor );
			Assert.Equal( "Student Basic Infomation XML File", data.FileInfo[0].FileType );
			Assert.Equal( "男", data.sex.Rows.Cast<dsStuBase.sexRow>().Single( row => row.id == student.Sex ).text );
		}

		[Fact]
		public void AClassGoneFromTheDatabaseIsReportedAndAbortStopsTheExport()
		{
			Pupils pupils = Database.NewClass( "已删班" );
			Dialogs dialogs = null;
			Ui.Run( () =>
			{
				using( ExportForm form = Open( pupils ) )
				{
					// Deleting the class after the form has listed it makes the export meet a
					// listed class that no longer exists. Abort on the resulting dialog ends the
					// export with no file written.
					Database.Scalar( "DELETE FROM Class WHERE ClassID = @p0", pupils.ClassID );
					using( dialogs = new Dialogs( Dialogs.Press( DialogResult.Abort ) ) )
						Ui.Click( form, "buttonExport" );
				}
			} );
			Assert.Equal( new[] { "所选班级在数据库中不存在。", "导出文件工作已终止，共导出了0个文件。" }, dialogs.Messages );
		}

		[Fact]
		public void CancellingTheFolderDialogKeepsThePreviousFolder()
		{
			Ui.Run( () =>
			{
				using( ExportForm form = new ExportForm( Database.ConnectionString ) )
				{
					form.Show();
					string before = Ui.Get<TextBox>( form, "textBoxPath" ).Text;
					using( Dialogs dialogs = new Dialogs( Dialogs.Press( DialogResult.Cancel ) ) )
						Ui.Click( form, "buttonSetPath" );
					Assert.Equal( before, Ui.Get<TextBox>( form, "textBoxPath" ).Text );
					Assert.Equal( before, Ui.Get<string>( form, "xmlFilesPath" ) );
				}
			} );
		}
	}
}
