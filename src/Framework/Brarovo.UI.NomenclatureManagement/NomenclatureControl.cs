using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Brarovo.UI.NomenclatureManagement
{
    /// <summary>The nomenclature tree: the groups and products of the entity cache, whose check boxes pick them for another screen.</summary>
    public class NomenclatureControl : XtraUserControl
    {
        private readonly TreeList treeList = new TreeList { Name = "treeList", Dock = DockStyle.Fill };
        private readonly List<Record> records = new List<Record>();

        public NomenclatureControl()
        {
            Controls.Add(treeList);
        }

        /// <summary>Checking a group checks all it holds.</summary>
        public void SetSettings()
        {
            treeList.KeyFieldName = "Id";
            treeList.ParentFieldName = "ParentId";
            treeList.OptionsView.ShowCheckBoxes = true;
            treeList.OptionsBehavior.AllowRecursiveNodeChecking = true;
        }

        public void PopulateColumns()
        {
            treeList.Columns.AddRange(new[]
            {
                new TreeListColumn { FieldName = "Name", Caption = "Name", Visible = true },
                new TreeListColumn { FieldName = "Num", Caption = "Article", Visible = true }
            });
        }

        /// <summary>Shows the groups and products of the cache that are not deleted, by name.</summary>
        public void PopulateAllRecords()
        {
            records.Clear();
            records.AddRange(EntityManager.INSTANCE.GetAllNotDeleted<ProductTreeEntity>().OrderBy(e => e.NameLocal).Select(e => new Record(e)));
            treeList.DataSource = records;
            treeList.RefreshDataSource();
        }

        /// <summary>This panel shows no menu categories: there is nothing to mark.</summary>
        public void UpdateCategorysIncludedInMainMenu()
        {
        }

        /// <summary>Opens all groups.</summary>
        public void LoadExpandedNodes()
        {
            treeList.ExpandAll();
        }

        /// <summary>A product changed elsewhere shows its new name and article.</summary>
        public void SubscribeEntityListeners()
        {
            this.SubscribeEntityListener<Product>((product, eventType) => treeList.RefreshDataSource());
        }

        /// <summary>A group changed elsewhere rebuilds the tree.</summary>
        public void SubscribeToCacheUpdateAndUpdate()
        {
            this.SubscribeEntityListener<ProductGroup>((group, eventType) => PopulateAllRecords());
        }

        /// <summary>The tree is the panel's only view: there is no grid to follow.</summary>
        public void SubScribeToTreeGridUpdate()
        {
        }

        /// <summary>This panel has no positions to change.</summary>
        public void ShowChangePositionOnInit()
        {
        }

        /// <summary>The nomenclature cannot be edited here, only picked.</summary>
        public void Disable()
        {
            treeList.OptionsBehavior.Editable = false;
            treeList.RefreshDataSource();
        }

        /// <summary>The checked groups and products.</summary>
        public List<ProductTreeEntity> GetSelectedProductsAndGroups()
        {
            return treeList.GetNodeList().Where(n => n.Checked).Select(n => ((Record)treeList.GetDataRecordByNode(n)).Entity).ToList();
        }

        public void ClearSelection()
        {
            foreach (var node in treeList.GetNodeList())
            {
                node.Checked = false;
            }
        }

        private class Record
        {
            public Record(ProductTreeEntity entity)
            {
                Entity = entity;
            }

            public ProductTreeEntity Entity { get; }

            public Guid Id => Entity.Id;

            public Guid? ParentId => Entity.ParentId;

            public string Name => Entity.NameLocal;

            public string Num => (Entity as Product)?.Num;
        }
    }
}
