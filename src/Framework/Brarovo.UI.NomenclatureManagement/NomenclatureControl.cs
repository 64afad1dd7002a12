/*
 * Shows all not-deleted product tree entities, sorted by local name, as a checkable tree list.
 * Each record's Id and ParentId link the records into a hierarchy. SetSettings sets the key and
 * parent field names that the records from PopulateAllRecords fill, and PopulateColumns adds the
 * Name and Article columns. A product change rereads the bound records, while a product group
 * change rebuilds the whole record list. Checked nodes can be read back as their entities, or all
 * of them can be unchecked.
 */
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
    public class NomenclatureControl : XtraUserControl
    {
        private readonly TreeList treeList = new TreeList { Name = "treeList", Dock = DockStyle.Fill };
        private readonly List<Record> records = new List<Record>();

        public NomenclatureControl()
        {
            Controls.Add(treeList);
        }

        public void SetSettings()
        {
            treeList.KeyFieldName = "Id";
            treeList.ParentFieldName = "ParentId";
            treeList.OptionsView.ShowCheckBoxes = true;
            // Checking a group node also checks its child nodes, so a checked group selects its
            // subtree.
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

        public void PopulateAllRecords()
        {
            // Clearing first keeps a repeated call, such as one after a group change, from adding
            // each entity twice.
            records.Clear();
            records.AddRange(EntityManager.INSTANCE.GetAllNotDeleted<ProductTreeEntity>().OrderBy(e => e.NameLocal).Select(e => new Record(e)));
            // The same list instance stays bound, and RefreshDataSource makes the tree read it
            // again after it is refilled.
            treeList.DataSource = records;
            treeList.RefreshDataSource();
        }

        /// <summary>This panel shows no menu categories: there is nothing to mark.</summary>
        public void UpdateCategorysIncludedInMainMenu()
        {
        }

        public void LoadExpandedNodes()
        {
            // Expands every node on each call; no saved expansion state is read.
            treeList.ExpandAll();
        }

        public void SubscribeEntityListeners()
        {
            // Records read their values from the wrapped entity on every access, so rereading the
            // data source shows edited product fields without a rebuild.
            this.SubscribeEntityListener<Product>((product, eventType) => treeList.RefreshDataSource());
        }

        public void SubscribeToCacheUpdateAndUpdate()
        {
            // A group change reloads every record from the entity manager, which also picks up
            // added or removed entities.
            this.SubscribeEntityListener<ProductGroup>((group, eventType) => PopulateAllRecords());
        }

        /// <summary>The tree is the panel's only view: there is no grid to follow.</summary>
        public void SubScribeToTreeGridUpdate()
        {
        }

        public void ShowChangePositionOnInit()
        {
        }

        public void Disable()
        {
            treeList.OptionsBehavior.Editable = false;
            treeList.RefreshDataSource();
        }

        public List<ProductTreeEntity> GetSelectedProductsAndGroups()
        {
            // Walks every node, including those under collapsed parents, and maps each checked
            // node back to its record's entity, so the result can mix products and other tree
            // entities.
            return treeList.GetNodeList().Where(n => n.Checked).Select(n => ((Record)treeList.GetDataRecordByNode(n)).Entity).ToList();
        }

        public void ClearSelection()
        {
            // Unchecks every node in the tree, not only the visible ones.
            foreach (var node in treeList.GetNodeList())
            {
                node.Checked = false;
            }
        }

        /// <summary>
        /// Adapts a ProductTreeEntity to the tree's field names: Id and ParentId build the
        /// hierarchy, and Name and Num fill the two columns.
        /// </summary>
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

            /// <summary>
            /// Num is null for any entity that is not a Product, which leaves its Article cell
            /// empty.
            /// </summary>
            public string Num => (Entity as Product)?.Num;
        }
    }
}
