/*
 * Turns a stored code into display text by scanning the DataSource list and comparing each item's
 * ValueMember property, then paints that text itself over a back fill chosen by
 * DataGridRowBrushes. One hidden ComboBox serves every cell. The constructor creates it, and
 * SetDataGridInColumn puts it on the grid. Edit binds, fills and places it, and Commit writes its
 * SelectedValue back. Abort and ConcedeFocus only hide it. Commit acts only while the box is
 * visible, so nothing is written unless Edit showed it first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Publisher
{
	/// <summary>
	/// A column that holds a code and shows the DisplayMember of the DataSource row whose
	/// ValueMember equals it, or NullText where no row does. In edit it offers the DataSource's
	/// rows in a drop-down list. Cells are painted in the colour of their row's change, as in
	/// DataGridTextBoxColumnEx.
	/// </summary>
	public class DataGridComboBoxColumnStyleEx : DataGridColumnStyle
	{
		/// <summary>
		/// Shared by all rows; it appears on the grid only after SetDataGridInColumn has added it
		/// to the grid's controls.
		/// </summary>
		private ComboBox comboBox;

		public object DataSource { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }

		public Brush BackBrushModified { get; set; }
		public Brush BackBrushInserted { get; set; }
		public Brush BackBrushDeleted { get; set; }
		public Brush ForeBrushDifferent { get; set; }
		public Brush BackBrushDifferent { get; set; }

		public DataGridComboBoxColumnStyleEx()
		{
			comboBox = new ComboBox();
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Visible = false;
		}

		/// <summary>
		/// The lookup views change table and filter when a file loads, so the text is looked up
		/// anew each time a cell is painted.
		/// </summary>
		private string GetDisplayText( object value )
		{
			IList list = DataSource as IList;
			// A null or DBNull code, or a DataSource that is not an IList, skips the scan and
			// yields NullText.
			if( null != list && null != value && DBNull.Value != value )
			{
				foreach( object item in list )
				{
					PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( item );
					// object.Equals compares boxed values with their types, so an Int32 code 3
					// does not match an Int64 3 and falls through to NullText.
					if( object.Equals( properties.Find( ValueMember, true ).GetValue( item ), value ) )
						return Convert.ToString( properties.Find( DisplayMember, true ).GetValue( item ) );
				}
			}
			return NullText;
		}

		protected override void SetDataGridInColumn( DataGrid value )
		{
			base.SetDataGridInColumn( value );
			// The Contains check keeps a column attached again from adding the same box twice.
			if( null != value && !value.Controls.Contains( comboBox ) )
				value.Controls.Add( comboBox );
		}

		protected override void Edit( CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly,
			string displayText, bool cellIsVisible )
		{
			// If any of the three read-only flags is set, the box stays hidden, so the following
			// Commit writes nothing.
			if( readOnly || ReadOnly || DataGridTableStyle.ReadOnly )
				return;
			// Binding is redone on every edit, so the list reflects the DataSource as it stands
			// now.
			comboBox.DataSource = DataSource;
			comboBox.DisplayMember = DisplayMember;
			comboBox.ValueMember = ValueMember;
			object value = GetColumnValueAtRow( source, rowNum );
			// DBNull cannot be a SelectedValue, so index -1 clears the selection instead.
			if( DBNull.Value == value )
				comboBox.SelectedIndex = -1;
			else
				comboBox.SelectedValue = value;
			comboBox.Bounds = bounds;
			comboBox.Visible = cellIsVisible;
			comboBox.Focus();
		}

		protected override bool Commit( CurrencyManager dataSource, int rowNum )
		{
			if( comboBox.Visible )
			{
				// No selection gives null, which is stored as DBNull; an unchanged value is not
				// written back.
				object value = comboBox.SelectedValue ?? DBNull.Value;
				if( !object.Equals( value, GetColumnValueAtRow( dataSource, rowNum ) ) )
					SetColumnValueAtRow( dataSource, rowNum, value );
				comboBox.Visible = false;
			}
			// Returns true even when nothing was written, so the grid treats every commit as
			// successful.
			return true;
		}

		protected override void Abort( int rowNum )
		{
			comboBox.Visible = false;
		}

		protected override void ConcedeFocus()
		{
			comboBox.Visible = false;
		}

		protected override int GetMinimumHeight()
		{
			return comboBox.PreferredHeight;
		}

		protected override int GetPreferredHeight( Graphics g, object value )
		{
			return comboBox.PreferredHeight;
		}

		protected override Size GetPreferredSize( Graphics g, object value )
		{
			// Scroll-bar width is added to the measured text; for example, 60 px of text with a 17
			// px scroll bar gives 77.
			Size size = Size.Ceiling( g.MeasureString( GetDisplayText( value ), DataGridTableStyle.DataGrid.Font ) );
			size.Width += SystemInformation.VerticalScrollBarWidth;
			return size;
		}

		protected override void Paint( Graphics g, Rectangle bounds, CurrencyManager source, int rowNum )
		{
			Paint( g, bounds, source, rowNum, false );
		}

		protected override void Paint( Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight )
		{
			// These brushes come from the table style and are disposed after the call; the
			// overload below may replace them with the column's own brushes.
			using( Brush backBrush = new SolidBrush( DataGridTableStyle.BackColor ) )
			using( Brush foreBrush = new SolidBrush( DataGridTableStyle.ForeColor ) )
				Paint( g, bounds, source, rowNum, backBrush, foreBrush, alignToRight );
		}

		protected override void Paint( Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
			Brush backBrush, Brush foreBrush, bool alignToRight )
		{
			DataGridRowBrushes.Choose( source, rowNum, MappingName, BackBrushModified, BackBrushInserted,
				BackBrushDeleted, ForeBrushDifferent, BackBrushDifferent, ref backBrush, ref foreBrush );
			g.FillRectangle( backBrush, bounds );
			// Drawn after the fill so that the bottom and right grid lines are not painted over.
			if( DataGridTableStyle.GridLineStyle == DataGridLineStyle.Solid )
			{
				using( Pen pen = new Pen( DataGridTableStyle.GridLineColor ) )
				{
					g.DrawLine( pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1 );
					g.DrawLine( pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom );
				}
			}
			using( StringFormat format = new StringFormat( StringFormatFlags.NoWrap ) )
			{
				if( alignToRight )
					format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
				g.DrawString( GetDisplayText( GetColumnValueAtRow( source, rowNum ) ),
					DataGridTableStyle.DataGrid.Font, foreBrush, bounds, format );
			}
		}
	}
}
