// Stand-in for DevExpress' editors, which no registry serves: plain WinForms bases.
namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;

    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
    }
}
