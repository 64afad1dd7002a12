/*
 * Search bar with a text box and previous, next and clear buttons. The base class only manages the
 * controls. Subclasses implement Previous, Next and RefreshNavigation and report success through
 * SetTextColor or HasSearchResult. Every text change resets the result to not found, which
 * disables the arrows until a subclass finds a match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    public class BrarovoSearchControl : XtraUserControl
    {
        protected TextEdit textEditSearch;
        protected SimpleButton buttonPrev;
        protected SimpleButton buttonNext;
        protected SimpleButton buttonClearSearch;
        private readonly LabelControl labelCaption;
        private bool hasSearchResult;

        public BrarovoSearchControl()
        {
            labelCaption = new LabelControl { Text = "Search:", Dock = DockStyle.Left, AutoSize = false, Width = 50, TextAlign = ContentAlignment.MiddleLeft };
            textEditSearch = new TextEdit { Name = "textEditSearch", Dock = DockStyle.Fill };
            buttonPrev = new SimpleButton { Name = "buttonPrev", Text = "<", Dock = DockStyle.Right, Width = 26, Enabled = false };
            buttonNext = new SimpleButton { Name = "buttonNext", Text = ">", Dock = DockStyle.Right, Width = 26, Enabled = false };
            buttonClearSearch = new SimpleButton { Name = "buttonClearSearch", Text = "x", Dock = DockStyle.Right, Width = 26 };
            textEditSearch.TextChanged += (sender, e) => RefreshNavigation();
            textEditSearch.KeyDown += textEditSearch_KeyDown;
            buttonPrev.Click += (sender, e) => Previous();
            buttonNext.Click += (sender, e) => Next();
            buttonClearSearch.Click += (sender, e) => Stop();
            // Docking runs from the last added control back, so the label takes the left edge,
            // clear, next and previous line up from the right, and the text box, added first,
            // fills the rest.
            Controls.Add(textEditSearch);
            Controls.Add(buttonPrev);
            Controls.Add(buttonNext);
            Controls.Add(buttonClearSearch);
            Controls.Add(labelCaption);
            Height = 24;
        }

        public string SearchString => textEditSearch.Text;

        public bool CaptionVisible
        {
            get => labelCaption.Visible;
            set => labelCaption.Visible = value;
        }

        public bool HasSearchResult
        {
            get => hasSearchResult;
            set
            {
                hasSearchResult = value;
                // The arrows are enabled only while there is a search result.
                buttonPrev.Enabled = buttonNext.Enabled = value;
            }
        }

        public void SetTextColor(bool found)
        {
            HasSearchResult = found;
            // A tinted background marks text that found nothing; an empty search keeps the normal
            // window color.
            textEditSearch.BackColor = found || SearchString.Length == 0 ? SystemColors.Window : Color.FromArgb(255, 200, 200);
        }

        protected virtual void RefreshNavigation()
        {
            SetTextColor(false);
        }

        protected virtual void Previous()
        {
        }

        protected virtual void Next()
        {
        }

        protected virtual void Stop()
        {
            // Clearing the text fires TextChanged, which resets the result through
            // RefreshNavigation.
            textEditSearch.Text = string.Empty;
        }

        private void textEditSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Shift+Enter searches backwards and plain Enter searches forwards.
                if (e.Shift)
                {
                    Previous();
                }
                else
                {
                    Next();
                }
                // SuppressKeyPress keeps the key from being passed on to the text box as a key
                // press.
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Stop();
                e.Handled = e.SuppressKeyPress = true;
            }
        }
    }
}
