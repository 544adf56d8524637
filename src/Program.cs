/*
 * Starts a Windows Forms application only when it gets exactly two command-line arguments, which
 * it keeps as a user name and password and passes to the main form. Before the form runs, it sends
 * exceptions from the UI thread and from the whole AppDomain to two handlers that show a warning
 * box. It also swaps each DevExpress localizer for its LocalizationCHS version. GetExceptionMsg
 * builds the text for both handlers.
 */
using System;
using System.Windows.Forms;
using OBLAZO_CC_MAIN;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.LocalizationCHS;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraCharts.Localization;


namespace CALNODOR {
    static class Program {
        /// <summary>
        /// Set once in Main from the arguments and read only when the main form is built.
        /// </summary>
        internal static string _UserName;
        internal static string _Password;
        [STAThread]
        static void Main(string[] args)
        {

            // Any other argument count shows an error box and ends the process with exit code 0,
            // so nothing below runs.
            if (args.Length != 2)
            {
                XtraMessageBox.Show("系统不允许从这里运行，请从“系统登陆”中启动！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }
            else
            {
                _UserName = args[0];
                _Password = args[1];
            }
          
            //异常截拦代码 
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // These are subscribed before Application.Run, so errors raised inside the form's
            // message loop reach the handler. In CatchException mode the application keeps running
            // after the box is closed.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // Covers exceptions thrown on other threads, which ThreadException does not see.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //启动程序事先加载简体汉语DEV界面
            BarLocalizer.Active = new XtraBarsLocalizer();
            Localizer.Active = new XtraEditorsLocalizer();
            GridLocalizer.Active = new XtraGridLocalizer();
            NavBarLocalizer.Active = new XtraNavBarLocalizer();
            PreviewLocalizer.Active = new XtraPrintingLocalizer();
            ReportLocalizer.Active = new XtraReportsLocalizer();
            TreeListLocalizer.Active = new XtraTreeListLocalizer();
            DevExpress.XtraCharts.Localization.ChartLocalizer.Active = new DevExpress.LocalizationCHS.XtraChartsLocalizer(); 
            
            // Blocks until the main form closes.
            Application.Run(new frmMain_JKZ(_UserName,_Password));
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            XtraMessageBox.Show(GetExceptionMsg(e.Exception, e.ToString()), "系统出现操作错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so the cast can yield null. GetExceptionMsg then
            // prints the event args' own string instead.
            XtraMessageBox.Show(GetExceptionMsg(e.ExceptionObject as Exception, e.ToString()), "系统出现操作错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 生成自定义异常消息
        /// </summary>
        /// <param name="ex">异常对象</param>
        /// <param name="backStr">备用异常消息：当ex为null时有效</param>
        /// <returns>异常字符串文本</returns>
        static string GetExceptionMsg(Exception ex, string backStr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine(@"****************************操作错误文本****************************");
            // AppendLine("\n") writes two line breaks, which leaves a blank spacer line.
            sb.AppendLine("\n");
            sb.AppendLine("【出现时间】：" + DateTime.Now.ToString());
            if (ex != null)
            {
                sb.AppendLine("【操作错误类型】：" + ex.GetType().Name);
                sb.AppendLine("【操作错误信息】：" + ex.Message);
                // A null InnerException or TargetSite adds an empty value after the label.
                sb.AppendLine("【导致当前异常的实例】：" + ex.InnerException);
                sb.AppendLine("【导致当前异常的方法】：" + ex.TargetSite);

                sb.AppendLine("【导致错误的应用程序或对象的名称】：" + ex.Source);
                sb.AppendLine("【导致错误的发生时的调用的堆栈】：" + ex.StackTrace);
            }
            else
            {
                sb.AppendLine("【未处理操作错误】：" + backStr);
            }
            sb.AppendLine("\n");
            sb.AppendLine("***************************************************************");
            return sb.ToString();
        }
    }
}
