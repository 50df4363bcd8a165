using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Publisher
{
	/// <summary>
	/// A check box column that paints each cell in the colour of its row's change: added,
	/// deleted, modified, and within a modified row the cells whose value was changed.
	/// </summary>
	public class DataGridBoolColumnEx : DataGridBoolColumn
	{
		public Brush BackBrushModified { get; set; }
		public Brush BackBrushInserted { get; set; }
		public Brush BackBrushDeleted { get; set; }
		public Brush ForeBrushDifferent { get; set; }
		public Brush BackBrushDifferent { get; set; }

		private bool firstPaint = true;

		public DataGridBoolColumnEx( PropertyDescriptor prop ) : base( prop )
		{
		}

		protected override void Paint( Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
			Brush backBrush, Brush foreBrush, bool alignToRight )
		{
			// Mono's DataGridBoolColumn starts out as if row 0 were being edited, and paints that
			// row unchecked until an edit of the column ends; ending it here shows row 0's value.
			if( firstPaint )
			{
				firstPaint = false;
				Abort( 0 );
			}
			DataGridRowBrushes.Choose( source, rowNum, MappingName, BackBrushModified, BackBrushInserted,
				BackBrushDeleted, ForeBrushDifferent, BackBrushDifferent, ref backBrush, ref foreBrush );
			base.Paint( g, bounds, source, rowNum, backBrush, foreBrush, alignToRight );
		}
	}
}
