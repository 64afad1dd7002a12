/*
 * Dialog for naming a new external menu group and choosing its parent. OK checks the name, the
 * parent and uniqueness among sibling groups before closing. The list given to AddGroupsHierarchy
 * both fills the chooser and serves the duplicate check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    internal class ExternalHierarchyCreateGroupForm : XtraForm
    {
        private List<ExternalHierarchyTreeItemGroup> groups = new List<ExternalHierarchyTreeItemGroup>();
        private TextEdit textName;
        private ExternalHierarchyGroupsChooser groupsChooser;
        private SimpleButton btnOk;

        public ExternalHierarchyCreateGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>The group to add the new group to; Guid.Empty is the top of the menu.</summary>
        public Guid? ParentGroup
        {
            get => groupsChooser.FocusedItem;
            set => groupsChooser.FocusedItem = value;
        }

        /// <summary>
        /// Trimmed, so a name made only of spaces counts as empty.
        /// </summary>
        public string GroupName => textName.Text.Trim();

        public void AddGroupsHierarchy(List<ExternalHierarchyTreeItemGroup> groups)
        {
            this.groups = groups;
            groupsChooser.AddGroupsHierarchy(groups);
        }

        /// <summary>
        /// Returns the first problem found as a message, or null when the input is valid.
        /// </summary>
        private string GetError()
        {
            if (GroupName.Length == 0)
            {
                return Resources.ExternalHierarchyGroupNameIsNotDefined;
            }
            var parent = ParentGroup;
            // Only a missing focus fails here; Guid.Empty, the top of the menu, is a valid parent.
            if (parent == null)
            {
                return Resources.ExternalHierarchyParentGroupIsNotDefined;
            }
            // Top-level groups have a null ParentId, matched here to Guid.Empty. Example: with
            // parent Guid.Empty and a root group whose FullName is "Drinks", entering " Drinks "
            // is rejected. The string comparison is ordinal and case-sensitive.
            if (groups.Any(g => (g.ParentId ?? Guid.Empty) == parent && g.FullName == GroupName))
            {
                return Resources.ExternalHierarchyGroupWithSuchNameAlreadyExists;
            }
            return null;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var error = GetError();
            if (error != null)
            {
                GuiUtil.ShowErrorMessage(this, error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            textName = new TextEdit { Name = "textName", Dock = DockStyle.Top };
            groupsChooser = new ExternalHierarchyGroupsChooser { Name = "groupsChooser", Dock = DockStyle.Fill };
            Controls.Add(groupsChooser);
            Controls.Add(new LabelControl { Text = "Parent group", Dock = DockStyle.Top, Padding = new Padding(0, 8, 0, 2) });
            Controls.Add(textName);
            Controls.Add(new LabelControl { Text = "Group name", Dock = DockStyle.Top });
            btnOk = this.AddOkCancel("New group", DialogResult.None);
            btnOk.Click += btnOk_Click;
            Padding = new Padding(8);
            ClientSize = new Size(360, 400);
        }
    }
}
