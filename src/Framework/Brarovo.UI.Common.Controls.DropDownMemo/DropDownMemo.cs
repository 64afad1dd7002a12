/*
 * Provides a single-line editor with a "..." button that opens a multiline popup for longer text.
 * Clicking the button, F4 or Alt+Down calls ShowPopup. ShowPopup builds a new drop-down each time,
 * seeded with the current text. When the drop-down closes, the text is written back through
 * EditValue unless the editor is read-only or the text is unchanged, and the drop-down is then
 * disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common.Controls.DropDownMemo
{
    public class DropDownMemo : TextEdit
    {
        private readonly Button dropDownButton = new Button
        {
            Text = "...", Dock = DockStyle.Right, Width = 20, TabStop = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.Flat,
            Padding = Padding.Empty, Font = new Font(FontFamily.GenericSansSerif, 6f)
        };

        public DropDownMemo()
        {
            dropDownButton.Click += (sender, e) => ShowPopup();
            // The button is docked right inside the editor's own control collection.
            Controls.Add(dropDownButton);
        }

        public new RepositoryItemDropDownMemo Properties => (RepositoryItemDropDownMemo)base.Properties;

        public string EditText
        {
            get => Text;
            // Writing goes through EditValue, while reading returns the displayed Text.
            set => EditValue = value;
        }

        public void ShowPopup()
        {
            var memo = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                ScrollBars = Properties.ScrollBars,
                ReadOnly = ReadOnly,
                MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : short.MaxValue,
                Text = Text,
                Font = Font,
                Size = new Size(Math.Max(Width, 200), 120)
            };
            var host = new ToolStripControlHost(memo) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = memo.Size };
            var popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(host);
            // The drop-down is disposed on close, which is why each ShowPopup creates a new one.
            popup.Closed += (sender, e) =>
            {
                if (!ReadOnly && memo.Text != Text)
                {
                    EditValue = memo.Text;
                }
                popup.Dispose();
            };
            // Point (0, Height) in editor coordinates places the popup directly below the editor.
            popup.Show(this, new Point(0, Height));
            // Focus is set after Show, once the memo is visible.
            memo.Focus();
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            // This gives the repository item type that Properties casts to.
            return new RepositoryItemDropDownMemo();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // && binds tighter than ||, so either F4 alone or Down with Alt opens the popup.
            if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.Down && e.Alt)
            {
                ShowPopup();
                e.Handled = true;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // ReadOnly is checked only once, when the control is created.
            if (ReadOnly)
            {
                Properties.AppearanceReadOnly.ApplyTo(this);
            }
        }
    }
}
