// Stand-in for the outside grid control (C1.Win.C1FlexGrid.C1FlexGrid) as the message center (012)
// uses it: a plain WinForms control that keeps rows of cell values (row 0 is the header), paints
// them, selects a row on click, sorts, raises AfterSelChange, CellChanged and OwnerDrawCell, and
// takes its columns and styles from the designer's resource strings:
//   ColumnInfo: "Name,Width;Name,Width;..." (a name starting with '*' is a fixed column, width 0 hides it)
//   StyleInfo:  "Normal{BackColor:r, g, b;ForeColor:Name;}" entries separated by tabs or new lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum
    {
        None,
        FixedSingle,
        Fixed3D,
        Light3D,
        XpThemes,
    }
}

namespace C1.Win.C1FlexGrid
{
    using C1.Win.C1FlexGrid.Util.BaseControls;

    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }
    public enum AllowDraggingEnum { None, Columns, Rows, Both }
    public enum ClipboardCopyModeEnum { None, DataAscii, DataAsciiWithHeaders }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum FocusRectEnum { None, Light, Heavy, Solid, Inset, Raised }
    public enum VisualStyle { Custom, System, Office2007Blue, Office2007Black, Office2007Silver }

    [Flags]
    public enum DrawCellFlags { Background = 1, Border = 2, Content = 4, All = 7 }

    public struct CellRange
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;
    }

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            this.OldRange = oldRange;
            this.NewRange = newRange;
        }

        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            this.Row = row;
            this.Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly C1FlexGrid grid;

        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics graphics, Rectangle bounds, int row, int col, CellStyle style)
        {
            this.grid = grid;
            this.Graphics = graphics;
            this.Bounds = bounds;
            this.Row = row;
            this.Col = col;
            this.Style = style;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public CellStyle Style { get; set; }

        /// <summary>True once the handler drew the cell; the grid then draws nothing more.</summary>
        public bool Handled { get; set; }

        public void DrawCell(DrawCellFlags flags)
        {
            this.grid.PaintCell(this.Graphics, this.Bounds, this.Row, this.Col, this.Style, flags);
            this.Handled = true;
        }
    }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class CellStyle
    {
        internal CellStyle(string name, Color back, Color fore)
        {
            this.Name = name;
            this.BackColor = back;
            this.ForeColor = fore;
        }

        public string Name { get; private set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection()
        {
            this.Add("Normal", SystemColors.Window, SystemColors.WindowText);
            this.Add("Fixed", SystemColors.Control, SystemColors.ControlText);
            this.Add("Highlight", SystemColors.Highlight, SystemColors.HighlightText);
            this.Add("Disabled", SystemColors.Control, SystemColors.GrayText);
        }

        /// <summary>The named style; a name not yet known gets a copy of Normal.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle style;
                if (!this.styles.TryGetValue(name, out style))
                {
                    CellStyle normal = this.styles["Normal"];
                    style = this.Add(name, normal.BackColor, normal.ForeColor);
                }
                return style;
            }
        }

        private CellStyle Add(string name, Color back, Color fore)
        {
            CellStyle style = new CellStyle(name, back, fore);
            this.styles[name] = style;
            return style;
        }
    }

    public class Column
    {
        internal Column() { this.Width = 75; this.Visible = true; }

        public int Index { get; internal set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }

    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly C1FlexGrid grid;
        private readonly List<Column> columns = new List<Column>();

        internal ColumnCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public int Fixed { get; set; }

        public int Count
        {
            get { return this.columns.Count; }
            set
            {
                while (this.columns.Count > value) this.columns.RemoveAt(this.columns.Count - 1);
                while (this.columns.Count < value) this.columns.Add(new Column { Index = this.columns.Count });
                this.grid.Invalidate();
            }
        }

        public Column this[int index] { get { return this.columns[index]; } }

        public Column this[string name]
        {
            get
            {
                Column column = this.columns.FirstOrDefault(c => c.Name == name);
                if (column == null)
                {
                    throw new ArgumentException("No column named " + name);
                }
                return column;
            }
        }

        public IEnumerator<Column> GetEnumerator() { return this.columns.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    public class Row
    {
        private readonly C1FlexGrid grid;
        private readonly Dictionary<int, object> cells = new Dictionary<int, object>();

        internal Row(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public int Index { get; internal set; }
        public object UserData { get; set; }
        public CellStyle Style { get; set; }

        /// <summary>The cell value; setting it raises the grid's CellChanged.</summary>
        public object this[int col]
        {
            get
            {
                if (col < 0 || col >= this.grid.Cols.Count) throw new IndexOutOfRangeException("Column " + col);
                object value;
                return this.cells.TryGetValue(col, out value) ? value : null;
            }
            set
            {
                if (col < 0 || col >= this.grid.Cols.Count) throw new IndexOutOfRangeException("Column " + col);
                this.cells[col] = value;
                this.grid.OnCellChanged(new RowColEventArgs(this.Index, col));
            }
        }

        public object this[string colName]
        {
            get { return this[this.grid.Cols[colName].Index]; }
            set { this[this.grid.Cols[colName].Index] = value; }
        }
    }

    public class RowCollection : IEnumerable<Row>
    {
        private readonly C1FlexGrid grid;
        private readonly List<Row> rows = new List<Row>();

        internal RowCollection(C1FlexGrid grid)
        {
            this.grid = grid;
            this.DefaultSize = 17;
        }

        public int Fixed { get; set; }
        public int DefaultSize { get; set; }

        public int Count
        {
            get { return this.rows.Count; }
            set
            {
                while (this.rows.Count > value) this.rows.RemoveAt(this.rows.Count - 1);
                while (this.rows.Count < value) this.rows.Add(new Row(this.grid) { Index = this.rows.Count });
                this.grid.ClampSelection();
                this.grid.Invalidate();
            }
        }

        public Row this[int index] { get { return this.rows[index]; } }

        public Row Add()
        {
            Row row = new Row(this.grid) { Index = this.rows.Count };
            this.rows.Add(row);
            this.grid.Invalidate();
            return row;
        }

        public void Remove(int index)
        {
            this.rows.RemoveAt(index);
            this.Reindex();
            this.grid.ClampSelection();
            this.grid.Invalidate();
        }

        internal void SortData(Comparison<Row> comparison)
        {
            List<Row> data = this.rows.Skip(this.Fixed).ToList();
            List<Row> sorted = data.OrderBy(r => r, Comparer<Row>.Create(comparison)).ToList();
            this.rows.RemoveRange(this.Fixed, data.Count);
            this.rows.AddRange(sorted);
            this.Reindex();
            this.grid.Invalidate();
        }

        private void Reindex()
        {
            for (int i = 0; i < this.rows.Count; i++) this.rows[i].Index = i;
        }

        public IEnumerator<Row> GetEnumerator() { return this.rows.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    public class GridTree
    {
        public int Column { get; set; }
    }

    public class C1FlexGrid : Control, ISupportInitialize
    {
        private CellRange selection;
        private string columnInfo;
        private string styleInfo;

        public C1FlexGrid()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.Styles = new CellStyleCollection();
            this.Cols = new ColumnCollection(this) { Fixed = 1 };
            this.Rows = new RowCollection(this) { Fixed = 1 };
            this.Cols.Count = 10;
            this.Rows.Count = 50;
            this.Tree = new GridTree();
            this.selection = new CellRange { r1 = -1, r2 = -1, c1 = -1, c2 = -1 };
            this.AllowEditing = true;
            this.BackColor = SystemColors.Window;
        }

        public event RangeEventHandler AfterSelChange;
        public event RowColEventHandler CellChanged;
        public event OwnerDrawCellEventHandler OwnerDrawCell;

        public RowCollection Rows { get; private set; }
        public ColumnCollection Cols { get; private set; }
        public CellStyleCollection Styles { get; private set; }
        public GridTree Tree { get; private set; }

        public SelectionModeEnum SelectionMode { get; set; }
        /// <summary>
        /// Only stored: painting always uses the colours in Styles, unlike the real grid, where the
        /// visual style changes how cells look.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public new BorderStyleEnum BorderStyle { get; set; }
        /// <summary>
        /// Only stored: rows and columns can never be dragged here, unlike the real grid, which
        /// moves them when this allows it.
        /// </summary>
        public AllowDraggingEnum AllowDragging { get; set; }
        /// <summary>
        /// Only stored: this stub has no cell editor, so typing or double-clicking never changes a
        /// cell, unlike the real grid, which edits cells when this is true.
        /// </summary>
        public bool AllowEditing { get; set; }
        public bool AutoGenerateColumns { get; set; }
        /// <summary>
        /// Only stored: copying with Ctrl+C puts nothing on the clipboard here, unlike the real
        /// grid, which copies the selection when a copy mode is set.
        /// </summary>
        public ClipboardCopyModeEnum ClipboardCopyMode { get; set; }
        public DrawModeEnum DrawMode { get; set; }
        public bool ExtendLastCol { get; set; }
        /// <summary>
        /// Only stored: no focus rectangle is ever drawn here, unlike the real grid, which draws
        /// one around the cursor cell in the chosen style.
        /// </summary>
        public FocusRectEnum FocusRect { get; set; }
        /// <summary>
        /// Only stored: this stub never scrolls, so rows below the client area are neither painted
        /// nor reachable by a click, unlike the real grid.
        /// </summary>
        public ScrollBars ScrollBars { get; set; }

        /// <summary>The columns, as "Name,Width;..." ('*' before a name marks a fixed column, width 0 hides it).</summary>
        public string ColumnInfo
        {
            get { return this.columnInfo; }
            set
            {
                this.columnInfo = value;
                string[] entries = (value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                this.Cols.Count = entries.Length;
                int fixedCols = 0;
                for (int i = 0; i < entries.Length; i++)
                {
                    string[] parts = entries[i].Split(',');
                    string name = parts[0].Trim();
                    if (name.StartsWith("*"))
                    {
                        fixedCols++;
                        name = name.Substring(1);
                    }
                    Column column = this.Cols[i];
                    column.Name = name;
                    column.Width = parts.Length > 1 ? int.Parse(parts[1].Trim()) : 75;
                    column.Visible = column.Width > 0;
                }
                this.Cols.Fixed = fixedCols;
            }
        }

        /// <summary>Style colours, as "Name{BackColor:...;ForeColor:...;}" entries.</summary>
        public string StyleInfo
        {
            get { return this.styleInfo; }
            set
            {
                this.styleInfo = value;
                foreach (string entry in (value ?? string.Empty).Split(new[] { '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int open = entry.IndexOf('{');
                    int close = entry.LastIndexOf('}');
                    if (open <= 0 || close < open) continue;
                    CellStyle style = this.Styles[entry.Substring(0, open).Trim()];
                    foreach (string setting in entry.Substring(open + 1, close - open - 1).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int colon = setting.IndexOf(':');
                        if (colon <= 0) continue;
                        string key = setting.Substring(0, colon).Trim();
                        Color color = ParseColor(setting.Substring(colon + 1).Trim());
                        if (key == "BackColor") style.BackColor = color;
                        else if (key == "ForeColor") style.ForeColor = color;
                    }
                }
                this.Invalidate();
            }
        }

        public CellRange Selection { get { return this.selection; } }

        /// <summary>The selected row; setting it selects that row.</summary>
        public int Row
        {
            get { return this.selection.r1; }
            set { this.Select(new CellRange { r1 = value, r2 = value, c1 = this.selection.c1, c2 = this.selection.c2 }); }
        }

        /// <summary>Selects the range and raises AfterSelChange when the selection changed.</summary>
        public void Select(CellRange range)
        {
            CellRange old = this.selection;
            this.selection = range;
            this.Invalidate();
            if (!old.Equals(range) && this.AfterSelChange != null)
            {
                this.AfterSelChange(this, new RangeEventArgs(old, range));
            }
        }

        public void Sort(SortFlags flags, int col)
        {
            if (flags == SortFlags.None) return;
            int sign = (flags & SortFlags.Descending) != 0 ? -1 : 1;
            this.Rows.SortData((a, b) => sign * CompareCells(a[col], b[col]));
        }

        public void BeginInit() { }

        public void EndInit() { }

        internal void OnCellChanged(RowColEventArgs e)
        {
            this.Invalidate();
            if (this.CellChanged != null)
            {
                this.CellChanged(this, e);
            }
        }

        internal void ClampSelection()
        {
            if (this.selection.r1 >= this.Rows.Count)
            {
                this.selection.r1 = this.selection.r2 = this.Rows.Count - 1;
            }
        }

        private static int CompareCells(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : 1) : -1;
            IComparable comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType()) return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private static Color ParseColor(string text)
        {
            string[] parts = text.Split(',');
            if (parts.Length == 3 || parts.Length == 4)
            {
                int[] v = parts.Select(p => int.Parse(p.Trim())).ToArray();
                return v.Length == 3 ? Color.FromArgb(v[0], v[1], v[2]) : Color.FromArgb(v[0], v[1], v[2], v[3]);
            }
            return ColorTranslator.FromHtml(text);
        }

        private IEnumerable<KeyValuePair<int, Rectangle>> VisibleColumns(int y, int height)
        {
            int x = 0;
            List<Column> shown = this.Cols.Where(c => c.Visible).ToList();
            for (int i = 0; i < shown.Count; i++)
            {
                int width = shown[i].Width;
                if (this.ExtendLastCol && i == shown.Count - 1)
                {
                    width = Math.Max(width, this.ClientSize.Width - x);
                }
                yield return new KeyValuePair<int, Rectangle>(shown[i].Index, new Rectangle(x, y, width, height));
                x += width;
            }
        }

        /// <summary>
        /// A click always selects a whole row, whatever SelectionMode says, unlike the real grid,
        /// which selects a cell, a range or a column as the mode asks.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            // The row is found by dividing by DefaultSize, with no scroll offset and no per-row
            // heights, both of which the real grid takes into account.
            int row = e.Y / this.Rows.DefaultSize;
            if (row >= this.Rows.Fixed && row < this.Rows.Count)
            {
                this.Select(new CellRange { r1 = row, r2 = row, c1 = this.Cols.Fixed, c2 = this.Cols.Count - 1 });
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int height = this.Rows.DefaultSize;
            for (int r = 0; r < this.Rows.Count && r * height < this.ClientSize.Height; r++)
            {
                Row row = this.Rows[r];
                foreach (KeyValuePair<int, Rectangle> cell in this.VisibleColumns(r * height, height))
                {
                    bool isFixed = r < this.Rows.Fixed || cell.Key < this.Cols.Fixed;
                    CellStyle style = isFixed ? this.Styles["Fixed"]
                        : !this.Enabled ? this.Styles["Disabled"]
                        : r == this.selection.r1 ? this.Styles["Highlight"]
                        : row.Style ?? this.Styles["Normal"];
                    OwnerDrawCellEventArgs args = new OwnerDrawCellEventArgs(this, e.Graphics, cell.Value, r, cell.Key, style);
                    if (this.DrawMode == DrawModeEnum.OwnerDraw && this.OwnerDrawCell != null)
                    {
                        this.OwnerDrawCell(this, args);
                    }
                    if (!args.Handled)
                    {
                        this.PaintCell(e.Graphics, cell.Value, r, cell.Key, args.Style, DrawCellFlags.All);
                    }
                }
            }
            if (this.BorderStyle == BorderStyleEnum.Fixed3D || this.BorderStyle == BorderStyleEnum.Light3D)
            {
                ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, this.BorderStyle == BorderStyleEnum.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.SunkenOuter);
            }
            else if (this.BorderStyle == BorderStyleEnum.FixedSingle)
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }

        internal void PaintCell(Graphics g, Rectangle bounds, int row, int col, CellStyle style, DrawCellFlags flags)
        {
            if ((flags & DrawCellFlags.Background) != 0)
            {
                using (Brush back = new SolidBrush(style.BackColor)) g.FillRectangle(back, bounds);
            }
            if ((flags & DrawCellFlags.Border) != 0)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            if ((flags & DrawCellFlags.Content) != 0)
            {
                object value = row < this.Rows.Fixed ? this.Cols[col].Caption : this.Rows[row][col];
                if (value is bool)
                {
                    int size = Math.Min(13, bounds.Height - 2);
                    Rectangle box = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
                    ControlPaint.DrawCheckBox(g, box, (bool)value ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                }
                else if (value != null)
                {
                    TextRenderer.DrawText(g, value.ToString(), this.Font, bounds, style.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
