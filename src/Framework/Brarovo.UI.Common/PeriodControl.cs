/*
 * A period editor with a combo box of named date periods and two date pickers, laid out in one
 * flowing row or column. Choosing a named period asks it for its dates relative to today and
 * writes them into the pickers. Editing either date by hand switches the combo back to the custom
 * period. A flag tells the two paths apart, so dates written by a chosen period do not reset the
 * combo. Most public properties pass straight through to the pickers, the combo or the layout
 * panel.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Brarovo.UI.Common
{
    public class PeriodControl : UserControl
    {
        /// <summary>
        /// WrapContents false keeps all five controls on a single line, or in a single column in
        /// vertical layout.
        /// </summary>
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        private readonly Label labelPeriod = new Label { Text = "Period:", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly ComboBox comboPeriod = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 130 };
        private readonly DateTimePicker dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly Label labelTo = new Label { Text = "-", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly DateTimePicker dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        /// <summary>
        /// True only while ApplyPeriod writes the dates, so DatesChanged can tell that change from
        /// one made by the user.
        /// </summary>
        private bool settingDates;

        public PeriodControl()
        {
            comboPeriod.Items.AddRange(DatePeriod.All.Cast<object>().ToArray());
            // Set before the handlers are attached, so building the control does not apply a
            // period.
            comboPeriod.SelectedItem = DatePeriod.Custom;
            comboPeriod.SelectedIndexChanged += (s, e) => ApplyPeriod();
            dateFrom.ValueChanged += (s, e) => DatesChanged();
            // Any date change, including one through the public DateFrom and DateTo setters,
            // switches the combo to the custom period.
            dateTo.ValueChanged += (s, e) => DatesChanged();
            panel.Controls.AddRange(new Control[] { labelPeriod, comboPeriod, dateFrom, labelTo, dateTo });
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

        public DatePeriod DatePeriod => comboPeriod.SelectedItem as DatePeriod;

        public bool DateFromEnabled
        {
            get { return dateFrom.Enabled; }
            set { dateFrom.Enabled = value; }
        }

        public bool DateToEnabled
        {
            get { return dateTo.Enabled; }
            set { dateTo.Enabled = value; }
        }

        public DateTime DateFromMinValue
        {
            get { return dateFrom.MinDate; }
            set { dateFrom.MinDate = value; }
        }

        public DateTime DateFromMaxValue
        {
            get { return dateFrom.MaxDate; }
            set { dateFrom.MaxDate = value; }
        }

        public DateTime DateToMinValue
        {
            get { return dateTo.MinDate; }
            set { dateTo.MinDate = value; }
        }

        public DateTime DateToMaxValue
        {
            get { return dateTo.MaxDate; }
            set { dateTo.MaxDate = value; }
        }

        public bool CustomPeriodsVisible
        {
            get { return comboPeriod.Visible; }
            set { comboPeriod.Visible = value; }
        }

        public bool PeriodLabelVisible
        {
            get { return labelPeriod.Visible; }
            set { labelPeriod.Visible = value; }
        }

        public bool ShowTime
        {
            get { return dateFrom.Format == DateTimePickerFormat.Custom; }
            set
            {
                dateFrom.Format = dateTo.Format = value ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                // The custom format is always set, even with ShowTime off, but it is only used
                // while the Custom format is on. It is the current culture's short date, a space
                // and the short time. The getter reads only the From picker.
                dateFrom.CustomFormat = dateTo.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + DateTimeFormatInfo.CurrentInfo.ShortTimePattern;
            }
        }

        public bool VerticalLayout
        {
            get { return panel.FlowDirection == FlowDirection.TopDown; }
            set { panel.FlowDirection = value ? FlowDirection.TopDown : FlowDirection.LeftToRight; }
        }

        /// <summary>Whether only the current period is offered; this editor offers the same periods either way.</summary>
        public bool CurrentPeriodOnly { get; set; }

        /// <summary>Whether the dates of the current period are shown beside it; they are in the date editors anyway.</summary>
        public bool ShowCurrentPeriod { get; set; }

        public void SetPeriod(DatePeriod period)
        {
            // Matches by Name, so an equal-named instance selects the listed one. An unknown name
            // selects the custom period. A null period throws. Selecting a different item fires
            // SelectedIndexChanged and so ApplyPeriod.
            comboPeriod.SelectedItem = DatePeriod.All.FirstOrDefault(p => p.Name == period.Name) ?? DatePeriod.Custom;
        }

        private void ApplyPeriod()
        {
            DateTime from;
            DateTime to;
            // With no period, or a period that gives no dates, the pickers keep their values.
            if (DatePeriod == null || !DatePeriod.TryGetDates(DateTime.Today, out from, out to))
            {
                return;
            }

            // Raises the flag around both assignments, so the two ValueChanged events do not
            // switch the combo back to the custom period.
            settingDates = true;
            DateFrom = from;
            DateTo = to;
            settingDates = false;
        }

        private void DatesChanged()
        {
            // This is a change by the user or by a caller, so the combo shows the custom period.
            if (!settingDates)
            {
                comboPeriod.SelectedItem = DatePeriod.Custom;
            }
        }
    }
}
