using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Publisher
{
	/// <summary>
	/// A text box column that paints each cell in the colour of its row's change: added,
	/// deleted, modified, and within a modified row the cells whose value was changed.
	/// </summary>
	public class DataGridTextBoxColumnEx : DataGridTextBoxColumn
	{
		public Brush BackBrushModified { get; set; }
		public Brush BackBrushInserted { get; set; }
		public Brush BackBrushDeleted { get; set; }
		public Brush ForeBrushDifferent { get; set; }
		public Brush BackBrushDifferent { get; set; }

		public DataGridTextBoxColumnEx( PropertyDescriptor prop ) : base( prop )
		{
		}

		protected override void Paint( Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
			Brush backBrush, Brush foreBrush, bool alignToRight )
		{
			DataGridRowBrushes.Choose( source, rowNum, MappingName, BackBrushModified, BackBrushInserted,
				BackBrushDeleted, ForeBrushDifferent, BackBrushDifferent, ref backBrush, ref foreBrush );
			base.Paint( g, bounds, source, rowNum, backBrush, foreBrush, alignToRight );
		}
	}
}
