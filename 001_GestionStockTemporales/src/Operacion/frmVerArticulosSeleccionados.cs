/*
 * Shows the caller's list of Producto items in a read-only, searchable grid and closes when Escape
 * is pressed. The constructor stores the list, Load binds it to the grid, and formatGrilla then
 * sets captions and column order, hides Seleccionado and adds a row-count footer.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GestionStockTemporales.Operacion
{
    public class frmVerArticulosSeleccionados : Form
    {
        private GridControl gridControlArticulos;
        private GridView gridViewArticulos;
        private IContainer components = null;


        private List<Producto> list = new List<Producto>();
        public frmVerArticulosSeleccionados(List<Producto> _list)
        {
            InitializeComponent();
            list.Clear();
            // Keeps the caller's own list object rather than a copy, so the grid binds to that
            // same instance.
            list = _list;            
        }

        private void frmVerArticulosSeleccionados_Load(object sender, EventArgs e)
        {
            // Binding first matters, because the grid creates its columns from the Producto
            // properties, and formatGrilla looks those columns up by name.
            gridControlArticulos.DataSource = list;
            gridViewArticulos.OptionsBehavior.Editable = false;
            formatGrilla();
        }
        private void formatGrilla()
        {
            // Column names must match Producto property names.
            gridViewArticulos.Columns["Idarticulo"].Caption = "Producto";
            gridViewArticulos.Columns["Ncm"].Caption = "Posición arancelaria";
            gridViewArticulos.Columns["Sufijos"].Caption = "Sufijos";
            gridViewArticulos.Columns["Idarticulo"].VisibleIndex = 0;
            gridViewArticulos.Columns["Ncm"].VisibleIndex = 1;
            gridViewArticulos.Columns["Sufijos"].VisibleIndex = 2;
            gridViewArticulos.Columns["Seleccionado"].Visible = false;
            gridViewArticulos.OptionsView.ShowFooter = true;
            gridViewArticulos.OptionsPrint.AutoWidth = false;
            gridViewArticulos.OptionsBehavior.Editable = false;
            // The count appears because ShowFooter is on, for example three products give "Total
            // de registros:3".
            gridViewArticulos.Columns["Idarticulo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gridViewArticulos.Columns["Idarticulo"].SummaryItem.DisplayFormat = "Total de registros:{0}";
            gridViewArticulos.BestFitColumns();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form even while the grid
        /// has focus.
        /// </summary>
        private void frmVerArticulosSeleccionados_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVerArticulosSeleccionados));
            this.gridControlArticulos = new GridControl();
            this.gridViewArticulos = new GridView();
            ((ISupportInitialize)(this.gridControlArticulos)).BeginInit();
            ((ISupportInitialize)(this.gridViewArticulos)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlArticulos
            // 
            this.gridControlArticulos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridControlArticulos.Location = new Point(1, -1);
            this.gridControlArticulos.MainView = this.gridViewArticulos;
            this.gridControlArticulos.Name = "gridControlArticulos";
            this.gridControlArticulos.Size = new Size(987, 453);
            this.gridControlArticulos.TabIndex = 65;
            this.gridControlArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewArticulos});
            // 
            // gridViewArticulos
            // 
            this.gridViewArticulos.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.ColumnFilterButton.ForeColor = Color.White;
            this.gridViewArticulos.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(170, 216, 254);
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(170, 216, 254);
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Empty.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.Empty.BackColor2 = Color.White;
            this.gridViewArticulos.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.EvenRow.BackColor = Color.FromArgb(247, 251, 255);
            this.gridViewArticulos.Appearance.EvenRow.BorderColor = Color.FromArgb(247, 251, 255);
            this.gridViewArticulos.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FilterCloseButton.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.FilterCloseButton.ForeColor = Color.White;
            this.gridViewArticulos.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FilterPanel.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.FilterPanel.BackColor2 = Color.White;
            this.gridViewArticulos.Appearance.FilterPanel.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FixedLine.BackColor = Color.FromArgb(59, 133, 195);
            this.gridViewArticulos.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FocusedCell.BackColor = Color.White;
            this.gridViewArticulos.Appearance.FocusedCell.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FocusedRow.BackColor = Color.FromArgb(38, 109, 189);
            this.gridViewArticulos.Appearance.FocusedRow.BorderColor = Color.FromArgb(59, 139, 206);
            this.gridViewArticulos.Appearance.FocusedRow.ForeColor = Color.White;
            this.gridViewArticulos.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.FooterPanel.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.FooterPanel.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.FooterPanel.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.GroupButton.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.GroupButton.BorderColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.GroupFooter.BackColor = Color.FromArgb(170, 216, 254);
            this.gridViewArticulos.Appearance.GroupFooter.BorderColor = Color.FromArgb(170, 216, 254);
            this.gridViewArticulos.Appearance.GroupFooter.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.GroupPanel.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.GroupPanel.BackColor2 = Color.White;
            this.gridViewArticulos.Appearance.GroupPanel.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.GroupRow.BackColor = Color.FromArgb(170, 216, 254);
            this.gridViewArticulos.Appearance.GroupRow.BorderColor = Color.FromArgb(170, 216, 254);
            this.gridViewArticulos.Appearance.GroupRow.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.BackColor = Color.FromArgb(139, 201, 254);
            this.gridViewArticulos.Appearance.HeaderPanel.BorderColor = Color.FromArgb(139, 201, 254);
            this.gridViewArticulos.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewArticulos.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewArticulos.Appearance.HideSelectionRow.BackColor = Color.FromArgb(105, 170, 225);
            this.gridViewArticulos.Appearance.HideSelectionRow.BorderColor = Color.FromArgb(83, 155, 215);
            this.gridViewArticulos.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.HorzLine.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.OddRow.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.OddRow.BorderColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.OddRow.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewArticulos.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.gridViewArticulos.Appearance.Preview.ForeColor = Color.FromArgb(83, 155, 215);
            this.gridViewArticulos.Appearance.Preview.Options.UseFont = true;
            this.gridViewArticulos.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Row.BackColor = Color.FromArgb(247, 251, 255);
            this.gridViewArticulos.Appearance.Row.ForeColor = Color.Black;
            this.gridViewArticulos.Appearance.Row.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.Row.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewArticulos.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewArticulos.Appearance.RowSeparator.BackColor = Color.FromArgb(236, 246, 255);
            this.gridViewArticulos.Appearance.RowSeparator.BackColor2 = Color.White;
            this.gridViewArticulos.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.SelectedRow.BackColor = Color.FromArgb(83, 155, 215);
            this.gridViewArticulos.Appearance.SelectedRow.ForeColor = Color.White;
            this.gridViewArticulos.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewArticulos.Appearance.TopNewRow.BackColor = Color.White;
            this.gridViewArticulos.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewArticulos.Appearance.VertLine.BackColor = Color.FromArgb(104, 184, 251);
            this.gridViewArticulos.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewArticulos.GridControl = this.gridControlArticulos;
            this.gridViewArticulos.Name = "gridViewArticulos";
            this.gridViewArticulos.OptionsFind.AlwaysVisible = true;
            this.gridViewArticulos.OptionsFind.FindMode = FindMode.Always;
            this.gridViewArticulos.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewArticulos.OptionsView.EnableAppearanceOddRow = true;
            // 
            // frmVerArticulosSeleccionados
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(988, 450);
            this.Controls.Add(this.gridControlArticulos);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmVerArticulosSeleccionados";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Articulos seleccionados";
            this.Load += new EventHandler(this.frmVerArticulosSeleccionados_Load);
            this.KeyDown += new KeyEventHandler(this.frmVerArticulosSeleccionados_KeyDown);
            ((ISupportInitialize)(this.gridControlArticulos)).EndInit();
            ((ISupportInitialize)(this.gridViewArticulos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
