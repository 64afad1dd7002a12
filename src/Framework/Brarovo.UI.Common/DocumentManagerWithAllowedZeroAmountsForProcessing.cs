/*
 * List of incoming documents of one type for a chosen period, with a toolbar over a read-only
 * grid. RefreshGrid loads the records from the document service into records. ShowRecords shows
 * them, hiding deleted ones unless asked, keeps the focus on the same document and calls
 * UpdateButtons, which enables actions for the focused record. Process, undo process, delete and
 * restore share ChangeFocusedDocument: one service call, then a reload. New and Open do nothing
 * here; subclasses override NewButtonClicked, OpenDocument and the enabling checks to supply
 * editors and rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace Brarovo.UI.Common
{
    public class DocumentManagerWithAllowedZeroAmountsForProcessing : UserControl
    {
        /// <summary>
        /// Fixed at construction; it selects which documents the service lists.
        /// </summary>
        private readonly DocumentType documentType;
        private readonly BrarovoGrid grid = new BrarovoGrid { Dock = DockStyle.Fill, Name = "grid" };
        private readonly BrarovoGridView view = new BrarovoGridView();
        private readonly FlowLayoutPanel toolbar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Button buttonOpen = new Button { Text = "Open", AutoSize = true, Name = "buttonOpen" };
        private readonly Button buttonProcess = new Button { Text = "Process", AutoSize = true, Name = "buttonProcess" };
        private readonly Button buttonUndoProcess = new Button { Text = "Undo process", AutoSize = true, Name = "buttonUndoProcess" };
        private readonly Button buttonFieldChooser = new Button { Text = "Columns...", AutoSize = true, Name = "buttonFieldChooser" };
        private readonly Button buttonRefresh = new Button { Text = "Refresh", AutoSize = true, Name = "buttonRefresh" };
        private readonly CheckBox checkShowDeleted = new CheckBox { Text = "Show deleted", AutoSize = true, Name = "checkShowDeleted" };
        /// <summary>
        /// Holds everything the last successful load returned, deleted records included; the grid
        /// gets a filtered copy.
        /// </summary>
        private List<AbstractDocumentListRecord> records = new List<AbstractDocumentListRecord>();

        protected readonly GridColumn columnDate = new GridColumn { FieldName = "Date", Caption = "Date", Name = "columnDate" };
        protected readonly GridColumn columnNumber = new GridColumn { FieldName = "Number", Caption = "Number", Name = "columnNumber" };
        protected readonly GridColumn columnDateTo = new GridColumn { FieldName = "DateTo", Caption = "Date to", Name = "columnDateTo" };
        protected readonly GridColumn columnDocumentSummary = new GridColumn { FieldName = "DocumentSummary", Caption = "Amount", Name = "columnDocumentSummary" };
        protected readonly GridColumn columnProcessed = new GridColumn { FieldName = "Processed", Caption = "Processed", Name = "columnProcessed" };
        protected readonly GridColumn columnConception = new GridColumn { FieldName = "Conception", Caption = "Conception", Name = "columnConception" };
        protected readonly GridColumn columnScheduleName = new GridColumn { FieldName = "ScheduleName", Caption = "Schedule", Name = "columnScheduleName" };
        protected readonly GridColumn columnComment = new GridColumn { FieldName = "Comment", Caption = "Comment", Name = "columnComment" };
        protected readonly GridColumn columnDeleted = new GridColumn { FieldName = "Deleted", Caption = "Deleted", Name = "columnDeleted" };
        protected readonly GridColumn columnDateCreated = new GridColumn { FieldName = "DateCreated", Caption = "Created", Name = "columnDateCreated" };
        protected readonly GridColumn columnUserCreated = new GridColumn { FieldName = "UserCreated", Caption = "Created by", Name = "columnUserCreated" };
        protected readonly GridColumn columnDateModified = new GridColumn { FieldName = "DateModified", Caption = "Modified", Name = "columnDateModified" };
        protected readonly GridColumn columnUserModified = new GridColumn { FieldName = "UserModified", Caption = "Modified by", Name = "columnUserModified" };
        protected readonly PeriodControl periodControl = new PeriodControl { Name = "periodControl", Width = 470, Height = 28 };
        protected readonly Button buttonNew = new Button { Text = "New", AutoSize = true, Name = "buttonNew" };
        protected readonly Button buttonCopy = new Button { Text = "Copy", AutoSize = true, Name = "buttonCopy" };
        protected readonly Button buttonDelete = new Button { Text = "Delete", AutoSize = true, Name = "buttonDelete" };

        /// <summary>
        /// Panel1 holds the toolbar at a fixed height that neither resizing nor the splitter
        /// changes.
        /// </summary>
        protected readonly SplitContainer splitContainer = new SplitContainer
        {
            Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1, IsSplitterFixed = true
        };
        protected readonly ToolTipController toolTipDocumentController = new ToolTipController();

        /// <summary>Whether the period follows the restaurants' business days; the lists of this module take calendar dates.</summary>
        protected bool useBusinessDateSettings = true;

        public DocumentManagerWithAllowedZeroAmountsForProcessing(DocumentType documentType)
        {
            this.documentType = documentType;
            // Grid and view are linked both ways before the columns are added.
            grid.MainView = view;
            view.GridControl = grid;
            view.Columns.AddRange(new[]
            {
                columnDate, columnNumber, columnDateTo, columnDocumentSummary, columnProcessed, columnConception, columnScheduleName,
                columnComment, columnDeleted, columnDateCreated, columnUserCreated, columnDateModified, columnUserModified
            });
            // Editing is turned off for each column and again for the whole view, so the grid only
            // displays.
            foreach (GridColumn column in view.Columns)
            {
                column.OptionsColumn.AllowEdit = false;
            }
            foreach (var column in new[] { columnDate, columnDateTo, columnDateCreated, columnDateModified })
            {
                column.DisplayFormat.FormatType = FormatType.DateTime;
                // "d" gives the short date for document dates; "g" adds the short time to the
                // creation and change stamps.
                column.DisplayFormat.FormatString = column == columnDate || column == columnDateTo ? "d" : "g";
            }
            view.OptionsBehavior.Editable = false;
            view.FocusedRowChanged += (s, e) => UpdateButtons();
            // Each cell's style goes through StrikeOutDeletable with the row's record, or with
            // null for rows that hold no record.
            view.RowCellStyle += (s, e) => e.StrikeOutDeletable(view.GetRow(e.RowHandle) as AbstractDocumentListRecord);
            // A double-click opens the focused document, like the Open button.
            grid.DoubleClick += (s, e) => OpenFocusedDocument();

            toolbar.Controls.AddRange(new Control[]
            {
                periodControl, buttonRefresh, checkShowDeleted, buttonNew, buttonOpen, buttonCopy, buttonDelete, buttonProcess,
                buttonUndoProcess, buttonFieldChooser
            });
            buttonRefresh.Click += (s, e) => RefreshGrid(true);
            // Toggling deleted rows only refilters the loaded records; the server is not asked
            // again.
            checkShowDeleted.CheckedChanged += (s, e) => ShowRecords();
            buttonNew.Click += (s, e) => NewButtonClicked(e);
            buttonOpen.Click += (s, e) => OpenFocusedDocument();
            buttonCopy.Click += (s, e) => CopyFocusedDocument();
            buttonDelete.Click += (s, e) => DeleteOrRestoreFocusedDocument();
            // The service methods are passed as method groups and called later with the focused
            // document's id and type.
            buttonProcess.Click += (s, e) => ChangeFocusedDocument(ServiceClientFactory.DocumentService.ProcessIncomingDocument);
            buttonUndoProcess.Click += (s, e) => ChangeFocusedDocument(ServiceClientFactory.DocumentService.UnprocessIncomingDocument);
            buttonFieldChooser.Click += (s, e) => ChooseFields();

            splitContainer.Panel1.Controls.Add(toolbar);
            splitContainer.Panel2.Controls.Add(grid);
            splitContainer.SplitterDistance = 36;
            Controls.Add(splitContainer);
            // Sets the starting state with nothing focused: Open, Process and Undo process are
            // disabled.
            UpdateButtons();
        }

        public GridColumnCollection Columns => view.Columns;

        /// <summary>
        /// Called with each new field chooser before it is shown.
        /// </summary>
        public Action<FieldChooser> OnCreatedFieldChooser { get; set; }

        public string UniqueLayoutName { get; set; }

        /// <summary>
        /// Overwritten from the period control by every RefreshGrid call.
        /// </summary>
        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        protected virtual bool ShouldAddShowTransactionButton => false;

        /// <summary>
        /// Null when no row is focused or the focused row holds no record.
        /// </summary>
        protected AbstractDocumentListRecord FocusedRecord => view.GetRow(view.FocusedRowHandle) as AbstractDocumentListRecord;

        public void TurnOnOffColumn(GridColumn column, bool visible)
        {
            column.Visible = visible;
        }

        public bool RefreshGrid(bool forceRefresh)
        {
            // Only the date parts of the period are sent to the service.
            DateFrom = periodControl.DateFrom.Date;
            DateTo = periodControl.DateTo.Date;
            var call = new AsyncCallHelper<List<AbstractDocumentListRecord>>(this);
            if (!call.Call(ServiceClientFactory.DocumentService.GetIncomingDocumentsRecords(DateFrom, DateTo, documentType)))
            {
                // On failure AsyncCallHelper has shown the error and the grid keeps its old
                // records.
                return false;
            }
            // The list is replaced whole; ShowRecords finds the focused document again.
            records = call.Value;
            ShowRecords();
            return true;
        }

        protected virtual void NewButtonClicked(EventArgs e)
        {
        }

        protected virtual void OpenDocument(Guid id, DocumentType docType)
        {
        }

        /// <summary>
        /// Prepares a copied document: a fresh number from the service, status New and not deleted;
        /// the base does not open it anywhere.
        /// </summary>
        protected virtual void OpenDuplicatedDocument(AbstractDocument document)
        {
            document.DocumentNumber = DocumentNumbers.NextDocumentNumber(document.DocumentType);
            document.Status = DocumentStatus.New;
            document.Deleted = false;
        }

        protected virtual bool IsDeletionActionEnabled(AbstractDocumentListRecord record)
        {
            // Records without a document id can be neither deleted nor restored.
            return record.DocumentID.HasValue;
        }

        protected virtual bool IsProcessActionEnabled(AbstractDocumentListRecord record)
        {
            // Processing needs a record that is not deleted, not yet processed and whose document
            // type has the process permission; undo needs a processed one instead.
            return !record.Deleted && !record.Processed && documentType.HasProcessPermission();
        }

        protected virtual bool IsUndoProcessActionEnabled(AbstractDocumentListRecord record)
        {
            return !record.Deleted && record.Processed && documentType.HasProcessPermission();
        }

        private void ShowRecords()
        {
            // The focused document is remembered by id, because rebinding gives the grid a new
            // list.
            var focusedId = FocusedRecord?.DocumentID;
            // Deleted records appear only while the check box is ticked.
            grid.DataSource = records.Where(record => checkShowDeleted.Checked || !record.Deleted).ToList();
            var focused = records.FirstOrDefault(record => record.DocumentID == focusedId);
            // Focus is restored only when that document is still visible; when it is hidden, the
            // grid keeps its own focus.
            if (focused != null && view.FindRowHandle(focused) != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                view.FocusedRowHandle = view.FindRowHandle(focused);
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            var record = FocusedRecord;
            // Open needs only a focused record, but opens nothing for a record without an id.
            buttonOpen.Enabled = record != null;
            buttonProcess.Enabled = record != null && IsProcessActionEnabled(record);
            buttonUndoProcess.Enabled = record != null && IsUndoProcessActionEnabled(record);
            // Delete turns into Restore for deleted records; the click handler chooses its action
            // by the same test.
            buttonDelete.Text = record != null && record.Deleted ? "Restore" : "Delete";
        }

        private void OpenFocusedDocument()
        {
            var record = FocusedRecord;
            // Records without a document id are not opened.
            if (record != null && record.DocumentID.HasValue)
            {
                OpenDocument(record.DocumentID.Value, record.DocumentType);
            }
        }

        private void CopyFocusedDocument()
        {
            var record = FocusedRecord;
            if (record == null || !record.DocumentID.HasValue)
            {
                return;
            }
            var call = new AsyncCallHelper<AbstractDocument>(this);
            // On success the loaded document is deep-cloned with a newly generated Guid and handed
            // to OpenDuplicatedDocument; on failure nothing opens.
            if (call.Call(ServiceClientFactory.DocumentService.GetDocument(record.DocumentType, record.DocumentID.Value)))
            {
                OpenDuplicatedDocument(call.Value.DeepClone(GuidGenerator.Next()));
            }
        }

        private void DeleteOrRestoreFocusedDocument()
        {
            var record = FocusedRecord;
            if (record == null)
            {
                return;
            }
            // A record that may not be changed gets a message naming the action it would have had.
            if (!IsDeletionActionEnabled(record))
            {
                GuiUtil.ShowInfoMessage(this, record.Deleted ? "The document cannot be restored." : "The document cannot be deleted.");
                return;
            }
            // Restoring runs at once, while deleting asks for confirmation first.
            if (record.Deleted)
            {
                ChangeFocusedDocument(ServiceClientFactory.DocumentService.UnDeleteIncomingDocument);
            }
            else if (GuiUtil.ShowYesNoMessageBox(this, "Delete the document?") == DialogResult.Yes)
            {
                ChangeFocusedDocument(ServiceClientFactory.DocumentService.DeleteIncomingDocument);
            }
        }

        private void ChangeFocusedDocument(Func<Guid, DocumentType, IServiceMethodCall> change)
        {
            var record = FocusedRecord;
            // Without a focused record that has an id, no call is made; a failed call shows its
            // error and skips the reload.
            if (record != null && record.DocumentID.HasValue && new AsyncCallHelper(this).Call(change(record.DocumentID.Value, record.DocumentType)))
            {
                RefreshGrid(true);
            }
        }

        private void ChooseFields()
        {
            // The dialog is disposed when this block ends, whatever its result.
            using (var fieldChooser = new FieldChooser())
            {
                // The chooser starts from every column of the view.
                fieldChooser.UpdateColumns(view.Columns.Cast<GridColumn>().ToList());
                // Lets the owner adjust the chooser before it is shown.
                OnCreatedFieldChooser?.Invoke(fieldChooser);
                if (fieldChooser.ShowDialog(this) == DialogResult.OK)
                {
                    // Only OK applies the choice: each column the chooser lists is shown or hidden
                    // as chosen.
                    foreach (var column in fieldChooser.Columns)
                    {
                        TurnOnOffColumn(column, fieldChooser.IsChosen(column));
                    }
                }
            }
        }
    }
}
