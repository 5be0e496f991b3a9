// Stand-in for the DevExpress grid: a DataGridView that shows its view's bound list sorted by the
// columns' SortOrder, refreshes as the list changes, and exports the rows as shown to .xlsx through
// MiniExcel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using MiniExcelLibs;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        /// <summary>
        /// Empty here, unlike DevExpress, where BeginInit and EndInit hold back updates until
        /// initialization ends; in this stub a change to a column refreshes the grid at once.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly GridView _view;
        private bool _visible = true;
        private int _width = 100;
        private ColumnSortOrder _sortOrder;

        public GridColumn(GridView view, PropertyDescriptor property)
        {
            _view = view;
            Property = property;
        }

        public PropertyDescriptor Property { get; }
        public string FieldName => Property.Name;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>
        /// The order in which sorting was set: the first sorted column is the first key.
        /// </summary>
        internal int SortIndex { get; private set; }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                _view.RefreshData();
            }
        }

        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                _view.RefreshData();
            }
        }

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                _sortOrder = value;
                SortIndex = _view.Columns.Max(c => c.SortIndex) + 1;
                _view.RefreshData();
            }
        }

        internal string Text(object row)
        {
            return DisplayFormat.Format(Property.GetValue(row));
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>
        /// A field name with no matching column throws InvalidOperationException from First, unlike
        /// DevExpress, which returns null.
        /// </summary>
        public GridColumn this[string fieldName] => this.First(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class OptionsBehavior
    {
        /// <summary>
        /// None of these options is read here: GridControl's constructor always makes the grid
        /// read-only with no adding or deleting, whatever they hold, unlike DevExpress, where they
        /// govern editing.
        /// </summary>
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
    }

    public class OptionsView
    {
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public object CellValue { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : BaseView
    {
        private IList _source;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsView OptionsView { get; } = new OptionsView();
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>
        /// Focuses the top row.
        /// </summary>
        public void MoveFirst()
        {
            if (GridControl.Rows.Count > 0)
            {
                GridControl.ClearSelection();
                GridControl.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Writes the rows as shown: visible columns, formatted, in the grid's order.
        /// </summary>
        public void ExportToXlsx(string path, XlsxExportOptions options)
        {
            var visible = Columns.Where(c => c.Visible).ToList();
            var rows = Rows().Select(r => visible.ToDictionary(c => c.FieldName, c => (object)c.Text(r))).ToList();
            // ExportMode is ignored and every row goes to one sheet, unlike DevExpress, which can
            // split the export by page or into separate files.
            MiniExcel.SaveAs(path, rows, sheetName: options.SheetName ?? "Sheet1");
        }

        internal void SetSource(object source)
        {
            if (_source is IBindingList old)
            {
                old.ListChanged -= OnListChanged;
            }

            _source = source as IList;
            Columns.Clear();
            if (_source != null)
            {
                foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(_source))
                {
                    Columns.Add(new GridColumn(this, p));
                }
            }

            if (_source is IBindingList list)
            {
                list.ListChanged += OnListChanged;
            }

            RefreshData();
        }

        internal void RefreshData()
        {
            var grid = GridControl;
            if (grid == null)
            {
                return;
            }

            var visible = Columns.Where(c => c.Visible).ToList();
            grid.Rows.Clear();
            grid.Columns.Clear();
            foreach (var c in visible)
            {
                grid.Columns.Add(c.FieldName, c.FieldName);
                // As the grid's column auto width does: the widths share the grid's width.
                grid.Columns[grid.Columns.Count - 1].FillWeight = c.Width;
            }

            if (visible.Count == 0)
            {
                return;
            }

            foreach (var row in Rows())
            {
                var index = grid.Rows.Add(visible.Select(c => (object)c.Text(row)).ToArray());
                if (OptionsView.EnableAppearanceOddRow && index % 2 == 1)
                {
                    grid.Rows[index].DefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
                }

                for (var i = 0; i < visible.Count; i++)
                {
                    var e = new RowCellStyleEventArgs { Column = visible[i], CellValue = visible[i].Property.GetValue(row) };
                    RowCellStyle?.Invoke(this, e);
                    // Only BackColor is taken from the handler's appearance; a Font set there is
                    // ignored, unlike DevExpress, which applies the appearance's font too.
                    if (e.Appearance.BackColor.IsEmpty == false)
                    {
                        grid.Rows[index].Cells[i].Style.BackColor = e.Appearance.BackColor;
                    }
                }
            }
        }

        private List<object> Rows()
        {
            IEnumerable<object> rows = _source?.Cast<object>() ?? Enumerable.Empty<object>();
            IOrderedEnumerable<object> sorted = null;
            foreach (var c in Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex))
            {
                Func<object, object> key = r => c.Property.GetValue(r);
                var descending = c.SortOrder == ColumnSortOrder.Descending;
                sorted = sorted == null
                    ? (descending ? rows.OrderByDescending(key) : rows.OrderBy(key))
                    : (descending ? sorted.ThenByDescending(key) : sorted.ThenBy(key));
            }

            return (sorted ?? rows).ToList();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshData();
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private object _dataSource;

        public GridControl()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public object MenuManager { get; set; }

        /// <summary>
        /// The list that the main view shows.
        /// </summary>
        public new object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                (MainView as GridView)?.SetSource(value);
            }
        }
    }
}
