/*
 * Tests the CALNODOR.Program entry point and its exception report, reaching its non-public static
 * methods by reflection through Call. One test runs Main with two arguments on an STA thread and
 * steers its message loop from an Application.Idle handler. Another starts the built program under
 * mono with one argument and uses xdotool through Run to find and dismiss its window. The third
 * calls GetExceptionMsg directly, once with an exception and once with null.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LocalizationCHS;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraCharts.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraTreeList.Localization;
using OBLAZO_CC_MAIN;
using Xunit;

namespace CALNODOR.Tests {
    public class ProgramTests {
        static object Call(string name, params object[] args)
        {
            Type program = typeof(frmMain_JKZ).Assembly.GetType("CALNODOR.Program");
            // If the type or method is not found, GetType or GetMethod gives null and this line
            // throws a NullReferenceException.
            return program.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        static string Run(string file, string arguments)
        {
            Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // The search may list several window ids, one per line, so only the first line is
            // kept, trimmed.
            return output.Split('\n')[0].Trim();
        }

        [Fact]
        public void TwoArgumentsOpenMainWindowReportUiErrorAndSetChineseLocalizers()
        {
            string mainCaption = null, boxCaption = null;
            // Each idle pass advances one step. The first pass records the main caption and raises
            // a thread exception. A later pass records and closes the second form that opens. Once
            // only the main form is left, it is closed, which ends the loop so Main returns.
            Application.Idle += (s, e) => {
                FormCollection forms = Application.OpenForms;
                if (mainCaption == null)
                {
                    mainCaption = forms[0].Text;
                    Application.OnThreadException(new InvalidOperationException("坏了"));
                }
                else if (forms.Count > 1)
                {
                    boxCaption = forms[1].Text;
                    forms[1].Close();
                }
                else if (boxCaption != null && forms.Count == 1)
                {
                    forms[0].Close();
                }
            };
            // The cast to object makes the string array Main's single argument instead of being
            // spread over the params array.
            Thread ui = new Thread(() => Call("Main", (object)new[] { "alice", "secret" }));
            // Windows Forms needs a single-threaded apartment thread.
            ui.SetApartmentState(ApartmentState.STA);
            // As a background thread, a hung loop cannot keep the test process alive; Join fails
            // the test after 30 seconds.
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ui.Join(30000));

            Assert.Contains("alice", mainCaption);
            Assert.Equal("系统出现操作错误", boxCaption);
            Assert.IsType<XtraBarsLocalizer>(BarLocalizer.Active);
            Assert.IsType<XtraEditorsLocalizer>(Localizer.Active);
            Assert.IsType<XtraGridLocalizer>(GridLocalizer.Active);
            Assert.IsType<XtraNavBarLocalizer>(NavBarLocalizer.Active);
            Assert.IsType<XtraPrintingLocalizer>(PreviewLocalizer.Active);
            Assert.IsType<XtraReportsLocalizer>(ReportLocalizer.Active);
            Assert.IsType<XtraTreeListLocalizer>(TreeListLocalizer.Active);
            Assert.IsType<XtraChartsLocalizer>(ChartLocalizer.Active);
        }

        [Fact]
        public void OtherArgumentCountShowsNoticeAndExitsWithZero()
        {
            string exe = typeof(frmMain_JKZ).Assembly.Location;
            // One argument, alice, takes the path that is not the two-argument one.
            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" alice") { UseShellExecute = false });
            // --sync waits until a visible window appears, and the pattern "." matches any
            // non-empty title.
            string window = Run("xdotool", "search --sync --onlyvisible --name .");
            Assert.Equal("提示", Run("xdotool", "getwindowname " + window));
            // Return presses the default button, which closes the notice so the program can exit.
            Run("xdotool", "key --window " + window + " Return");
            Assert.True(program.WaitForExit(30000));
            Assert.Equal(0, program.ExitCode);
        }

        [Fact]
        public void ExceptionReportHoldsDetailsOrFallback()
        {
            string report = (string)Call("GetExceptionMsg", new InvalidOperationException("外层", new ArgumentException("内层")), "备用");
            Assert.Contains("【操作错误类型】：InvalidOperationException", report);
            Assert.Contains("【操作错误信息】：外层", report);
            Assert.Contains("【导致当前异常的实例】：System.ArgumentException: 内层", report);
            // With a null exception, the report holds only the fallback text under its own
            // heading.
            Assert.Contains("【未处理操作错误】：备用", (string)Call("GetExceptionMsg", null, "备用"));
        }
    }
}
