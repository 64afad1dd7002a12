using DevExpress.XtraEditors.Repository;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The settings of the program's date editor: whether a date of a closed accounting period may be entered, and whether
    /// only dates of the current period may. The stand-in server keeps no accounting periods, so no date is refused.
    /// </summary>
    public class RepositoryItemBrarovoDateEdit : RepositoryItemDateEdit
    {
        public bool AllowEnterDateBeforeCurrentPeriod { get; set; } = true;

        public bool CurrentPeriodOnly { get; set; }
    }
}
