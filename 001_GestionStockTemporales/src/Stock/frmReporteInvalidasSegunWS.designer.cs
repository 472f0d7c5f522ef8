namespace GestionStockTemporales.Stock
{
    partial class frmReporteInvalidasSegunWS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteInvalidasSegunWS));
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ExportarExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlInsumosSinSaldo = new DevExpress.XtraGrid.GridControl();
            this.gridViewInsumosSinSaldo = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInsumosSinSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInsumosSinSaldo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Location = new System.Drawing.Point(484, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 33);
            this.label1.TabIndex = 75;
            this.label1.Text = "Advertencia: En caso de figurar operaciones liberadas se debe a un error en el web" +
    " service";
            // 
            // btn_ExportarExcel
            // 
            this.btn_ExportarExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExportarExcel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btn_ExportarExcel.Location = new System.Drawing.Point(742, 18);
            this.btn_ExportarExcel.Name = "btn_ExportarExcel";
            this.btn_ExportarExcel.Size = new System.Drawing.Size(167, 33);
            this.btn_ExportarExcel.TabIndex = 73;
            this.btn_ExportarExcel.Text = "Exportar a Excel";
            this.btn_ExportarExcel.Click += new System.EventHandler(this.btn_ExportarExcel_Click);
            // 
            // gridControlInsumosSinSaldo
            // 
            this.gridControlInsumosSinSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlInsumosSinSaldo.Location = new System.Drawing.Point(12, 12);
            this.gridControlInsumosSinSaldo.MainView = this.gridViewInsumosSinSaldo;
            this.gridControlInsumosSinSaldo.Name = "gridControlInsumosSinSaldo";
            this.gridControlInsumosSinSaldo.Size = new System.Drawing.Size(908, 443);
            this.gridControlInsumosSinSaldo.TabIndex = 74;
            this.gridControlInsumosSinSaldo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewInsumosSinSaldo});
            // 
            // gridViewInsumosSinSaldo
            // 
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.EvenRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.EvenRow.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(133)))), ((int)(((byte)(195)))));
            this.gridViewInsumosSinSaldo.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(109)))), ((int)(((byte)(189)))));
            this.gridViewInsumosSinSaldo.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(139)))), ((int)(((byte)(206)))));
            this.gridViewInsumosSinSaldo.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(216)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(201)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(201)))), ((int)(((byte)(254)))));
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewInsumosSinSaldo.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewInsumosSinSaldo.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(170)))), ((int)(((byte)(225)))));
            this.gridViewInsumosSinSaldo.Appearance.HideSelectionRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(155)))), ((int)(((byte)(215)))));
            this.gridViewInsumosSinSaldo.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HideSelectionRow.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.OddRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.OddRow.Options.UseBorderColor = true;
            this.gridViewInsumosSinSaldo.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.Preview.Font = new System.Drawing.Font("Verdana", 7.5F);
            this.gridViewInsumosSinSaldo.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(155)))), ((int)(((byte)(215)))));
            this.gridViewInsumosSinSaldo.Appearance.Preview.Options.UseFont = true;
            this.gridViewInsumosSinSaldo.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridViewInsumosSinSaldo.Appearance.Row.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.Row.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.Row.Options.UseTextOptions = true;
            this.gridViewInsumosSinSaldo.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewInsumosSinSaldo.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
            this.gridViewInsumosSinSaldo.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(155)))), ((int)(((byte)(215)))));
            this.gridViewInsumosSinSaldo.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewInsumosSinSaldo.Appearance.TopNewRow.BackColor = System.Drawing.Color.White;
            this.gridViewInsumosSinSaldo.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(184)))), ((int)(((byte)(251)))));
            this.gridViewInsumosSinSaldo.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewInsumosSinSaldo.GridControl = this.gridControlInsumosSinSaldo;
            this.gridViewInsumosSinSaldo.Name = "gridViewInsumosSinSaldo";
            this.gridViewInsumosSinSaldo.OptionsFind.AlwaysVisible = true;
            this.gridViewInsumosSinSaldo.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridViewInsumosSinSaldo.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewInsumosSinSaldo.OptionsView.EnableAppearanceOddRow = true;
            // 
            // frmReporteInvalidasSegunWS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 467);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_ExportarExcel);
            this.Controls.Add(this.gridControlInsumosSinSaldo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmReporteInvalidasSegunWS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte invalidas segun Web Service";
            this.Load += new System.EventHandler(this.frmReporteInvalidasSegunWS_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReporteInvalidasSegunWS_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInsumosSinSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInsumosSinSaldo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btn_ExportarExcel;
        private DevExpress.XtraGrid.GridControl gridControlInsumosSinSaldo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInsumosSinSaldo;
    }
}
