/*
 * Shows the temporary imports on Load and refreshes them after each of the two modal windows it
 * opens, so changes made there appear without reopening the program. Both buttons follow one
 * pattern: ShowDialog blocks until the child window closes, then the grid is bound to a fresh
 * table fetched from SqlFactoryDA.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GestionStockTemporalesDA;

namespace GestionStockTemporales
{
    /// <summary>
    /// Main window: lists the temporary imports (view V_mainForm_Temporales) and opens the two
    /// flows, a new operation from a catalogue and the exports pending discharge.
    /// </summary>
    public class frmMain : Form
    {
        private SimpleButton btn_GenerarOperacion;
        private SimpleButton btn_Exportaciones;
        private GridControl gridControlTemporales;
        private GridView gridViewTemporales;
        private IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            loadTemporales();
        }

        private void loadTemporales()
        {
            // A null table (an error, already logged) leaves the grid empty.
            gridControlTemporales.DataSource = SqlFactoryDA.getTemporalesDA().getAllTemporales();
            // Widths are fitted again after each rebind so they follow the contents of the new
            // rows.
            gridViewTemporales.BestFitColumns();
        }

        /// <summary>
        /// Each window runs its own flow, discharge window included, so the list is only reloaded
        /// once it closes.
        /// </summary>
        private void btn_GenerarOperacion_Click(object sender, EventArgs e)
        {
            Operacion.frmGenerarOperacion frm = new Operacion.frmGenerarOperacion();
            frm.ShowDialog();
            // The dialog result is not read, so the list reloads even when the window was closed
            // without doing anything.
            loadTemporales();
        }

        private void btn_Exportaciones_Click(object sender, EventArgs e)
        {
            frmVerExportaciones frm = new frmVerExportaciones();
            frm.ShowDialog();
            // Same as the operation flow: the reload runs only after the exports window has
            // closed.
            loadTemporales();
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
            this.btn_GenerarOperacion = new SimpleButton();
            this.btn_Exportaciones = new SimpleButton();
            this.gridControlTemporales = new GridControl();
            this.gridViewTemporales = new GridView();
            ((ISupportInitialize)(this.gridControlTemporales)).BeginInit();
            ((ISupportInitialize)(this.gridViewTemporales)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_GenerarOperacion
            // 
            this.btn_GenerarOperacion.Location = new Point(12, 12);
            this.btn_GenerarOperacion.Name = "btn_GenerarOperacion";
            this.btn_GenerarOperacion.Size = new Size(150, 33);
            this.btn_GenerarOperacion.TabIndex = 0;
            this.btn_GenerarOperacion.Text = "Generar operación";
            this.btn_GenerarOperacion.Click += new EventHandler(this.btn_GenerarOperacion_Click);
            // 
            // btn_Exportaciones
            // 
            this.btn_Exportaciones.Location = new Point(174, 12);
            this.btn_Exportaciones.Name = "btn_Exportaciones";
            this.btn_Exportaciones.Size = new Size(150, 33);
            this.btn_Exportaciones.TabIndex = 1;
            this.btn_Exportaciones.Text = "Exportaciones";
            this.btn_Exportaciones.Click += new EventHandler(this.btn_Exportaciones_Click);
            // 
            // gridControlTemporales
            // 
            this.gridControlTemporales.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlTemporales.Location = new Point(12, 56);
            this.gridControlTemporales.MainView = this.gridViewTemporales;
            this.gridControlTemporales.Name = "gridControlTemporales";
            this.gridControlTemporales.Size = new Size(908, 449);
            this.gridControlTemporales.TabIndex = 3;
            this.gridControlTemporales.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewTemporales });
            // 
            // gridViewTemporales
            // 
            this.gridViewTemporales.GridControl = this.gridControlTemporales;
            this.gridViewTemporales.Name = "gridViewTemporales";
            this.gridViewTemporales.OptionsBehavior.Editable = false;
            this.gridViewTemporales.OptionsFind.AlwaysVisible = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(932, 517);
            this.Controls.Add(this.gridControlTemporales);
            this.Controls.Add(this.btn_Exportaciones);
            this.Controls.Add(this.btn_GenerarOperacion);
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Gestión de stock de temporales";
            this.Load += new EventHandler(this.frmMain_Load);
            ((ISupportInitialize)(this.gridControlTemporales)).EndInit();
            ((ISupportInitialize)(this.gridViewTemporales)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
