// Stand-in for the row area of the DevExpress grid: the Windows Forms grid a GridControl shows its rows in. As in the
// DevExpress grid, a right click on a selected row or cell keeps the selection, so that the menu acts on all of them.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    internal class InnerDataGridView : DataGridView
    {
        private bool shortcutKey;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Right || hit.RowIndex < 0 || hit.ColumnIndex < 0 || !this[hit.ColumnIndex, hit.RowIndex].Selected)
            {
                base.OnMouseDown(e);
                return;
            }
            // By index: the view may show its rows anew when the click moves the focus.
            var selected = SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).ToList();
            var selectedCells = SelectedCells.Cast<DataGridViewCell>().Select(cell => new Point(cell.ColumnIndex, cell.RowIndex)).ToList();
            base.OnMouseDown(e);
            if (SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                foreach (var cell in selectedCells.Where(cell => cell.Y < RowCount && cell.X < ColumnCount))
                {
                    this[cell.X, cell.Y].Selected = true;
                }
                return;
            }
            foreach (var row in Rows.Cast<DataGridViewRow>())
            {
                row.Selected = selected.Contains(row.Index);
            }
        }

        // As in Windows Forms, a key pressed with Ctrl or Alt, or let go, does not begin an edit (Mono's grid does).
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            shortcutKey = (ModifierKeys & (Keys.Control | Keys.Alt)) != 0 || m.Msg == 0x101;
            var processed = base.ProcessKeyEventArgs(ref m);
            shortcutKey = false;
            return processed;
        }

        public override bool BeginEdit(bool selectAll)
        {
            return !shortcutKey && base.BeginEdit(selectAll);
        }
    }
}
