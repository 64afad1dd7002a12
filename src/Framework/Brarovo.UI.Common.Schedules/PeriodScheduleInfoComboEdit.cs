/*
 * Drop-down list of discount-period schedules loaded from the entity manager, with a two-step
 * change protocol. A user selection raises EditValueChanging, which can cancel and put back the
 * previous choice, and then EditValueChanged. Changes made through EditValue raise only
 * EditValueChanged. shownIndex remembers the last accepted index for reverting, and settingValue
 * marks changes made by the control itself so that OnSelectedIndexChanged ignores them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Brarovo.UI.Common.Schedules
{
    public class PeriodScheduleInfoComboEdit : ComboBox
    {
        private DefaultBoolean allowNullInput;
        /// <summary>
        /// -1 means nothing has been accepted yet; EditValueChanging then gets null as the old
        /// value.
        /// </summary>
        private int shownIndex = -1;
        private bool settingValue;

        public PeriodScheduleInfoComboEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // At design time the entity manager is not read and the list stays empty.
            if (!VsHelper.IsDesigntime)
            {
                LoadItems();
            }
        }

        public event EventHandler<ChangingEventArgs> EditValueChanging;

        public event EventHandler<EventArgs> EditValueChanged;

        public DefaultBoolean AllowNullInput
        {
            get => allowNullInput;
            set
            {
                allowNullInput = value;
                if (!VsHelper.IsDesigntime)
                {
                    // Reloading rebuilds the list, so the empty entry appears or disappears with
                    // the new setting.
                    LoadItems();
                }
            }
        }

        public bool ReadOnly
        {
            get => !Enabled;
            set => Enabled = !value;
        }

        /// <summary>The chosen schedule; null for none. A schedule not offered (a deleted or changed one) is added.</summary>
        public PeriodScheduleInfo EditValue
        {
            get
            {
                var item = SelectedItem as ValueWithDescription<PeriodScheduleInfo>;
                return item == null ? null : item.Value;
            }
            set
            {
                var item = Items.Cast<ValueWithDescription<PeriodScheduleInfo>>().FirstOrDefault(i => Equals(i.Value, value));
                // A matching entry is found by Equals; a new entry is named after the schedule, or
                // left empty for null, even when AllowNullInput is False.
                if (item == null)
                {
                    item = new ValueWithDescription<PeriodScheduleInfo>(value == null ? string.Empty : value.Name, value);
                    Items.Add(item);
                }
                // Choosing the entry that is already selected raises no event.
                if (SelectedItem == item)
                {
                    return;
                }
                settingValue = true;
                SelectedItem = item;
                shownIndex = SelectedIndex;
                settingValue = false;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (settingValue)
            {
                return;
            }
            // The previous entry comes from shownIndex, because SelectedIndex has already moved to
            // the new one.
            var args = new ChangingEventArgs(shownIndex < 0 ? null : Items[shownIndex], SelectedItem);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel)
            {
                // Cancelling puts the old index back under settingValue, so the restore raises
                // neither event.
                settingValue = true;
                SelectedIndex = shownIndex;
                settingValue = false;
                return;
            }
            shownIndex = SelectedIndex;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void LoadItems()
        {
            // The current value is kept across the rebuild; an entry that EditValue added but the
            // list does not offer is dropped, and with no match nothing is selected and shownIndex
            // becomes -1.
            var value = EditValue;
            settingValue = true;
            Items.Clear();
            // Both True and Default offer the empty entry; only False leaves it out.
            if (allowNullInput != DefaultBoolean.False)
            {
                Items.Add(new ValueWithDescription<PeriodScheduleInfo>(string.Empty, null));
            }
            foreach (var period in EntityManager.INSTANCE.GetAllNotDeleted<DiscountPeriod>().OrderBy(period => period.NameLocal))
            {
                Items.Add(new ValueWithDescription<PeriodScheduleInfo>(period.NameLocal, period.ExtractPeriodScheduleInfo()));
            }
            SelectedItem = Items.Cast<ValueWithDescription<PeriodScheduleInfo>>().FirstOrDefault(i => Equals(i.Value, value));
            shownIndex = SelectedIndex;
            settingValue = false;
        }
    }
}
