/*
 * Shows a search box above a tree of groups and reports the chosen group's Guid through the
 * SelectionChanged event. The host fills the tree with AddGroupsHierarchy, which puts a root
 * record with Guid.Empty first and hangs parentless groups under it; the tree builds its hierarchy
 * from the records list by matching ParentId to Id. Typing in the search box walks the tree in
 * preorder and focuses the first node whose Name contains the text, ignoring case. A left click on
 * a cell, the Enter key or the FocusedItem setter raises SelectionChanged; the first two pass the
 * focused node's Id, while the setter passes the value it was given.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.MenuManagement
{
    /// <summary>
    /// Контрол для выбора группы в сторонних меню
    /// </summary>
    internal class ExternalHierarchyGroupsChooser : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Делегат метода для событий выбора группы
        /// </summary>
        /// <param name="selectedItem">Guid выбранной группы</param>
        public delegate void OnSelectionChanged(Guid? selectedItem);

        private IContainer components;
        /// <summary>
        /// Rows the tree is bound to. AddGroupsHierarchy only appends to this list, and nothing in
        /// this class removes from it.
        /// </summary>
        private readonly List<Record> records = new List<Record>();

        public ExternalHierarchyGroupsChooser()
        {
            InitializeComponent();
            // In the designer the control returns before binding data or attaching handlers, so at
            // design time nothing below runs.
            if(LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            treeList.DataSource = records;
            // The tree links rows through these two fields: a row becomes the child of the row
            // whose Id equals its ParentId, and the root row has a null ParentId.
            treeList.KeyFieldName = "Id";
            treeList.ParentFieldName = "ParentId";
            treeList.MouseClick += TreeList_MouseClick;
            treeList.KeyDown += TreeList_KeyDown;
            Load += ExternalHierarchyGroupsChooser_Load;
        }

        private void TreeList_KeyDown(object sender, KeyEventArgs e)
        {
            // The event is copied to a local before the null check, so a handler that unsubscribes
            // between the check and the call cannot turn the call into a null invocation.
            var onSelectionChanged = SelectionChanged;
            if(e.KeyCode == Keys.Return && onSelectionChanged != null)
            {
                onSelectionChanged(FocusedItem);
            }
        }

        private void TreeList_MouseClick(object sender, MouseEventArgs e)
        {
            var onSelectionChanged = SelectionChanged;
            if(onSelectionChanged != null && e.Button == MouseButtons.Left)
            {
                // Only clicks that land on a cell count (node and column both found), so a click
                // on empty space below the last node does not fire the event.
                var treeListHitInfo = treeList.CalcHitInfo(e.Location);
                if(treeListHitInfo.Node != null && treeListHitInfo.Column != null)
                {
                    onSelectionChanged(FocusedItem);
                }
            }
        }

        /// <summary>
        /// Добавляет иерархию групп
        /// </summary>
        public void AddGroupsHierarchy(IEnumerable<ExternalHierarchyTreeItemGroup> groups)
        {
            // The root row has Guid.Empty as its Id and no parent. Groups without a parent get
            // Guid.Empty as their ParentId, so they hang under it: a group A with null ParentId
            // becomes a child of the root, and a group B whose ParentId is A.Id sits under A.
            records.Add(new Record(ProductGroup.rootGroupName, Guid.Empty, null));
            foreach(var group in groups)
            {
                records.Add(new Record(group.FullName, group.Id, group.ParentId ?? Guid.Empty));
            }
            // The list is assigned again after it is filled so that the tree reads the appended
            // rows, since a plain List raises no change notifications.
            treeList.DataSource = records;
            treeList.ExpandAll();
        }

        /// <summary>
        /// Текущая выбранная группа
        /// </summary>
        public Guid? FocusedItem
        {
            get
            {
                // The focused node is mapped back to its Record. Focusing the root gives
                // Guid.Empty, and no focus gives null.
                return treeList.FocusedNode == null ? (Guid?)null : ((Record)treeList.GetDataRecordByNode(treeList.FocusedNode)).Id;
            }
            set
            {
                treeList.ExpandAll();
                if(treeList.Nodes.Count > 0)
                {
                    // Null and Guid.Empty both focus the root (Nodes[0]), and an Id that no node
                    // has also falls back to the root.
                    if(value == Guid.Empty || value == null)
                    {
                        treeList.FocusedNode = treeList.Nodes[0];
                    }
                    else
                    {
                        var node = treeList.FindNodeByKeyID(value);
                        treeList.FocusedNode = node ?? treeList.Nodes[0];
                    }
                }
                // Handlers receive the value that was passed in, not the node that ended up
                // focused: setting an unknown Guid focuses the root but still reports that Guid.
                // The event is raised even when the tree is empty.
                var onSelectionChanged = SelectionChanged;
                if(onSelectionChanged != null)
                {
                    onSelectionChanged(value);
                }
            }
        }

        [Browsable(true), Category("Action"), Description("Occurs whenever element was selected by double click")]
        public event OnSelectionChanged SelectionChanged;

        private void ExternalHierarchyGroupsChooser_Load(object sender, EventArgs e)
        {
            // Focus goes to the search box on load, so typing starts a search at once.
            textSearch.Focus();
        }

        private void textSearch_TextChanged(object sender, EventArgs e)
        {
            // Each text change restarts the search from the first top node, and passing true lets
            // that node itself match.
            FindNextTreeRecord(textSearch.Text, true);
        }

        /// <summary>
        /// Находит следующюю группу в дереве, начиная с текущей
        /// </summary>
        private void FindNextTreeRecord(string text, bool acceptfirst)
        {
            if(treeList.Nodes.Count == 0)
                return;

            // The walk starts from the first top node and ends when it wraps back to it. If the
            // walk comes back to that node without a match, the focus is left unchanged.
            var first = treeList.Nodes.FirstNode;
            var current = treeList.Nodes.FirstNode;

            do
            {
                // When acceptfirst is false, the starting node is skipped once and testing begins
                // with the next node in order.
                if(acceptfirst)
                {
                    // The match is a case-insensitive substring check on the Name column's text.
                    // Empty text matches the first node tested.
                    if(current.GetDisplayText(@"Name").ToUpper().Contains(text.ToUpper()))
                    {
                        treeList.FocusedNode = current;
                        treeList.Selection.Clear();
                        treeList.Selection.Add(current);
                        treeList.MakeNodeVisible(current);
                        return;
                    }
                }
                else
                    acceptfirst = true;

                //Текущий не нужный, дальше по дереву
                if(current.Nodes.Count > 0)
                    current = current.FirstNode;
                else if(current.NextNode != null)
                    current = current.NextNode;
                else if(current.ParentNode != null)
                {
                    // From a node with no children and no next sibling, the walk climbs while each
                    // ancestor also has no next sibling, then moves to the next sibling of the
                    // nearest ancestor that has one. For Root{A{a1}, B}, a1 leads to B; B climbs
                    // to Root, finds no sibling, and gets null.
                    while(current.ParentNode != null && current.ParentNode.NextNode == null)
                        current = current.ParentNode;
                    current = current.ParentNode != null ? current.ParentNode.NextNode : null;
                }
                else
                    current = null;

                // Null means the end of the tree was reached, so the walk wraps to the first node,
                // which also ends the loop.
                if(current == null)
                    current = treeList.Nodes.FirstNode;

            } while(!current.Equals(first));
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The single column shows the Name field, the tree cannot be edited, and the search box's
        /// TextChanged is wired here to textSearch_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalHierarchyGroupsChooser));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.textSearch = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSearch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightSteelBlue;
            this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn});
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeList.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsView.ShowIndicator = false;
            // 
            // treeListColumn
            // 
            resources.ApplyResources(this.treeListColumn, "treeListColumn");
            this.treeListColumn.FieldName = "Name";
            this.treeListColumn.Name = "treeListColumn";
            this.treeListColumn.OptionsColumn.AllowSort = false;
            // 
            // textSearch
            // 
            this.textSearch.AllowNegativNumber = true;
            this.textSearch.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textSearch.DataType = Brarovo.Framework.UI.Common.DataType.String;
            resources.ApplyResources(this.textSearch, "textSearch");
            this.textSearch.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.textSearch.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.textSearch.Name = "textSearch";
            this.textSearch.Properties.AllowNegativNumber = true;
            this.textSearch.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textSearch.Properties.Appearance.Options.UseBackColor = true;
            this.textSearch.Properties.ClearValueOnProprtiesChange = false;
            this.textSearch.Properties.DataType = Brarovo.Framework.UI.Common.DataType.String;
            this.textSearch.Properties.ErrorCaption = resources.GetString("textSearch.Properties.ErrorCaption");
            this.textSearch.Properties.ErrorMessage = resources.GetString("textSearch.Properties.ErrorMessage");
            this.textSearch.Properties.MaxDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.textSearch.Properties.MaxLength = 100;
            this.textSearch.Properties.MinDecimalValue = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.textSearch.Properties.SelectAllOnEnter = true;
            this.textSearch.SelectAllOnEnter = true;
            this.textSearch.TextChanged += new System.EventHandler(this.textSearch_TextChanged);
            // 
            // ExternalHierarchyGroupsChooser
            // 
            this.Controls.Add(this.textSearch);
            this.Controls.Add(this.treeList);
            this.Name = "ExternalHierarchyGroupsChooser";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSearch.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Flat row for the tree: Id is the key, ParentId is the parent link, and Name is shown in
        /// the only column.
        /// </summary>
        private class Record
        {
            public Record(string name, Guid id, Guid? parentId)
            {
                Name = name;
                Id = id;
                ParentId = parentId;
            }
            public string Name { get; set; }
            public Guid Id { get; set; }
            public Guid? ParentId { get; set; }
        }
        private Brarovo.Framework.UI.Common.BrarovoTextEdit textSearch;
        private DevExpress.XtraTreeList.TreeList treeList;
        private TreeListColumn treeListColumn;
    }
}
