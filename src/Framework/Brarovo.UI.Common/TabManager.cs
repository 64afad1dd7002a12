/*
 * Keeps one tab page per string id in an attached TabControl, and selects an existing page rather
 * than opening a duplicate. Each page's Tag holds its id, content control and optional close
 * check. Lookups read that Tag, and closing runs the check before removing and disposing the page.
 * Attach must be called before pages are added, and lookups return null until then.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.Common
{
    public class TabManager
    {
        /// <summary>
        /// Shared instance that works on whichever TabControl was attached last.
        /// </summary>
        public static readonly TabManager INSTANCE = new TabManager();

        private TabControl tabControl;

        private class TabInfo
        {
            public string Id;
            public Control Control;
            /// <summary>
            /// Returns false to keep the tab open; null means the tab always closes.
            /// </summary>
            public Func<Control, bool> CheckForClose;
        }

        public void Attach(TabControl tabs)
        {
            tabControl = tabs;
        }

        /// <summary>
        /// The content control is created only when no tab has this id. Its data loads after the
        /// page has been added and selected.
        /// </summary>
        public void AddOrSelectPage(BaseTabPage page)
        {
            var id = page.GetTabPageId();
            if (ContainsTab(id))
            {
                SelectPage(id);
                return;
            }
            var control = page.CreateControl();
            AddPage(control, page.GetTabPageName(), id, c => page.Closed((UserControl)c));
            page.LoadData(control);
        }

        public void AddOrSelectPage(Control control, string caption, string id, Func<Control, bool> checkForClose = null,
            Image image = null, int? helpIndex = null)
        {
            if (ContainsTab(id))
            {
                SelectPage(id);
            }
            else
            {
                AddPage(control, caption, id, checkForClose);
            }
        }

        public bool ContainsTab(string id)
        {
            return FindPage(id) != null;
        }

        public Control GetControlById(string id)
        {
            return Info(FindPage(id))?.Control;
        }

        public string GetCurrentTabId()
        {
            return Info(tabControl?.SelectedTab)?.Id;
        }

        public void SetCurrentTabCaption(string caption)
        {
            if (tabControl?.SelectedTab != null)
            {
                tabControl.SelectedTab.Text = caption;
            }
        }

        /// <summary>
        /// Removes the tab without running its close check.
        /// </summary>
        public void DeleteCurrentTab()
        {
            if (tabControl?.SelectedTab != null)
            {
                RemovePage(tabControl.SelectedTab);
            }
        }

        public bool CloseCurrentTab()
        {
            var page = tabControl?.SelectedTab;
            return page == null || ClosePage(page);
        }

        public bool CloseAllTabs()
        {
            // The pages are copied first because closing removes them. All stops at the first tab
            // whose check refuses, leaving the later tabs open.
            return tabControl == null || tabControl.TabPages.Cast<TabPage>().ToList().All(ClosePage);
        }

        private bool ClosePage(TabPage page)
        {
            var info = Info(page);
            // The page is selected before its check runs, so the check runs on the visible tab.
            tabControl.SelectedTab = page;
            if (info.CheckForClose != null && !info.CheckForClose(info.Control))
            {
                return false;
            }
            RemovePage(page);
            return true;
        }

        private void AddPage(Control control, string caption, string id, Func<Control, bool> checkForClose)
        {
            var page = new TabPage(caption)
            {
                Tag = new TabInfo { Id = id, Control = control, CheckForClose = checkForClose }
            };
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
            tabControl.SelectedTab = page;
        }

        private void SelectPage(string id)
        {
            tabControl.SelectedTab = FindPage(id);
        }

        private void RemovePage(TabPage page)
        {
            // The neighbouring tab is selected first: Mono's tab control fails when the selected tab, holding the focus, goes.
            var index = tabControl.TabPages.IndexOf(page);
            if (tabControl.SelectedTab == page && tabControl.TabPages.Count > 1)
            {
                // For example, removing the selected tab at index 2 selects index 1, and removing
                // index 0 selects the tab that was at index 1.
                tabControl.SelectedIndex = index > 0 ? index - 1 : 1;
            }
            var form = tabControl.FindForm();
            if (form != null && page.Contains(form.ActiveControl))
            {
                // The last tab gives the focus to the tab control, for the same reason.
                form.ActiveControl = tabControl;
            }
            tabControl.TabPages.Remove(page);
            // Disposing the page also disposes the content control added to it.
            page.Dispose();
        }

        private TabPage FindPage(string id)
        {
            // Ids are compared by string value, and the first matching page is returned.
            return tabControl?.TabPages.Cast<TabPage>().FirstOrDefault(p => Info(p).Id == id);
        }

        private static TabInfo Info(TabPage page)
        {
            return page?.Tag as TabInfo;
        }
    }
}
