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
            Text = "Columns";
            Size = new System.Drawing.Size(300, 400);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOk });
            Controls.Add(listColumns);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public IEnumerable<GridColumn> Columns => columns;

        public void UpdateColumns(List<GridColumn> columnsToOffer)
        {
            columns = columnsToOffer.ToList();
            listColumns.Items.Clear();
            foreach (var column in columns)
            {
                listColumns.Items.Add(column.GetCaption(), column.Visible);
            }
        }

        public bool IsChosen(GridColumn column)
        {
            return listColumns.GetItemChecked(columns.IndexOf(column));
        }
    }
}
