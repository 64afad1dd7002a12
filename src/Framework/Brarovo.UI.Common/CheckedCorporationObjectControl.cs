using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Brarovo.UI.Common
{
    /// <summary>How a tree of the corporation opens: all its nodes expanded, or the user's choice.</summary>
    public enum BrarovoDataViewState
    {
        Open,
        Closed
    }

    /// <summary>How a tree of the corporation places the images of its nodes.</summary>
    public enum BrarovoDataViewImageDirection
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// A tree of the corporation's parts: each record of the data source (a <see cref="CorporationControlRecord"/>) under
    /// the record of the part it belongs to, with its name; the parts may be ticked when checking is allowed.
    /// </summary>
    public class CheckedCorporationObjectControl : UserControl, ISupportInitialize
    {
        private readonly HashSet<object> expandedKeys = new HashSet<object>();

        public CheckedCorporationObjectControl()
        {
            TreeList = new TreeList { Dock = DockStyle.Fill, KeyFieldName = "Id", ParentFieldName = "ParentId", Name = "treeList" };
            ColumnName = new TreeListColumn { FieldName = "Name", Caption = "Name", Name = "columnName", VisibleIndex = 0 };
            ColumnType = new TreeListColumn { FieldName = "Type", Caption = "Type", Name = "columnType", VisibleIndex = 1 };
            ColumnName.OptionsColumn.AllowEdit = false;
            ColumnType.OptionsColumn.AllowEdit = false;
            TreeList.Columns.AddRange(new[] { ColumnName, ColumnType });
            Controls.Add(TreeList);
        }

        public TreeList TreeList { get; }

        public TreeListColumn ColumnName { get; }

        public TreeListColumn ColumnType { get; }

        /// <summary>Whether the parts have check boxes.</summary>
        public bool AllowChecking
        {
            get { return TreeList.OptionsView.ShowCheckBoxes; }
            set { TreeList.OptionsView.ShowCheckBoxes = value; }
        }

        /// <summary>The kinds of the parts the user works with.</summary>
        public ICollection<Type> AvailableTypes { get; set; } = new List<Type>();

        /// <summary>The records of the tree; an open tree shows them all expanded.</summary>
        public object DataSource
        {
            get { return TreeList.DataSource; }
            set
            {
                TreeList.DataSource = value;
                if (DataViewState == BrarovoDataViewState.Open)
                {
                    TreeList.ExpandAll();
                }
            }
        }

        public bool ColumnsRemovingAvailable { get; set; }

        public BrarovoDataViewState DataViewState { get; set; }

        public BrarovoDataViewImageDirection ImageDirection { get; set; }

        public DefaultMenuItemsFactory MenuItemsFactory { get; set; }

        public bool NeedContextMenuBuild { get; set; }

        /// <summary>Whether only the departments that work are shown.</summary>
        public bool OnlyWorkingDepartments { get; set; }

        public bool RestoreLayout { get; set; }

        public bool ShowAddMenuItem { get; set; }

        public bool ShowClipboardMenu { get; set; }

        public bool ShowContextMenu { get; set; }

        public bool ShowDeleteMenuItem { get; set; }

        public bool ShowEditMenuItem { get; set; }

        public bool ShowSearchControl { get; set; }

        public bool UseMultyColumnSortHelper { get; set; }

        /// <summary>Builds the tree again from the records of the data source.</summary>
        public virtual void RefreshDataSource()
        {
            TreeList.RefreshDataSource();
        }

        /// <summary>Remembers which nodes are expanded, by their keys.</summary>
        public void PreserveExpandedNodes()
        {
            expandedKeys.Clear();
            foreach (var node in TreeList.GetNodeList().Where(node => node.Expanded))
            {
                var record = TreeList.GetDataRecordByNode(node) as CorporationControlRecord;
                if (record != null)
                {
                    expandedKeys.Add(record.Id);
                }
            }
        }

        /// <summary>Expands again the nodes remembered.</summary>
        public void RestoreExpandedNodes()
        {
            foreach (var key in expandedKeys)
            {
                var node = TreeList.FindNodeByKeyID(key);
                if (node != null)
                {
                    node.Expanded = true;
                }
            }
        }

        public void BeginInit()
        {
            TreeList.BeginInit();
        }

        public void EndInit()
        {
            TreeList.EndInit();
        }
    }
}
