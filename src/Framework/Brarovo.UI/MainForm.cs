/*
 * Main window: a tab area run by TabManager, under a single "Menu management" drop-down that opens
 * the screens. Each screen item builds its tab only when clicked. An item may carry a visibility
 * condition in its Tag, and the condition is checked again every time the drop-down opens. When
 * the user closes the window, TabManager is first asked to close all tabs, and the close is
 * cancelled if that fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.BraratroBizConnection;
using Brarovo.UI.Common;
using Brarovo.UI.ConsolidatedPriceList;
using Brarovo.UI.MenuManagement;
using Brarovo.UI.MenuManagement.PriceCategories;
using Brarovo.UI.MenuTemplates;
using Brarovo.UI.Properties;
using Brarovo.UI.UploadNomenclatureToScales;

namespace Brarovo.UI
{
    public class MainForm : Form
    {
        // No resource of the module names these two screens.
        private const string UploadToScalesCaption = "Upload to scales";

        private const string ExternalMenuCaption = "External menu";

        private readonly ToolStripMenuItem screensMenu = new ToolStripMenuItem("Menu management");

        public MainForm()
        {
            // Reads the configuration and the current user's name while the form is being built,
            // so the server session must already exist at that point.
            Text = string.Format("Brarovo Office - {0} - {1}", VisualConfiguration.INSTANCE.IsChain ? "Chain" : "RMS",
                ServerSession.CurrentSession.GetCurrentUser().NameLocal);
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            var tabs = new TabControl { Dock = DockStyle.Fill };
            var tabMenu = new ContextMenuStrip();
            tabMenu.Items.Add("Close", null, (s, e) => TabManager.INSTANCE.CloseCurrentTab());
            tabs.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    tabMenu.Show(tabs, e.Location);
                }
            };
            TabManager.INSTANCE.Attach(tabs);

            var menu = new MenuStrip();
            menu.Items.Add(screensMenu);
            screensMenu.DropDownOpening += (s, e) => UpdateScreensMenu();
            // The tabs are added before the menu, which places the menu later in the z-order.
            // Docking then places the menu strip at the top first, and the filled tab control
            // takes the rest instead of lying under the strip.
            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;

            AddScreen(Resources.MenuChangesDocumentTabCaption, () => new MenuChangesDocumentTab());
            AddScreen(Resources.MenuReportTabCaption, () => new MenuReportTab());
            AddScreen(Resources.ConsolidatedPriceList, () => new ConsolidatedPriceListTab());
            AddScreen(UploadToScalesCaption, () => new UploadNomenclatureTab(UploadToScalesCaption));
            // Only the external menu item gets a condition. Every other item, the connection item
            // included, has a null Tag and always shows.
            AddScreen(ExternalMenuCaption, () => new ExternalHierarchyTab(ExternalMenuCaption), new ExternalHierarchyVisibleCondition());
            AddScreen(Resources.PriceCategoriesManagerTabCaption, () => new PriceCategoriesManagerTab());
            AddScreen(Resources.ManuTemplateGridTabCaption, () => new MenuTemplateGridTab());
            var braratroBizConnection = new ToolStripMenuItem(BraratroBizConnectionStatusController.Caption);
            braratroBizConnection.Click += (s, e) => new BraratroBizConnectionStatusController().Open();
            screensMenu.DropDownItems.Add(braratroBizConnection);
        }

        /// <summary>
        /// createTab runs on every click, so a new tab object is built even when that screen is
        /// already open. AddOrSelectPage then receives it.
        /// </summary>
        private void AddScreen(string caption, Func<BaseTabPage> createTab, IMenuItemVisibleCondition condition = null)
        {
            var item = new ToolStripMenuItem(caption) { Tag = condition };
            item.Click += (s, e) => TabManager.INSTANCE.AddOrSelectPage(createTab());
            screensMenu.DropDownItems.Add(item);
        }

        private void UpdateScreensMenu()
        {
            foreach (ToolStripItem item in screensMenu.DropDownItems)
            {
                var condition = item.Tag as IMenuItemVisibleCondition;
                item.Visible = condition == null || condition.IsVisible();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close started by the user asks the tabs first. Closes for other reasons, such
            // as Windows shutting down or an application exit call, go ahead without asking.
            if (e.CloseReason == CloseReason.UserClosing && !TabManager.INSTANCE.CloseAllTabs())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
