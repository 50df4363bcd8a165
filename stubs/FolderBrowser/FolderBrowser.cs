// Stand-in for PardesiServices.WinControls.FolderBrowser, an outside folder-browser component over
// the Windows shell that no package registry serves. It has only the members ExportForm calls and
// hands the work to WinForms' FolderBrowserDialog, with Title as the dialog's description.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PardesiServices.WinControls
{
	[Flags]
	public enum BrowseFlags
	{
		BIF_EDITBOX = 0x0010,
		BIF_NEWDIALOGSTYLE = 0x0040,
		BIF_STATUSTEXT = 0x0004
	}

	public class FolderBrowser : Component
	{
		private string directoryPath = String.Empty;

		public string Title { get; set; }

		public BrowseFlags Flags { get; set; }

		/// <summary>The folder chosen by the last ShowDialog that returned OK.</summary>
		public string DirectoryPath
		{
			get { return directoryPath; }
		}

		public DialogResult ShowDialog()
		{
			using( FolderBrowserDialog dialog = new FolderBrowserDialog() )
			{
				dialog.Description = Title;
				// BIF_NEWDIALOGSTYLE is the style that offers a button for a new folder.
				dialog.ShowNewFolderButton = ( Flags & BrowseFlags.BIF_NEWDIALOGSTYLE ) != 0;
				DialogResult result = dialog.ShowDialog();
				if( result == DialogResult.OK )
					directoryPath = dialog.SelectedPath;
				return result;
			}
		}
	}
}
