/*
 * Shows menu change documents in a grid and opens them in editor tabs. The constructor builds a
 * default list of visible columns, and CustomizeColumnsSet uses that list to hide, show and order
 * the grid's columns. For chains it also adds a departments column. InitFieldChooser offers the
 * same list plus audit columns. Delete, process and undo are allowed only after a check of
 * permission, the document date and processing state or status. New, open and duplicate each build
 * a MenuChangesDocumentEditor and pass it to TabManager.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using Brarovo.Common.Extensions;
using Brarovo.Common.Licensing;
using Brarovo.Common.Ui;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Properties;
using Brarovo.Framework.Common;

namespace Brarovo.UI
{
	public class MenuChangesDocumentManager : DocumentManagerWithAllowedZeroAmountsForProcessing
    {
        private readonly IList<GridColumn> columnsVisibleByDefault;
        private readonly GridColumn columnDepartments = new GridColumn();

        private System.ComponentModel.IContainer components;


        public MenuChangesDocumentManager() : base(DocumentType.MENU_CHANGE)
        {
            InitializeComponent();
            // At design time only InitializeComponent runs, so columnsVisibleByDefault stays null
            // and none of the setup below happens.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            // A column's position in this list becomes its VisibleIndex in CustomizeColumnsSet,
            // and the field chooser starts from this list.
            columnsVisibleByDefault = new List<GridColumn>
                                      {
                                          columnDate,
                                          columnNumber,
                                          columnDateTo,
                                          columnDocumentSummary,
                                          columnProcessed,
                                          columnConception,
                                          columnScheduleName,
                                          columnComment
                                      };

            // Must come after the list is built, because it inserts into the list and looks up
            // columns in it.
            CustomizeColumnsSet();

            OnCreatedFieldChooser = InitFieldChooser;
            useBusinessDateSettings = false;
            UniqueLayoutName = typeof(MenuChangesDocumentManager).Name;

            columnNumber.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            // The period runs from one month before today to one month after, and both ends are
            // copied to DateFrom and DateTo.
            periodControl.DateFrom = DateTime.Now.Date.AddMonths(-1);
            DateFrom = periodControl.DateFrom;
            periodControl.DateTo = DateTime.Now.Date.AddMonths(1);
            DateTo = periodControl.DateTo;
            // New, copy and delete are enabled only when the user has the menu orders permission
            // and the licensing service reports that module 21077209 is not present.
            buttonNew.Enabled = buttonCopy.Enabled = buttonDelete.Enabled =
                Permission.CAN_ACCESS_MENU_ORDERS.IsAllowedForCurrentUser &&
                !LicenseServiceInstance.Instance.IsModulePresent(21077209);
        }

        protected override bool ShouldAddShowTransactionButton => false;

        protected void CustomizeColumnsSet()
        {
            if (VisualConfiguration.INSTANCE.IsChain)
            {
                // Index 4 puts the departments column right after columnDocumentSummary, which
                // moves columnProcessed and the columns after it to indexes 5 to 8.
                columnsVisibleByDefault.Insert(4, columnDepartments);
                columnDepartments.Caption = Properties.Resources.MenuChangesDocumentManagerTraders;
                columnDepartments.FieldName = "DepartmentsString";
                columnDepartments.Name = "columnDepartments";
                columnDepartments.Width = 150;
                columnDepartments.OptionsColumn.AllowEdit = false;

                Columns.Add(columnDepartments);
            }

            // Grid columns that are not in the list are turned off, and each listed column is
            // turned on at its list index.
            foreach (GridColumn column in Columns)
            {
                var index = columnsVisibleByDefault.IndexOf(column);
                TurnOnOffColumn(column, index >= 0);
                if (index >= 0)
                    column.VisibleIndex = index;
            }

            columnDate.Caption = Properties.Resources.MenuChangesDocumentManagerApplyDate;
            columnDeleted.Caption = Properties.Resources.MenuChangesDocumentManagerDeleted;
            columnProcessed.Caption = Properties.Resources.MenuChangesDocumentManagerWorks;

            columnDate.DisplayFormat.FormatString = "d";
            columnDate.OptionsColumn.AllowEdit = false;
        }

        private void InitFieldChooser(FieldChooser fieldChooser)
        {
            List<GridColumn> fieldChooserColumns = new List<GridColumn>();
            fieldChooserColumns.AddRange(columnsVisibleByDefault);
            fieldChooserColumns.Add(columnDateCreated);
            fieldChooserColumns.Add(columnUserCreated);
            fieldChooserColumns.Add(columnDateModified);
            fieldChooserColumns.Add(columnUserModified);
            fieldChooserColumns.Add(columnDeleted);
            fieldChooser.UpdateColumns(fieldChooserColumns);
        }

        /// <summary>
        /// A record can be deleted only if the base check passes, the user has the permission, and
        /// the record is either not processed or dated today or later. For example, a processed
        /// record dated yesterday is blocked, but an unprocessed one with the same date is allowed.
        /// </summary>
        protected override bool IsDeletionActionEnabled(AbstractDocumentListRecord record)
        {
            return base.IsDeletionActionEnabled(record) && (record.Date.GetValueOrFakeDefault() >= DateTime.Now.Date
                || !record.Processed) && Permission.CAN_ACCESS_MENU_ORDERS.IsAllowedForCurrentUser;
        }

        #region Methods

        protected override void NewButtonClicked(EventArgs e)
        {
            // A new document has no id yet, so a fresh Guid keys its tab, and each click opens a
            // separate tab.
            var tabId = GuidGenerator.Next().ToString();
            var control = MenuChangesDocumentEditor.CreateNewEmpty();
            TabManager.INSTANCE.AddOrSelectPage(control, Resources.MenuChangesDocumentManagerNewOrder, tabId, Common.ControlExtentions.ControlExtensions.CheckForClose, null, 801);
        }

        protected override void OpenDocument(Guid id, DocumentType docType)
        {
            var control = MenuChangesDocumentEditor.CreateFromGuid(id);
			// If every empty id used the same key, AddOrSelectPage would select one existing tab
			// instead of opening a new one, so a fresh Guid is used.
			string tabKey = id != Guid.Empty ? id.ToString() : Guid.NewGuid().ToString();
            TabManager.INSTANCE.AddOrSelectPage(control, control.DocumentFullCaption, tabKey, Common.ControlExtentions.ControlExtensions.CheckForClose, null, 801);
        }

        protected override void OpenDuplicatedDocument(AbstractDocument document)
        {
            base.OpenDuplicatedDocument(document);
            // The base method runs first. Then a copy dated before today is moved to tomorrow, so
            // the editor gets a date that is not in the past.
            if (document.DateIncoming < DateTime.Now.Date)
            {
                document.DateIncoming = DateTime.Now.Date.AddDays(1);
            }
            var control = MenuChangesDocumentEditor.CreateFromDocument(document as TreeMenuChangeDocument);
            control.Changed(true);
            TabManager.INSTANCE.AddOrSelectPage(control, control.DocumentFullCaption, document.Id.ToString(), Common.ControlExtentions.ControlExtensions.CheckForClose, null, 801);
        }
        #endregion

        #region Actions
        protected override bool IsUndoProcessActionEnabled(AbstractDocumentListRecord record)
        {
            // The cast throws if the grid gives a record of another type.
            var menuChangeRecord = (MenuChangeDocumentListRecord)record;

            // Undo is offered only when the helper says the record's date and status do not make
            // the document read-only.
            return base.IsUndoProcessActionEnabled(menuChangeRecord) &&
                !MenuChangesDocumentHelper.IsDocumentReadonly(menuChangeRecord.Date.GetValueOrFakeDefault(), menuChangeRecord.Status);
        }

        protected override bool IsProcessActionEnabled(AbstractDocumentListRecord record)
        {
            var menuChangeRecord = (MenuChangeDocumentListRecord)record;

            return base.IsProcessActionEnabled(menuChangeRecord) &&
                !MenuChangesDocumentHelper.IsDocumentReadonly(menuChangeRecord.Date.GetValueOrFakeDefault(), menuChangeRecord.Status);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal frees the designer container, and components can still be null
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuChangesDocumentManager));
			((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
			splitContainer.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "MenuChangesDocumentManager";
			toolTipDocumentController.SetSuperTip(this, null);
			((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
			splitContainer.ResumeLayout(false);
			ResumeLayout(false);
		}

        #endregion
	}
}
