using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Controls.Tree;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.Properties;

namespace Brarovo.UI.MenuManagement
{
    partial class ExternalHierarchyEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SplitContainerControl splitContainerControl;
        private ImageList imageListTree;
        private TreeListColumn clmnOrder;
        private TreeListColumn clmnName;
        private TreeListColumn clmnProduct;
        private System.Windows.Forms.BindingSource bindingSourceTreeItems;
        private System.Windows.Forms.BindingSource bindingSource;
        private PanelControl panelNomenclature;
        private SimpleButton btnSaveAndClose;
        private SimpleButton btnSave;
        private SimpleButton btnClose;
        private SimpleButton btnAddSelectedProducts;
        private SimpleButton buttonForceUpload;
        private LayoutControl layoutControlTop;
        private Brarovo.UI.Common.ExcelExportControl excelExportControl;
        private SimpleButton btnOrderDown;
        private SimpleButton btnMove;
        private TreeList treeListExternalHierarchy;
        private TreeListColumn clmnArticle;
        private SimpleButton btnOrderUp;
        private ExternalHierarchyEditorSearchControl searchControl;
        private SimpleButton btnAddGroup;
        private SimpleButton btnDelete;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem2;
        private GroupControl groupControlUploadMenu;
        private LayoutControlItem layoutControlItem11;
        private GroupControl groupControlNomenclature;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControl layoutControlBottom;
        private LayoutControlGroup layoutControlGroupBottom;
        private LayoutControlItem layoutControlItemBtnForceUpload;
        private LayoutControlItem layoutControlItemBtnSave;
        private LayoutControlItem layoutControlItemBtnClose;
        private LayoutControlItem layoutControlItemBtnSaveAndClose;
        private LayoutControlItem layoutControlItemNomenclature;
        private EmptySpaceItem emptySpaceItem2;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuItemNavigateToNomenclature;
        private DevExpress.XtraBars.PopupMenu popupMenuActions;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExpand;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCollapse;
        private LayoutControlItem layoutControlItem3;
        private DropDownButton buttonActions;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalHierarchyEditor));
            splitContainerControl = new SplitContainerControl();
            layoutControlTop = new LayoutControl();
            buttonActions = new DropDownButton();
            popupMenuActions = new DevExpress.XtraBars.PopupMenu(components);
            barButtonItemExpand = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemCollapse = new DevExpress.XtraBars.BarButtonItem();
            barManager = new DevExpress.XtraBars.BarManager(components);
            groupControlUploadMenu = new GroupControl();
            treeListExternalHierarchy = new TreeList();
            clmnOrder = new TreeListColumn();
            clmnArticle = new TreeListColumn();
            clmnName = new TreeListColumn();
            clmnProduct = new TreeListColumn();
            bindingSourceTreeItems = new System.Windows.Forms.BindingSource(components);
            bindingSource = new System.Windows.Forms.BindingSource(components);
            imageListTree = new System.Windows.Forms.ImageList(components);
            excelExportControl = new Brarovo.UI.Common.ExcelExportControl();
            btnOrderDown = new SimpleButton();
            btnMove = new SimpleButton();
            btnOrderUp = new SimpleButton();
            searchControl = new ExternalHierarchyEditorSearchControl();
            btnAddGroup = new SimpleButton();
            btnDelete = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem11 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlBottom = new LayoutControl();
            groupControlNomenclature = new GroupControl();
            panelNomenclature = new PanelControl();
            btnAddSelectedProducts = new SimpleButton();
            btnSaveAndClose = new SimpleButton();
            buttonForceUpload = new SimpleButton();
            btnClose = new SimpleButton();
            btnSave = new SimpleButton();
            layoutControlGroupBottom = new LayoutControlGroup();
            layoutControlItemBtnSave = new LayoutControlItem();
            layoutControlItemNomenclature = new LayoutControlItem();
            layoutControlItemBtnForceUpload = new LayoutControlItem();
            layoutControlItemBtnClose = new LayoutControlItem();
            layoutControlItemBtnSaveAndClose = new LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            contextMenu = new ContextMenuStrip(components);
            toolStripMenuItemNavigateToNomenclature = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl)).BeginInit();
            splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlTop)).BeginInit();
            layoutControlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupMenuActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControlUploadMenu)).BeginInit();
            groupControlUploadMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(treeListExternalHierarchy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceTreeItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlBottom)).BeginInit();
            layoutControlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControlNomenclature)).BeginInit();
            groupControlNomenclature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelNomenclature)).BeginInit();
            panelNomenclature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemNomenclature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnForceUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnSaveAndClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            contextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerControl
            // 
            resources.ApplyResources(splitContainerControl, "splitContainerControl");
            splitContainerControl.FixedPanel = SplitFixedPanel.None;
            splitContainerControl.Horizontal = false;
            splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            splitContainerControl.Panel1.Controls.Add(layoutControlTop);
            resources.ApplyResources(splitContainerControl.Panel1, "splitContainerControl.Panel1");
            // 
            // splitContainerControl.Panel2
            // 
            splitContainerControl.Panel2.Controls.Add(layoutControlBottom);
            resources.ApplyResources(splitContainerControl.Panel2, "splitContainerControl.Panel2");
            splitContainerControl.SplitterPosition = 426;
            // 
            // layoutControlTop
            // 
            layoutControlTop.AllowCustomization = false;
            layoutControlTop.Controls.Add(buttonActions);
            layoutControlTop.Controls.Add(groupControlUploadMenu);
            layoutControlTop.Controls.Add(excelExportControl);
            layoutControlTop.Controls.Add(btnOrderDown);
            layoutControlTop.Controls.Add(btnMove);
            layoutControlTop.Controls.Add(btnOrderUp);
            layoutControlTop.Controls.Add(searchControl);
            layoutControlTop.Controls.Add(btnAddGroup);
            layoutControlTop.Controls.Add(btnDelete);
            resources.ApplyResources(layoutControlTop, "layoutControlTop");
            layoutControlTop.Name = "layoutControlTop";
            layoutControlTop.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(997, 221, 250, 350);
            layoutControlTop.OptionsView.UseDefaultDragAndDropRendering = false;
            layoutControlTop.Root = layoutControlGroup1;
            // 
            // buttonActions
            // 
            buttonActions.DropDownArrowStyle = DropDownArrowStyle.Hide;
            buttonActions.DropDownControl = popupMenuActions;
            resources.ApplyResources(buttonActions, "buttonActions");
            buttonActions.MenuManager = barManager;
            buttonActions.Name = "buttonActions";
            buttonActions.StyleController = layoutControlTop;
            // 
            // popupMenuActions
            // 
            popupMenuActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItemExpand),
            new DevExpress.XtraBars.LinkPersistInfo(barButtonItemCollapse)});
            popupMenuActions.Manager = barManager;
            popupMenuActions.Name = "popupMenuActions";
            // 
            // barButtonItemExpand
            // 
            resources.ApplyResources(barButtonItemExpand, "barButtonItemExpand");
            barButtonItemExpand.Id = 0;
            barButtonItemExpand.Name = "barButtonItemExpand";
            barButtonItemExpand.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemExpand_ItemClick);
            // 
            // barButtonItemCollapse
            // 
            resources.ApplyResources(barButtonItemCollapse, "barButtonItemCollapse");
            barButtonItemCollapse.Id = 1;
            barButtonItemCollapse.Name = "barButtonItemCollapse";
            barButtonItemCollapse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemCollapse_ItemClick);
            // 
            // barManager
            // 
            barManager.DockingEnabled = false;
            barManager.Form = this;
            barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemExpand,
            this.barButtonItemCollapse});
            barManager.MaxItemId = 2;
            // 
            // groupControlUploadMenu
            // 
            groupControlUploadMenu.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("groupControlUploadMenu.Appearance.BorderColor")));
            groupControlUploadMenu.Appearance.Options.UseBorderColor = true;
            groupControlUploadMenu.AppearanceCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("groupControlUploadMenu.AppearanceCaption.BorderColor")));
            groupControlUploadMenu.AppearanceCaption.Options.UseBorderColor = true;
            groupControlUploadMenu.Controls.Add(treeListExternalHierarchy);
            resources.ApplyResources(groupControlUploadMenu, "groupControlUploadMenu");
            groupControlUploadMenu.Name = "groupControlUploadMenu";
            // 
            // treeListExternalHierarchy
            // 
            treeListExternalHierarchy.Columns.AddRange(new TreeListColumn[] {
            clmnOrder,
            clmnName,
            clmnProduct,
            clmnArticle});
            treeListExternalHierarchy.DataSource = bindingSourceTreeItems;
            resources.ApplyResources(treeListExternalHierarchy, "treeListExternalHierarchy");
            treeListExternalHierarchy.KeyFieldName = "Id";
            treeListExternalHierarchy.Name = "treeListExternalHierarchy";
            treeListExternalHierarchy.OptionsBehavior.Editable = false;
            treeListExternalHierarchy.OptionsBehavior.ImmediateEditor = false;
            treeListExternalHierarchy.OptionsMenu.EnableColumnMenu = false;
            treeListExternalHierarchy.OptionsMenu.EnableFooterMenu = false;
            treeListExternalHierarchy.OptionsSelection.MultiSelect = true;
            treeListExternalHierarchy.ParentFieldName = "ParentId";
            treeListExternalHierarchy.StateImageList = imageListTree;
            treeListExternalHierarchy.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(treeListExternalHierarchy_GetStateImage);
            treeListExternalHierarchy.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(treeListExternalHierarchy_NodeCellStyle);
            treeListExternalHierarchy.CompareNodeValues += treeListExternalHierarchy_CompareNodeValues;
            treeListExternalHierarchy.KeyUp += new System.Windows.Forms.KeyEventHandler(treeListExternalHierarchy_KeyUp);
            treeListExternalHierarchy.MouseClick += new System.Windows.Forms.MouseEventHandler(treeListExternalHierarchy_MouseClick);
            treeListExternalHierarchy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(treeListExternalHierarchy_MouseDoubleClick);
            // 
            // clmnOrder
            // 
            resources.ApplyResources(clmnOrder, "clmnOrder");
            clmnOrder.FieldName = "Order";
            clmnOrder.Name = "clmnOrder";
            clmnOrder.OptionsColumn.AllowEdit = false;
            clmnOrder.OptionsColumn.AllowFocus = false;
            clmnOrder.OptionsColumn.AllowMove = false;
            clmnOrder.OptionsColumn.AllowMoveToCustomizationForm = false;
            clmnOrder.OptionsColumn.AllowSort = false;
            // 
            // clmnArticle
            // 
            resources.ApplyResources(clmnArticle, "clmnArticle");
            clmnArticle.FieldName = "Num";
            clmnArticle.Name = "clmnArticle";
            clmnArticle.OptionsColumn.AllowEdit = false;
            clmnArticle.OptionsColumn.AllowFocus = false;
            clmnArticle.OptionsColumn.AllowMove = false;
            clmnArticle.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // clmnName
            // 
            resources.ApplyResources(clmnName, "clmnName");
            clmnName.FieldName = "FullName";
            clmnName.Name = "clmnName";
            clmnName.OptionsColumn.AllowEdit = false;
            clmnName.OptionsColumn.AllowFocus = false;
            clmnName.OptionsColumn.AllowMove = false;
            clmnName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // clmnProduct
            // 
            resources.ApplyResources(clmnProduct, "clmnProduct");
            clmnProduct.FieldName = "ProductName";
            clmnProduct.Name = "clmnProduct";
            clmnProduct.OptionsColumn.AllowEdit = false;
            clmnProduct.OptionsColumn.AllowFocus = false;
            clmnProduct.OptionsColumn.AllowMove = false;
            clmnProduct.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // bindingSourceTreeItems
            // 
            this.bindingSourceTreeItems.DataMember = "TreeItems";
            this.bindingSourceTreeItems.DataSource = bindingSource;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(ExternalHierarchyEditorModel);
            // 
            // imageListTree
            // 
            imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            imageListTree.Images.SetKeyName(0, "dish.png");
            imageListTree.Images.SetKeyName(1, "folder.png");
            // 
            // excelExportControl
            // 
            resources.ApplyResources(excelExportControl, "excelExportControl");
            excelExportControl.Name = "excelExportControl";
            // 
            // btnOrderDown
            // 
            btnOrderDown.Image = Resources.Down;
            btnOrderDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(btnOrderDown, "btnOrderDown");
            btnOrderDown.Name = "btnOrderDown";
            btnOrderDown.StyleController = layoutControlTop;
            btnOrderDown.Click += new System.EventHandler(this.btnOrderDown_Click);
            // 
            // btnMove
            // 
            resources.ApplyResources(btnMove, "btnMove");
            btnMove.Name = "btnMove";
            btnMove.StyleController = layoutControlTop;
            btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnOrderUp
            // 
            btnOrderUp.Image = Resources.Up;
            btnOrderUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(btnOrderUp, "btnOrderUp");
            btnOrderUp.Name = "btnOrderUp";
            btnOrderUp.StyleController = layoutControlTop;
            btnOrderUp.Click += new System.EventHandler(this.btnOrderUp_Click);
            // 
            // searchControl
            // 
            searchControl.HasSearchResult = false;
            resources.ApplyResources(searchControl, "searchControl");
            searchControl.Name = "searchControl";
            searchControl.TreeList = null;
            // 
            // btnAddGroup
            // 
            resources.ApplyResources(btnAddGroup, "btnAddGroup");
            btnAddGroup.Name = "btnAddGroup";
            btnAddGroup.StyleController = layoutControlTop;
            btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnDelete
            // 
            btnDelete.Image = Resources.close;
            btnDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.Name = "btnDelete";
            btnDelete.StyleController = layoutControlTop;
            btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem4,
            layoutControlItem6,
            layoutControlItem7,
            layoutControlItem8,
            layoutControlItem9,
            layoutControlItem2,
            layoutControlItem11,
            emptySpaceItem1,
            layoutControlItem3});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 1);
            layoutControlGroup1.Size = new System.Drawing.Size(923, 426);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = btnAddGroup;
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(135, 24);
            layoutControlItem1.MinSize = new System.Drawing.Size(124, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem1.Size = new System.Drawing.Size(125, 29);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnDelete;
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.Location = new System.Drawing.Point(247, 0);
            layoutControlItem4.MaxSize = new System.Drawing.Size(120, 24);
            layoutControlItem4.MinSize = new System.Drawing.Size(100, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem4.Size = new System.Drawing.Size(100, 29);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = searchControl;
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.Location = new System.Drawing.Point(527, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(0, 29);
            layoutControlItem6.MinSize = new System.Drawing.Size(111, 29);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            layoutControlItem6.Size = new System.Drawing.Size(240, 29);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = btnMove;
            resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
            layoutControlItem7.Location = new System.Drawing.Point(125, 0);
            layoutControlItem7.MaxSize = new System.Drawing.Size(135, 24);
            layoutControlItem7.MinSize = new System.Drawing.Size(102, 24);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem7.Size = new System.Drawing.Size(122, 29);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = btnOrderDown;
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            layoutControlItem8.Location = new System.Drawing.Point(347, 0);
            layoutControlItem8.MaxSize = new System.Drawing.Size(30, 24);
            layoutControlItem8.MinSize = new System.Drawing.Size(30, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem8.Size = new System.Drawing.Size(30, 29);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btnOrderUp;
            resources.ApplyResources(layoutControlItem9, "layoutControlItem9");
            layoutControlItem9.Location = new System.Drawing.Point(377, 0);
            layoutControlItem9.MaxSize = new System.Drawing.Size(30, 24);
            layoutControlItem9.MinSize = new System.Drawing.Size(30, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem9.Size = new System.Drawing.Size(30, 29);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = excelExportControl;
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.Location = new System.Drawing.Point(817, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(100, 24);
            layoutControlItem2.MinSize = new System.Drawing.Size(100, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem2.Size = new System.Drawing.Size(100, 29);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = groupControlUploadMenu;
            resources.ApplyResources(layoutControlItem11, "layoutControlItem11");
            layoutControlItem11.FillControlToClientArea = false;
            layoutControlItem11.Location = new System.Drawing.Point(0, 29);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 2);
            layoutControlItem11.Size = new System.Drawing.Size(917, 388);
            layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
            emptySpaceItem1.Location = new System.Drawing.Point(767, 0);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(50, 0);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(50, 29);
            emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = buttonActions;
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.Location = new System.Drawing.Point(407, 0);
            layoutControlItem3.MaxSize = new System.Drawing.Size(120, 24);
            layoutControlItem3.MinSize = new System.Drawing.Size(92, 24);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItem3.Size = new System.Drawing.Size(120, 29);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlBottom
            // 
            layoutControlBottom.AllowCustomization = false;
            layoutControlBottom.Controls.Add(groupControlNomenclature);
            layoutControlBottom.Controls.Add(btnSaveAndClose);
            layoutControlBottom.Controls.Add(buttonForceUpload);
            layoutControlBottom.Controls.Add(btnClose);
            layoutControlBottom.Controls.Add(btnSave);
            resources.ApplyResources(layoutControlBottom, "layoutControlBottom");
            layoutControlBottom.Name = "layoutControlBottom";
            layoutControlBottom.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(153, 298, 250, 350);
            layoutControlBottom.Root = layoutControlGroupBottom;
            // 
            // groupControlNomenclature
            // 
            groupControlNomenclature.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("groupControlNomenclature.Appearance.BorderColor")));
            groupControlNomenclature.Appearance.Options.UseBorderColor = true;
            groupControlNomenclature.AppearanceCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("groupControlNomenclature.AppearanceCaption.BorderColor")));
            groupControlNomenclature.AppearanceCaption.Options.UseBorderColor = true;
            groupControlNomenclature.Controls.Add(panelNomenclature);
            resources.ApplyResources(groupControlNomenclature, "groupControlNomenclature");
            groupControlNomenclature.Name = "groupControlNomenclature";
            // 
            // panelNomenclature
            // 
            panelNomenclature.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelNomenclature.Controls.Add(btnAddSelectedProducts);
            resources.ApplyResources(panelNomenclature, "panelNomenclature");
            panelNomenclature.Name = "panelNomenclature";
            // 
            // btnAddSelectedProducts
            // 
            resources.ApplyResources(btnAddSelectedProducts, "btnAddSelectedProducts");
            btnAddSelectedProducts.Name = "btnAddSelectedProducts";
            btnAddSelectedProducts.Click += new System.EventHandler(this.btnAddSelectedProducts_Click);
            // 
            // btnSaveAndClose
            // 
            resources.ApplyResources(btnSaveAndClose, "btnSaveAndClose");
            btnSaveAndClose.Name = "btnSaveAndClose";
            btnSaveAndClose.StyleController = layoutControlBottom;
            btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // buttonForceUpload
            // 
            resources.ApplyResources(buttonForceUpload, "buttonForceUpload");
            buttonForceUpload.Name = "buttonForceUpload";
            buttonForceUpload.StyleController = layoutControlBottom;
            buttonForceUpload.Click += new System.EventHandler(this.buttonForceUpload_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.StyleController = layoutControlBottom;
            btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Name = "btnSave";
            btnSave.StyleController = layoutControlBottom;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // layoutControlGroupBottom
            // 
            resources.ApplyResources(layoutControlGroupBottom, "layoutControlGroupBottom");
            layoutControlGroupBottom.GroupBordersVisible = false;
            layoutControlGroupBottom.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItemBtnSave,
            layoutControlItemNomenclature,
            layoutControlItemBtnForceUpload,
            layoutControlItemBtnClose,
            layoutControlItemBtnSaveAndClose,
            emptySpaceItem2});
            layoutControlGroupBottom.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupBottom.Name = "layoutControlGroupBottom";
            layoutControlGroupBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroupBottom.Size = new System.Drawing.Size(923, 255);
            layoutControlGroupBottom.TextVisible = false;
            // 
            // layoutControlItemBtnSave
            // 
            layoutControlItemBtnSave.Control = btnSave;
            resources.ApplyResources(layoutControlItemBtnSave, "layoutControlItemBtnSave");
            layoutControlItemBtnSave.Location = new System.Drawing.Point(495, 227);
            layoutControlItemBtnSave.MaxSize = new System.Drawing.Size(140, 24);
            layoutControlItemBtnSave.MinSize = new System.Drawing.Size(140, 24);
            layoutControlItemBtnSave.Name = "layoutControlItemBtnSave";
            layoutControlItemBtnSave.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItemBtnSave.Size = new System.Drawing.Size(140, 28);
            layoutControlItemBtnSave.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemBtnSave.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemBtnSave.TextVisible = false;
            // 
            // layoutControlItemNomenclature
            // 
            layoutControlItemNomenclature.Control = groupControlNomenclature;
            resources.ApplyResources(layoutControlItemNomenclature, "layoutControlItemNomenclature");
            layoutControlItemNomenclature.Location = new System.Drawing.Point(0, 0);
            layoutControlItemNomenclature.Name = "layoutControlItemNomenclature";
            layoutControlItemNomenclature.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 1, 6);
            layoutControlItemNomenclature.Size = new System.Drawing.Size(923, 227);
            layoutControlItemNomenclature.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemNomenclature.TextVisible = false;
            // 
            // layoutControlItemBtnForceUpload
            // 
            layoutControlItemBtnForceUpload.Control = buttonForceUpload;
            resources.ApplyResources(layoutControlItemBtnForceUpload, "layoutControlItemBtnForceUpload");
            layoutControlItemBtnForceUpload.Location = new System.Drawing.Point(0, 227);
            layoutControlItemBtnForceUpload.MaxSize = new System.Drawing.Size(150, 24);
            layoutControlItemBtnForceUpload.MinSize = new System.Drawing.Size(140, 24);
            layoutControlItemBtnForceUpload.Name = "layoutControlItemBtnForceUpload";
            layoutControlItemBtnForceUpload.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 0, 0);
            layoutControlItemBtnForceUpload.Size = new System.Drawing.Size(143, 28);
            layoutControlItemBtnForceUpload.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemBtnForceUpload.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemBtnForceUpload.TextVisible = false;
            // 
            // layoutControlItemBtnClose
            // 
            layoutControlItemBtnClose.Control = btnClose;
            resources.ApplyResources(layoutControlItemBtnClose, "layoutControlItemBtnClose");
            layoutControlItemBtnClose.Location = new System.Drawing.Point(635, 227);
            layoutControlItemBtnClose.MaxSize = new System.Drawing.Size(150, 24);
            layoutControlItemBtnClose.MinSize = new System.Drawing.Size(143, 24);
            layoutControlItemBtnClose.Name = "layoutControlItemBtnClose";
            layoutControlItemBtnClose.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            layoutControlItemBtnClose.Size = new System.Drawing.Size(145, 28);
            layoutControlItemBtnClose.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItemBtnClose.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemBtnClose.TextVisible = false;
            // 
            // layoutControlItemBtnSaveAndClose
            // 
            layoutControlItemBtnSaveAndClose.Control = btnSaveAndClose;
            resources.ApplyResources(layoutControlItemBtnSaveAndClose, "layoutControlItemBtnSaveAndClose");
            layoutControlItemBtnSaveAndClose.Location = new System.Drawing.Point(780, 227);
            layoutControlItemBtnSaveAndClose.MaxSize = new System.Drawing.Size(150, 24);
            layoutControlItemBtnSaveAndClose.MinSize = new System.Drawing.Size(140, 24);
            layoutControlItemBtnSaveAndClose.Name = "layoutControlItemBtnSaveAndClose";
            layoutControlItemBtnSaveAndClose.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 0, 0);
            layoutControlItemBtnSaveAndClose.Size = new System.Drawing.Size(143, 28);
            layoutControlItemBtnSaveAndClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemBtnSaveAndClose.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemBtnSaveAndClose.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
            emptySpaceItem2.Location = new System.Drawing.Point(143, 227);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 28);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(352, 28);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItemNavigateToNomenclature});
            contextMenu.Name = "contextMenu";
            resources.ApplyResources(contextMenu, "contextMenu");
            // 
            // toolStripMenuItemNavigateToNomenclature
            // 
            toolStripMenuItemNavigateToNomenclature.Name = "toolStripMenuItemNavigateToNomenclature";
            resources.ApplyResources(toolStripMenuItemNavigateToNomenclature, "toolStripMenuItemNavigateToNomenclature");
            toolStripMenuItemNavigateToNomenclature.Click += new System.EventHandler(this.toolStripMenuItemNavigateToNomenclature_Click);
            // 
            // ExternalHierarchyEditor
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainerControl);
            Name = "ExternalHierarchyEditor";
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl)).EndInit();
            splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlTop)).EndInit();
            layoutControlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(popupMenuActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControlUploadMenu)).EndInit();
            groupControlUploadMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(treeListExternalHierarchy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSourceTreeItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlBottom)).EndInit();
            layoutControlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupControlNomenclature)).EndInit();
            groupControlNomenclature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelNomenclature)).EndInit();
            panelNomenclature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemNomenclature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnForceUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemBtnSaveAndClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
