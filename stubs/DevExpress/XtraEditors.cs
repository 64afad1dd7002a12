// Stand-in for DevExpress.XtraEditors: each editor is the nearest Windows Forms control, with the DevExpress
// members the program calls (EditValue, Properties, appearance).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>A control that gives its look to the editors placed in it.</summary>
    public interface IStyleController
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            DataBindings.CollectionChanged += (s, e) => FollowSource(e.Element as Binding);
        }

        /// <summary>
        /// Shows each change of the bound property of a binding source's item, as .NET does (Mono's binding shows it only
        /// while the item is edited, an IEditableObject). A button only shows its value: nothing is written back, also
        /// when Mono's modal dialog disables the button's window.
        /// </summary>
        private static void FollowSource(Binding binding)
        {
            var source = binding == null ? null : binding.DataSource as IBindingList;
            if (source == null)
            {
                return;
            }
            binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            source.ListChanged += (s, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemChanged && binding.IsBinding)
                {
                    binding.ReadValue();
                }
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ImageLocation ImageLocation { get; set; }

        public IStyleController StyleController { get; set; }

        /// <summary>Whether the button shows its tool tip.</summary>
        public bool ShowToolTips { get; set; } = true;
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public IStyleController StyleController { get; set; }

        public object EditValue { get => Checked; set => Checked = Equals(value, true); }

        public event EventHandler EditValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Properties.IsInitializing)
            {
                return;
            }
            EditValueChanged?.Invoke(this, e);
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>The base of the text editors: a control whose value the user edits.</summary>
    public abstract class BaseEdit : TextBox
    {
        public abstract object EditValue { get; set; }
    }

    /// <summary>A text editor whose value may be a number when its mask or data type says so.</summary>
    public class TextEdit : BaseEdit
    {
        private object editValue;
        private bool settingText;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
            Properties.PasswordCharChanged += (s, e) => PasswordChar = Properties.PasswordChar;
            DataBindings.CollectionChanged += (s, e) =>
            {
                var binding = e.Element as Binding;
                if (binding != null)
                {
                    // An emptied editor writes null into the bound property (Mono's binding would write DBNull, which
                    // no property of the program takes).
                    binding.DataSourceNullValue = null;
                }
            };
        }

        public RepositoryItemTextEdit Properties { get; }

        public IStyleController StyleController { get; set; }

        public event EventHandler EditValueChanged;

        public override object EditValue
        {
            get => editValue;
            set
            {
                editValue = value == DBNull.Value ? null : value;
                settingText = true;
                Text = editValue == null ? string.Empty : (Focused ? Properties.EditFormat : Properties.DisplayFormat).GetDisplayText(editValue);
                settingText = false;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        /// <summary>The value of a typed text: a number when the editor holds numbers and the text is one, else the text.</summary>
        protected virtual object ParseText(string text)
        {
            if (Properties.Mask.MaskType == Mask.MaskType.Numeric &&
                decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
            {
                return number;
            }
            return text;
        }

        /// <summary>Raised before a typed text becomes the value; a handler that cancels keeps the old value.</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Takes the typed text as the value and raises EditValueChanged before TextChanged, as DevExpress does.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText)
            {
                var newValue = Text.Length == 0 && Properties.AllowNullInput != DefaultBoolean.False ? null : ParseText(Text);
                var changing = new ChangingEventArgs(editValue, newValue);
                EditValueChanging?.Invoke(this, changing);
                if (changing.Cancel)
                {
                    EditValue = editValue;
                    return;
                }
                editValue = newValue;
                EditValueChanged?.Invoke(this, e);
            }
            base.OnTextChanged(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ReadOnly = Properties.ReadOnly;
            if (Properties.MaxLength > 0)
            {
                MaxLength = Properties.MaxLength;
            }
        }
    }

    /// <summary>A text editor of several lines.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>A drop-down list of items; its value is the selected item.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox();
            Properties.Items.Changed += (s, e) =>
            {
                Items.Clear();
                Items.AddRange(Properties.Items.ToArray());
            };
            Properties.TextEditStyleChanged += (s, e) =>
                DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        public RepositoryItemComboBox Properties { get; }

        public IStyleController StyleController { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => SelectedItem ?? (string.IsNullOrEmpty(Text) ? null : Text);
            set
            {
                if (value != null && Items.Contains(value))
                {
                    SelectedItem = value;
                }
                else
                {
                    SelectedIndex = -1;
                    if (DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        Text = value?.ToString() ?? string.Empty;
                    }
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A message box; a test may set the answer through <see cref="TestAnswer"/>.</summary>
    public static class XtraMessageBox
    {
        /// <summary>Set by a test only: answers the next boxes without showing them.</summary>
        public static DialogResult? TestAnswer { get; set; }

        /// <summary>The text of the last box, for a test.</summary>
        public static string LastText { get; private set; }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            LastText = text;
            return TestAnswer ?? MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, MessageBoxIcon.None);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Search, Clear, Separator, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>When an editor's drop-down opens.</summary>
    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Raised before an editor's value changes; a handler may refuse the new value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; set; }
    }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>A button as the designers describe it in full.</summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag,
            SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            Image = image;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; } = -1;

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public Image Image { get; set; }

        public KeyShortcut Shortcut { get; set; }

        public string ToolTip { get; set; }

        public object Tag { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>The items of a combo box; tells its owner when they change.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public event EventHandler Changed;

        public int Count => items.Count;

        public object this[int index] => items[index];

        public void Add(object item)
        {
            items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void AddRange(ICollection collection)
        {
            items.AddRange(collection.Cast<object>());
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public object[] ToArray()
        {
            return items.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }

        public string EditMask { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Mask;

    /// <summary>The settings of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public bool ReadOnly { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public bool IsInitializing { get; private set; }

        /// <summary>Raised before the value of an editor of these settings changes; a handler may cancel it.</summary>
        public event ChangingEventHandler EditValueChanging;

        public event EventHandler EditValueChanged;

        /// <summary>Raises EditValueChanging for an editor; false when a handler refused the new value.</summary>
        internal bool RaiseEditValueChanging(object editor, object oldValue, object newValue)
        {
            var args = new ChangingEventArgs(oldValue, newValue);
            if (EditValueChanging != null)
            {
                EditValueChanging(editor, args);
            }
            return !args.Cancel;
        }

        internal void RaiseEditValueChanged(object editor)
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(editor, EventArgs.Empty);
            }
        }

        /// <summary>The values a grid cell of these settings offers in a list; null for a cell the user types into.</summary>
        public virtual IEnumerable<object> GetItems()
        {
            return null;
        }

        /// <summary>The value of what the user typed or chose in a grid cell of these settings.</summary>
        public virtual object ParseEditValue(object value)
        {
            return value;
        }

        public void BeginInit()
        {
            IsInitializing = true;
        }

        public void EndInit()
        {
            IsInitializing = false;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FormatInfo EditFormat { get; } = new FormatInfo();

        public int MaxLength { get; set; }

        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>A typed number of a numeric editor is a decimal; an emptied cell is null when null input is allowed.</summary>
        public override object ParseEditValue(object value)
        {
            var text = value as string;
            decimal number;
            if (text == null || Mask.MaskType != MaskType.Numeric)
            {
                return value;
            }
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
            {
                return number;
            }
            return text.Length == 0 && AllowNullInput != DefaultBoolean.False ? null : value;
        }

        private char passwordChar;

        /// <summary>The character shown for each one typed; '\0' shows the text.</summary>
        public char PasswordChar
        {
            get => passwordChar;
            set
            {
                passwordChar = value;
                PasswordCharChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal event EventHandler PasswordCharChanged;
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public override IEnumerable<object> GetItems()
        {
            return Items.ToArray();
        }

        /// <summary>The item whose text was chosen or typed; other values as the text editor takes them.</summary>
        public override object ParseEditValue(object value)
        {
            var text = value as string;
            var item = text == null ? null : Items.Cast<object>().FirstOrDefault(i => i != null && i.ToString() == text);
            return item ?? base.ParseEditValue(value);
        }

        public event EventHandler TextEditStyleChanged;

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; TextEditStyleChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;

        public RepositoryItemCheckEdit(CheckBox owner = null)
        {
            this.owner = owner;
            Appearance.Changed += (s, e) => { if (owner != null) Appearance.ApplyTo(owner); };
        }

        public string Caption
        {
            get => owner?.Text;
            set { if (owner != null) owner.Text = value; }
        }

        /// <summary>Raised when an editor of these settings is checked or unchecked; the sender is the editor.</summary>
        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object editor)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(editor, EventArgs.Empty);
            }
        }
    }
}
