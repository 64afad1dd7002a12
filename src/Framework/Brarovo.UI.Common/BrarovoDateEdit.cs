using DevExpress.XtraEditors;

namespace Brarovo.UI.Common
{
    /// <summary>The program's date editor.</summary>
    public class BrarovoDateEdit : DateEdit
    {
    }
}
