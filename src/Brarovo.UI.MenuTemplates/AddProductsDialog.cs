/*
 * Lets the user pick products to add, either by checking product groups in a tree or by ticking
 * categories in a grid, and returns the chosen products. Each static Show method builds a private
 * instance, fills one of the two bound lists, enables only the matching tab and shows the dialog
 * modally. On OK, buttonOk_Click checks which tab is enabled, filters all non-deleted products
 * that have a cooking place, and stores them in the products list that the Show method returns.
 * Any other dialog result yields a new empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Controls.Tree;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuTemplates
{
    public partial class AddProductsDialog : XtraForm
    {
        /// <summary>
        /// Readonly, so the instances bound as data sources in the constructor stay the same ones
        /// the Show methods fill later.
        /// </summary>
        private readonly IList<ProductGroup> groups = new List<ProductGroup>();
        private readonly IList<ProductCategory> categories = new List<ProductCategory>();

        /// <summary>
        /// Filled only by buttonOk_Click, and still returned after the using block disposes the
        /// dialog, since it is a list held by the field.
        /// </summary>
        private readonly IList<Product> products = new List<Product>();

        private AddProductsDialog()
        {
            InitializeComponent();

            // In the designer the binding is skipped, so the lists are attached only at run time.
            if (VsHelper.IsDesigntime)
            {
                return;
            }

            treeListGroups.DataSource = groups;
            gridControlCategories.DataSource = categories;
        }

        public static IList<Product> ShowByGroupsDialog(IWin32Window owner)
        {
            using (var dialog = new AddProductsDialog())
            {
                var allGroups = EntityManager.INSTANCE.GetAllNotDeleted<ProductGroup>().ToList();
                // Adds an extra group, named from resources, whose Id is Guid.Empty; when it is
                // checked, products whose ParentId equals Guid.Empty are picked.
                allGroups.Add(new ProductGroup(Guid.Empty, new LocalizableValue(Properties.Resources.AddProductsDialogTopProductGroup)));
                dialog.groups.Set(allGroups.OrderBy(group => group.NameLocal));

                dialog.tabControl.SelectedTabPage = dialog.tabPageSelectGroup;
                dialog.tabPageSelectGroup.PageEnabled = true;
                dialog.tabPageSelectCategories.PageEnabled = false;

                dialog.treeListGroups.ExpandAll();

                return dialog.ShowDialog(owner) != DialogResult.OK ? new List<Product>(0) : dialog.products;
            }
        }

        public static IList<Product> ShowByCategoriesDialog(IWin32Window owner)
        {
            using (var dialog = new AddProductsDialog())
            {
                var allCategories = EntityManager.INSTANCE.GetAllNotDeleted<ProductCategory>();
                // With no categories the dialog is never shown: the user gets a message and an
                // empty list instead.
                if (allCategories.IsEmpty())
                {
                    GuiUtil.ShowInfoMessage(owner, Properties.Resources.AddProductsDialogEmptyProductCategories);
                    return new List<Product>(0);
                }

                dialog.categories.Set(allCategories.OrderBy(group => group.NameLocal));

                dialog.tabControl.SelectedTabPage = dialog.tabPageSelectCategories;
                dialog.tabPageSelectGroup.PageEnabled = false;
                dialog.tabPageSelectCategories.PageEnabled = true;
                
                return dialog.ShowDialog(owner) != DialogResult.OK ? new List<Product>(0) : dialog.products;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            products.Clear();
            var allProducts = EntityManager.INSTANCE.GetAllNotDeleted<Product>().Where(product => product.HasCookingPlace).ToList();
            // The enabled tab, not the selected one, decides the mode, and each Show method
            // enables exactly one tab.
            if (tabPageSelectCategories.PageEnabled)
            {
                var selectedCategories = gridView.GetSelectedRecords<ProductCategory>().ToHashSet();
                products.AddRange(allProducts.Where(product => selectedCategories.Contains(product.Category)));
                DialogResult = DialogResult.OK;
                return;
            }
            if (tabPageSelectGroup.PageEnabled)
            {
                // Only fully checked nodes count, so a partly checked parent adds none of its own
                // products. With recursive checking on, checking a parent also checks its
                // children, and each child adds its own products by ParentId.
                foreach (var node in treeListGroups.GetNodesByCheckState(CheckState.Checked))
                {
                    // A node whose Id value is not a Guid yields null and is skipped.
                    var groupId = node.GetValue(columnGroupId) as Guid?;
                    if (groupId != null)
                    {
                        products.AddRange(allProducts.Where(product => product.ParentId == groupId));
                    }
                }
                DialogResult = DialogResult.OK;
                return;
            }
            // Reached only if neither tab is enabled.
            DialogResult = DialogResult.Cancel;
        }
    }
}
