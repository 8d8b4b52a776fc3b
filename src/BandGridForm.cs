/*
 * Shows a detail table in a banded grid dialog and lets the user export it to Excel or close the
 * dialog. The grid field is public, so its DataSource can be set from outside before the form is
 * shown. The export and confirm buttons and the Escape key are wired in InitializeComponent.
 */
namespace Torvoza.Plugin
{
    using DevExpress.XtraEditors;
    using Torvoza.Eip;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class BandGridForm : XtraForm
    {
        private SimpleButton btnExport;
        private IContainer components = null;
        public BandGridControl bandGridControl1;
        private SimpleButton simpleButton1;

        public BandGridForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This handler only sees Escape because InitializeComponent sets KeyPreview to true, which
        /// routes keys to the form before the focused grid gets them.
        /// </summary>
        private void BandGridForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// The source table is copied so that renaming columns for the export leaves the grid's own
        /// column names unchanged. The table must contain all four named columns, and an empty or
        /// missing source exports nothing.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DataTable copy = this.bandGridControl1.DataSource?.Copy();
            if ((copy != null) && (copy.Rows.Count > 0))
            {
                copy.Columns["PureceiptID"].ColumnName = "厂家来货单据编号";
                copy.Columns["Goods_No"].ColumnName = "货号";
                copy.Columns["Goods_Name"].ColumnName = "货品名称";
                copy.Columns["UnitPrice"].ColumnName = "当前采购价";
                BusinessCommon.ExportToExcel(copy, "缺少的货品");
            }
        }

        private DataTable CreateDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Goods_No", typeof(string));
            table.Columns.Add("Goods_Name", typeof(string));
            table.Columns.Add("ColorID", typeof(string));
            table.Columns.Add("Color", typeof(string));
            table.Columns.Add("Long", typeof(string));
            table.Columns.Add("Size", typeof(string));
            table.Columns.Add("Quantity", typeof(decimal));
            table.Columns.Add("StockQuantity", typeof(decimal));
            table.Columns.Add("DifferenceQuantity", typeof(decimal));
            return table;
        }

        /// <summary>
        /// This frees the designer container if one was created, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bandGridControl1 = new BandGridControl();
            this.btnExport = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            base.SuspendLayout();
            this.bandGridControl1.AddTopEmptyBand = false;
            this.bandGridControl1.AloneWhenEmptyBand = true;
            this.bandGridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.bandGridControl1.BandedSeparator = '$';
            this.bandGridControl1.DataSource = null;
            this.bandGridControl1.DefaultFixFieldList = null;
            this.bandGridControl1.DefaultFixToLeft = true;
            this.bandGridControl1.Location = new Point(0, 0);
            this.bandGridControl1.Name = "bandGridControl1";
            this.bandGridControl1.NoVisibleFieldList = null;
            this.bandGridControl1.ShowBands = null;
            this.bandGridControl1.ShowExportMenu = true;
            this.bandGridControl1.Size = new Size(759, 371);
            this.bandGridControl1.TabIndex = 0;
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExport.Location = new Point(564, 386);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.simpleButton1.Location = new Point(659, 386);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(75, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(757, 412);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.btnExport);
            base.Controls.Add(this.bandGridControl1);
            base.KeyPreview = true;
            base.Name = "BandGridForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "明细";
            base.KeyDown += new KeyEventHandler(this.BandGridForm_KeyDown);
            base.ResumeLayout(false);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
