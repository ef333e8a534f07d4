/*
 * Builds a TablePanel with a fixed 160-pixel caption column and a stretching editor column. It
 * adds one fixed-height row per caption and editor pair in the order given, then a 36-pixel button
 * row spanning both columns, and sizes the form to the sum of those rows. Bind picks the bound
 * property by editor type.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ClientManager.Utilities
{
    /// <summary>
    /// Lays out the field dialogs: one caption and editor a row, Save and Cancel at the bottom,
    /// and binds each editor to its view model property so it is written as the user types.
    /// </summary>
    internal static class DialogLayout
    {
        internal static void Build(XtraForm form, string title, SimpleButton btnSave, SimpleButton btnCancel, params (string Caption, Control Editor)[] rows)
        {
            var table = new TablePanel { Dock = DockStyle.Fill };
            table.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 160F), new TablePanelColumn(TablePanelEntityStyle.Relative, 1F) });
            for (int i = 0; i < rows.Length; i++)
            {
                var editor = rows[i].Editor;
                // A MemoEdit gets 80 pixels and any other editor 26, and each row adds 6, so a
                // plain row is 32 pixels and a memo row 86.
                int height = editor is MemoEdit ? 80 : 26;
                table.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, height + 6));
                var caption = new LabelControl { Text = rows[i].Caption, AutoSize = false, Dock = DockStyle.Fill };
                editor.Dock = DockStyle.Fill;
                editor.Height = height;
                table.Controls.Add(caption);
                table.Controls.Add(editor);
                table.SetRow(caption, i);
                table.SetRow(editor, i);
                table.SetColumn(editor, 1);
            }
            table.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 36F));
            // Right-to-left flow puts Save, added first, at the right edge with Cancel to its
            // left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            btnSave.Text = "Save";
            btnCancel.Text = "Cancel";
            buttons.Controls.Add(btnSave);
            buttons.Controls.Add(btnCancel);
            table.Controls.Add(buttons);
            // Index rows.Length is the row just after the last editor.
            table.SetRow(buttons, rows.Length);
            table.SetColumnSpan(buttons, 2);
            // Starts at 12 and adds each row, so two plain editors give 12 + 32 + 32 + 36 = 112
            // pixels.
            int clientHeight = 12;
            foreach (var row in table.Rows) clientHeight += (int)row.Height;

            form.Text = title;
            form.IconOptions.ShowIcon = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new System.Drawing.Size(520, clientHeight);
            form.Controls.Add(table);
        }

        /// <summary>Binds "Checked" of a CheckEdit, otherwise "EditValue".</summary>
        internal static void Bind(Control editor, object viewModel, string property)
        {
            // With formatting enabled and OnPropertyChanged, each edit is pushed to the view model
            // at once rather than on validation.
            editor.DataBindings.Add(editor is CheckEdit ? "Checked" : "EditValue", viewModel, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
