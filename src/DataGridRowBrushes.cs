using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Publisher
{
	/// <summary>
	/// Picks the brushes for a grid cell by the state of its row, for the three column styles
	/// (DataGridTextBoxColumnEx, DataGridBoolColumnEx and DataGridComboBoxColumnStyleEx).
	/// </summary>
	internal static class DataGridRowBrushes
	{
		/// <summary>
		/// Added rows take inserted, deleted rows deleted and modified rows modified as their back
		/// brush; in a modified row a cell whose current value differs from its original one takes
		/// foreDifferent on backDifferent. Unchanged rows, and brushes left unset, keep the grid's.
		/// </summary>
		public static void Choose( CurrencyManager source, int rowNum, string columnName,
			Brush modified, Brush inserted, Brush deleted, Brush foreDifferent, Brush backDifferent,
			ref Brush backBrush, ref Brush foreBrush )
		{
			DataRowView rowView = source.List[rowNum] as DataRowView;
			if( null == rowView )
				return;
			DataRow row = rowView.Row;
			Brush back = null, fore = null;
			switch( row.RowState )
			{
				case DataRowState.Added:
					back = inserted;
					break;
				case DataRowState.Deleted:
					back = deleted;
					break;
				case DataRowState.Modified:
					back = modified;
					if( row.Table.Columns.Contains( columnName ) &&
						!object.Equals( row[columnName, DataRowVersion.Original], row[columnName, DataRowVersion.Current] ) )
					{
						back = backDifferent;
						fore = foreDifferent;
					}
					break;
				default:
					break;
			}
			if( null != back )
				backBrush = back;
			if( null != fore )
				foreBrush = fore;
		}
	}
}
