/*
 * Lets the user pick a date, departments, price categories and a layout, then builds a
 * consolidated price list in a background task and shows it in a banded grid. UpdateReport checks
 * the selections, runs ConsolidatedPriceListBuilder inside StartBackgroundTask, and hands the
 * result to SetDataSource through InvokeAction. SetDataSource rebuilds every band and column
 * through SetupGrid before binding the list's Items. Each generated value column carries a
 * ColumnData tag, which gridViewMain_CustomUnboundColumnData reads together with the row index to
 * fetch a price, mark-up or cost. The dataSource field is shared state: printing uses it directly,
 * or loads it first when it is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BackApi.Core.BackgroundTask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Common.Currency;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Documents.ConsolidatedPriceList;
using Brarovo.UI.Properties;

namespace Brarovo.UI.ConsolidatedPriceList {
    public partial class ConsolidatedPriceListControl: XtraUserControl {
        #region Types and Constants

        // ReSharper disable once InconsistentNaming
        private const string FieldNameProduct = "ProductName";

        // ReSharper disable once InconsistentNaming
        private const string FieldNameProductNumber = "ProductNumber";

        // ReSharper disable once InconsistentNaming
        private const string FieldNameProductGroup = "Group";

        /// <summary>
        /// Widths for the product name column, the product number column and each generated value
        /// column.
        /// </summary>
        private const int DefaultProductColumnWidth = 200;
        private const int DefaultProductNumberColumnWidth = 130;
        private const int DefaultColumnWidth = 80;

        /// <summary>
        /// Kind of value a generated column holds. It picks the band caption, the display format
        /// and the item method the unbound data handler calls.
        /// </summary>
        private enum ColumnType {
            Price,
            MarkUp,
            Cost
        }

        /// <summary>
        /// Stored in the Tag of every generated value column. Category is null for Cost columns,
        /// because cost is looked up by department alone.
        /// </summary>
        private sealed class ColumnData {
            public DepartmentEntity Department { get; set; }
            public ClientPriceCategory Category { get; set; }
            public ColumnType ColumnType { get; set; }
        }

        /// <summary>
        /// Item type for comboReportType. ToString supplies the text shown in the combo, and
        /// ReportType is what GetReportType returns.
        /// </summary>
        private sealed class ReportTypeData {
            private readonly string description;
            public ReportTypeData(ConsolidatedPriceListReportType reportType, string description) {
                ReportType = reportType;
                this.description = description;
            }

            public ConsolidatedPriceListReportType ReportType { get; private set; }
            public override string ToString() {
                return description;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// The price list last passed to SetDataSource, or null before any load. The unbound data
        /// handler indexes its Items, and printing checks it for null.
        /// </summary>
        private ConsolidatedPriceList dataSource;
        /// <summary>
        /// Recreated on every SetupGrid and null until the first load, which is why the checkbox
        /// handler tests it before setting GroupIndex.
        /// </summary>
        private BandedGridColumn columnProductGroup;

        #endregion

        #region ctor

        /// <summary>
        /// InitializeComponent must run first so the editors exist. Setting the date here raises
        /// EditValueChanged, but a freshly built control has no Parent, so the tab caption is left
        /// alone.
        /// </summary>
        public ConsolidatedPriceListControl() {
            this.InitializeComponent();
            dateEditDate.DateTime = DateTime.Now;
            InitDepartmentsDropDown();
            InitCategoriesDropDown();
            InitReportTypeDropDown();
        }

        /// <summary>
        /// Runs the default constructor first, then replaces its current-time default with the
        /// given date.
        /// </summary>
        public ConsolidatedPriceListControl(DateTime date) : this() {
            dateEditDate.DateTime = date;
        }

        #endregion

        #region Drop-downs initialization

        private void InitDepartmentsDropDown() {
            dropDownDepartments.AvailableTypes = new List<Type> {
                typeof (DepartmentEntity)
            };
            dropDownDepartments.MultiCheck = true;
            dropDownDepartments.SetDefaultDepartmentsAndMode(true, true);
        }

        /// <summary>
        /// The list starts with a null entry, so the drop-down offers a category whose caption
        /// comes from CategoryName(null). Every entry, including the null one, starts checked, and
        /// the null value can reach the builder through CheckedCategories.
        /// </summary>
        private void InitCategoriesDropDown() {
            var allCategories = new List<ClientPriceCategory> {
                null
            };
            allCategories.AddRange(EntityManager.INSTANCE.GetAllNotDeleted<ClientPriceCategory>());
            foreach (var category in allCategories) {
                dropDownCategories.Properties.Items.Add(category,
                    ConsolidatedPriceListHelper.CategoryName(category), CheckState.Checked, true);
            }
        }

        private void InitReportTypeDropDown() {
            comboReportType.Properties.Items.Add(new ReportTypeData(
                ConsolidatedPriceListReportType.GroupByDepartment,
                Resources.ReportTypeByDepartment));
            comboReportType.Properties.Items.Add(new ReportTypeData(
                ConsolidatedPriceListReportType.GroupByCategory,
                Resources.ReportTypeByCategory));
            // Selects the department layout by default. First cannot fail here because that item
            // was added just above.
            comboReportType.SelectedItem = comboReportType.Properties.Items.Cast<ReportTypeData>()
                .First(data => data.ReportType == ConsolidatedPriceListReportType.GroupByDepartment);
        }

        #endregion

        #region Grid Setup

        /// <summary>
        /// Throws when the combo has no selection. Both SetupGrid and DoPrintReport depend on this
        /// value.
        /// </summary>
        private ConsolidatedPriceListReportType GetReportType() {
            var reportTypeData = comboReportType.SelectedItem as ReportTypeData;
            if (reportTypeData == null) {
                throw new BrarovoException("Nothing selected in comboReportType");
            }
            return reportTypeData.ReportType;
        }

        /// <summary>
        /// Nests department bands over category bands, each with a Price and a MarkUp column, then
        /// adds one Cost band per department after its categories. For example, 2 departments and 3
        /// categories give 2 × (3 × 2 + 1) = 14 value columns.
        /// </summary>
        private void SetupColumnsGroupByDepartment() {
            foreach (var department in dataSource.Departments) {
                var departmentBand = gridViewMain.Bands.Add();
                departmentBand.Caption = department.NameLocal;

                foreach (var category in dataSource.Categories) {
                    var categoryBand = departmentBand.Children.Add();
                    categoryBand.Caption = ConsolidatedPriceListHelper.CategoryName(category);

                    var priceBand = AddBand(categoryBand, ColumnType.Price);
                    AddColumn(priceBand, department, category, ColumnType.Price);

                    var markUpBand = AddBand(categoryBand, ColumnType.MarkUp);
                    AddColumn(markUpBand, department, category, ColumnType.MarkUp);
                }

                var costBand = AddBand(departmentBand, ColumnType.Cost);
                AddColumn(costBand, department, null, ColumnType.Cost);
            }
        }

        /// <summary>
        /// Nests category bands over department bands, each with Price, MarkUp and Cost columns.
        /// Cost therefore repeats under every category: 3 categories and 2 departments give 3 × 2 ×
        /// 3 = 18 value columns.
        /// </summary>
        private void SetupColumnsGroupByCategory() {
            foreach (var category in dataSource.Categories) {
                var categoryBand = gridViewMain.Bands.Add();
                categoryBand.Caption = ConsolidatedPriceListHelper.CategoryName(category);

                foreach (var department in dataSource.Departments) {
                    var departmentBand = categoryBand.Children.Add();
                    departmentBand.Caption = department.NameLocal;

                    var priceBand = AddBand(departmentBand, ColumnType.Price);
                    AddColumn(priceBand, department, category, ColumnType.Price);

                    var markUpBand = AddBand(departmentBand, ColumnType.MarkUp);
                    AddColumn(markUpBand, department, category, ColumnType.MarkUp);

                    var costBand = AddBand(departmentBand, ColumnType.Cost);
                    AddColumn(costBand, department, null, ColumnType.Cost);
                }
            }
        }

        /// <summary>
        /// Clears the old layout, builds the fixed product name, product number and group bands,
        /// then adds the value bands for the selected report type. A report type outside the switch
        /// throws after the fixed bands have been added.
        /// </summary>
        private void SetupGrid() {
            gridViewMain.Columns.Clear();
            gridViewMain.Bands.Clear();

            var productNameBand = gridViewMain.Bands.Add();
            productNameBand.Caption = Resources.ColumnCaptionProduct;
            var productNameColumn = new BandedGridColumn {
                FieldName = FieldNameProduct,
                OwnerBand = productNameBand,
                Visible = true,
                Width = DefaultProductColumnWidth,
                OptionsColumn = {
                    AllowEdit = false,
                    AllowMove = false
                },
                OptionsFilter = {
                    AllowAutoFilter = false,
                    AllowFilter = false
                }
            };

            var productNumberBand = gridViewMain.Bands.Add();
            productNumberBand.Caption = Resources.ColumnCaptionProductNumber;
            var productNumberColumn = new BandedGridColumn {
                FieldName = FieldNameProductNumber,
                OwnerBand = productNumberBand,
                Visible = true,
                Width = DefaultProductNumberColumnWidth,
                OptionsColumn = {
                    AllowEdit = false,
                    AllowMove = false
                },
                OptionsFilter = {
                    AllowAutoFilter = false,
                    AllowFilter = false
                }
            };

            var groupBand = gridViewMain.Bands.Add();
            groupBand.Caption = Resources.ColumnCaptionProductGroup;
            columnProductGroup = new BandedGridColumn {
                Caption = Resources.ColumnCaptionProductGroup,
                FieldName = FieldNameProductGroup,
                OwnerBand = groupBand,
                Visible = true,
                OptionsColumn = {
                    AllowEdit = false,
                    AllowMove = false
                },
                OptionsFilter = {
                    AllowAutoFilter = false,
                    AllowFilter = false
                }
            };
            // The group band is visible only when products are not grouped. Toggling the checkbox
            // later changes only GroupIndex, so this visibility holds until the next rebuild.
            groupBand.Visible = !checkBoxGroupProducts.Checked;

            var reportType = GetReportType();
            switch (reportType) {
                case ConsolidatedPriceListReportType.GroupByDepartment:
                    SetupColumnsGroupByDepartment();
                    break;
                case ConsolidatedPriceListReportType.GroupByCategory:
                    SetupColumnsGroupByCategory();
                    break;
                default:
                    throw new BrarovoException(
                        $"Unsupported report type: {reportType}");
            }

            // Rows are ordered by product name in code, since the designer turns off sorting on
            // the view.
            gridViewMain.SortInfo.Add(new GridColumnSortInfo(productNameColumn, DevExpress.Data.ColumnSortOrder.Ascending));
            // Index 0 groups rows by the Group field, and -1 leaves them ungrouped.
            columnProductGroup.GroupIndex = GetProductsGroupIndex();
        }

        /// <summary>
        /// Adds a child band captioned for the column type. The Price and Cost captions are
        /// formatted with the GUI currency name.
        /// </summary>
        private GridBand AddBand(GridBand parentBand, ColumnType columnType) {
            var band = parentBand.Children.Add();
            switch (columnType) {
                case ColumnType.Price:
                    band.Caption = string.Format(Resources.PriceColumn, CurrencyHelper.GuiCurrencyName);
                    break;
                case ColumnType.MarkUp:
                    band.Caption = Resources.ColumnCaptionMarkUp;
                    break;
                case ColumnType.Cost:
                    band.Caption = string.Format(Resources.ColumnCaptionCost, CurrencyHelper.GuiCurrencyName);
                    break;
                default:
                    throw new BrarovoException(
                        $"Unsupported column type: {columnType}");
            }
            return band;
        }

        /// <summary>
        /// Each value column gets a fresh Guid as its field name, so it never matches a property of
        /// the bound rows and stays unbound. Its decimal values come only from
        /// gridViewMain_CustomUnboundColumnData via the ColumnData tag. Price and Cost use the
        /// currency format, and MarkUp uses "n2", so 12.5 is shown with two decimals as 12.50.
        /// </summary>
        private void AddColumn(GridBand ownerBand, DepartmentEntity department, ClientPriceCategory category,
            ColumnType columnType) {
            var columnData = new ColumnData {
                Department = department,
                Category = category,
                ColumnType = columnType
            };
            var column = new BandedGridColumn {
                FieldName = Guid.NewGuid().ToString(),
                UnboundType = DevExpress.Data.UnboundColumnType.Decimal,
                OwnerBand = ownerBand,
                Width = DefaultColumnWidth,
                Tag = columnData,
                OptionsColumn = {
                    AllowEdit = false,
                    AllowMove = false
                },
                OptionsFilter = {
                    AllowAutoFilter = false,
                    AllowFilter = false
                },
                DisplayFormat = {
                    FormatType = DevExpress.Utils.FormatType.Numeric,
                    FormatString = columnType.In(ColumnType.Price, ColumnType.Cost) ? CurrencyHelper.GetFormat() : "n2"
                }
            };
            column.Visible = true;
        }

        /// <summary>
        /// Must run on the UI thread, which is why UpdateReport calls it through InvokeAction. It
        /// first syncs the date, department and category editors to what was actually built. It
        /// then detaches the grid, rebuilds the columns and binds Items inside both update scopes.
        /// The finally block closes both scopes even if SetupGrid throws.
        /// </summary>
        public void SetDataSource(ConsolidatedPriceList newPriceList) {
            dataSource = newPriceList;
            dateEditDate.DateTime = dataSource.Date;
            // Changing the date raises EditValueChanged, which updates the tab caption when the
            // control is hosted.
            dropDownDepartments.CheckItems(dataSource.Departments.ToList());
            foreach (CheckedListBoxItem item in dropDownCategories.Properties.Items) {
                // A category is checked only if the loaded list contains it, so the null entry is
                // checked only when Categories holds null.
                item.CheckState = dataSource.Categories.Contains(item.Value) ? CheckState.Checked : CheckState.Unchecked;
            }
            gridControl.BeginUpdate();
            gridViewMain.BeginDataUpdate();
            try {
                gridControl.DataSource = null;
                SetupGrid();
                gridControl.DataSource = dataSource.Items;
            } finally {
                gridViewMain.EndDataUpdate();
                gridControl.EndUpdate();
            }
        }

        #endregion

        #region UI interaction

        private IEnumerable<DepartmentEntity> CheckedDepartments {
            get { return dropDownDepartments.GetCheckedItems<DepartmentEntity>(); }
        }

        private IEnumerable<ClientPriceCategory> CheckedCategories {
            get {
                return dropDownCategories.Properties.Items.Cast<CheckedListBoxItem>()
                    .Where(item => item.CheckState == CheckState.Checked)
                    .Select(item => (ClientPriceCategory) item.Value);
            }
        }

        /// <summary>
        /// On an empty sequence, shows the error, focuses the offending editor and opens its popup
        /// so the user can fix the selection, then returns false. It does not enumerate the
        /// sequence beyond the first element.
        /// </summary>
        private bool ValidateEnumerable<T>(IEnumerable<T> enumerable, PopupContainerEdit control,
            string errorText, string errorTitle) {
            if (!enumerable.Any()) {
                GuiUtil.ShowErrorMessage(this, errorText, errorTitle);
                control.Focus();
                control.ShowPopup();
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Departments and categories are copied with ToList, and the date is read, on the UI
        /// thread before the task starts. The background work therefore uses that snapshot even if
        /// the editors change later. Departments are validated before categories, so only the first
        /// problem is reported. If Build returns null, the grid keeps its old data and
        /// afterLoadAction is skipped.
        /// </summary>
        private void UpdateReport(Action<IBackgroundTaskContext> afterLoadAction = null) {
            /*
             * Check everithing required for update report is available.
             */
            var departments = CheckedDepartments.ToList();
            if (!ValidateEnumerable(departments, dropDownDepartments, Resources.ErrorMessageNoDepartments,
                Resources.ConsolidatedPriceList)) {
                return;
            }
            var categories = CheckedCategories.ToList();
            if (!ValidateEnumerable(categories, dropDownCategories, Resources.ErrorMessageNoCategories,
                Resources.ConsolidatedPriceList)) {
                return;
            }

            /*
             * start loading
             */
            var date = dateEditDate.DateTime;
            this.StartBackgroundTask(
                context => {
                    var reportBuilder = new ConsolidatedPriceListBuilder(date, departments,
                        categories);
                    var newDataSource = reportBuilder.Build(context);
                    if (newDataSource == null) {
                        return;
                    }
                    this.InvokeAction(() => SetDataSource(newDataSource));
                    if (afterLoadAction != null) {
                        afterLoadAction(context);
                    }
                });
        }

        /// <summary>
        /// Returns the GroupIndex for the product group column: 0 groups rows by product group, and
        /// -1 leaves them ungrouped.
        /// </summary>
        private int GetProductsGroupIndex() {
            if (!checkBoxGroupProducts.Checked) {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Does nothing without loaded data. It builds the document model with the builder for the
        /// current report type, passing whether products are grouped, and shows the report from the
        /// matching container.
        /// </summary>
        private void DoPrintReport() {
            if (dataSource == null) {
                return;
            }
            var reportType = GetReportType();
            var documentModel = ConsolidatedPriceListReportFactory.GetReportBuilder(reportType).Build(dataSource,
                checkBoxGroupProducts.Checked);
            var container = ConsolidatedPriceListReportFactory.GetReportContainer(reportType, documentModel);
            PrintTemplateProvider.Instance.ShowReport(container, false);
        }

        /// <summary>
        /// Only get requests for columns tagged with ColumnData are answered. The fixed product
        /// columns have no such tag and are bound by field name. ListSourceRowIndex indexes
        /// dataSource.Items, which holds because SetDataSource binds exactly that list.
        /// </summary>
        private void gridViewMain_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            if (e.IsGetData) {
                var columnData = e.Column.Tag as ColumnData;
                if (columnData != null) {
                    var item = dataSource.Items[e.ListSourceRowIndex];
                    switch (columnData.ColumnType) {
                        case ColumnType.Price:
                            e.Value = item.GetPrice(columnData.Department, columnData.Category);
                            break;
                        case ColumnType.MarkUp:
                            e.Value = item.GetMarkUp(columnData.Department, columnData.Category);
                            break;
                        case ColumnType.Cost:
                            // Cost columns ignore the category, which is null in their tag.
                            e.Value = item.GetCostForDepartment(columnData.Department);
                            break;
                        default:
                            throw new BrarovoException(
                                $"Unsupported column type: {columnData.ColumnType}");
                    }
                }
            }
        }

        /// <summary>
        /// Hides every column currently grouped so its values do not also appear as a regular
        /// column. Nothing here makes these columns visible again.
        /// </summary>
        private void gridViewMain_StartGrouping(object sender, EventArgs e) {
            // dirty hack because data does not depend on grouping but for multi-leveled group -- depend
            foreach (GridColumn column in gridViewMain.GroupedColumns) {
                column.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the report from the current editor selections. No follow-up action runs after
        /// the load.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e) {
            UpdateReport();
        }

        /// <summary>
        /// Before the first load there is no group column, so toggling only affects the next
        /// SetupGrid, through GetProductsGroupIndex and the group band's visibility.
        /// </summary>
        private void checkBoxGroupProducts_EditValueChanged(object sender, EventArgs e) {
            if (columnProductGroup != null) {
                columnProductGroup.GroupIndex = GetProductsGroupIndex();
            }
        }

        /// <summary>
        /// With nothing loaded, printing first loads the report and then prints in the after-load
        /// step unless the task was cancelled. DoPrintReport is marshaled back through
        /// InvokeAction. If validation fails, neither the load nor the print happens.
        /// </summary>
        private void buttonPrintReport_Click(object sender, EventArgs e) {
            if (dataSource == null) {
                UpdateReport(context => {
                    if (context.IsCancellationRequested) {
                        return;
                    }
                    this.InvokeAction(DoPrintReport);
                });
                return; 
            } else {
                DoPrintReport();
            }
        }

        /// <summary>
        /// Also fires from the constructor and from SetDataSource. The tab caption is updated only
        /// once the control has a Parent.
        /// </summary>
        private void dateEditDate_EditValueChanged(object sender, EventArgs e) {
            if (Parent != null) {
                TabManager.INSTANCE.SetCurrentTabCaption(ConsolidatedPriceListTab.GetTabCaption(dateEditDate.DateTime));
            }
        }
        #endregion
    }
}
