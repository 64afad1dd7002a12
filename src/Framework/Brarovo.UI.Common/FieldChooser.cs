using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace Brarovo.UI.Common
{
    /// <summary>Lets the user choose which of the columns a list offers it shows.</summary>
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

        /// <summary>The columns offered, each checked when it is shown.</summary>
        public IEnumerable<GridColumn> Columns => columns;

        /// <summary>Offers the columns given, each checked when it is shown.</summary>
        public void UpdateColumns(List<GridColumn> columnsToOffer)
        {
            columns = columnsToOffer.ToList();
            listColumns.Items.Clear();
            foreach (var column in columns)
            {
                listColumns.Items.Add(column.GetCaption(), column.Visible);
            }
        }

        /// <summary>Whether the user chose to show the column.</summary>
        public bool IsChosen(GridColumn column)
        {
            return listColumns.GetItemChecked(columns.IndexOf(column));
        }
    }
}
