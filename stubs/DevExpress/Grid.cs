// Stand-in for the DevExpress WinForms library (no package registry serves it): a small working
// replacement on System.Windows.Forms with only the types and members ClientManager uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class ViewCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) => base.AddRange(views);
    }

    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>Shows its MainView's rows of DataSource in a DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private object _dataSource;
        private BaseView _mainView;
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            RowHeadersVisible = false,
            AutoGenerateColumns = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        /// <summary>Shows the active column filters; unchecking it shows every row.</summary>
        internal readonly CheckBox FilterPanel = new CheckBox { Dock = DockStyle.Bottom, Checked = true, Visible = false };

        public GridControl()
        {
            Controls.Add(Table);
            Controls.Add(FilterPanel);
            FilterPanel.CheckedChanged += (s, e) => RefreshDataSource();
        }

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                _dataSource = value;
                if (_dataSource is IBindingList list) list.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }

        public BaseView MainView
        {
            get => _mainView;
            set { _mainView = value; if (value != null) value.GridControl = this; }
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();

        public void RefreshDataSource() => _mainView?.RefreshData();
        public void BeginInit() { }
        public void EndInit() => RefreshDataSource();

        internal IList List => _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IList;

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged) RefreshDataSource();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual GridControl GridControl { get; set; }
        public abstract void RefreshData();
        public void BeginInit() { }
        public virtual void EndInit() => RefreshData();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool _allowEdit = true;
        internal event EventHandler Changed;
        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>A filter on a column's rows, such as "[AllowAlpha] = true".</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString; }
        public string FilterString { get; }
    }

    public class GridColumn
    {
        private ColumnFilterInfo _filterInfo = new ColumnFilterInfo();
        private ColumnSortOrder _sortOrder;

        public GridColumn() { OptionsColumn.Changed += (s, e) => View?.RefreshColumns(); }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        internal GridView View { get; set; }

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set { _sortOrder = value; View?.RefreshData(); }
        }

        public ColumnFilterInfo FilterInfo
        {
            get => _filterInfo;
            set { _filterInfo = value ?? new ColumnFilterInfo(); View?.RefreshData(); }
        }

        internal string Header => !string.IsNullOrEmpty(Caption) ? Caption : Regex.Replace(FieldName ?? "", "(?<=[a-z])(?=[A-Z])", " ");
    }

    public class GridColumnCollection : List<GridColumn>
    {
        private readonly GridView _view;
        internal GridColumnCollection(GridView view) { _view = view; }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            columns = columns.ToList();
            foreach (var c in columns) c.View = _view;
            base.AddRange(columns);
            _view.RefreshColumns();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        public new void AddRange(IEnumerable<GridColumnSortInfo> infos)
        {
            foreach (var info in infos)
            {
                Add(info);
                info.Column.SortOrder = info.SortOrder;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class OptionsBehavior
    {
        private bool _editable = true;
        internal event EventHandler Changed;
        public bool Editable { get => _editable; set { _editable = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>
    /// These options are only stored in this stub and nothing reads them, whereas in DevExpress
    /// they allow grouping and show the group panel.
    /// </summary>
    public class OptionsCustomization { public bool AllowGroup { get; set; } = true; }
    public class OptionsView { public bool ShowGroupPanel { get; set; } = true; }

    /// <summary>
    /// Row handles follow the order on screen: the rows of the list that pass every column's
    /// filter, sorted by the sorted columns in the order they were sorted. GetDataSourceRowIndex
    /// maps a handle back to the row's index in the list.
    /// </summary>
    public class GridView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;
        private readonly List<int> _rows = new List<int>();
        private readonly List<GridColumn> _sortOrder = new List<GridColumn>();
        private int _focused = InvalidRowHandle;
        private GridControl _grid;
        private bool _filling;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed += (s, e) => RefreshColumns();
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsView OptionsView { get; } = new OptionsView();
        public int DetailHeight { get; set; }
        public int RowCount => _rows.Count;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public override GridControl GridControl
        {
            get => _grid;
            set
            {
                if (_grid == value) return;
                _grid = value;
                _grid.Table.CurrentCellChanged += (s, e) => { if (!_filling && _grid.Table.CurrentCell != null) FocusedRowHandle = _grid.Table.CurrentCell.RowIndex; };
                _grid.Table.CurrentCellDirtyStateChanged += (s, e) => { if (_grid.Table.IsCurrentCellDirty) _grid.Table.CommitEdit(DataGridViewDataErrorContexts.Commit); };
                _grid.Table.CellValueChanged += (s, e) => { if (!_filling) WriteCell(e.RowIndex, e.ColumnIndex); };
                _grid.Table.ColumnHeaderMouseClick += (s, e) => SortBy((GridColumn)_grid.Table.Columns[e.ColumnIndex].Tag);
                RefreshColumns();
            }
        }

        public int FocusedRowHandle
        {
            get => _focused;
            set
            {
                if (value != InvalidRowHandle && (value < 0 || value >= _rows.Count)) return;
                if (value == _focused) return;
                int previous = _focused;
                _focused = value;
                ShowFocus();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, value));
            }
        }

        /// <summary>The designers set each column's Visible after adding it, so the columns are shown again here.</summary>
        public override void EndInit()
        {
            RefreshColumns();
            RefreshData();
        }

        public int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : -1;
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(_focused);

        /// <summary>Commits the value of an open cell editor to its row.</summary>
        public void PostEditor()
        {
            if (_grid != null && _grid.Table.IsCurrentCellInEditMode) _grid.Table.EndEdit();
        }

        /// <summary>Reads the list again, then filters, sorts and redraws.</summary>
        public override void RefreshData()
        {
            var list = _grid?.List;
            _rows.Clear();
            if (list != null)
            {
                var filters = Columns.Select(c => c.FilterInfo.FilterString).Where(f => !string.IsNullOrWhiteSpace(f)).ToList();
                _grid.FilterPanel.Text = string.Join(" And ", filters);
                _grid.FilterPanel.Visible = filters.Count > 0;
                bool filtered = _grid.FilterPanel.Checked;
                IEnumerable<int> rows = Enumerable.Range(0, list.Count)
                    .Where(i => !filtered || filters.All(f => CriteriaEvaluator.Fits(f, list[i])));
                foreach (var column in Columns.Where(c => c.SortOrder != ColumnSortOrder.None && !_sortOrder.Contains(c)).ToList())
                    _sortOrder.Add(column);
                _sortOrder.RemoveAll(c => c.SortOrder == ColumnSortOrder.None);
                IOrderedEnumerable<int> sorted = null;
                foreach (var column in _sortOrder)
                {
                    Func<int, object> key = i => Value(list[i], column.FieldName);
                    var comparer = Comparer<object>.Default;
                    bool descending = column.SortOrder == ColumnSortOrder.Descending;
                    sorted = sorted == null
                        ? (descending ? rows.OrderByDescending(key, comparer) : rows.OrderBy(key, comparer))
                        : (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
                }
                _rows.AddRange(sorted ?? rows);
            }
            ShowRows();
            int wanted = _rows.Count == 0 ? InvalidRowHandle : Math.Min(Math.Max(_focused, 0), _rows.Count - 1);
            if (wanted != _focused) FocusedRowHandle = wanted;
            else ShowFocus();
        }

        internal void RefreshColumns()
        {
            if (_grid == null) return;
            _filling = true;
            var table = _grid.Table;
            table.Columns.Clear();
            var properties = _grid.DataSource == null ? null : ListBindingHelper.GetListItemProperties(_grid.DataSource);
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var propertyType = properties?[column.FieldName ?? ""]?.PropertyType;
                DataGridViewColumn shown = propertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.Name = column.FieldName;
                shown.HeaderText = column.Header;
                shown.FillWeight = column.Width;
                shown.Tag = column;
                shown.ReadOnly = !(OptionsBehavior.Editable && column.OptionsColumn.AllowEdit);
                shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                table.Columns.Add(shown);
                // Columns share the grid's width by their Width, but none is narrower than its header:
                // where they do not fit, the grid scrolls.
                shown.MinimumWidth = Math.Max(shown.HeaderCell.PreferredSize.Width, column.MinWidth);
            }
            _filling = false;
            ShowRows();
        }

        private void ShowRows()
        {
            if (_grid == null) return;
            var list = _grid.List;
            var table = _grid.Table;
            _filling = true;
            table.Rows.Clear();
            foreach (DataGridViewColumn c in table.Columns)
                c.HeaderCell.SortGlyphDirection = (SortOrder)((GridColumn)c.Tag).SortOrder;
            if (table.Columns.Count > 0)
            foreach (int index in _rows)
            {
                var cells = table.Columns.Cast<DataGridViewColumn>().Select(c => Value(list[index], c.Name)).ToArray();
                table.Rows.Add(cells);
            }
            _filling = false;
            ShowFocus();
        }

        private void ShowFocus()
        {
            if (_grid == null || _filling) return;
            var table = _grid.Table;
            if (_focused < 0 || _focused >= table.Rows.Count || table.Columns.Count == 0) return;
            _filling = true;
            try
            {
                if (table.CurrentCell == null || table.CurrentCell.RowIndex != _focused)
                    table.CurrentCell = table.Rows[_focused].Cells[Math.Max(0, table.CurrentCell?.ColumnIndex ?? 0)];
            }
            catch (InvalidOperationException) { }
            finally { _filling = false; }
        }

        /// <summary>
        /// A header click sorts by that column alone, ascending first and then the other way, and
        /// the focus stays on the row it was on.
        /// </summary>
        private void SortBy(GridColumn column)
        {
            int focusedRow = GetFocusedDataSourceRowIndex();
            // Unlike DevExpress, where a Shift-click adds the column to the sort already in place,
            // every header click here starts the sort over with this column.
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var other in Columns.Where(c => c != column && c.SortOrder != ColumnSortOrder.None)) other.SortOrder = ColumnSortOrder.None;
            column.SortOrder = order;
            if (focusedRow >= 0) FocusedRowHandle = _rows.IndexOf(focusedRow);
        }

        private void WriteCell(int row, int column)
        {
            var list = _grid.List;
            int index = GetDataSourceRowIndex(row);
            if (index < 0 || column < 0) return;
            var item = list[index];
            var property = TypeDescriptor.GetProperties(item)[_grid.Table.Columns[column].Name];
            if (property == null || property.IsReadOnly) return;
            var value = _grid.Table.Rows[row].Cells[column].Value;
            property.SetValue(item, value == null || property.PropertyType.IsInstanceOfType(value) ? value : property.Converter.ConvertFrom(value.ToString()));
        }

        private static object Value(object item, string field)
        {
            if (item == null || string.IsNullOrEmpty(field)) return null;
            return TypeDescriptor.GetProperties(item)[field]?.GetValue(item);
        }
    }
}
