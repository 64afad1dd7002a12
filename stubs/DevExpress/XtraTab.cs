// Stand-in for DevExpress.XtraTab: a Windows Forms tab control whose pages can be disabled and which asks before
// another page is selected (SelectedPageChanging, cancellable) and tells after (SelectedPageChanged).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }

        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page)
        {
        }

        public bool Cancel { get; set; }
    }

    public class XtraTabPage : TabPage
    {
        /// <summary>
        /// Here PageEnabled only stops the page from being selected: its header is drawn as usual,
        /// whereas DevExpress shows a disabled page's header dimmed.
        /// </summary>
        public bool PageEnabled { get; set; } = true;
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private bool initializing;
        private bool selecting;
        private XtraTabPage pendingPage;
        private XtraTabPage shownPage;

        public event TabPageChangingEventHandler SelectedPageChanging;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get
            {
                // The control is built on TabControl, so any Windows Forms TabPage can be added,
                // and a selected page that is not an XtraTabPage reads as null. DevExpress's
                // XtraTabControl is not a TabControl and its pages are XtraTabPage only.
                return SelectedTab as XtraTabPage;
            }
            set
            {
                if (value == SelectedTab)
                {
                    return;
                }
                if (initializing || !TabPages.Contains(value))
                {
                    pendingPage = value;
                    return;
                }
                if (!AllowSelect(value))
                {
                    return;
                }
                selecting = true;
                SelectedTab = value;
                selecting = false;
                RaiseSelectedPageChanged();
            }
        }

        public int SelectedTabPageIndex
        {
            get
            {
                return SelectedIndex;
            }
            set
            {
                SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] as XtraTabPage : null;
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            if (pendingPage != null && TabPages.Contains(pendingPage))
            {
                SelectedTab = pendingPage;
            }
            pendingPage = null;
            shownPage = SelectedTabPage;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (!e.Cancel && !selecting && !initializing)
            {
                e.Cancel = !AllowSelect(e.TabPage as XtraTabPage);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!initializing)
            {
                RaiseSelectedPageChanged();
            }
        }

        private void RaiseSelectedPageChanged()
        {
            var previous = shownPage;
            shownPage = SelectedTabPage;
            if (previous != shownPage && SelectedPageChanged != null)
            {
                SelectedPageChanged(this, new TabPageChangedEventArgs(previous, shownPage));
            }
        }

        private bool AllowSelect(XtraTabPage page)
        {
            if (page != null && !page.PageEnabled)
            {
                return false;
            }
            var args = new TabPageChangingEventArgs(shownPage ?? SelectedTabPage, page);
            if (SelectedPageChanging != null)
            {
                SelectedPageChanging(this, args);
            }
            return !args.Cancel;
        }
    }
}
