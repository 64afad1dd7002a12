/*
 * Values for the report header: department, the price category the user chose, date and schedule
 * names.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.ReportUtils
{
    public interface IMenuReportProperties
    {
        Department SelectedDepartment { get; }

        ClientPriceCategory UserSelectedPriceCategory { get; }

        DateTime Date { get; }

        string ScheduleNames { get; }
    }
}
