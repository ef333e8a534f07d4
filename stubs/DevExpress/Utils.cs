// Stand-in for the DevExpress WinForms library (no package registry serves it): a small working
// replacement on System.Windows.Forms with only the types and members ClientManager uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Holds the look the designers set; the owning control applies it.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>
        /// Options.UseTextOptions and TextOptions are stored but never applied in this stub,
        /// whereas in DevExpress they set the alignment and wrapping of the text that is drawn.
        /// </summary>
        public TextOptions TextOptions { get; } = new TextOptions();

        internal void ApplyTo(Control control)
        {
            if (Options.UseFont && Font != null) control.Font = Font;
            if (Options.UseForeColor) control.ForeColor = ForeColor;
            if (Options.UseBackColor) control.BackColor = BackColor;
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Shows a caption and the current Description while work runs.</summary>
    public class ProgressPanel : Control
    {
        private string _description = "Loading ...";

        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public string Caption { get; set; } = "Please Wait";

        public string Description
        {
            get { return _description; }
            set { _description = value; Invalidate(); }
        }

        /// <summary>
        /// Draws only the caption and description, in the control's own font and colours, and
        /// ignores Appearance; the DevExpress panel also shows an animated wait indicator and
        /// applies its appearance settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(Caption, bold, SystemBrushes.ControlText, 4, 4);
                e.Graphics.DrawString(Description, Font, SystemBrushes.ControlText, 4, 8 + bold.Height);
            }
        }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { AutoSize, Absolute, Relative }

    public abstract class TablePanelEntity
    {
        protected TablePanelEntity(TablePanelEntityStyle style, float size)
        {
            Style = style;
            Size = size;
        }

        public TablePanelEntityStyle Style { get; set; }
        internal float Size { get; set; }
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) : base(style, width) { }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) : base(style, height) { }
        public float Height { get { return Size; } set { Size = value; } }
    }

    public class TablePanelEntityCollection<T> : List<T> where T : TablePanelEntity
    {
        private readonly Control _owner;
        internal TablePanelEntityCollection(Control owner) { _owner = owner; }

        public new void AddRange(IEnumerable<T> items)
        {
            base.AddRange(items);
            _owner.PerformLayout();
        }
    }

    /// <summary>
    /// Lays its children out in a grid of columns and rows. Absolute entries keep their size,
    /// AutoSize entries take the largest preferred size of their single-span children (or their
    /// own size when they have none), and Relative entries share what is left by weight. When no
    /// entry is Relative, the last one takes the rest, so the entries end at the panel's edge.
    /// </summary>
    public class TablePanel : Panel, ISupportInitialize
    {
        private readonly Dictionary<Control, int[]> _cells = new Dictionary<Control, int[]>();
        private readonly TableLayout _engine = new TableLayout();

        public TablePanel()
        {
            Columns = new TablePanelEntityCollection<TablePanelColumn>(this);
            Rows = new TablePanelEntityCollection<TablePanelRow>(this);
        }

        public TablePanelEntityCollection<TablePanelColumn> Columns { get; }
        public TablePanelEntityCollection<TablePanelRow> Rows { get; }
        public override LayoutEngine LayoutEngine => _engine;

        public void SetColumn(Control control, int column) { Cell(control)[0] = column; PerformLayout(); }
        public void SetRow(Control control, int row) { Cell(control)[1] = row; PerformLayout(); }
        public void SetColumnSpan(Control control, int span) { Cell(control)[2] = Math.Max(1, span); PerformLayout(); }
        public void SetRowSpan(Control control, int span) { Cell(control)[3] = Math.Max(1, span); PerformLayout(); }
        /// <summary>
        /// BeginInit does nothing here, so every Set call made between it and EndInit still lays
        /// the panel out, whereas DevExpress holds layout back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        private int[] Cell(Control control)
        {
            if (!_cells.TryGetValue(control, out var cell))
                _cells[control] = cell = new[] { 0, 0, 1, 1 };
            return cell;
        }

        private static int[] Sizes(IList<TablePanelEntity> entities, int available, Func<int, int> autoSize)
        {
            var sizes = new int[entities.Count];
            int used = 0;
            float weights = 0;
            for (int i = 0; i < entities.Count; i++)
            {
                var e = entities[i];
                if (e.Style == TablePanelEntityStyle.Relative) { weights += e.Size; continue; }
                sizes[i] = e.Style == TablePanelEntityStyle.AutoSize ? autoSize(i) : (int)e.Size;
                if (sizes[i] < 0) sizes[i] = (int)e.Size;
                used += sizes[i];
            }
            int rest = Math.Max(0, available - used);
            if (weights > 0)
            {
                for (int i = 0; i < entities.Count; i++)
                    if (entities[i].Style == TablePanelEntityStyle.Relative)
                        sizes[i] = (int)(rest * entities[i].Size / weights);
            }
            else if (entities.Count > 0)
                sizes[entities.Count - 1] = Math.Max(0, available - used + sizes[entities.Count - 1]);
            return sizes;
        }

        private class TableLayout : LayoutEngine
        {
            public override bool Layout(object container, LayoutEventArgs args)
            {
                var panel = (TablePanel)container;
                var area = panel.DisplayRectangle;
                var children = panel.Controls.Cast<Control>().Where(c => c.Visible || !panel.Created).ToList();
                int[] cols = Sizes(panel.Columns.Cast<TablePanelEntity>().ToList(), area.Width, i => Largest(panel, children, i, 0, 2, c => Preferred(c).Width + c.Margin.Horizontal));
                int[] rows = Sizes(panel.Rows.Cast<TablePanelEntity>().ToList(), area.Height, i => Largest(panel, children, i, 1, 3, c => Preferred(c).Height + c.Margin.Vertical));
                foreach (Control child in panel.Controls)
                {
                    var cell = panel.Cell(child);
                    var bounds = new Rectangle(
                        area.X + cols.Take(cell[0]).Sum(), area.Y + rows.Take(cell[1]).Sum(),
                        cols.Skip(cell[0]).Take(cell[2]).Sum(), rows.Skip(cell[1]).Take(cell[3]).Sum());
                    bounds = new Rectangle(bounds.X + child.Margin.Left, bounds.Y + child.Margin.Top,
                        Math.Max(0, bounds.Width - child.Margin.Horizontal), Math.Max(0, bounds.Height - child.Margin.Vertical));
                    // Such a child keeps its own height even where its row is smaller; the panel's
                    // edge clips what reaches past it.
                    if (child.Dock == DockStyle.Top || child.Dock == DockStyle.None)
                        bounds.Height = child.Height;
                    else if (child.Dock == DockStyle.Bottom)
                        bounds = new Rectangle(bounds.X, bounds.Bottom - child.Height, bounds.Width, child.Height);
                    child.Bounds = bounds;
                    // Mono does not lay a child out again when a layout engine resizes it.
                    child.PerformLayout();
                }
                return false;
            }

            /// <summary>A label that sizes itself prefers the size its text needs; any other child its own size.</summary>
            private static Size Preferred(Control child) => child is Label && child.AutoSize ? child.PreferredSize : child.Size;

            private static int Largest(TablePanel panel, List<Control> children, int index, int at, int spanAt, Func<Control, int> size)
            {
                var inCell = children.Where(c => panel.Cell(c)[at] == index && panel.Cell(c)[spanAt] == 1).ToList();
                return inCell.Count == 0 ? -1 : inCell.Max(size);
            }
        }
    }
}
