/*
 * Dialog that lists corporated entities of chosen types in a checked list, sorted by local name,
 * and returns the checked ones. Setting AvailableTypes refills the list, and showDeleted, fixed at
 * construction, decides whether deleted entities appear. Without MultiCheckAllowed the list acts
 * as a single choice.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    public class CheckedCorporationDialog : XtraForm
    {
        private readonly bool showDeleted;
        private Type[] availableTypes = new Type[0];
        private readonly CheckedListBox listEntities = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "listEntities" };

        public CheckedCorporationDialog(bool showDeleted)
        {
            this.showDeleted = showDeleted;
            Size = new Size(320, 400);
            Controls.Add(listEntities);
            this.AddOkCancel("Choose departments", DialogResult.OK);
            listEntities.ItemCheck += (s, e) =>
            {
                // ItemCheck fires before the new state is applied, so every other checked item is
                // cleared and only the one being checked stays checked.
                if (!MultiCheckAllowed && e.NewValue == CheckState.Checked)
                {
                    // ToList copies the indices first because unchecking changes CheckedIndices
                    // during the loop.
                    foreach (var index in listEntities.CheckedIndices.Cast<int>().Where(index => index != e.Index).ToList())
                    {
                        listEntities.SetItemChecked(index, false);
                    }
                }
            };
        }

        public Type[] AvailableTypes
        {
            get { return availableTypes; }
            set
            {
                availableTypes = value;
                listEntities.Items.Clear();
                // The runtime type must be exactly one of the given types, so subclasses of a
                // listed type are left out. Refilling drops any earlier checks.
                listEntities.Items.AddRange(EntityManager.INSTANCE.GetAll<CorporatedEntity>()
                    .Where(entity => value.Contains(entity.GetType()) && (showDeleted || !entity.Deleted))
                    .OrderBy(entity => entity.NameLocal).ToArray<object>());
            }
        }

        public bool MultiCheckAllowed { get; set; }

        /// <summary>
        /// A copy of the checked items taken when the property is read.
        /// </summary>
        public IEnumerable CheckedEntities => listEntities.CheckedItems.Cast<object>().ToList();
    }
}
