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
    public enum ImageLocation { MiddleCenter, MiddleLeft, MiddleRight }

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

        // As .NET does (Mono's binding shows a change only while the item is edited); nothing is written back, also when
        // Mono's modal dialog disables the button's window.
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

        /// <summary>
        /// This editor raises neither Properties.CheckedChanged nor Properties.EditValueChanged. In
        /// DevExpress a repository item's events also fire for its editor.
        /// </summary>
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

    public abstract class BaseEdit : TextBox
    {
        public abstract object EditValue { get; set; }
    }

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
                    // Null, not Mono's DBNull, which no property of the program takes.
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
            // EditValueChanged is raised on every assignment, even of the same value; DevExpress
            // raises it only on a change. The text is formatted only at this point and is not
            // redone between EditFormat and DisplayFormat when focus moves, as DevExpress does.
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

        /// <summary>
        /// Only a Numeric mask turns the text into a decimal here, and EditMask is never applied to
        /// what is typed. DevExpress restricts input to the mask and gives a DateTime for a
        /// DateTime mask.
        /// </summary>
        protected virtual object ParseText(string text)
        {
            if (Properties.Mask.MaskType == Mask.MaskType.Numeric &&
                decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
            {
                return number;
            }
            return text;
        }

        public event ChangingEventHandler EditValueChanging;

        // EditValueChanged before TextChanged, as DevExpress does.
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

        /// <summary>
        /// ReadOnly and MaxLength are copied from Properties only once, when the control is
        /// created, so a later change to either has no effect here, unlike DevExpress.
        /// </summary>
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

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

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

    public static class XtraMessageBox
    {
        // Set by a test only.
        public static DialogResult? TestAnswer { get; set; }

        public static string LastText { get; private set; }

        /// <summary>
        /// When TestAnswer is set, every call returns it without showing anything. Otherwise a
        /// standard Windows Forms message box is shown, not a DevExpress one.
        /// </summary>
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
    public enum ButtonPredefines { Close, Right, Left, OK, Search, Clear, Delete, Ellipsis, Combo, DropDown }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ShowDropDown { SingleClick }

    public enum BorderStyles { NoBorder, Simple }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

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

        /// <summary>
        /// This stub ignores isLeft, imageLocation, appearance, superTip and
        /// enableImageTransparency. DevExpress keeps them on the button.
        /// </summary>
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

    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public event EventHandler Changed;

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
    public enum MaskType { None, DateTime, Numeric }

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

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public bool ReadOnly { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public bool IsInitializing { get; private set; }

        public event ChangingEventHandler EditValueChanging;

        public event EventHandler EditValueChanged;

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

        public virtual IEnumerable<object> GetItems()
        {
            return null;
        }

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

        /// <summary>
        /// With no owner, as for an item not made by a CheckEdit, a caption that is set is dropped
        /// and reads back as null. DevExpress stores the caption on the repository item.
        /// </summary>
        public string Caption
        {
            get => owner?.Text;
            set { if (owner != null) owner.Text = value; }
        }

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
