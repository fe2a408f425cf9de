// Stand-in for the DevExpress WinForms controls (a commercial library that is not served here):
// only the members the taxi edit form sets or calls, each on a plain System.Windows.Forms control.
// An editor takes what is typed when it is left (or at once for check boxes and lists) and writes
// it to its bindings; a regular-expression mask refuses text that does not match it whole.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, DateTimeAdvancingCaret }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>The settings of an editor (its Properties).</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private RepositoryItem _vistaTimeProperties;

        public RepositoryItem()
        {
            Buttons = new List<EditorButton>();
            Mask = new MaskProperties();
            Items = new List<object>();
        }

        public List<EditorButton> Buttons { get; private set; }
        public MaskProperties Mask { get; private set; }
        /// <summary>
        /// Stored only: no editor here reads it, so an emptied text editor gives null in any case,
        /// whereas in DevExpress this setting decides whether the value can be cleared.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>
        /// Stored only: DateEdit here accepts any date that parses, while the DevExpress DateEdit
        /// refuses dates before MinValue.
        /// </summary>
        public DateTime MinValue { get; set; }
        public string Caption { get; set; }
        public List<object> Items { get; private set; }
        public bool Sorted { get; set; }

        public RepositoryItem VistaTimeProperties
        {
            get { return _vistaTimeProperties ?? (_vistaTimeProperties = new RepositoryItem()); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BaseEdit : UserControl
    {
        protected readonly Control Editor;
        private object _value;
        private bool _showing;

        protected BaseEdit(Control editor)
        {
            Properties = new RepositoryItem();
            Editor = editor;
            editor.Dock = DockStyle.Fill;
            editor.Validating += (s, e) => Commit();
            Controls.Add(editor);
            // An empty editor writes null to its bindings.
            DataBindings.CollectionChanged += (s, e) =>
                {
                    var binding = e.Element as Binding;
                    if (binding != null) binding.DataSourceNullValue = null;
                };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties { get; private set; }
        public object StyleController { get; set; }

        [Bindable(true)]
        public object EditValue
        {
            get { return _value; }
            set
            {
                _value = value is DBNull ? null : value;
                _showing = true;
                ShowValue(_value);
                _showing = false;
                OnEditValueChanged();
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        protected virtual void ShowValue(object value)
        {
            Editor.Text = Format(value);
        }

        protected virtual string Format(object value)
        {
            return Convert.ToString(value);
        }

        /// <summary>Reads what the editor shows; false when it is refused.</summary>
        protected virtual bool ReadValue(out object value)
        {
            value = Editor.Text.Length == 0 ? null : Editor.Text;
            return true;
        }

        /// <summary>Takes what was typed into EditValue and its bindings, or shows the last value again.</summary>
        protected void Commit()
        {
            object value;
            if (_showing) return;
            if (!ReadValue(out value))
            {
                EditValue = _value;
                return;
            }
            if (Equals(value, _value)) return;
            _value = value;
            OnEditValueChanged();
            foreach (Binding binding in DataBindings) binding.WriteValue();
        }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit()
            : this(new TextBox())
        {
        }

        protected TextEdit(Control editor)
            : base(editor)
        {
        }

        protected override bool ReadValue(out object value)
        {
            var mask = Properties.Mask;
            base.ReadValue(out value);
            // The pattern is checked only when the editor is left, so any text can be typed first;
            // DevExpress applies a RegEx mask to each keystroke instead.
            return mask.MaskType != MaskType.RegEx || value == null
                || Regex.IsMatch(Editor.Text, "^(?:" + mask.EditMask + ")$");
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
            : base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical })
        {
        }
    }

    public class DateEdit : TextEdit
    {
        protected virtual string DateFormat
        {
            // The Mask set in Properties plays no part here: dates are shown and read by this
            // fixed format unless a subclass overrides it, whereas the DevExpress DateEdit edits
            // by its Mask.EditMask.
            get { return "dd.MM.yyyy"; }
        }

        protected override string Format(object value)
        {
            return value == null ? "" : ((DateTime) value).ToString(DateFormat);
        }

        protected override bool ReadValue(out object value)
        {
            DateTime date;
            // Text left as shown keeps the value with its time.
            value = Editor.Text == Format(EditValue) ? EditValue : null;
            if (value != null || Editor.Text.Trim().Length == 0) return true;
            if (!DateTime.TryParseExact(Editor.Text.Trim(), new[] {DateFormat, "dd.MM.yyyy"}, CultureInfo.InvariantCulture,
                                        DateTimeStyles.None, out date)) return false;
            value = date;
            return true;
        }
    }

    public class SpinEdit : TextEdit
    {
        protected override bool ReadValue(out object value)
        {
            decimal number;
            value = null;
            if (Editor.Text.Trim().Length == 0) return true;
            if (!decimal.TryParse(Editor.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number)) return false;
            value = number;
            return true;
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
            : base(new CheckBox())
        {
            ((CheckBox) Editor).CheckedChanged += (s, e) => Commit();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Editor.Text = Properties.Caption;
        }

        protected override void ShowValue(object value)
        {
            ((CheckBox) Editor).Checked = value is bool && (bool) value;
        }

        protected override bool ReadValue(out object value)
        {
            value = ((CheckBox) Editor).Checked;
            return true;
        }
    }

    public class ComboBoxEdit : BaseEdit
    {
        public ComboBoxEdit()
            : base(new ComboBox())
        {
            var combo = (ComboBox) Editor;
            combo.SelectedIndexChanged += (s, e) => Commit();
            // The list is taken from Properties.Items each time it opens.
            combo.DropDown += (s, e) =>
                {
                    var text = combo.Text;
                    combo.Sorted = Properties.Sorted;
                    combo.Items.Clear();
                    combo.Items.AddRange(Properties.Items.ToArray());
                    combo.Text = text;
                };
        }
    }

    public class LabelControl : Label
    {
        public object StyleController { get; set; }
    }

    public class SimpleButton : Button
    {
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { AutoSize, CustomSize }

    public enum SizeConstraintsType { Custom }

    public class LayoutOptions
    {
        private readonly Control _owner;
        private DefaultBoolean _isReadOnly = DefaultBoolean.False;

        public LayoutOptions(Control owner)
        {
            _owner = owner;
        }

        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool AllowFocusControlOnActivatedTabPage { get; set; }
        public bool AllowFocusControlOnLabelClick { get; set; }

        /// <summary>True makes every editor of the layout read-only.</summary>
        public DefaultBoolean IsReadOnly
        {
            get { return _isReadOnly; }
            // Disables each direct child that is not a Label instead of making editors read-only
            // as DevExpress does; controls added afterwards keep their state.
            set
            {
                _isReadOnly = value;
                foreach (Control control in _owner.Controls)
                    if (!(control is Label)) control.Enabled = value != DefaultBoolean.True;
            }
        }
    }

    /// <summary>A panel that keeps its controls where the designer put them and shows each item's text as a label beside it.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControl()
        {
            OptionsCustomizationForm = OptionsFocus = OptionsView = new LayoutOptions(this);
        }

        public LayoutOptions OptionsCustomizationForm { get; private set; }
        public LayoutOptions OptionsFocus { get; private set; }
        public LayoutOptions OptionsView { get; private set; }
        public LayoutControlGroup Root { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Nothing is arranged here, unlike DevExpress, which places and sizes items itself. Each
        /// item with a control and visible text gets a Label at the item's X plus 12 and the
        /// control's Top plus 3, reaching to the control's left edge. An item at X 0 with its
        /// control at Left 110 gets a label 98 wide. Root must be set first.
        /// </summary>
        public void EndInit()
        {
            foreach (var baseItem in Root.Items)
            {
                var item = baseItem as LayoutControlItem;
                if (item == null || item.Control == null || !item.TextVisible) continue;
                var left = item.Location.X + 12;
                Controls.Add(new Label
                    {
                        Text = item.Text,
                        Location = new Point(left, item.Control.Top + 3),
                        Size = new Size(Math.Max(0, item.Control.Left - left), 16)
                    });
            }
        }
    }

    public class BaseLayoutItem : ISupportInitialize
    {
        public BaseLayoutItem()
        {
            TextVisible = true;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new List<BaseLayoutItem>();
        }

        public List<BaseLayoutItem> Items { get; private set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
    }
}
