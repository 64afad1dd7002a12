using System;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
    /// <summary>A period editor: the dates from and to.</summary>
    public class PeriodControl : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Label labelPeriod = new Label { Text = "Period:", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly DateTimePicker dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly Label labelTo = new Label { Text = "-", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly DateTimePicker dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };

        public PeriodControl()
        {
            panel.Controls.AddRange(new Control[] { labelPeriod, dateFrom, labelTo, dateTo });
            Controls.Add(panel);
        }

        public DateTime DateFrom
        {
            get { return dateFrom.Value; }
            set { dateFrom.Value = value; }
        }

        public DateTime DateTo
        {
            get { return dateTo.Value; }
            set { dateTo.Value = value; }
        }
    }
}
