/*
 * Completion editor pair. The repository item holds a data model and turns typed text into values.
 * The combo box refills its list from that model whenever the model is assigned. Items are
 * ValueWithDescription entries, EditValue reads and writes their Value, and each selection change,
 * by user or code, raises EditValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.UI.Common.Controls.Completion;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    public class RepositoryItemBrarovoCompletion : RepositoryItem
    {
        private ICompletionDataModel dataModel;

        public event EventHandler DataModelChanged;

        public ICompletionDataModel DataModel
        {
            get => dataModel;
            set
            {
                dataModel = value;
                // Raised on each assignment, even of the same model or of null, so the combo box
                // reloads each time.
                DataModelChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string NullText { get; set; }

        public bool AddIfNotExists { get; set; }

        public DefaultBoolean AllowNullInput { get; set; }

        public object CurrentObject { get; set; }

        public int DropDownRows { get; set; }

        public bool ExactNameDeletedITemsShow { get; set; }

        public int FirstColumnWidth { get; set; }

        public bool HotTrackItems { get; set; }

        public bool ImmediatePopup { get; set; }

        public bool ShowAddButton { get; set; }

        public bool ShowClearButton { get; set; }

        public bool ShowEditButton { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowPopupShadow { get; set; }

        public bool SortData { get; set; }

        public TextEditStyles TextEditStyle { get; set; }

        public bool ValidateOnEnterKey { get; set; }

        public ShowDropDown ShowDropDown { get; set; }

        public override IEnumerable<object> GetItems()
        {
            // Null when there is no model; entries with a null value are left out and only the
            // values are returned.
            return DataModel == null ? null : DataModel.GetItems().Where(item => item.Value != null).Select(item => item.Value).ToList();
        }

        public override object ParseEditValue(object value)
        {
            var text = value as string;
            // Input that is not text, and any input without a model, passes through unchanged.
            if (text == null || DataModel == null)
            {
                return value;
            }
            // Text is trimmed and compared case-insensitively in the current culture, so " cola "
            // finds "Cola"; with no match the result is null.
            var item = DataModel.GetItems().FirstOrDefault(i => string.Equals(i.Description, text.Trim(), StringComparison.CurrentCultureIgnoreCase));
            return item == null ? null : item.Value;
        }
    }

    public class BrarovoCompletion : ComboBox
    {
        public BrarovoCompletion()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // Properties is created by its initializer before this body runs, so the handler can
            // be attached here.
            Properties.DataModelChanged += (s, e) => LoadItems();
        }

        public RepositoryItemBrarovoCompletion Properties { get; } = new RepositoryItemBrarovoCompletion();

        public bool EnterMoveNextControl { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => (SelectedItem as ValueWithDescription<object>)?.Value;
            // A value with no matching entry clears the selection.
            set => SelectedItem = Items.Cast<ValueWithDescription<object>>().FirstOrDefault(i => Equals(i.Value, value));
        }

        private void LoadItems()
        {
            Items.Clear();
            if (Properties.DataModel == null)
            {
                return;
            }
            // Here every model entry is listed, null-valued ones too, and the first one becomes
            // selected.
            Items.AddRange(Properties.DataModel.GetItems().Cast<object>().ToArray());
            if (Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }
}
