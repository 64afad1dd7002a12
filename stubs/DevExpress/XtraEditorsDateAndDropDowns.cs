// Stand-in for more editors of DevExpress.XtraEditors: date editor, check-list drop-down, drop-down button, panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle { Hide }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public new BorderStyles BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                borderStyle = value;
                // Every style but NoBorder becomes a single line here, unlike DevExpress, which
                // draws each border style in its own way.
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Properties = CreateProperties();
            Format = DateTimePickerFormat.Short;
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
        }

        public RepositoryItemDateEdit Properties { get; }

        public event EventHandler EditValueChanged;

        public DateTime DateTime
        {
            get => Value;
            set => Value = value;
        }

        public object EditValue
        {
            get => ShowCheckBox && !Checked ? null : (object)Value;
            set
            {
                if (value == null && Properties.AllowNull)
                {
                    // A null date shows here as the picker's check box left unticked, with Text
                    // empty, whereas DevExpress shows the editor blank and has no check box.
                    ShowCheckBox = true;
                    Checked = false;
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
                Value = value is DateTime ? (DateTime)value : DateTime.Today;
                if (ShowCheckBox)
                {
                    Checked = true;
                }
            }
        }

        public override string Text
        {
            get => EditValue == null ? string.Empty : base.Text;
            set => base.Text = value;
        }

        protected virtual RepositoryItemDateEdit CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            EditValueChanged?.Invoke(this, eventargs);
        }

        // A date set by the program may be before the minimum the calendar offers.
        protected override void OnDropDown(EventArgs eventargs)
        {
            // MinValue here bounds only the calendar while it is open, and only when the date is
            // not already below it; a typed date is not held to it, unlike DevExpress.
            if (Properties.MinValue > MinDate && Properties.MinValue <= Value)
            {
                MinDate = Properties.MinValue;
            }
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            MinDate = DateTimePicker.MinimumDateTime;
        }
    }

    public class DropDownButton : SimpleButton
    {
        public PopupMenu DropDownControl { get; set; }

        /// <summary>
        /// Stored but never read in this stub, so the button draws no arrow whatever the value; in
        /// DevExpress this value decides whether the drop-down arrow shows.
        /// </summary>
        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public BarManager MenuManager { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        private readonly TextBox text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
        private readonly Button button = new Button { Text = "▼", Dock = DockStyle.Right, Width = 22 };

        public CheckedComboBoxEdit()
        {
            Height = 21;
            Controls.Add(text);
            Controls.Add(button);
            button.Click += (s, e) => ShowPopup();
            text.Click += (s, e) => ShowPopup();
            Properties.Items.Changed += (s, e) => UpdateText();
        }

        public RepositoryItemCheckedComboBoxEdit Properties { get; } = new RepositoryItemCheckedComboBoxEdit();

        public event EventHandler EditValueChanged;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public override string Text
        {
            get => text.Text;
            set => text.Text = value;
        }

        /// <summary>
        /// A list of the checked values that cannot be set, unlike DevExpress, where EditValue by
        /// default is those values joined into one string and setting it ticks the items.
        /// </summary>
        public object EditValue => Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();

        public void SetItemChecked(int index, bool isChecked)
        {
            Properties.Items[index].CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
            UpdateText();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateText()
        {
            var args = new CustomDisplayTextEventArgs(EditValue,
                string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString())));
            CustomDisplayText?.Invoke(this, args);
            text.Text = args.DisplayText;
        }

        public override void ShowPopup()
        {
            var list = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 180), BorderStyle = BorderStyle.None };
            list.Items.Add(Properties.SelectAllItemCaption ?? "(Select all)", Properties.Items.All(i => i.CheckState == CheckState.Checked));
            foreach (var item in Properties.Items)
            {
                list.Items.Add(item, item.CheckState == CheckState.Checked);
            }
            list.Height = Math.Min(list.ItemHeight * (list.Items.Count + 1) + 4, 300);
            list.ItemCheck += (s, e) =>
            {
                if (e.Index == 0)
                {
                    for (var i = 0; i < Properties.Items.Count; i++)
                    {
                        Properties.Items[i].CheckState = e.NewValue;
                        list.SetItemCheckState(i + 1, e.NewValue);
                    }
                }
                else if (Properties.Items[e.Index - 1].Enabled)
                {
                    Properties.Items[e.Index - 1].CheckState = e.NewValue;
                }
                else
                {
                    e.NewValue = e.CurrentValue;
                }
                UpdateText();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            };
            var dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, AutoSize = false, Size = list.Size });
            dropDown.Show(this, new Point(0, Height));
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }

        public string DisplayText { get; set; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, CheckState checkState)
        {
            Value = value;
            CheckState = checkState;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, checkState)
        {
            Description = description;
            Enabled = enabled;
        }

        public object Value { get; }

        public string Description { get; }

        public bool Enabled { get; } = true;

        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return Description ?? Value?.ToString() ?? string.Empty;
        }
    }

    public class CheckedListBoxItemCollection : IEnumerable<CheckedListBoxItem>
    {
        private readonly List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();

        public event EventHandler Changed;

        public int Count => items.Count;

        public CheckedListBoxItem this[int index] => items[index];

        public void Add(CheckedListBoxItem item)
        {
            items.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Add(object value, string description, CheckState checkState, bool enabled)
        {
            Add(new CheckedListBoxItem(value, description, checkState, enabled));
        }

        public void AddRange(CheckedListBoxItem[] newItems)
        {
            items.AddRange(newItems);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            items.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<CheckedListBoxItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        public bool AllowNull { get; set; }

        public DateTime MinValue { get; set; }

        public bool ShowClearButton { get; set; }

        public RepositoryItem CalendarTimeProperties { get; } = new RepositoryItem();

        public RepositoryItem VistaTimeProperties { get; } = new RepositoryItem();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public string SelectAllItemCaption { get; set; }

        /// <summary>
        /// Never read here: each tick applies at once and the drop-down has no OK or Cancel, unlike
        /// DevExpress, which by default shows both and applies the ticks only on OK.
        /// </summary>
        public bool ShowButtons { get; set; } = true;
    }
}
