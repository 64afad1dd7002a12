/*
 * Shows one department's dish price records in a grid, lets the user assign a print template to
 * selected rows, and prints price tags for them. The constructor chain runs the parameterless
 * constructor first, so the predefined templates and the two-price default exist before every
 * record is given that default. When the control is created, the department combo is filled, which
 * binds the grid, and the template list is built for the combo column and the context menu.
 * Printing groups the selected rows by template and runs one compound command. Each template then
 * asks GetDataProviderForPresenterData for its records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.PrintTemplates.Core;
using Brarovo.UI.PrintTemplates.Core.Commands;
using Brarovo.UI.PrintTemplates.Core.Interfaces;
using Brarovo.UI.PrintTemplates.Core.Providers;
using Brarovo.UI.PrintTemplates.Documents.PriceTag;
using Brarovo.UI.Properties;
using StoreCommon.Gui;
using Brarovo.Common;
using Brarovo.Common.Models;
using Brarovo.UI.PrintTemplates.Models.Common;
using Brarovo.UI.ReportUtils;

namespace Brarovo.UI.PriceTags
{
    public partial class PriceTagsForm : XtraForm, IPriceTagProperties
    {
        #region Properties

        public Brarovo.Data.JurPerson JurPerson
        {
            // Follows the department currently selected in the combo, so it changes when the
            // selection changes.
            get { return DepartmentEntity.GetJurPerson(); }
        }

        public Brarovo.Data.DepartmentEntity DepartmentEntity
        {
            // Null when the combo has no selection.
            get { return (DepartmentEntity)departmentComboBox.SelectedItem; }
        }

        public DateTime Date { get; private set; }
        #endregion

        #region Ctors
        public PriceTagsForm(  DateTime date, Dictionary<DepartmentEntity, List<DishRecord>> recordsToShow, IEnumerable<DepartmentEntity> departmentsToShow, MenuReportRepository repository )
            : this()
        {
            Date = date;
            this.departmentsToShow = departmentsToShow;
            allPrices = recordsToShow;
            // The caller's dictionary is kept by reference, so the caller's records are the ones
            // whose template is set here.
            allPrices.ForEach( prices => prices.Value.ForEach( record => record.PresenterData = defaultPredefinedPresenterData ) );

            menuReportRepository = repository;
            grid.SetDefaultCurrencyCaption( priceColumn );
            }

        /// <summary>
        /// Holds one template per PriceTagPrintMode value; a template found here gets the
        /// predefined data provider.
        /// </summary>
        readonly IList<TemplatePresenterData> predefinedPresenterData = new List<TemplatePresenterData>();

        protected PriceTagsForm()
        {
            InitializeComponent();

            // At design time no command manager or predefined templates are created.
            if( VsHelper.IsDesigntime )
                return;

            templateCommandManager = new TemplateCommandManager( new TemplateDirector( this ) );
            InitPredefinedPresenterData();
            }
        #endregion

        #region GUI update
        private readonly Dictionary<DepartmentEntity, List<DishRecord>> allPrices;
        private readonly IEnumerable<DepartmentEntity> departmentsToShow;
        /// <summary>
        /// Must be the list bound to the grid, because GetSelectedRecords indexes into it by data
        /// source row index.
        /// </summary>
        private List<DishRecord> displayedPriceEntites;

        private readonly TemplateCommandManager templateCommandManager;
        private TemplatePresenterData defaultPredefinedPresenterData;

        readonly MenuReportRepository menuReportRepository;

        private void InitVisualState()
        {
            var departmentList = departmentsToShow.OrderBy( dept => dept.NameLocal ).ToList();
            departmentComboBox.Properties.Items.Clear();
            departmentComboBox.Properties.Items.AddRange( departmentList );

            // Setting the index raises SelectedIndexChanged, which binds the grid; with a single
            // department the combo is locked.
            departmentComboBox.SelectedIndex = 0;
            departmentComboBox.Properties.ReadOnly = departmentList.Count == 1;

            // The composition option is offered only when there is a repository to fill assembly
            // charts from.
            printCompositionCheckEdit.Visible = menuReportRepository != null;

            InitContextMenu();
            }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            InitVisualState();
            }

        private void departmentComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            var department = (DepartmentEntity)departmentComboBox.SelectedItem;
            // A department missing from the dictionary leaves the grid with no data source.
            displayedPriceEntites = department != null && allPrices.ContainsKey( department ) ? allPrices[department] : null;
            grid.DataSource = displayedPriceEntites;
            }

        private void btnPrint_Click( object sender, EventArgs e )
        {
            var records = GetSelectedRecords().ToList();

            foreach( var rec in records )
                rec.Department = (DepartmentEntity)departmentComboBox.SelectedItem;
            
            // Without the option, charts are cleared so ones filled by an earlier print are not
            // printed again.
            if( printCompositionCheckEdit.Checked && menuReportRepository != null )
                menuReportRepository.FillAssemblyCharts( records, Date );
            else
                records.ForEach( r => r.AssemblyChart = null );

            // Rows with a null or zero price are dropped, and one entry is kept per template; for
            // example, two TwoPrice rows and one other row give two entries.
            var distinctRecords = records.Where( record => record.Price != null && record.Price != 0 ).Select( record => record.PresenterData ).Distinct().ToList();

            var command  = templateCommandManager.GetCompoundCommand( distinctRecords );
            // A null command is reported with the zero-price message instead of printing.
            if( command == null )
                GuiUtil.ShowInfoMessage( this, Resources.PriceTagsFormPriceIsZero );
            else
                command.Execute();
            }
        #endregion

        #region Private methods

        private ITemplateDataProvider GetDataProviderForPresenterData( TemplatePresenterData presenterData )
        {
            // Takes all grid rows with a nonzero price and this template, not only the selected
            // ones.
            var dishRecords = grid.GetRows<DishRecord>( false ).Where( record => record.Price != null && record.Price != 0 && record.PresenterData == presenterData ).ToList();
            return predefinedPresenterData.Contains( presenterData ) 
                ? (ITemplateDataProvider) new PredefinedPriceTagDataProvider( dishRecords, this )
                : new PriceTagDataProvider( dishRecords.Cast<IPriceTagRecord>().ToList(), this );
            }

        private void InitPredefinedPresenterData()
        {
            var priceTagTemplateCreator = new PredefinedPriceTagTemplateCreator();
            foreach( PriceTagPrintMode enumValue in Enum.GetValues( typeof( PriceTagPrintMode ) ).Cast<PriceTagPrintMode>() )
            {
                var templatePresenterData = new TemplatePresenterData( new PredefinedPriceTagTemplatePackage( enumValue ), priceTagTemplateCreator, GetDataProviderForPresenterData );
                predefinedPresenterData.Add( templatePresenterData );

                // TwoPrice becomes the template every record starts with.
                if( enumValue == PriceTagPrintMode.TwoPrice)
                    defaultPredefinedPresenterData = templatePresenterData;
                }
            }

        /// <summary>
        /// Инициализация контекстного меню
        /// </summary>
        private void InitContextMenu()
        {
            // PriceTag commands from the manager, with nulls dropped, contribute their templates
            // after the predefined ones, so the predefined ones come first in both the combo and
            // the menu.
            var presenterDatas = templateCommandManager.GetCommandsByType(TemplateModelType.PriceTag, GetDataProviderForPresenterData).Cast<TemplateCommandBase>().Where(command => command != null).Select(command => command.PresenterData);
            var allPresenterData = predefinedPresenterData.Concat(presenterDatas).ToList();
            printModeComboBox.Items.AddRange( allPresenterData );

            grid.BeginInit();
            var itemsList = new List<ToolStripItem>();
            foreach( var presenterData in allPresenterData )
                {
                // A local copy lets each menu handler capture its own template.
                var data = presenterData;
                var toolStripItem = new ToolStripMenuItem( presenterData.ToString(), null,
                    ( sender, args ) => SetPrintTemplate( data ) );
                itemsList.Add( toolStripItem );
                }
            toolStripMenuGrid.DropDownItems.AddRange( itemsList.ToArray() );
            grid.EndInit();
            }

        private void SetPrintTemplate(TemplatePresenterData newTemplate)
        {
            GetSelectedRecords().ForEach(selectedRecord => selectedRecord.PresenterData = newTemplate);
            // Refresh makes the template column show the new values.
            gridView.RefreshData();
        }

        private List<DishRecord> GetSelectedRecords()
        {
            var result = new List<DishRecord>();
            // Selected view row handles differ from list positions once the view is sorted; for
            // example, view row 0 may map to list item 5, so each handle is converted before
            // indexing.
            gridView.GetSelectedRows().ForEach(i => result.Add(displayedPriceEntites[gridView.GetDataSourceRowIndex(i)]));
            return result;
        }

        #endregion
        }
    }
