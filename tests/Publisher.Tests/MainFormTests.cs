/*
 * Checks that MainForm's export and import buttons each open their own modal form, which Dialogs
 * answers with Cancel on the thread Ui.Run starts; the export form's grade and class lists are
 * read after choosing grade 3.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Publisher.Tests
{
	[Collection( "Database" )]
	public class MainFormTests
	{
		[Fact]
		public void EachButtonOpensItsToolOnTheConfiguredDatabase()
		{
			Pupils pupils = Database.NewClass( "主窗体班" );
			// Filled on the UI thread and asserted only after Ui.Run has joined it.
			Form export = null, import = null;
			string[] grades = null, classes = null;
			bool systemStyle = false;
			Ui.Run( () =>
			{
				using( MainForm main = new MainForm() )
				{
					main.Show();
					using( new Dialogs( form =>
					{
						export = form;
						grades = Ui.Get<ComboBox>( form, "comboBoxGrade" ).Items.Cast<DataRowView>().Select( row => (string)row["Name"] ).ToArray();
						// NewClass puts its class in grade 3, so the class list read next should
						// hold it.
						Ui.Get<ComboBox>( form, "comboBoxGrade" ).SelectedValue = 3;
						classes = Ui.Get<ListBox>( form, "listBoxClass" ).Items.Cast<DataRowView>().Select( row => (string)row["Name"] ).ToArray();
						// Load gives every button the system style, those in the group box too.
						systemStyle = Ui.All( form ).OfType<Button>().All( button => button.FlatStyle == FlatStyle.System )
							&& Ui.Get<Button>( form, "buttonExport" ).Parent is GroupBox;
						form.DialogResult = DialogResult.Cancel;
					}, form =>
					{
						import = form;
						form.DialogResult = DialogResult.Cancel;
					} ) )
					{
						// Dialogs hands out its handlers in the order the windows open, so export
						// must be clicked before import.
						Ui.Click( main, "buttonExport" );
						Ui.Click( main, "buttonImport" );
					}
				}
			} );

			Assert.IsType<ExportForm>( export );
			Assert.Equal( new[] { "初一", "初二", "初三" }, grades );
			Assert.Contains( pupils.ClassName, classes );
			Assert.DoesNotContain( "初一(1)班", classes );
			Assert.IsType<ImportForm>( import );
			Assert.True( systemStyle );
		}
	}
}
