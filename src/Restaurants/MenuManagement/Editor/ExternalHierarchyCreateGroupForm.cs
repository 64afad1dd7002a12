using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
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
        private SimpleButton btnCancel;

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

        public string GroupName => textName.Text.Trim();

        public void AddGroupsHierarchy(List<ExternalHierarchyTreeItemGroup> groups)
        {
            this.groups = groups;
            groupsChooser.AddGroupsHierarchy(groups);
        }

        private string GetError()
        {
            if (GroupName.Length == 0)
            {
                return Resources.ExternalHierarchyGroupNameIsNotDefined;
            }
            var parent = ParentGroup;
            if (parent == null)
            {
                return Resources.ExternalHierarchyParentGroupIsNotDefined;
            }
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
            btnOk = new SimpleButton { Name = "btnOk", Text = "OK" };
            btnCancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(groupsChooser);
            Controls.Add(new LabelControl { Text = "Parent group", Dock = DockStyle.Top, Padding = new Padding(0, 8, 0, 2) });
            Controls.Add(textName);
            Controls.Add(new LabelControl { Text = "Group name", Dock = DockStyle.Top });
            Controls.Add(buttons);
            Text = "New group";
            Padding = new Padding(8);
            ClientSize = new Size(360, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
