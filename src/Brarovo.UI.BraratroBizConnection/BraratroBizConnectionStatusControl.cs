/*
 * Shows the results of a fixed set of connection and data checks as a grid of pass/fail labels,
 * next to text bound to a status model. The constructor copies the organization name and email
 * from the registration model into the status model, binds the model and draws the results. The
 * button handlers call RefreshControls, some only under a condition. RefreshControls gets a new
 * model from the controller and rebinds it. DisplayResults looks up each check by its type in the
 * model's test list and passes its Success flag to PrintSuccessOrFailed, which sets the text and
 * color of that check's result label.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon;

namespace Brarovo.UI.BraratroBizConnection
{
    public class BraratroBizConnectionStatusControl : XtraUserControl
    {
        /// <summary>
        /// Supplies new status models through PerformRefreshStatus and restarts consumers on
        /// request.
        /// </summary>
        readonly BraratroBizConnectionStatusController controller;
        /// <summary>
        /// Not readonly, because RefreshControls replaces it with each model the controller
        /// returns.
        /// </summary>
        private BraratroBizConnectionStatusModel model;
        /// <summary>
        /// May be null, and then the change-registration button stays disabled.
        /// </summary>
        readonly BraratroBizConnectionRegistrationModel connectionRegistrationModel;
        private LabelControl lbllOrganizationNameStatic;
        private LabelControl lblEmailStatic;
        private LabelControl lblEmail;
        private ActiveButton btnRefresh;
        private SimpleButton btnRestartConsumers;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNameAndEmail;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;
        private LabelControl lblQueueName;
        private LabelControl lblCrmIdStatic;
        private LabelControl lblExchangeWithRMQStatic;
        private LabelControl lblExchangeWithBraratroBizStatic;
        private LabelControl lblConsumersHealthStatic;
        private LabelControl lblNomenclatureStatic;
        private LabelControl lblCustomersExchangeStatic;
        private LabelControl lblStreetsCitiesRegionsStatic;
        private LabelControl lblStatus;
        private System.Windows.Forms.Label lblExchangeWithBraratroBiz;
        private System.Windows.Forms.Label lblExchangeWithRMQ;
        private System.Windows.Forms.Label lblCrmId;
        private System.Windows.Forms.Label lblConsumersHealth;
        private System.Windows.Forms.Label lblNomenclature;
        private System.Windows.Forms.Label lblCustomersExchange;
        private System.Windows.Forms.Label lblStreetsCitiesRegions;
        private LabelControl lblCrmIdResult;
        private LabelControl lblExchangeWithRMQResult;
        private LabelControl lblExchangeWithBraratroBizResult;
        private LabelControl lblConsumersHealthResult;
        private LabelControl lblNomenclatureResult;
        private LabelControl lblCustomersExchangeResult;
        private LabelControl lblStreetsCitiesRegionsResult;
        private LabelControl lblInfo;
        private SimpleButton simpleBtnUploadNomenclature;
        private SimpleButton simpleBtnUploadGuests;
        private SimpleButton simpleBtnUploadStreetsCitiesRegions;
        private LabelControl lblUpload;
        private DevExpress.XtraEditors.PanelControl panelControlHeader;
        private DevExpress.XtraEditors.PanelControl panelControlStatus;
        private DevExpress.XtraLayout.LayoutControl layoutControlStatus;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemStatusHorizontal;
        private LinkLabel linkLabelOrganization;
        private BindingSource bindingSource;
        private SimpleButton btnChangeRegistrationData;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because it creates the labels and the
        /// bindingSource used below. Organization and Email are copied into the model before it is
        /// bound, so the bound labels show them on first display. Each string.Format puts the host
        /// name into any {0} placeholder in the caption loaded from resources.
        /// </summary>
        public BraratroBizConnectionStatusControl(BraratroBizConnectionStatusModel model, BraratroBizConnectionRegistrationModel connectionRegistrationModel, BraratroBizConnectionStatusController controller)
        {
            InitializeComponent();
            this.model = model;
            this.connectionRegistrationModel = connectionRegistrationModel;
            if (connectionRegistrationModel != null)
            {
                model.Organization = connectionRegistrationModel.OrganizationName;
                model.Email = connectionRegistrationModel.Email;
            }
            btnChangeRegistrationData.Enabled = connectionRegistrationModel != null;
            this.controller = controller;
            this.lblEmailStatic.Text = string.Format(lblEmailStatic.Text, "cards.example");
            this.lblExchangeWithBraratroBizStatic.Text = string.Format(lblExchangeWithBraratroBizStatic.Text, "cards.example");

            // This replaces the design-time type with the live instance, so the bindings read real
            // values.
            bindingSource.DataSource = model;
            DisplayResults();
        }

        /// <summary>
        /// A success shows the OK text in lime. A failure on one of the four connection checks
        /// shows the failed text in red. A failure on the nomenclature, customer or address check
        /// instead restores that label's designer caption and default color, so a failed data check
        /// looks the same as one not yet run.
        /// </summary>
        private void PrintSuccessOrFailed(LabelControl label, bool isOk)
        {
            if (isOk)
            {
                label.Text = global::Brarovo.GuiCommon.Properties.Resources.BraratroBizTestConnectionOk;
                label.ForeColor = System.Drawing.Color.Lime;
            }
            else if (label.NotIn(lblNomenclatureResult, lblCustomersExchangeResult, lblStreetsCitiesRegionsResult))
            {
                label.Text = global::Brarovo.GuiCommon.Properties.Resources.BraratroBizTestConnectionFailed;
                label.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // The resource key is built from the control's Name. For example,
                // lblNomenclatureResult reads "lblNomenclatureResult.Text", so renaming a label
                // means renaming its resource entry too.
                label.Text = new System.ComponentModel.ComponentResourceManager(typeof(BraratroBizConnectionStatusControl)).GetString(label.Name + ".Text");
                label.ResetForeColor();
            }
        }

        /// <summary>
        /// Expects all seven test types to be present in ConnectionTests, because no lookup checks
        /// the Find result before reading Success.
        /// </summary>
        private void DisplayResults()
        {
            var isCrmIdCheckSuccess = model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.CrmIdCheckToRms).Success;
            PrintSuccessOrFailed(lblCrmIdResult, isCrmIdCheckSuccess);

            var isExchangeWithRMQConnectionSuccess =
                model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.RabbitMqConnectionCheck).
                    Success;
            PrintSuccessOrFailed(lblExchangeWithRMQResult, isExchangeWithRMQConnectionSuccess);
            
            var isExchangeWithBraratroBizConnectionSuccess =
                model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.BraratroBizExchangeConnectionCheck)
                    .Success;
            PrintSuccessOrFailed(lblExchangeWithBraratroBizResult, isExchangeWithBraratroBizConnectionSuccess);
            
            var isConsumerHealthCheckSuccess =
                model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.ConsumerHealthCheck).Success;
            PrintSuccessOrFailed(lblConsumersHealthResult, isConsumerHealthCheckSuccess);
            // The restart button appears only while the consumer health check is failing.
            if (!isConsumerHealthCheckSuccess)
            {
                btnRestartConsumers.Visible = true;
            }
            else
            {
                btnRestartConsumers.Visible = false;
            }
            
            var isLoadNomenclatureSuccess =
                model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.NomenclatureDataCheck).
                    Success;
            PrintSuccessOrFailed(lblNomenclatureResult, isLoadNomenclatureSuccess);
            
            var isCustomersSuccess =
                model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.CustomerDataCheck).Success;
            PrintSuccessOrFailed(lblCustomersExchangeResult, isCustomersSuccess);
            
            var isStreetCitiesRegionsSuccess =
                model.ConnectionTests.Find(x => x.ConnectionTestType == ConnectionTestType.AddressDataCheck).Success;
            PrintSuccessOrFailed(lblStreetsCitiesRegionsResult, isStreetCitiesRegionsSuccess);
        }

        /// <summary>
        /// IsFirstRegistration is cleared before the dialog opens, so the form treats this as an
        /// edit. The using block disposes the form, and any result except Cancel refreshes the
        /// status.
        /// </summary>
        private void btnChangeRegistrationData_Click(object sender, EventArgs e)
        {
            connectionRegistrationModel.IsFirstRegistration = false;
            using (var registrationForm = new BraratroBizConnectionRegistrationForm(connectionRegistrationModel, controller))
            {
                var result = registrationForm.ShowDialog(MainFormInstance.MainForm);
                if (result != DialogResult.Cancel)
                {
                    RefreshControls();
                }
            }
        }
        
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshControls();
        }

        /// <summary>
        /// Refreshes only when the controller reports that the restart succeeded.
        /// </summary>
        private void btnRestartConsumers_Click(object sender, EventArgs e)
        {
            if (controller.RestartConsumers())
            {
                RefreshControls();
            }
        }

        /// <summary>
        /// The three upload buttons only reload the status; this control makes no upload call of
        /// its own.
        /// </summary>
        private void simpleBtnUploadNomenclature_Click(object sender, EventArgs e)
        {
            RefreshControls();
        }

        private void simpleBtnUploadGuests_Click(object sender, EventArgs e)
        {
            RefreshControls();
        }

        private void simpleBtnUploadStreetsCitiesRegions_Click(object sender, EventArgs e)
        {
            RefreshControls();
        }

        /// <summary>
        /// The model field is replaced even when IsSuccess is false. In that case the bindings and
        /// labels keep showing the previous model.
        /// </summary>
        private void RefreshControls()
        {
            model = controller.PerformRefreshStatus();
            if (model.IsSuccess)
            {
                bindingSource.DataSource = model;
                DisplayResults();
            }
        }

        /// <summary>
        /// Process.Start opens the URL with the system's default handler. A Win32Exception, for
        /// example when no handler is registered, is turned into an info message that shows the
        /// URL.
        /// </summary>
        private void linkLabelOrganization_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(@"https://cards.example");
            }
            catch (System.ComponentModel.Win32Exception)
            {
                Brarovo.UI.Common.Helpers.GuiUtil.ShowInfoMessage(this,
                    string.Format(global::Brarovo.GuiCommon.Properties.Resources.WebLinkCannotBeOpened, "https://cards.example"));
            }
        }

        /// <summary>
        /// The layout comes from the forms designer, and most text, sizes and positions come from
        /// the resource file through ApplyResources. In the status table, column 0 holds captions,
        /// column 1 results, column 2 text bound to the model and column 3 action buttons. Row 0
        /// holds headers and rows 1 to 7 hold one check each. The bound Labels update whenever the
        /// model raises a property change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BraratroBizConnectionStatusControl));
            this.lbllOrganizationNameStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailStatic = new DevExpress.XtraEditors.LabelControl();
            this.btnChangeRegistrationData = new DevExpress.XtraEditors.SimpleButton();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.bindingSource = new System.Windows.Forms.BindingSource();
            this.tableLayoutPanelNameAndEmail = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabelOrganization = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblQueueName = new DevExpress.XtraEditors.LabelControl();
            this.lblCrmIdStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeWithRMQStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeWithBraratroBizStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblConsumersHealthStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblNomenclatureStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomersExchangeStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblStreetsCitiesRegionsStatic = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblCrmIdResult = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeWithRMQResult = new DevExpress.XtraEditors.LabelControl();
            this.lblExchangeWithBraratroBizResult = new DevExpress.XtraEditors.LabelControl();
            this.lblConsumersHealthResult = new DevExpress.XtraEditors.LabelControl();
            this.lblNomenclatureResult = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomersExchangeResult = new DevExpress.XtraEditors.LabelControl();
            this.lblStreetsCitiesRegionsResult = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.simpleBtnUploadNomenclature = new DevExpress.XtraEditors.SimpleButton();
            this.simpleBtnUploadGuests = new DevExpress.XtraEditors.SimpleButton();
            this.simpleBtnUploadStreetsCitiesRegions = new DevExpress.XtraEditors.SimpleButton();
            this.lblUpload = new DevExpress.XtraEditors.LabelControl();
            this.btnRestartConsumers = new DevExpress.XtraEditors.SimpleButton();
            this.lblExchangeWithBraratroBiz = new System.Windows.Forms.Label();
            this.lblExchangeWithRMQ = new System.Windows.Forms.Label();
            this.lblCrmId = new System.Windows.Forms.Label();
            this.lblConsumersHealth = new System.Windows.Forms.Label();
            this.lblNomenclature = new System.Windows.Forms.Label();
            this.lblCustomersExchange = new System.Windows.Forms.Label();
            this.lblStreetsCitiesRegions = new System.Windows.Forms.Label();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            this.panelControlHeader = new DevExpress.XtraEditors.PanelControl();
            this.btnRefresh = new Brarovo.Framework.UI.Common.ActiveButton();
            this.panelControlStatus = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlStatus = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupStatus = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemStatusHorizontal = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanelNameAndEmail.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).BeginInit();
            this.panelControlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStatus)).BeginInit();
            this.panelControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlStatus)).BeginInit();
            this.layoutControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemStatusHorizontal)).BeginInit();
            this.SuspendLayout();
            // 
            // lbllOrganizationNameStatic
            // 
            resources.ApplyResources(this.lbllOrganizationNameStatic, "lbllOrganizationNameStatic");
            this.lbllOrganizationNameStatic.Name = "lbllOrganizationNameStatic";
            // 
            // lblEmailStatic
            // 
            resources.ApplyResources(this.lblEmailStatic, "lblEmailStatic");
            this.lblEmailStatic.Name = "lblEmailStatic";
            // 
            // btnChangeRegistrationData
            // 
            resources.ApplyResources(this.btnChangeRegistrationData, "btnChangeRegistrationData");
            this.btnChangeRegistrationData.Name = "btnChangeRegistrationData";
            this.btnChangeRegistrationData.Click += new System.EventHandler(this.btnChangeRegistrationData_Click);
            // 
            // lblEmail
            // 
            this.lblEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Brarovo.UI.BraratroBizConnection.BraratroBizConnectionStatusModel);
            // 
            // tableLayoutPanelNameAndEmail
            // 
            resources.ApplyResources(this.tableLayoutPanelNameAndEmail, "tableLayoutPanelNameAndEmail");
            this.tableLayoutPanelNameAndEmail.Controls.Add(this.lbllOrganizationNameStatic, 0, 0);
            this.tableLayoutPanelNameAndEmail.Controls.Add(this.lblEmail, 1, 1);
            this.tableLayoutPanelNameAndEmail.Controls.Add(this.lblEmailStatic, 0, 1);
            this.tableLayoutPanelNameAndEmail.Controls.Add(this.linkLabelOrganization, 1, 0);
            this.tableLayoutPanelNameAndEmail.Name = "tableLayoutPanelNameAndEmail";
            // 
            // linkLabelOrganization
            // 
            resources.ApplyResources(this.linkLabelOrganization, "linkLabelOrganization");
            this.linkLabelOrganization.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Organization", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.linkLabelOrganization.Name = "linkLabelOrganization";
            this.linkLabelOrganization.TabStop = true;
            this.linkLabelOrganization.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelOrganization_LinkClicked);
            // 
            // tableLayoutPanelStatus
            // 
            resources.ApplyResources(this.tableLayoutPanelStatus, "tableLayoutPanelStatus");
            this.tableLayoutPanelStatus.Controls.Add(this.lblQueueName, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.lblCrmIdStatic, 0, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.lblExchangeWithRMQStatic, 0, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.lblExchangeWithBraratroBizStatic, 0, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.lblConsumersHealthStatic, 0, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.lblNomenclatureStatic, 0, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.lblCustomersExchangeStatic, 0, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.lblStreetsCitiesRegionsStatic, 0, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.lblCrmIdResult, 1, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.lblExchangeWithRMQResult, 1, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.lblExchangeWithBraratroBizResult, 1, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.lblConsumersHealthResult, 1, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.lblNomenclatureResult, 1, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.lblCustomersExchangeResult, 1, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.lblStreetsCitiesRegionsResult, 1, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.lblInfo, 2, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.simpleBtnUploadNomenclature, 3, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.simpleBtnUploadGuests, 3, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.simpleBtnUploadStreetsCitiesRegions, 3, 7);
            this.tableLayoutPanelStatus.Controls.Add(this.lblUpload, 3, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.btnRestartConsumers, 3, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.lblExchangeWithBraratroBiz, 2, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.lblExchangeWithRMQ, 2, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.lblCrmId, 2, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.lblConsumersHealth, 2, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.lblNomenclature, 2, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.lblCustomersExchange, 2, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.lblStreetsCitiesRegions, 2, 7);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            // 
            // lblQueueName
            // 
            resources.ApplyResources(this.lblQueueName, "lblQueueName");
            this.lblQueueName.Name = "lblQueueName";
            // 
            // lblCrmIdStatic
            // 
            resources.ApplyResources(this.lblCrmIdStatic, "lblCrmIdStatic");
            this.lblCrmIdStatic.Name = "lblCrmIdStatic";
            // 
            // lblExchangeWithRMQStatic
            // 
            resources.ApplyResources(this.lblExchangeWithRMQStatic, "lblExchangeWithRMQStatic");
            this.lblExchangeWithRMQStatic.Name = "lblExchangeWithRMQStatic";
            // 
            // lblExchangeWithBraratroBizStatic
            // 
            resources.ApplyResources(this.lblExchangeWithBraratroBizStatic, "lblExchangeWithBraratroBizStatic");
            this.lblExchangeWithBraratroBizStatic.Name = "lblExchangeWithBraratroBizStatic";
            // 
            // lblConsumersHealthStatic
            // 
            resources.ApplyResources(this.lblConsumersHealthStatic, "lblConsumersHealthStatic");
            this.lblConsumersHealthStatic.Name = "lblConsumersHealthStatic";
            // 
            // lblNomenclatureStatic
            // 
            resources.ApplyResources(this.lblNomenclatureStatic, "lblNomenclatureStatic");
            this.lblNomenclatureStatic.Name = "lblNomenclatureStatic";
            // 
            // lblCustomersExchangeStatic
            // 
            resources.ApplyResources(this.lblCustomersExchangeStatic, "lblCustomersExchangeStatic");
            this.lblCustomersExchangeStatic.Name = "lblCustomersExchangeStatic";
            // 
            // lblStreetsCitiesRegionsStatic
            // 
            resources.ApplyResources(this.lblStreetsCitiesRegionsStatic, "lblStreetsCitiesRegionsStatic");
            this.lblStreetsCitiesRegionsStatic.Name = "lblStreetsCitiesRegionsStatic";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblCrmIdResult
            // 
            this.lblCrmIdResult.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCrmIdResult.Appearance.ForeColor")));
            this.lblCrmIdResult.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.lblCrmIdResult, "lblCrmIdResult");
            this.lblCrmIdResult.Name = "lblCrmIdResult";
            // 
            // lblExchangeWithRMQResult
            // 
            resources.ApplyResources(this.lblExchangeWithRMQResult, "lblExchangeWithRMQResult");
            this.lblExchangeWithRMQResult.Name = "lblExchangeWithRMQResult";
            // 
            // lblExchangeWithBraratroBizResult
            // 
            resources.ApplyResources(this.lblExchangeWithBraratroBizResult, "lblExchangeWithBraratroBizResult");
            this.lblExchangeWithBraratroBizResult.Name = "lblExchangeWithBraratroBizResult";
            // 
            // lblConsumersHealthResult
            // 
            resources.ApplyResources(this.lblConsumersHealthResult, "lblConsumersHealthResult");
            this.lblConsumersHealthResult.Name = "lblConsumersHealthResult";
            // 
            // lblNomenclatureResult
            // 
            resources.ApplyResources(this.lblNomenclatureResult, "lblNomenclatureResult");
            this.lblNomenclatureResult.Name = "lblNomenclatureResult";
            // 
            // lblCustomersExchangeResult
            // 
            resources.ApplyResources(this.lblCustomersExchangeResult, "lblCustomersExchangeResult");
            this.lblCustomersExchangeResult.Name = "lblCustomersExchangeResult";
            // 
            // lblStreetsCitiesRegionsResult
            // 
            resources.ApplyResources(this.lblStreetsCitiesRegionsResult, "lblStreetsCitiesRegionsResult");
            this.lblStreetsCitiesRegionsResult.Name = "lblStreetsCitiesRegionsResult";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // simpleBtnUploadNomenclature
            // 
            resources.ApplyResources(this.simpleBtnUploadNomenclature, "simpleBtnUploadNomenclature");
            this.simpleBtnUploadNomenclature.Name = "simpleBtnUploadNomenclature";
            this.simpleBtnUploadNomenclature.Click += new System.EventHandler(this.simpleBtnUploadNomenclature_Click);
            // 
            // simpleBtnUploadGuests
            // 
            resources.ApplyResources(this.simpleBtnUploadGuests, "simpleBtnUploadGuests");
            this.simpleBtnUploadGuests.Name = "simpleBtnUploadGuests";
            this.simpleBtnUploadGuests.Click += new System.EventHandler(this.simpleBtnUploadGuests_Click);
            // 
            // simpleBtnUploadStreetsCitiesRegions
            // 
            resources.ApplyResources(this.simpleBtnUploadStreetsCitiesRegions, "simpleBtnUploadStreetsCitiesRegions");
            this.simpleBtnUploadStreetsCitiesRegions.Name = "simpleBtnUploadStreetsCitiesRegions";
            this.simpleBtnUploadStreetsCitiesRegions.Click += new System.EventHandler(this.simpleBtnUploadStreetsCitiesRegions_Click);
            // 
            // lblUpload
            // 
            resources.ApplyResources(this.lblUpload, "lblUpload");
            this.lblUpload.Name = "lblUpload";
            // 
            // btnRestartConsumers
            // 
            resources.ApplyResources(this.btnRestartConsumers, "btnRestartConsumers");
            this.btnRestartConsumers.Name = "btnRestartConsumers";
            this.btnRestartConsumers.Click += new System.EventHandler(this.btnRestartConsumers_Click);
            // 
            // lblExchangeWithBraratroBiz
            // 
            resources.ApplyResources(this.lblExchangeWithBraratroBiz, "lblExchangeWithBraratroBiz");
            this.lblExchangeWithBraratroBiz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BraratroBizExchange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblExchangeWithBraratroBiz.Name = "lblExchangeWithBraratroBiz";
            // 
            // lblExchangeWithRMQ
            // 
            resources.ApplyResources(this.lblExchangeWithRMQ, "lblExchangeWithRMQ");
            this.lblExchangeWithRMQ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "RabbitMqConnection", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblExchangeWithRMQ.Name = "lblExchangeWithRMQ";
            // 
            // lblCrmId
            // 
            resources.ApplyResources(this.lblCrmId, "lblCrmId");
            this.lblCrmId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CrmIdCheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblCrmId.Name = "lblCrmId";
            // 
            // lblConsumersHealth
            // 
            resources.ApplyResources(this.lblConsumersHealth, "lblConsumersHealth");
            this.lblConsumersHealth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ConsumersHealth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblConsumersHealth.Name = "lblConsumersHealth";
            // 
            // lblNomenclature
            // 
            resources.ApplyResources(this.lblNomenclature, "lblNomenclature");
            this.lblNomenclature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "NomenclatureUpload", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblNomenclature.Name = "lblNomenclature";
            // 
            // lblCustomersExchange
            // 
            resources.ApplyResources(this.lblCustomersExchange, "lblCustomersExchange");
            this.lblCustomersExchange.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CustomerExchange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblCustomersExchange.Name = "lblCustomersExchange";
            // 
            // lblStreetsCitiesRegions
            // 
            resources.ApplyResources(this.lblStreetsCitiesRegions, "lblStreetsCitiesRegions");
            this.lblStreetsCitiesRegions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CitiesStreetsRegionsUpload", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblStreetsCitiesRegions.Name = "lblStreetsCitiesRegions";
            // 
            // groupControlStatus
            // 
            resources.ApplyResources(this.groupControlStatus, "groupControlStatus");
            this.groupControlStatus.Controls.Add(this.tableLayoutPanelStatus);
            this.groupControlStatus.Name = "groupControlStatus";
            // 
            // panelControlHeader
            // 
            this.panelControlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlHeader.Controls.Add(this.btnRefresh);
            this.panelControlHeader.Controls.Add(this.tableLayoutPanelNameAndEmail);
            this.panelControlHeader.Controls.Add(this.btnChangeRegistrationData);
            resources.ApplyResources(this.panelControlHeader, "panelControlHeader");
            this.panelControlHeader.Name = "panelControlHeader";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.SubscribedControls = null;
            this.btnRefresh.Type = Brarovo.Framework.UI.Common.ActiveButtonType.Defult;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panelControlStatus
            // 
            this.panelControlStatus.Controls.Add(this.layoutControlStatus);
            resources.ApplyResources(this.panelControlStatus, "panelControlStatus");
            this.panelControlStatus.Name = "panelControlStatus";
            // 
            // layoutControlStatus
            // 
            this.layoutControlStatus.Controls.Add(this.groupControlStatus);
            resources.ApplyResources(this.layoutControlStatus, "layoutControlStatus");
            this.layoutControlStatus.Name = "layoutControlStatus";
            this.layoutControlStatus.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2739, 244, 250, 350);
            this.layoutControlStatus.Root = this.layoutControlGroupStatus;
            // 
            // layoutControlGroupStatus
            // 
            this.layoutControlGroupStatus.AppearanceGroup.BackColor = ((System.Drawing.Color)(resources.GetObject("layoutControlGroupStatus.AppearanceGroup.BackColor")));
            this.layoutControlGroupStatus.AppearanceGroup.Options.UseBackColor = true;
            resources.ApplyResources(this.layoutControlGroupStatus, "layoutControlGroupStatus");
            this.layoutControlGroupStatus.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupStatus.GroupBordersVisible = false;
            this.layoutControlGroupStatus.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemStatus,
            this.emptySpaceItemStatusHorizontal});
            this.layoutControlGroupStatus.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupStatus.Name = "Root";
            this.layoutControlGroupStatus.Size = new System.Drawing.Size(1253, 581);
            this.layoutControlGroupStatus.TextVisible = false;
            // 
            // layoutControlItemStatus
            // 
            this.layoutControlItemStatus.Control = this.groupControlStatus;
            resources.ApplyResources(this.layoutControlItemStatus, "layoutControlItemStatus");
            this.layoutControlItemStatus.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStatus.Name = "layoutControlItemStatus";
            this.layoutControlItemStatus.Size = new System.Drawing.Size(1233, 327);
            this.layoutControlItemStatus.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemStatus.TextVisible = false;
            // 
            // emptySpaceItemStatusHorizontal
            // 
            this.emptySpaceItemStatusHorizontal.AllowHotTrack = false;
            this.emptySpaceItemStatusHorizontal.AppearanceItemCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("emptySpaceItemStatusHorizontal.AppearanceItemCaption.BackColor")));
            this.emptySpaceItemStatusHorizontal.AppearanceItemCaption.Options.UseBackColor = true;
            resources.ApplyResources(this.emptySpaceItemStatusHorizontal, "emptySpaceItemStatusHorizontal");
            this.emptySpaceItemStatusHorizontal.Location = new System.Drawing.Point(0, 327);
            this.emptySpaceItemStatusHorizontal.Name = "emptySpaceItemStatusHorizontal";
            this.emptySpaceItemStatusHorizontal.Size = new System.Drawing.Size(1233, 234);
            this.emptySpaceItemStatusHorizontal.TextSize = new System.Drawing.Size(0, 0);
            // 
            // BraratroBizConnectionStatusControl
            // 
            this.Controls.Add(this.panelControlStatus);
            this.Controls.Add(this.panelControlHeader);
            this.Name = "BraratroBizConnectionStatusControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanelNameAndEmail.ResumeLayout(false);
            this.tableLayoutPanelNameAndEmail.PerformLayout();
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.groupControlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHeader)).EndInit();
            this.panelControlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStatus)).EndInit();
            this.panelControlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlStatus)).EndInit();
            this.layoutControlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemStatusHorizontal)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
