using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace GestionStockTemporales.Stock
{
    /// <summary>
    /// Read-only window listing the rows it is given, with search, export to a spreadsheet and
    /// Escape to close. The report windows of frmVerDescarga derive from it and only supply their
    /// list and title. It never loads or changes data itself.
    /// </summary>
    public class frmVerListado : Form
    {
        private GridControl gridControlListado;
        private GridView gridViewListado;
        private SimpleButton btn_ExportarExcel;
        private IList _list;
        private string _titulo;
        private IContainer components = null;

        /// <summary>
        /// The list is kept by reference and only bound to the grid at Load, like
        /// frmVerTemporalesVencidas. Its element type gives the columns, one per public property.
        /// </summary>
        protected frmVerListado(IList list, string titulo)
        {
            InitializeComponent();
            _list = list;
            _titulo = titulo;
            this.Text = titulo;
        }

        private void frmVerListado_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so Escape closes even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void frmVerListado_Load(object sender, EventArgs e)
        {
            gridControlListado.DataSource = _list;
            // The footer shows the row count under the first column, as the other list windows do.
            if (this.gridViewListado.Columns.Count > 0)
            {
                this.gridViewListado.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                this.gridViewListado.Columns[0].SummaryItem.DisplayFormat = "Total de registros:{0}";
            }
            this.gridViewListado.BestFitColumns();
        }

        private void btn_ExportarExcel_Click(object sender, EventArgs e)
        {
            GestionStockTemporalesDA.Utils.ExportToExcel(gridViewListado, _titulo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControlListado = new GridControl();
            this.gridViewListado = new GridView();
            this.btn_ExportarExcel = new SimpleButton();
            ((ISupportInitialize)(this.gridControlListado)).BeginInit();
            ((ISupportInitialize)(this.gridViewListado)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlListado
            // 
            this.gridControlListado.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlListado.Location = new Point(12, 56);
            this.gridControlListado.MainView = this.gridViewListado;
            this.gridControlListado.Name = "gridControlListado";
            this.gridControlListado.Size = new Size(908, 399);
            this.gridControlListado.TabIndex = 0;
            this.gridControlListado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewListado });
            // 
            // gridViewListado
            // 
            this.gridViewListado.GridControl = this.gridControlListado;
            this.gridViewListado.Name = "gridViewListado";
            this.gridViewListado.OptionsBehavior.Editable = false;
            this.gridViewListado.OptionsBehavior.ReadOnly = true;
            this.gridViewListado.OptionsFind.AlwaysVisible = true;
            this.gridViewListado.OptionsView.ShowFooter = true;
            // 
            // btn_ExportarExcel
            // 
            this.btn_ExportarExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_ExportarExcel.Location = new Point(753, 12);
            this.btn_ExportarExcel.Name = "btn_ExportarExcel";
            this.btn_ExportarExcel.Size = new Size(167, 33);
            this.btn_ExportarExcel.TabIndex = 1;
            this.btn_ExportarExcel.Text = "Exportar a Excel";
            this.btn_ExportarExcel.Click += new EventHandler(this.btn_ExportarExcel_Click);
            // 
            // frmVerListado
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(932, 467);
            this.Controls.Add(this.btn_ExportarExcel);
            this.Controls.Add(this.gridControlListado);
            this.KeyPreview = true;
            this.Name = "frmVerListado";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmVerListado_Load);
            this.KeyDown += new KeyEventHandler(this.frmVerListado_KeyDown);
            ((ISupportInitialize)(this.gridControlListado)).EndInit();
            ((ISupportInitialize)(this.gridViewListado)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
