// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms), which cannot be had here.
// It shows the report's parameters and rows as plain text.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Imitates the viewer with a read-only monospace text box; only ReportSource has an effect,
    /// and the other properties are stored but never read.
    /// </summary>
    public enum ToolPanelViewType { None, GroupTree, ParameterPanel }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox texto = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9) };
        private object reportSource;

        public CrystalReportViewer() { Controls.Add(texto); }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; texto.Text = (value as ReportDocument)?.Texto().Replace("\n", "\r\n").Replace("\r\r", "\r") ?? ""; }
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public bool ShowExportButton { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;
    }
}
