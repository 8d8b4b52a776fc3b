/*
 * Drives BandGridForm without a user. Show binds a table and pumps messages so the window is live,
 * Click presses a button found by its caption, and Goods builds a four-column goods table. The
 * tests check that export writes nothing when there are no rows, that headers are renamed only in
 * the written workbook, and that both confirm and Escape close the form.
 */
namespace Torvoza.Plugin.Tests
{
    using ClosedXML.Excel;
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class BandGridFormTests
    {
        private static BandGridForm Show(DataTable table)
        {
            BandGridForm form = new BandGridForm();
            form.bandGridControl1.DataSource = table;
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Click(BandGridForm form, string text)
        {
            // Single fails the test unless exactly one Button placed directly on the form carries
            // that caption.
            form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
            Application.DoEvents();
        }

        private static DataTable Goods(int rows)
        {
            DataTable table = new DataTable();
            foreach (string name in new[] { "PureceiptID", "Goods_No", "Goods_Name", "UnitPrice" })
            {
                table.Columns.Add(name);
            }
            for (int i = 1; i <= rows; i++)
            {
                // Row i holds R{i}, G{i}, 货品{i} and "{i}.5", so Goods(2) ends with R2, G2, 货品2 and
                // 2.5.
                table.Rows.Add("R" + i, "G" + i, "货品" + i, i + ".5");
            }
            return table;
        }

        [Fact]
        public void ExportWritesChineseHeadersToACopy()
        {
            // A fresh working directory keeps an export file left by an earlier run out of the
            // checks; the change is process-wide.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Both an empty table and no table at all must leave no file behind.
            foreach (DataTable none in new[] { Goods(0), null })
            {
                using (BandGridForm form = Show(none))
                {
                    Click(form, "导出");
                }
                Assert.False(File.Exists("缺少的货品.xlsx"));
            }
            using (BandGridForm form = Show(Goods(2)))
            {
                Click(form, "导出");
                // The grid's own table keeps its column names, so the export renamed only a copy.
                Assert.Equal("PureceiptID", form.bandGridControl1.DataSource.Columns[0].ColumnName);
            }
            using (XLWorkbook book = new XLWorkbook("缺少的货品.xlsx"))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                Assert.Equal(new[] { "厂家来货单据编号", "货号", "货品名称", "当前采购价" }, sheet.Row(1).Cells(1, 4).Select(c => c.GetString()));
                Assert.Equal(new[] { "R1", "G1", "货品1", "1.5" }, sheet.Row(2).Cells(1, 4).Select(c => c.GetString()));
                Assert.Equal("R2", sheet.Cell(3, 1).GetString());
            }
        }

        [Fact]
        public void ConfirmAndEscapeClose()
        {
            BandGridForm form = Show(Goods(1));
            Click(form, "确定");
            Assert.True(form.IsDisposed);
            form = Show(Goods(1));
            // The key goes to the focused grid, as a key press would; KeyPreview lets the form see it.
            Control grid = form.bandGridControl1.Controls[0];
            // 0x100 is WM_KEYDOWN and the wParam carries the Escape key code; reflection is needed
            // because WndProc is protected.
            object[] keyDown = { Message.Create(grid.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero) };
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, keyDown);
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }
    }
}
