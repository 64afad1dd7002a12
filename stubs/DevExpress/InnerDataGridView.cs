// Stand-in for the row area of the DevExpress grid: the Windows Forms grid a GridControl shows its rows in. As in the
// DevExpress grid, a right click on a selected row keeps the selection, so that the row menu acts on all selected rows.
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    internal class InnerDataGridView : DataGridView
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Right || hit.RowIndex < 0 || !Rows[hit.RowIndex].Selected)
            {
                base.OnMouseDown(e);
                return;
            }
            // By index: the view may show its rows anew when the click moves the focus.
            var selected = SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).ToList();
            base.OnMouseDown(e);
            foreach (var row in Rows.Cast<DataGridViewRow>())
            {
                row.Selected = selected.Contains(row.Index);
            }
        }
    }
}
