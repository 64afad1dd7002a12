/*
 * Shows a modal-style dialog while DoWork handlers run on a background thread, then raises
 * RunWorkerCompleted on the UI thread and closes. The BackgroundWorker is never started. It serves
 * only as the sender and as the cancellation flag, so handlers poll its CancellationPending after
 * Cancel is clicked. Exceptions from DoWork are caught and passed on as the completion error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Brarovo.UI.Common.Controls
{
    public class LongTaskDialog : Form
    {
        private readonly Label message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerSupportsCancellation = true };

        public LongTaskDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // Without a control box, the dialog closes only when the work completes.
            ControlBox = false;
            Size = new Size(420, 140);
            var cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
            // CancelAsync only sets CancellationPending, which the work must check itself. The
            // handler reports the cancellation by setting args.Cancel.
            cancel.Click += (s, e) => worker.CancelAsync();
            Controls.Add(message);
            Controls.Add(cancel);
        }

        public string Caption { get => Text; set => Text = value; }

        public string MessageText { get => message.Text; set => message.Text = value; }

        public event DoWorkEventHandler DoWork;

        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The thread starts only once the dialog is shown, so the dialog is on screen before
            // work begins.
            new Thread(Work) { IsBackground = true, Name = "LongTask" }.Start();
        }

        private void Work()
        {
            var args = new DoWorkEventArgs(null);
            Exception error = null;
            try
            {
                DoWork?.Invoke(worker, args);
            }
            catch (Exception e)
            {
                error = e;
            }
            // BeginInvoke moves completion onto the UI thread, which closing the form requires.
            BeginInvoke((Action)(() =>
            {
                // The result is null on error or cancel. In a handler, reading Result throws when
                // Error is set or Cancelled is true.
                RunWorkerCompleted?.Invoke(this, new RunWorkerCompletedEventArgs(error == null && !args.Cancel ? args.Result : null, error, args.Cancel));
                Close();
            }));
        }
    }
}
