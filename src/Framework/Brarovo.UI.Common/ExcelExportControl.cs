using System;
using System.Windows.Forms;
using Brarovo.UI.Common.Helpers;
using Brarovo.UI.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace Brarovo.UI.Common
{
    public class ExcelExportControl : SimpleButton
    {
        public IPrintable DataSource { get; set; }

        public string Header { get; set; }

        /// <summary>
        /// Cells are exported as the texts the grid shows; the spreadsheet writer writes texts only, so the export is in this
        /// mode whatever it is set to.
        /// </summary>
        public bool TextExportMode { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DataSource == null)
            {
                return;
            }
            var grid = DataSource as GridControl;
            var view = grid == null ? null : grid.MainView as GridView;
            if (view != null && view.DataRowCount == 0)
            {
                GuiUtil.ShowInfoMessage(FindForm(), Resources.ExcelExportControlNoDataForExport);
                return;
            }
            ExcelExport.Export(new ExcelExportParams { DataSource = DataSource, Header = Header, Owner = FindForm() });
        }
    }
}
