using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.UI.Common.Controls.Completion;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    /// <summary>The settings of a completion editor: where its items come from and how it looks.</summary>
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
    }

    /// <summary>An editor that offers the items of its data model; its value is the chosen item.</summary>
    public class BrarovoCompletion : ComboBox
    {
        public BrarovoCompletion()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.DataModelChanged += (s, e) => LoadItems();
        }

        public RepositoryItemBrarovoCompletion Properties { get; } = new RepositoryItemBrarovoCompletion();

        public bool EnterMoveNextControl { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => (SelectedItem as ValueWithDescription<object>)?.Value;
            set => SelectedItem = Items.Cast<ValueWithDescription<object>>().FirstOrDefault(i => Equals(i.Value, value));
        }

        private void LoadItems()
        {
            Items.Clear();
            if (Properties.DataModel == null)
                return;
            Items.AddRange(Properties.DataModel.GetItems().Cast<object>().ToArray());
            if (Items.Count > 0)
                SelectedIndex = 0;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }
}
