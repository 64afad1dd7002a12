using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;

namespace Brarovo.UI.MenuManagement
{
    internal class ChooseExternalHierarchyGroupForm : XtraForm
    {
        private ExternalHierarchyGroupsChooser groupsChooser;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public ChooseExternalHierarchyGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>The chosen group; null is the top of the menu.</summary>
        public Guid? ParentGroup
        {
            get => groupsChooser.FocusedItem == Guid.Empty ? null : groupsChooser.FocusedItem;
            set => groupsChooser.FocusedItem = value;
        }

        public void AddGroupsHierarchy(List<ExternalHierarchyTreeItemGroup> groups)
        {
            groupsChooser.AddGroupsHierarchy(groups);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (groupsChooser.FocusedItem == null)
            {
                GuiUtil.ShowErrorMessage(this, Resources.ExternalHierarchyGroupIsNotSelected);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            groupsChooser = new ExternalHierarchyGroupsChooser { Name = "groupsChooser", Dock = DockStyle.Fill };
            btnOk = new SimpleButton { Name = "btnOk", Text = "OK" };
            btnCancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(groupsChooser);
            Controls.Add(buttons);
            Text = "Move to group";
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
