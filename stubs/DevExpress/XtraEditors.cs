// Stand-in for DevExpress.XtraEditors: the base form and user control of the screens.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public class XtraForm : Form
    {
    }
}
