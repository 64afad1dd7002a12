using System;
using Brarovo.Data;

namespace Brarovo.UI.ReportUtils
{
    /// <summary>What the menu report is of: the department, price category, date and schedules.</summary>
    public interface IMenuReportProperties
    {
        Department SelectedDepartment { get; }

        ClientPriceCategory UserSelectedPriceCategory { get; }

        DateTime Date { get; }

        string ScheduleNames { get; }
    }
}
