/*
 * Dialog that lists grid columns as checkboxes, each pre-checked when its column is visible, so
 * the caller can read back which ones the user picked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace Brarovo.UI.Common
{
    public class FieldChooser : Form
    {
        private readonly CheckedListBox listColumns = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "listColumns" };
        private List<GridColumn> columns = new List<GridColumn>();

        public FieldChooser()
        {
            Size = new System.Drawing.Size(300, 400);
            Controls.Add(listColumns);
            this.AddOkCancel("Columns", DialogResult.OK);
        }

        public IEnumerable<GridColumn> Columns => columns;

        public void UpdateColumns(List<GridColumn> columnsToOffer)
        {
            // The copy keeps list positions aligned with checkbox indexes, which IsChosen relies
            // on.
            columns = columnsToOffer.ToList();
            listColumns.Items.Clear();
            foreach (var column in columns)
            {
                listColumns.Items.Add(column.GetCaption(), column.Visible);
            }
        }

        /// <summary>
        /// The column must be one passed to the last UpdateColumns; otherwise IndexOf gives -1 and
        /// GetItemChecked throws.
        /// </summary>
        public bool IsChosen(GridColumn column)
        {
            return listColumns.GetItemChecked(columns.IndexOf(column));
        }
    }
}
