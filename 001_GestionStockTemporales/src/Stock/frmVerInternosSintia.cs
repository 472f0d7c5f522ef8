/*
 * Runs the SINTIA date search through SqlFactoryDA on Load and again on each Buscar, binding the
 * returned table straight to the grid, which builds its columns from it. Aceptar and a
 * double-click share one selection path, which reads the focused row's interno column and ends the
 * dialog with OK. A caller should therefore check DialogResult before using Interno.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GestionStockTemporalesDA;

namespace GestionStockTemporales.Stock
{
    /// <summary>
    /// Lists the SINTIA folders opened between two dates and hands back the chosen one in
    /// Interno. Closed without a choice, Interno stays empty.
    /// </summary>
    public class frmVerInternosSintia : Form
    {
        private DateTimePicker dtpDesde;
        private DateTimePicker dtpHasta;
        private SimpleButton btn_Buscar;
        private SimpleButton btn_Aceptar;
        private GridControl gridControlInternos;
        private GridView gridViewInternos;
        private IContainer components = null;

        public string Interno { get; private set; } = "";

        public frmVerInternosSintia()
        {
            InitializeComponent();
        }

        private void frmVerInternosSintia_Load(object sender, EventArgs e)
        {
            // Hasta is set before desde, both from today's date. With today on 15 March, the first
            // search covers 15 February 00:00 to 15 March 23:59:59.
            dtpHasta.Value = DateTime.Today;
            dtpDesde.Value = DateTime.Today.AddMonths(-1);
            loadInternos();
        }

        private void loadInternos()
        {
            // The query compares with BETWEEN, so hasta is taken to the last second of its day to
            // include the folders opened that day. A null table (an error) leaves the grid empty.
            DateTime desde = dtpDesde.Value.Date;
            DateTime hasta = dtpHasta.Value.Date.AddDays(1).AddSeconds(-1);
            gridControlInternos.DataSource = SqlFactoryDA.getSintiaDA().getInternosFromSintia(desde, hasta);
            gridViewInternos.BestFitColumns();
        }

        private void btn_Buscar_Click(object sender, EventArgs e)
        {
            loadInternos();
        }

        /// <summary>
        /// Takes the interno of the focused row. With no rows nothing is chosen and the window
        /// stays open.
        /// </summary>
        private void seleccionarInterno()
        {
            if (gridViewInternos.RowCount > 0 && gridViewInternos.FocusedRowHandle >= 0)
            {
                // The returned table must have a column named interno, since the grid takes its
                // columns from that table.
                Interno = gridViewInternos.GetRowCellValue(gridViewInternos.FocusedRowHandle, gridViewInternos.Columns["interno"]).ToString();
                // Setting DialogResult is what lets a caller using ShowDialog tell a choice from a
                // plain close.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btn_Aceptar_Click(object sender, EventArgs e)
        {
            seleccionarInterno();
        }

        private void gridViewInternos_DoubleClick(object sender, EventArgs e)
        {
            // Takes whichever row is focused, the same way Aceptar does, without checking where in
            // the view the click landed.
            seleccionarInterno();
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
            this.dtpDesde = new DateTimePicker();
            this.dtpHasta = new DateTimePicker();
            this.btn_Buscar = new SimpleButton();
            this.btn_Aceptar = new SimpleButton();
            this.gridControlInternos = new GridControl();
            this.gridViewInternos = new GridView();
            ((ISupportInitialize)(this.gridControlInternos)).BeginInit();
            ((ISupportInitialize)(this.gridViewInternos)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpDesde
            // 
            this.dtpDesde.Format = DateTimePickerFormat.Short;
            this.dtpDesde.Location = new Point(12, 17);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new Size(110, 20);
            this.dtpDesde.TabIndex = 0;
            // 
            // dtpHasta
            // 
            this.dtpHasta.Format = DateTimePickerFormat.Short;
            this.dtpHasta.Location = new Point(134, 17);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new Size(110, 20);
            this.dtpHasta.TabIndex = 1;
            // 
            // btn_Buscar
            // 
            this.btn_Buscar.Location = new Point(256, 12);
            this.btn_Buscar.Name = "btn_Buscar";
            this.btn_Buscar.Size = new Size(100, 30);
            this.btn_Buscar.TabIndex = 2;
            this.btn_Buscar.Text = "Buscar";
            this.btn_Buscar.Click += new EventHandler(this.btn_Buscar_Click);
            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Aceptar.Location = new Point(472, 12);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new Size(100, 30);
            this.btn_Aceptar.TabIndex = 4;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.Click += new EventHandler(this.btn_Aceptar_Click);
            // 
            // gridControlInternos
            // 
            this.gridControlInternos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlInternos.Location = new Point(12, 54);
            this.gridControlInternos.MainView = this.gridViewInternos;
            this.gridControlInternos.Name = "gridControlInternos";
            this.gridControlInternos.Size = new Size(560, 345);
            this.gridControlInternos.TabIndex = 3;
            this.gridControlInternos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewInternos });
            // 
            // gridViewInternos
            // 
            this.gridViewInternos.GridControl = this.gridControlInternos;
            this.gridViewInternos.Name = "gridViewInternos";
            this.gridViewInternos.OptionsBehavior.Editable = false;
            this.gridViewInternos.OptionsFind.AlwaysVisible = true;
            this.gridViewInternos.DoubleClick += new EventHandler(this.gridViewInternos_DoubleClick);
            // 
            // frmVerInternosSintia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 411);
            this.Controls.Add(this.gridControlInternos);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.btn_Buscar);
            this.Controls.Add(this.dtpHasta);
            this.Controls.Add(this.dtpDesde);
            this.Name = "frmVerInternosSintia";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Internos Sintia";
            this.Load += new EventHandler(this.frmVerInternosSintia_Load);
            ((ISupportInitialize)(this.gridControlInternos)).EndInit();
            ((ISupportInitialize)(this.gridViewInternos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
