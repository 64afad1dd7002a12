/*
 * Modal dialog where the user picks a menu group from the external hierarchy tree; OK closes it
 * only once an item is focused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    internal class ChooseExternalHierarchyGroupForm : XtraForm
    {
        private ExternalHierarchyGroupsChooser groupsChooser;
        private SimpleButton btnOk;

        public ChooseExternalHierarchyGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>The chosen group; null is the top of the menu.</summary>
        public Guid? ParentGroup
        {
            // Guid.Empty from the chooser maps to null, and no focused item also reads as null.
            get => groupsChooser.FocusedItem == Guid.Empty ? null : groupsChooser.FocusedItem;
            set => groupsChooser.FocusedItem = value;
        }

        public void AddGroupsHierarchy(List<ExternalHierarchyTreeItemGroup> groups)
        {
            groupsChooser.AddGroupsHierarchy(groups);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Guid.Empty passes this check, so choosing the top of the menu is accepted.
            if (groupsChooser.FocusedItem == null)
            {
                GuiUtil.ShowErrorMessage(this, Resources.ExternalHierarchyGroupIsNotSelected);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the chooser and the OK and Cancel buttons; btnOk_Click sets DialogResult itself
        /// after checking the choice.
        /// </summary>
        private void InitializeComponent()
        {
            groupsChooser = new ExternalHierarchyGroupsChooser { Name = "groupsChooser", Dock = DockStyle.Fill };
            Controls.Add(groupsChooser);
            btnOk = this.AddOkCancel("Move to group", DialogResult.None);
            btnOk.Click += btnOk_Click;
            Padding = new Padding(8);
            ClientSize = new Size(360, 400);
        }
    }
}
