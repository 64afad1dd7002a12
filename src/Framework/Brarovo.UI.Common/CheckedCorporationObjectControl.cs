/*
 * Tree of corporation objects built on a DevExpress TreeList, whose key, parent and column field
 * names match CorporationControlRecord's Id, ParentId, Name and Type. Assigning DataSource expands
 * the whole tree unless the view state is Closed. PreserveExpandedNodes and RestoreExpandedNodes
 * bracket a data reload to bring back the expanded nodes by record id. Most of the other
 * properties are only stored here.
 */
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
    public enum BrarovoDataViewState
    {
        /// <summary>
        /// The default value, so a new control expands every node on each DataSource assignment.
        /// </summary>
        Open,
        Closed
    }

    public enum BrarovoDataViewImageDirection
    {
        Horizontal,
        Vertical
    }

    public class CheckedCorporationObjectControl : UserControl, ISupportInitialize
    {
        private readonly HashSet<object> expandedKeys = new HashSet<object>();

        public CheckedCorporationObjectControl()
        {
            // Rows link to their parents through ParentId; a row whose ParentId is null becomes a
            // root node.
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

        public bool AllowChecking
        {
            get { return TreeList.OptionsView.ShowCheckBoxes; }
            set { TreeList.OptionsView.ShowCheckBoxes = value; }
        }

        public ICollection<Type> AvailableTypes { get; set; } = new List<Type>();

        public object DataSource
        {
            get { return TreeList.DataSource; }
            set
            {
                TreeList.DataSource = value;
                // Runs after binding, so the nodes to expand already exist.
                if (DataViewState == BrarovoDataViewState.Open)
                {
                    TreeList.ExpandAll();
                }
            }
        }

        public bool ColumnsRemovingAvailable { get; set; }

        /// <summary>
        /// Read on each DataSource assignment.
        /// </summary>
        public BrarovoDataViewState DataViewState { get; set; }

        public BrarovoDataViewImageDirection ImageDirection { get; set; }

        public DefaultMenuItemsFactory MenuItemsFactory { get; set; }

        public bool NeedContextMenuBuild { get; set; }

        public bool OnlyWorkingDepartments { get; set; }

        public bool RestoreLayout { get; set; }

        public bool ShowAddMenuItem { get; set; }

        public bool ShowClipboardMenu { get; set; }

        public bool ShowContextMenu { get; set; }

        public bool ShowDeleteMenuItem { get; set; }

        public bool ShowEditMenuItem { get; set; }

        public bool ShowSearchControl { get; set; }

        public bool UseMultyColumnSortHelper { get; set; }

        public virtual void RefreshDataSource()
        {
            TreeList.RefreshDataSource();
        }

        public void PreserveExpandedNodes()
        {
            // Earlier keys are dropped, so the set reflects only the latest call.
            expandedKeys.Clear();
            foreach (var node in TreeList.GetNodeList().Where(node => node.Expanded))
            {
                // Rows whose record is not a CorporationControlRecord are not remembered.
                var record = TreeList.GetDataRecordByNode(node) as CorporationControlRecord;
                if (record != null)
                {
                    expandedKeys.Add(record.Id);
                }
            }
        }

        /// <summary>
        /// Expands the remembered nodes that still exist after a reload; missing ids are skipped,
        /// and nothing is collapsed, so nodes expanded by DataSource stay expanded.
        /// </summary>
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

        /// <summary>
        /// Init calls are forwarded to the tree so that designer setup can batch its changes.
        /// </summary>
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
