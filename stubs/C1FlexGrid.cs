// Stands in for ComponentOne's C1.Win.C1FlexGrid (a commercial grid control that no registry
// serves): the members the machine table (UserElec_MachineRationTable) calls, on a DataGridView.
// Row 0 is the header row as in C1FlexGrid, so grid row r is DataGridView row r - 1; a node's
// tree level indents its first column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public enum TreeStyleFlags { None = 0, Complete = 0xff }
	public enum AllowMergingEnum { None, Nodes }
	public enum SelectionModeEnum { Row, RowRange }
	public enum BorderDirEnum { Horizontal, Vertical }
	public enum TextAlignEnum { LeftCenter }
	public enum FocusRectEnum { None }
	public enum NodeTypeEnum { FirstChild, NextSibling }

	public class C1FlexGrid : DataGridView, ISupportInitialize
	{
		private CellStyleCollection _styles = new CellStyleCollection(string.Empty);
		private SelectionModeEnum _selectionMode;
		private RowCollection _rows;
		private Point _mouse;

		public C1FlexGrid()
		{
			_rows = new RowCollection(this);
			this.Tree = new GridTree();
			this.ReadOnly = true;
			this.AllowUserToAddRows = false;
			this.AllowUserToResizeRows = false;
			this.RowHeadersVisible = false;
			this.SelectionMode = SelectionModeEnum.Row;
		}

		public void BeginInit() { }
		public void EndInit() { }

		public GridTree Tree { get; private set; }
		/// <summary>
		/// AllowMerging and FocusRect are only stored in this stub. C1FlexGrid uses them to merge
		/// node cells and to choose how the focus rectangle is drawn.
		/// </summary>
		public AllowMergingEnum AllowMerging { get; set; }
		public bool ExtendLastCol { get; set; }
		public bool AllowDelete { get; set; }
		public bool AutoResize { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		public CellStyleCollection Styles { get { return _styles; } set { _styles = value; } }
		public new RowCollection Rows { get { return _rows; } }

		public new SelectionModeEnum SelectionMode
		{
			get { return _selectionMode; }
			set
			{
				_selectionMode = value;
				base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				this.MultiSelect = value == SelectionModeEnum.RowRange;
			}
		}

		/// <summary>
		/// Columns as C1 writes them: "Columns:0{Name:"Name";Caption:"名称";Width:180;Visible:False;}\t1{...}".
		/// </summary>
		public string ColumnInfo
		{
			set
			{
				this.Columns.Clear();
				foreach (Match col in Regex.Matches(value, @"\d+\{([^}]*)\}"))
				{
					DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
					foreach (Match prop in Regex.Matches(col.Groups[1].Value, "(\\w+):\"?([^\";]*)\"?;"))
					{
						string v = prop.Groups[2].Value;
						switch (prop.Groups[1].Value)
						{
							case "Name": column.Name = v; break;
							case "Caption": column.HeaderText = v; break;
							case "Width": column.Width = int.Parse(v); break;
							case "Visible": column.Visible = bool.Parse(v); break;
						}
					}
					column.SortMode = DataGridViewColumnSortMode.NotSortable;
					this.Columns.Add(column);
				}
			}
		}

		public object this[int row, string colName]
		{
			get { return row == 0 ? this.Columns[colName].HeaderText : base.Rows[row - 1].Cells[colName].Value; }
			set { base.Rows[row - 1].Cells[colName].Value = value; }
		}

		/// <summary>
		/// Only the back and fore colours of the style are copied here. C1FlexGrid applies the
		/// whole style, text alignment and borders included.
		/// </summary>
		public void SetCellStyle(int row, int col, CellStyle style)
		{
			if (style != null && col < this.Columns.Count)
			{
				DataGridViewCellStyle cellStyle = base.Rows[row - 1].Cells[col].Style;
				cellStyle.BackColor = style.BackColor;
				cellStyle.ForeColor = style.ForeColor;
			}
		}

		/// <summary>
		/// Widens columns to their contents (never narrower than ColumnInfo set them).
		/// </summary>
		public void AutoSizeCols()
		{
			DataGridViewColumn last = null;
			foreach (DataGridViewColumn column in this.Columns)
			{
				column.Width = Math.Max(column.Width, column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true));
				if (column.Visible)
					last = column;
			}
			if (ExtendLastCol && last != null)
				last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		public int RowSel
		{
			get { return this.CurrentCell == null ? -1 : this.CurrentCell.RowIndex + 1; }
			set { Select(value, ColSel < 0 ? 0 : ColSel); }
		}

		public int ColSel
		{
			get { return this.CurrentCell == null ? -1 : this.CurrentCell.ColumnIndex; }
			set { if (RowSel > 0) Select(RowSel, value); }
		}

		public int MouseRow { get { return this.HitTest(_mouse.X, _mouse.Y).RowIndex + 1; } }
		public int MouseCol { get { return this.HitTest(_mouse.X, _mouse.Y).ColumnIndex; } }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			_mouse = e.Location;
			base.OnMouseDown(e);
		}

		public void Select(int row, int col)
		{
			if (row < 1 || row > base.Rows.Count)
				return;
			int column = col;
			while (column < this.Columns.Count - 1 && !this.Columns[Math.Max(column, 0)].Visible)
				column++;
			this.CurrentCell = base.Rows[row - 1].Cells[Math.Max(column, 0)];
			if (!this.MultiSelect)
				this.ClearSelection();
			base.Rows[row - 1].Selected = true;
		}

		public CellRange Selection
		{
			get
			{
				CellRange range = new CellRange(this);
				range.r1 = int.MaxValue;
				foreach (DataGridViewRow row in this.SelectedRows)
				{
					range.r1 = Math.Min(range.r1, row.Index + 1);
					range.r2 = Math.Max(range.r2, row.Index + 1);
				}
				if (range.r1 == int.MaxValue)
					range.r1 = range.r2 = RowSel;
				return range;
			}
		}

		internal DataGridViewRowCollection GridRows { get { return base.Rows; } }

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			// The tree is shown only as a fixed 16-pixel indent per level, with no outline lines
			// or collapse buttons, unlike C1FlexGrid, which draws these as Tree.Style asks.
			if (e.RowIndex >= 0 && e.ColumnIndex == Tree.Column)
				e.CellStyle.Padding = new Padding(16 * _rows[e.RowIndex + 1].Node.Level, 0, 0, 0);
			base.OnCellFormatting(e);
		}
	}

	public class GridTree
	{
		public TreeStyleFlags Style { get; set; }
		public int Column { get; set; }
	}

	public class CellRange
	{
		private C1FlexGrid _grid;
		public int r1, r2;
		internal CellRange(C1FlexGrid grid) { _grid = grid; }
		public bool ContainsRow(int row)
		{
			return row > 0 && row <= _grid.GridRows.Count && (_grid.GridRows[row - 1].Selected || row == _grid.RowSel);
		}
	}

	public class RowCollection
	{
		private C1FlexGrid _grid;
		internal RowCollection(C1FlexGrid grid) { _grid = grid; }

		/// <summary>
		/// Counts the header row; setting 1 leaves only the header.
		/// </summary>
		public int Count
		{
			get { return _grid.GridRows.Count + 1; }
			set
			{
				while (_grid.GridRows.Count > value - 1)
					_grid.GridRows.RemoveAt(_grid.GridRows.Count - 1);
				while (_grid.GridRows.Count < value - 1)
					Add();
			}
		}

		public Row Add()
		{
			return this[_grid.GridRows.Add() + 1];
		}

		internal Row Insert(int row)
		{
			_grid.GridRows.Insert(row - 1, 1);
			return this[row];
		}

		public Row this[int row]
		{
			get
			{
				DataGridViewRow gridRow = _grid.GridRows[row - 1];
				if (gridRow.Tag == null)
					gridRow.Tag = new Row(_grid, gridRow);
				return (Row)gridRow.Tag;
			}
		}
	}

	public class Row
	{
		private C1FlexGrid _grid;
		private DataGridViewRow _row;
		internal Row(C1FlexGrid grid, DataGridViewRow row)
		{
			_grid = grid;
			_row = row;
			Node = new Node(grid, this);
		}
		internal int Index { get { return _row.Index + 1; } }
		public bool IsNode { get; set; }
		public Node Node { get; private set; }
	}

	public class Node
	{
		private C1FlexGrid _grid;
		private Row _row;
		internal Node(C1FlexGrid grid, Row row) { _grid = grid; _row = row; }

		public int Level { get; set; }

		/// <summary>
		/// The row after this node's last descendant.
		/// </summary>
		private int EndRow
		{
			get
			{
				int end = _row.Index + 1;
				while (end < _grid.Rows.Count && _grid.Rows[end].Node.Level > Level)
					end++;
				return end;
			}
		}

		public Node AddNode(NodeTypeEnum position, string text)
		{
			Row row = _grid.Rows.Insert(position == NodeTypeEnum.FirstChild ? _row.Index + 1 : EndRow);
			row.IsNode = true;
			row.Node.Level = position == NodeTypeEnum.FirstChild ? Level + 1 : Level;
			return row.Node;
		}

		public void Select()
		{
			_grid.Select(_row.Index, 0);
		}

		public void RemoveNode()
		{
			int first = _row.Index;
			for (int i = EndRow - 1; i >= first; i--)
				_grid.GridRows.RemoveAt(i - 1);
		}
	}

	public class CellStyle
	{
		public CellStyle() { Border = new CellBorder(); }
		public CellBorder Border { get; private set; }
		public TextAlignEnum TextAlign { get; set; }
		public bool WordWrap { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}

	public class CellBorder
	{
		public BorderDirEnum Direction { get; set; }
	}

	/// <summary>
	/// Named cell styles; the style text of the designer is not parsed.
	/// </summary>
	public class CellStyleCollection
	{
		private Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>();
		public CellStyleCollection(string styles) { }
		public CellStyle Highlight { get { return Add("Highlight"); } }
		public CellStyle Add(string name)
		{
			if (!_styles.ContainsKey(name))
				_styles[name] = new CellStyle();
			return _styles[name];
		}
		public CellStyle this[string name] { get { return Add(name); } }
	}
}
