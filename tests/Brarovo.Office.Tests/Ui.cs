using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;

namespace Brarovo.Office.Tests
{
    /// <summary>Finds the controls of a screen by name, clicks and answers its dialogs, as a user would.</summary>
    public static class Ui
    {
        /// <summary>
        /// Looks for a field of that name first, which also finds bar items, threads and other
        /// components outside Controls; otherwise searches the control tree, and First fails when
        /// nothing of type T matches.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : class
        {
            var field = root.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return (T)field.GetValue(root);
            }
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Presses a key with Ctrl on a control: Mono's keyboard driver holds Ctrl while the key goes down, and lets it go first.</summary>
        public static void PressWithCtrl(Control control, Keys key)
        {
            // Reaches Mono's X11 keyboard state by reflection, so this only works under Mono with
            // the X11 driver.
            var keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var keysDown = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            try
            {
                // 0x100 is WM_KEYDOWN and 0x101 WM_KEYUP: Ctrl is set held (0x80) for the key down
                // and released before the key up.
                foreach (var keyMessage in new[] { 0x100, 0x101 })
                {
                    keysDown[(int)Keys.ControlKey] = (byte)(keyMessage == 0x100 ? 0x80 : 0);
                    var message = Message.Create(control.Handle, keyMessage, (IntPtr)key, IntPtr.Zero);
                    // Messages PreProcessMessage does not consume are delivered through WndProc,
                    // as a real key press would be.
                    if (!control.PreProcessMessage(ref message))
                    {
                        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { message });
                    }
                }
            }
            finally
            {
                // Clears Ctrl even on failure, so it is not left held for later tests.
                keysDown[(int)Keys.ControlKey] = 0;
            }
        }

        /// <summary>Runs an action and, while it waits on a modal dialog of type T, handles that dialog.</summary>
        public static void WithDialog<T>(Action action, Action<T> handle) where T : Form
        {
            // Ticks run inside the dialog's modal loop; polling every 50 ms and giving up after
            // 100 ticks, about 5 s, when no dialog appears.
            var timer = new Timer { Interval = 50 };
            var ticks = 0;
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    handle(dialog);
                    // Closes the dialog when the handler left it open, so the action can return.
                    if (dialog.DialogResult == DialogResult.None)
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
                else if (++ticks > 100)
                {
                    timer.Stop();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed so a stopped or leftover timer cannot fire during later tests.
                timer.Dispose();
            }
        }

        /// <summary>Presses, clicks and releases the right mouse button on a row of a grid, which opens its row menu.</summary>
        public static void RightClick(DataGridView grid, int row)
        {
            // Clicks 4 pixels inside the row's cell in the first visible column.
            var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
            var click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 4, cell.Y + 4, 0);
            foreach (var handler in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
            {
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            }
        }

        public static Product Product(string name)
        {
            return EntityManager.INSTANCE.GetAll<Product>().Single(p => p.NameLocal == name);
        }

        /// <summary>The newest file the program wrote into its reports folder.</summary>
        public static string NewestReport()
        {
            // Last fails when the reports folder is empty.
            return new DirectoryInfo(ExcelExport.ReportsFolder).GetFiles().OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
        }
    }
}
