// Stand-in for DevExpress and DevExpress.LocalizationCHS, which no registry here serves:
// only what src/Program.cs calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
    public static class XtraMessageBox {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // This stub shows a plain Windows Forms MessageBox, unlike DevExpress, whose
            // XtraMessageBox draws its own skinned dialog.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress {
    public class ActiveLocalizer<T> where T : ActiveLocalizer<T> {
        public static T Active { get; set; }
    }
}

namespace DevExpress.XtraBars.Localization { public class BarLocalizer : ActiveLocalizer<BarLocalizer> { } }
namespace DevExpress.XtraEditors.Controls { public class Localizer : ActiveLocalizer<Localizer> { } }
namespace DevExpress.XtraGrid.Localization { public class GridLocalizer : ActiveLocalizer<GridLocalizer> { } }
namespace DevExpress.XtraNavBar { public class NavBarLocalizer : ActiveLocalizer<NavBarLocalizer> { } }
namespace DevExpress.XtraPrinting.Localization { public class PreviewLocalizer : ActiveLocalizer<PreviewLocalizer> { } }
namespace DevExpress.XtraReports.Localization { public class ReportLocalizer : ActiveLocalizer<ReportLocalizer> { } }
namespace DevExpress.XtraTreeList.Localization { public class TreeListLocalizer : ActiveLocalizer<TreeListLocalizer> { } }
namespace DevExpress.XtraCharts.Localization { public class ChartLocalizer : ActiveLocalizer<ChartLocalizer> { } }

namespace DevExpress.LocalizationCHS {
    /// <summary>
    /// These classes carry no translated strings in this stub, unlike DevExpress.LocalizationCHS,
    /// whose localizers return Chinese interface text.
    /// </summary>
    public class XtraBarsLocalizer : XtraBars.Localization.BarLocalizer { }
    public class XtraEditorsLocalizer : XtraEditors.Controls.Localizer { }
    public class XtraGridLocalizer : XtraGrid.Localization.GridLocalizer { }
    public class XtraNavBarLocalizer : XtraNavBar.NavBarLocalizer { }
    public class XtraPrintingLocalizer : XtraPrinting.Localization.PreviewLocalizer { }
    public class XtraReportsLocalizer : XtraReports.Localization.ReportLocalizer { }
    public class XtraTreeListLocalizer : XtraTreeList.Localization.TreeListLocalizer { }
    public class XtraChartsLocalizer : XtraCharts.Localization.ChartLocalizer { }
}
