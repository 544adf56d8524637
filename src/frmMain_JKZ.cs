/*
 * Main window that keeps the given user name and password and shows the name in its caption.
 */
using System.Windows.Forms;

namespace OBLAZO_CC_MAIN {
    public class frmMain_JKZ : Form {
        internal string _UserName;
        internal string _Password;

        public frmMain_JKZ(string userName, string password)
        {
            _UserName = userName;
            _Password = password;
            Text = "主界面 - " + userName;
        }
    }
}
