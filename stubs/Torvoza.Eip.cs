// Stand-in for the host's library: the signed-in user's access rights, its grid control and its
// Excel export (handed to ClosedXML).
namespace Torvoza.Eip
{
    using ClosedXML.Excel;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public static class AccessRightManager
    {
        /// <summary>
        /// The signed-in user's rights are the comma-separated keys in EIP_RIGHTS.
        /// </summary>
        public static bool IsHaveRight(string key)
        {
            return (Environment.GetEnvironmentVariable("EIP_RIGHTS") ?? "").Split(',').Contains(key);
        }
    }

    public class BandGridControl : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public BandGridControl()
        {
            base.Controls.Add(this.grid);
        }

        public DataTable DataSource
        {
            get { return this.grid.DataSource as DataTable; }
            set { this.grid.DataSource = value; }
        }

        public bool AddTopEmptyBand { get; set; }

        public bool AloneWhenEmptyBand { get; set; }

        public char BandedSeparator { get; set; }

        public string DefaultFixFieldList { get; set; }

        public bool DefaultFixToLeft { get; set; }

        public string NoVisibleFieldList { get; set; }

        public string ShowBands { get; set; }

        public bool ShowExportMenu { get; set; }
    }

    public static class BusinessCommon
    {
        /// <summary>
        /// Writes a header row of the column names, then the rows, to fileName.xlsx.
        /// </summary>
        public static void ExportToExcel(DataTable table, string fileName)
        {
            using (XLWorkbook book = new XLWorkbook())
            {
                book.Worksheets.Add("Sheet1").Cell(1, 1).InsertTable(table);
                book.SaveAs(fileName + ".xlsx");
            }
        }
    }
}
