/*
 * Sets up a fixed-height panel of eight standard dialog buttons. The buttons are created by
 * property initializers, which run before the constructor body adds them to a right-to-left flow
 * panel. Four buttons forward their clicks through panel events with the panel as sender. Apply,
 * Cancel, Close and OK have no panel event, so callers subscribe to their Click directly.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brarovo.UI.Common.Controls.Buttons
{
    public class ButtonsPanelControl : UserControl
    {
        public enum ButtonType
        {
            Apply,
            Cancel,
            Close,
            ExitWithoutSave,
            Ok,
            Refresh,
            Save,
            SaveAndClose
        }

        public class PanelButton : SimpleButton
        {
            public ButtonType Type { get; set; }
        }

        public ButtonsPanelControl()
        {
            Height = 34;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            // RightToLeft layout puts the first item at the far right, so the buttons appear, from
            // right to left, as Close, Cancel, OK, Apply, then the rest.
            panel.Controls.AddRange(new Control[]
            {
                ButtonClose, ButtonCancel, ButtonOk, ButtonApply, ButtonExitWithoutSave, ButtonSaveAndClose, ButtonSave, ButtonRefresh
            });
            Controls.Add(panel);
            // The handlers read the events at click time, so subscribing after construction still
            // works.
            ButtonExitWithoutSave.Click += (s, e) => ClickExitWithoutSave?.Invoke(this, e);
            ButtonRefresh.Click += (s, e) => ClickRefresh?.Invoke(this, e);
            ButtonSave.Click += (s, e) => ClickSave?.Invoke(this, e);
            ButtonSaveAndClose.Click += (s, e) => ClickSaveAndClose?.Invoke(this, e);
        }

        public event EventHandler ClickExitWithoutSave;

        public event EventHandler ClickRefresh;

        public event EventHandler ClickSave;

        public event EventHandler ClickSaveAndClose;

        public PanelButton ButtonApply { get; } = NewButton("Apply");

        public PanelButton ButtonCancel { get; } = NewButton("Cancel");

        public PanelButton ButtonClose { get; } = NewButton("Close");

        public PanelButton ButtonExitWithoutSave { get; } = NewButton("Exit without saving");

        public PanelButton ButtonOk { get; } = NewButton("OK");

        public PanelButton ButtonRefresh { get; } = NewButton("Refresh");

        public PanelButton ButtonSave { get; } = NewButton("Save");

        public PanelButton ButtonSaveAndClose { get; } = NewButton("Save and close");

        private static PanelButton NewButton(string text)
        {
            // AutoSize lets each button fit its caption.
            return new PanelButton { Text = text, AutoSize = true };
        }
    }
}
