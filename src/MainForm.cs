/*
 * Starts the application and shows a small fixed-size window whose two buttons each open a modal
 * dialog, export or import, and pass it the connection string read when the window is created. On
 * load, every button in the window is switched to the system flat style by a recursive walk of the
 * control tree. That walk is public and static, so it can be run on any control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;

namespace Publisher
{
	/// <summary>
	/// The program's main window: it opens the export and the import tool on the database named
	/// by the "Publisher" connection string in the application's configuration file.
	/// </summary>
	public class MainForm : Form
	{
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonImport;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Read during construction. If the configuration has no "Publisher" entry, the indexer
		/// gives null, and creating MainForm throws before any window appears.
		/// </summary>
		private string connectionString = ConfigurationManager.ConnectionStrings["Publisher"].ConnectionString;

		public MainForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( null != components )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(24, 24);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(120, 48);
			this.buttonExport.TabIndex = 0;
			this.buttonExport.Text = "档案导出";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonImport
			// 
			this.buttonImport.Location = new System.Drawing.Point(168, 24);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(120, 48);
			this.buttonImport.TabIndex = 1;
			this.buttonImport.Text = "档案导入";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(312, 96);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonImport,
																		  this.buttonExport});
			this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "学籍档案";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.Run( new MainForm() );
		}

		/// <summary>
		/// Gives every button in the control's tree, those inside group boxes included, the
		/// system's own look.
		/// </summary>
		public static void SetButtonFlatStyleToSystem( Control control )
		{
			foreach( Control child in control.Controls )
			{
				Button button = child as Button;
				if( null != button )
					button.FlatStyle = FlatStyle.System;
				SetButtonFlatStyleToSystem( child );
			}
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Runs after InitializeComponent has added the buttons, so the walk finds them.
			SetButtonFlatStyleToSystem(this);
		}

		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			// Disposing the form when the modal dialog returns frees its resources. Passing this
			// as owner keeps the dialog above the main window.
			using( ExportForm exportForm = new ExportForm( connectionString ) )
				exportForm.ShowDialog( this );
		}

		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			using( ImportForm importForm = new ImportForm( connectionString ) )
				importForm.ShowDialog( this );
		}
	}
}
