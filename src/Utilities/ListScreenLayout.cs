/*
 * Places the title, the two buttons and a hidden progress panel in rows 0 to 3 of a fixed
 * 220-pixel left column. The grid goes in the stretching right column, starting at row 1 and
 * spanning the last three rows. One read-only grid column is built per field name in the order
 * passed, the grid is bound to the binding source, and the form is maximized. Rows 0 to 2 are
 * fixed at 30, 38 and 38 pixels, and row 3 takes the rest.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using System.Linq;
using System.Windows.Forms;

namespace ClientManager.Utilities
{
    /// <summary>
    /// Lays out the list screens as ViewOrderStatuses is laid out: title, Add and Update buttons
    /// and the progress panel on the left, and the read-only grid of the bound list beside them
    /// with one column a field. A long title reaches over the grid's column.
    /// </summary>
    internal static class ListScreenLayout
    {
        internal static void Build(XtraForm form, string title, GridControl grid, GridView view, BindingSource bindingSource,
            SimpleButton btnAdd, SimpleButton btnUpdate, ProgressPanel progressPanel, params string[] fields)
        {
            var table = new TablePanel { Dock = DockStyle.Fill };
            table.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 220F), new TablePanelColumn(TablePanelEntityStyle.Relative, 1F) });
            table.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 30F), new TablePanelRow(TablePanelEntityStyle.Absolute, 38F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 38F), new TablePanelRow(TablePanelEntityStyle.Relative, 1F) });
            var label = new LabelControl { Text = title, Dock = DockStyle.Fill };
            label.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            label.Appearance.Options.UseFont = true;
            btnAdd.Dock = DockStyle.Fill;
            btnUpdate.Dock = DockStyle.Fill;
            progressPanel.Dock = DockStyle.Top;
            progressPanel.Height = 66;
            // Stays hidden until a screen's LoadData shows it around a fetch.
            progressPanel.Visible = false;
            grid.Dock = DockStyle.Fill;
            // Each control's index here is its row in column 0: title 0, Add 1, Update 2, progress
            // panel 3.
            Control[] column = { label, btnAdd, btnUpdate, progressPanel };
            for (int row = 0; row < column.Length; row++)
            {
                table.Controls.Add(column[row]);
                table.SetRow(column[row], row);
            }
            table.SetColumnSpan(label, 2);
            table.Controls.Add(grid);
            table.SetColumn(grid, 1);
            table.SetRow(grid, 1);
            table.SetRowSpan(grid, 3);

            // Columns are named "col" plus the field and ordered as passed, so "Email" given first
            // becomes colEmail at visible index 0.
            view.Columns.AddRange(fields.Select((field, i) => new GridColumn { FieldName = field, Name = "col" + field, Visible = true, VisibleIndex = i }));
            view.OptionsBehavior.Editable = false;
            grid.MainView = view;
            grid.DataSource = bindingSource;
            view.EndInit();

            form.Text = title;
            form.IconOptions.ShowIcon = false;
            form.ClientSize = new System.Drawing.Size(937, 576);
            // The 937 by 576 size applies when the window is restored.
            form.WindowState = FormWindowState.Maximized;
            form.Controls.Add(table);
        }
    }
}
