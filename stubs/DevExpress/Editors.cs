// Stand-in for the DevExpress WinForms library (no package registry serves it): a small working
// replacement on System.Windows.Forms with only the types and members ClientManager uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Plus, Minus, Delete, OK, Combo, DropDown }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public void Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        internal event EventHandler Changed;
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        /// <summary>
        /// The width, format type and string, visibility, alignment, sort order and sort permission
        /// passed here are all dropped in this stub, while the DevExpress column keeps each of
        /// them.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) List.Add(c); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true) { }
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>
        /// Only LookUpEdit.Text reads NullText in this stub, so the other editors show an empty box
        /// for a null value, whereas DevExpress editors display this text whenever their value is
        /// null.
        /// </summary>
        public string NullText { get; set; } = "";
        public char PasswordChar { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public void BeginInit() { }
        public void EndInit() { }
        internal void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal event EventHandler CaptionChanged;
        private string _caption = "";
        public string Caption { get => _caption; set { _caption = value; CaptionChanged?.Invoke(this, EventArgs.Empty); } }
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItem CalendarTimeProperties { get; } = new RepositoryItem();
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        /// <summary>
        /// Nothing reads Columns in this stub: the list shows only each row's DisplayMember,
        /// whereas the DevExpress popup lays out these columns.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        internal event EventHandler SizeModeChanged;
        private PictureSizeMode _sizeMode;
        /// <summary>
        /// ShowCameraMenuItem is only stored in this stub, and no context menu offers a camera item
        /// as the DevExpress picture editor's menu can.
        /// </summary>
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public PictureSizeMode SizeMode { get => _sizeMode; set { _sizeMode = value; SizeModeChanged?.Invoke(this, EventArgs.Empty); } }
    }
}

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>
    /// Evaluates the simple filter strings a column's ColumnFilterInfo carries:
    /// "[Field] op value" with op one of =, &lt;&gt;, &lt;, &gt;, &lt;=, &gt;= and value a number, true,
    /// false or a quoted string.
    /// </summary>
    public static class CriteriaEvaluator
    {
        private static readonly string[] Operators = { "<>", "<=", ">=", "=", "<", ">" };

        public static bool Fits(string criteria, object row)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return true;
            int close = criteria.IndexOf(']');
            string field = criteria.Substring(criteria.IndexOf('[') + 1, close - criteria.IndexOf('[') - 1);
            string rest = criteria.Substring(close + 1).Trim();
            string op = Operators.First(o => rest.StartsWith(o, StringComparison.Ordinal));
            string text = rest.Substring(op.Length).Trim().Trim('\'');
            var property = TypeDescriptor.GetProperties(row)[field];
            object value = property?.GetValue(row);
            int compared;
            if (value is bool b)
                compared = b.CompareTo(bool.Parse(text));
            else if (value is IConvertible && !(value is string) && double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var number))
                compared = Convert.ToDouble(value, CultureInfo.InvariantCulture).CompareTo(number);
            else
                compared = string.Compare(value?.ToString(), text, StringComparison.OrdinalIgnoreCase);
            switch (op)
            {
                case "=": return compared == 0;
                case "<>": return compared != 0;
                case "<": return compared < 0;
                case ">": return compared > 0;
                case "<=": return compared <= 0;
                default: return compared >= 0;
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraFormIconOptions
    {
        private readonly Form _form;
        internal XtraFormIconOptions(Form form) { _form = form; }
        public bool ShowIcon { get => _form.ShowIcon; set => _form.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new XtraFormIconOptions(this); }
        public XtraFormIconOptions IconOptions { get; }
        protected override bool ScaleChildren => false;
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) => XtraUserControl.ScaleNoSmaller(this, factor, specified, base.ScaleControl);
    }

    public class XtraUserControl : UserControl
    {
        protected override bool ScaleChildren => false;
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) => ScaleNoSmaller(this, factor, specified, base.ScaleControl);

        /// <summary>
        /// The designers' forms scale to this machine's font as they do to any other, but no
        /// control gets smaller than the designer made it: the font here measures shorter than
        /// the designers' font, and a shrunken button or label would cut off its whole caption.
        /// </summary>
        internal static void ScaleNoSmaller(Control owner, SizeF factor, BoundsSpecified specified, Action<SizeF, BoundsSpecified> scale)
        {
            factor = new SizeF(Math.Max(1f, factor.Width), Math.Max(1f, factor.Height));
            scale(factor, specified);
            foreach (Control child in owner.Controls) child.Scale(factor);
        }
    }

    /// <summary>The window XtraMessageBox shows: the message, and an OK button that closes it.</summary>
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(string text, string caption)
        {
            Text = caption ?? "";
            var message = new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(12), TextAlign = ContentAlignment.MiddleLeft };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(message);
            Controls.Add(ok);
            AcceptButton = ok;
            ClientSize = new Size(360, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
        }

        public string Message => Controls.OfType<Label>().First().Text;
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => Show(text, "");

        public static DialogResult Show(string text, string caption)
        {
            using (var box = new XtraMessageBoxForm(text, caption))
                return box.ShowDialog();
        }
    }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected override void OnCreateControl() { Appearance.ApplyTo(this); base.OnCreateControl(); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Base of the editors: EditValue is the edited value and EditValueChanged tells of every
    /// change to it, which is what data bindings on "EditValue" listen to.
    /// </summary>
    public abstract class BaseEdit : Control
    {
        private object _editValue;
        protected bool Showing;

        /// <summary>
        /// A plain data binding hands a null value on as DBNull, and under Mono takes a null
        /// EditValue back as DBNull too, which a string property refuses; so DBNull is held as
        /// the editor's empty value.
        /// </summary>
        public object EditValue
        {
            get => _editValue;
            set
            {
                if (value is DBNull) value = EmptyValue;
                if (Equals(_editValue, value)) return;
                _editValue = value;
                Showing = true;
                try { ShowValue(); } finally { Showing = false; }
                OnEditValueChanged();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;
        protected virtual object EmptyValue => null;
        protected abstract void ShowValue();
        protected virtual void OnEditValueChanged() { }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box = new TextBox { Dock = DockStyle.Fill };
        private bool _typing;

        public TextEdit() : this(false) { }

        protected TextEdit(bool multiline)
        {
            Box.Multiline = multiline;
            Controls.Add(Box);
            Box.TextChanged += (s, e) =>
            {
                if (Showing) return;
                _typing = true;
                try { EditValue = ParseText(Box.Text); } finally { _typing = false; }
            };
            Box.Validating += (s, e) => OnValidating(e);
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();

        public override string Text
        {
            get => Box.Text;
            set => EditValue = ParseText(value);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // PasswordChar is read only when the handle is created, so setting it afterwards
            // changes nothing in this stub, unlike DevExpress, where the editor takes up the new
            // character.
            Box.PasswordChar = Properties.PasswordChar;
            base.OnHandleCreated(e);
        }

        protected override object EmptyValue => ParseText("");
        protected virtual object ParseText(string text) => text;
        /// <summary>The text the user types stays as typed; only a value set from outside is shown formatted.</summary>
        protected override void ShowValue() { if (!_typing) Box.Text = FormatValue(EditValue); }
        protected virtual string FormatValue(object value) => value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(true)
        {
            Box.AcceptsReturn = true;
            Box.ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>An empty DateEdit holds null, and its DateTime is then DateTime.MinValue.</summary>
    public class DateEdit : TextEdit
    {
        public new RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public DateTime DateTime => EditValue is DateTime d ? d : DateTime.MinValue;

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            return DateTime.TryParse(text, out var d) ? d : EditValue;
        }

        protected override string FormatValue(object value) => value is DateTime d ? d.ToShortDateString() : "";
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box = new CheckBox { Dock = DockStyle.Fill };

        public CheckEdit()
        {
            Controls.Add(_box);
            _box.CheckedChanged += (s, e) => { if (!Showing) Checked = _box.Checked; };
            Properties.CaptionChanged += (s, e) => _box.Text = Properties.Caption;
            EditValue = false;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public bool Checked
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        public event EventHandler CheckedChanged;
        protected override void ShowValue() => _box.Checked = Checked;
        protected override void OnEditValueChanged() => CheckedChanged?.Invoke(this, EventArgs.Empty);
    }

    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill };

        public PictureEdit()
        {
            Controls.Add(_picture);
            // Only Clip and Stretch get their own mode here; Zoom, StretchHorizontal,
            // StretchVertical and Squeeze all become Zoom, whereas DevExpress draws each of these
            // differently.
            Properties.SizeModeChanged += (s, e) => _picture.SizeMode =
                Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public Image Image => _picture.Image;

        protected override void ShowValue()
        {
            _picture.Image = EditValue is byte[] bytes && bytes.Length > 0
                ? Image.FromStream(new MemoryStream(bytes))
                : EditValue as Image;
        }
    }

    /// <summary>
    /// Lists the rows of Properties.DataSource by DisplayMember; EditValue holds the ValueMember of
    /// the chosen row. Closing the list raises CloseUp with the chosen value. Buttons other than
    /// Combo stand beside the list and raise Properties.ButtonClick.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox _combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty };
        private object[] _rows = new object[0];

        public LookUpEdit()
        {
            Controls.Add(_combo);
            Controls.Add(_buttons);
            _combo.DropDown += (s, e) => FillItems();
            _combo.DropDownClosed += (s, e) => ClosePopup();
            _combo.SelectionChangeCommitted += (s, e) => { if (!_combo.DroppedDown) ClosePopup(); };
            Properties.Buttons.Changed += ShowButtons;
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public event CloseUpEventHandler CloseUp;

        public override string Text
        {
            get
            {
                var row = Rows().FirstOrDefault(r => Equals(Member(r, Properties.ValueMember), EditValue));
                return row == null ? (EditValue == null ? Properties.NullText : "") : Member(row, Properties.DisplayMember)?.ToString();
            }
            set { }
        }

        /// <summary>Closes the list, raising CloseUp with the row chosen in it.</summary>
        public void ClosePopup()
        {
            var index = _combo.SelectedIndex;
            var value = index >= 0 && index < _rows.Length ? Member(_rows[index], Properties.ValueMember) : EditValue;
            var args = new CloseUpEventArgs(value);
            CloseUp?.Invoke(this, args);
            if (args.AcceptValue) EditValue = args.Value;
        }

        protected override void ShowValue()
        {
            FillItems();
            _combo.SelectedIndex = Array.FindIndex(_rows, r => Equals(Member(r, Properties.ValueMember), EditValue));
        }

        private object[] Rows()
        {
            var list = Properties.DataSource == null ? null : ListBindingHelper.GetList(Properties.DataSource) as IEnumerable;
            return list?.Cast<object>().ToArray() ?? new object[0];
        }

        private void FillItems()
        {
            _rows = Rows();
            _combo.BeginUpdate();
            _combo.Items.Clear();
            foreach (var row in _rows) _combo.Items.Add(Member(row, Properties.DisplayMember)?.ToString() ?? "");
            _combo.SelectedIndex = Array.FindIndex(_rows, r => Equals(Member(r, Properties.ValueMember), EditValue));
            _combo.EndUpdate();
        }

        private static object Member(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            return TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }

        private void ShowButtons(object sender, EventArgs e)
        {
            _buttons.Controls.Clear();
            foreach (EditorButton button in Properties.Buttons)
            {
                if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) continue;
                // Buttons carry text in this stub, "+" for Plus and the enum name for every other
                // kind, whereas DevExpress draws a glyph for each predefined kind.
                var b = new Button { Text = button.Kind == ButtonPredefines.Plus ? "+" : button.Kind.ToString(), Width = 26, Dock = DockStyle.Right, Margin = Padding.Empty };
                b.Click += (s, a) => Properties.RaiseButtonClick(this, button);
                _buttons.Controls.Add(b);
            }
        }
    }
}
