/*
 * Reviews and confirms an automatic discharge of stock against a list of needed inputs. On load it
 * shows the needs and their totals per code, CTIT and product. "Iniciar proceso" then loads stock
 * rows on a worker thread and matches each need against unexpired, released rows of the same input
 * code in due-date order. It builds discharge rows plus side lists of expired, unextended,
 * unreleased and soon-due declarations. The other menu actions read those shared list fields to
 * export the grids, check the discharge against fetched balances, transfer it, or save it.
 * Processing runs once per form instance, and save and transfer are meant to follow it.
 */
using GestionStockTemporales.Stock.Vencimientos;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GestionStockTemporales.Stock
{
    public partial class frmVerDescarga : System.Windows.Forms.Form
    {
        /// <summary>
        /// Products received from the caller. This form only passes them to
        /// transferirArticulosByInterno, together with the unified discharge rows.
        /// </summary>
        private List<Producto> _listProductos = new List<Producto>();
        /// <summary>
        /// Needs received from the caller, held by reference and not copied. DescargaAutomatica
        /// re-sorts this field into a new list of the same Insumo objects and changes them in
        /// place. It lowers Cantidad_insumo by what each stock row covers, sets Procesado and, for
        /// a provisional run, sets Fecha_oficializacion. Later sums over this list therefore see
        /// the remaining need, not the original one.
        /// </summary>
        private List<Insumo> _listInsumosNecesarios = new List<Insumo>();
        /// <summary>
        /// One row per code, CTIT and product, built on load from the original needs. It is also
        /// the argument of the stock query in loadAllStock, so it must be filled before processing
        /// starts.
        /// </summary>
        private List<Insumo> _lisInsumosCantidadTotal = new List<Insumo>();
        /// <summary>
        /// Every stock row returned by the query. DescargaAutomatica sorts this list and, as needs
        /// are covered, lowers the balances and raises the discharged counters on these rows. A
        /// draw for one need therefore reduces what the next need finds on the same row.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listStockAllDataBase = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Discharge rows, one per stock row drawn for one need. This list is the data source of
        /// the lower grid and is read by the balance check, the unified transfer and SaveStock.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listDescargaEnStock = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Expired declarations that do have an extension date, one per Despacho after processing.
        /// SaveStock receives this list along with the discharge.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listStockTemporalesVencidas = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Expired declarations with no extension date, one per Despacho after processing. The
        /// alert about them is shown only for a provisional run.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listStockSinProrrogaCargada = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Discharge rows whose exported quantity exceeded a fetched balance in the most recent
        /// check. The invalid-rows report displays this list.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listResultadoIncorrectas = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Rows that checkCancelado searches to decide whether a declaration item and subitem
        /// counts as cancelled.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Stock> _listSaldoCero = new List<GestionStockTemporalesDA.Entidades.Stock>();
        /// <summary>
        /// Any entry here keeps habilitadoParaTransferirASintia false and raises a warning after
        /// processing.
        /// </summary>
        private List<Insumo> _listInsumosNoEncontrados = new List<Insumo>();
        /// <summary>
        /// Needs whose Cantidad_insumo is still above zero after every stock row was tried. These
        /// are the same Insumo objects that sit in the need list.
        /// </summary>
        private List<Insumo> _listInsumosPendientes = new List<Insumo>();    // La utilizo para avisar cuando no haya saldo
        /// <summary>
        /// Totals of the pending needs per code, CTIT and product.
        /// CalcularCantidadTotalInsumosConSaldo rebuilds it on each call, and the "Ver insumos con
        /// saldo" menu shows it.
        /// </summary>
        private List<Insumo> _lisInsumosCantidadTotalPendientes = new List<Insumo>();
        /// <summary>
        /// Declarations met during processing that have no release date, one per Dit. They are
        /// reported only: the match condition requires a release date, so their stock is never
        /// drawn.
        /// </summary>
        private List<ReporteLiberado> _listDitSinLiberar = new List<ReporteLiberado>();
        /// <summary>
        /// Declarations whose base or extension due date falls within 60 days, one per Despacho,
        /// for the upcoming-expiry dialog.
        /// </summary>
        private List<GestionStockTemporalesDA.Entidades.Vencimientos> _listVencimientosDetalle = new List<GestionStockTemporalesDA.Entidades.Vencimientos>();
        /// <summary>
        /// Set only when processing ends with no pending and no not-found needs. The transfer
        /// requires it unless the TransferirAunqueHayaPendientes setting is "1".
        /// </summary>
        private bool habilitadoParaTransferirASintia = false;
        /// <summary>
        /// True for a provisional run. It stamps the current time as the need's official date and
        /// takes Ncm from the need. It enables the no-extension alert and the transfer, and it
        /// blocks the save unless ForzarDescargaProvisorio is "1".
        /// </summary>
        private bool ProvisorioSintia = false;
        /// <summary>
        /// Set after the first click on "Iniciar proceso", whatever that click did. Later clicks
        /// only show a notice.
        /// </summary>
        private bool procesado = false;

        /// <summary>
        /// Stores the caller's lists as they are, without copying, along with the provisional flag.
        /// Nothing is computed here; the grids fill in the Load event.
        /// </summary>
        public frmVerDescarga(List<Insumo> listInsumos , List<Producto> listProductos, bool Previsorio)
        {
            InitializeComponent();
            this._listInsumosNecesarios = listInsumos;
            this._listProductos = listProductos;
            this.ProvisorioSintia = Previsorio;
        }

        #region Methods


        /// <summary>
        /// Fills both upper grids when the form opens. The needs grid is bound first.
        /// CalcularCantidadTotalInsumos then builds the totals that loadAllStock later passes to
        /// the stock query, so those totals reflect the quantities as received.
        /// </summary>
        private void frmVerDescarga_Load(object sender, EventArgs e)
        {    
            this.WindowState = FormWindowState.Maximized;

            loadGrillaInsumos();
            CalcularCantidadTotalInsumos();  
        }

        /// <summary>
        /// Binds the needs grid and configures its columns by field name, so each string must match
        /// an Insumo property. Columns are hidden, ordered, captioned and made read-only.
        /// Codigo_insumo is then pinned left, and widths are fitted last, once the visible set is
        /// settled.
        /// </summary>
        private void loadGrillaInsumos()
        {
            this.gridControlVerInsumosEnDescarga.DataSource = _listInsumosNecesarios;
            this.gridViewInsumosEnDescarga.Columns["Descripcion_insumo"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_producto"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Codigo_de_identificacion_excel"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Codigo_de_producto"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_insumo_sin_modificar"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Idcatalogo"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Procesado"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Despa"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Item"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Subitem"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Fecha_oficializacion"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Sufijos"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["IdPais"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Ncm"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["IdUnidad"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Idext"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_producto_ctit"].Visible = false;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_insumo_ctit"].Visible = false;

            // Display order of the listed columns, from Codigo_insumo at position 0 to Valor_cif
            // at position 7.
            this.gridViewInsumosEnDescarga.Columns["Codigo_insumo"].VisibleIndex = 0;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_insumo"].VisibleIndex = 1;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_merma"].VisibleIndex = 2;
            this.gridViewInsumosEnDescarga.Columns["Codigo_de_producto"].VisibleIndex = 3;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_producto"].VisibleIndex = 4;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_residuos"].VisibleIndex = 5;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_perdidas"].VisibleIndex = 6;
            this.gridViewInsumosEnDescarga.Columns["Valor_cif"].VisibleIndex = 7;
            

            this.gridViewInsumosEnDescarga.Columns["Descripcion_insumo"].Caption = "Descripcion del Producto";
            this.gridViewInsumosEnDescarga.Columns["Cantidad_producto"].Caption = "Cantidad Producto";
            this.gridViewInsumosEnDescarga.Columns["Codigo_de_producto"].Caption = "Codigo Producto";
            this.gridViewInsumosEnDescarga.Columns["Codigo_insumo"].Caption = "Codigo Insumo";
            this.gridViewInsumosEnDescarga.Columns["Cantidad_insumo"].Caption = "Cantidad Insumo";
            this.gridViewInsumosEnDescarga.Columns["Valor_cif"].Caption = "Valor CIF";
            this.gridViewInsumosEnDescarga.Columns["Cantidad_merma"].Caption = "Cantidad Merma"; 
            this.gridViewInsumosEnDescarga.Columns["Cantidad_residuos"].Caption = "Cantidad Residuos";
            this.gridViewInsumosEnDescarga.Columns["Cantidad_perdidas"].Caption = "Cantidad Perdidas";


            // Read-only columns keep the user from editing values on the bound Insumo objects,
            // which CalcularCantidadTotalInsumos and DescargaAutomatica read afterward.
            this.gridViewInsumosEnDescarga.Columns["Codigo_insumo"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_insumo"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Codigo_de_producto"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_producto"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Ctit"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Valor_cif"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_merma"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_residuos"].OptionsColumn.ReadOnly = true;
            this.gridViewInsumosEnDescarga.Columns["Cantidad_perdidas"].OptionsColumn.ReadOnly = true;


            // Print auto-width is turned off, so printing keeps the column widths set by
            // BestFitColumns.
            this.gridViewInsumosEnDescarga.OptionsPrint.AutoWidth = false;
            this.gridViewInsumosEnDescarga.Columns["Codigo_insumo"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridViewInsumosEnDescarga.BestFitColumns();
        }



        /// <summary>
        /// Recibe la lista de resultados en DataBase y la unifica retornando una lista de Stock con las cantidades del item y subitem sumadas correspondientes 
        /// a la misma Descarga, item, subitem
        /// SE UTILIZA PARA EXPORTAR CON EL NUEVO FORMATO DE SINTIA
        /// </summary>
        /// <returns>Lista de Stock con las cantidades y los CIF en valores totales de la descarga sumados correspondientes
        /// a la misma Descarga, item, subitem</returns>
        private List<GestionStockTemporalesDA.Entidades.Stock> UnificarRegistrosByFormatoMaria()
        {
            // Cantidad Despachada
            // The combined figures go on copies, so the discharge itself stays as processed and a
            // second transfer or a later save sees the same rows.
            List<GestionStockTemporalesDA.Entidades.Stock> unificados = _listDescargaEnStock.Select(x => x.Clone()).ToList();
            // Each copy is overwritten with the totals of its group. Both sums scan every
            // discharge row for each copy, so the work grows with the square of the number of
            // rows.
            foreach (GestionStockTemporalesDA.Entidades.Stock elem in unificados)
            {
                // Copies that share Despacho, item, subitem and input code get identical totals.
                // For example, two non-tangible rows exporting 60 and 40 with losses of 1.2 and
                // 0.8 both get 102.
                elem.Cantidad_expo = this.SumaCantidadDescargada(elem.Despacho, elem.Numero_de_item, elem.Numero_de_subitem, elem.Codigo_de_insumo);
                // The sums read the discharge rows, which this loop leaves unchanged.
                elem.Valor_cif_Utilizado = this.SumaValorCif(elem.Despacho, elem.Numero_de_item, elem.Numero_de_subitem, elem.Codigo_de_insumo);
            }

            // Only the first copy per Despacho, item and subitem is kept. The input code is not
            // part of this key, so if rows of different codes share those three values, only the
            // first code's totals remain.
            return unificados.GroupBy(x => new { x.Despacho, x.Numero_de_item, x.Numero_de_subitem }).Select(y => y.First()).ToList();
        }


        /// <summary>
        /// Devuelve la suma totalizada de la cantidad de insumos que se van a descargar en el sintia.
        /// </summary>
        /// <param name="dit">Importacion a descargar</param>
        /// <param name="item">Item que se debe descargar</param>
        /// <param name="subitem">Subitem que se debe descargar</param>
        /// <param name="insumo">El insumo cuya informacion se busca sumar</param>
        /// <returns>Cantidad total de insumos despachados/descargados</returns>
        private decimal SumaCantidadDescargada(string dit, string item, string subitem, string insumo)
        {
            // Starts at zero, so a combination with no matching discharge row yields 0.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Stock ol in _listDescargaEnStock)
            {
                // When Perdida_tangible is 1, only the exported quantity is counted; any other
                // value adds Cantidad_perdida as well. For example, rows exporting 60 and 40 with
                // losses of 1.2 and 0.8 give 100 when tangible and 102 otherwise.
                if (ol.Perdida_tangible == 1)
                {
                    if (ol.Despacho == dit && ol.Numero_de_item == item && ol.Numero_de_subitem == subitem && ol.Codigo_de_insumo == insumo)
                        result = result + ol.Cantidad_expo;
                }
                else
                {
                    if (ol.Despacho == dit && ol.Numero_de_item == item && ol.Numero_de_subitem == subitem && ol.Codigo_de_insumo == insumo)
                        result = result + ol.Cantidad_expo + ol.Cantidad_perdida;
                }
            }
            return result;
        }


        /// <summary>
        /// Devuelve la suma totalizada de el Valor CIF de los insumos que se van a descargar en el sintia.
        /// </summary>
        /// <param name="dit">Importacion a descargar</param>
        /// <param name="item">Item que se debe descargar</param>
        /// <param name="subitem">Subitem que se debe descargar</param>
        /// <param name="insumo">El insumo cuya informacion se busca sumar</param>
        /// <returns>Cantidad total de insumos despachados/descargados</returns>
        private decimal SumaValorCif(string dit, string item, string subitem, string insumo)
        {
            // Adds Valor_cif_Utilizado of the matching discharge rows. Each of those values was
            // already rounded to 5 decimals when the row was built, and the sum is not rounded
            // again.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Stock ol in _listDescargaEnStock)
            {
                if (ol.Despacho == dit && ol.Numero_de_item == item && ol.Numero_de_subitem == subitem && ol.Codigo_de_insumo == insumo)
                    result = result + ol.Valor_cif_Utilizado;
            }
            return result;
        }


        /// <summary>
        /// Calcula la Cantidad total de insumos que la secion debe descargar en stock para cumplir con un despacho
        /// </summary>
        private void CalcularCantidadTotalInsumos()
        {
            // Builds one total per need row and then drops duplicates. Quantity and waste are
            // summed over rows with the same code, CTIT and product; losses and residues are
            // summed over every row with the same code. For example, rows A/C1/P1 with 10 and 5
            // and row A/C2/P1 with 7 give quantities 15 and 7, while all of them show the losses
            // of all three rows.
            Insumo element;
            foreach (Insumo elem in _listInsumosNecesarios)        //Recorro todas las filas
            {
                element = new Insumo();
                element.Codigo_insumo = elem.Codigo_insumo;
                element.Cantidad_insumo = SumaCantidadDelInsumo(elem.Codigo_insumo, elem.Ctit, elem.Codigo_de_producto);
                element.Cantidad_merma = SumaMermaDelInsumo(elem.Codigo_insumo, elem.Ctit, elem.Codigo_de_producto);
                element.Cantidad_perdidas = SumaPerdidasDelInsumo(elem.Codigo_insumo);
                element.Cantidad_residuos = SumaResiduosDelInsumo(elem.Codigo_insumo);
                element.Idext = elem.Idext;
                element.Cantidad_producto = elem.Cantidad_producto;
                element.Codigo_de_producto = elem.Codigo_de_producto;
                element.Descripcion_insumo = elem.Descripcion_insumo;
                element.Ctit = elem.Ctit;

                _lisInsumosCantidadTotal.Add(element);
            }
            // Every duplicate carries the same sums, so keeping the first element per code, CTIT
            // and product loses nothing.
            _lisInsumosCantidadTotal = _lisInsumosCantidadTotal.GroupBy(x => new {
                x.Codigo_insumo,
                x.Ctit,
                x.Codigo_de_producto
            }).Select(y => y.First()).ToList();

            // Binding and column setup follow the same field-name rule as the needs grid. This
            // grid is made fully non-editable afterward.
            this.gridControlTotalInsumos.DataSource = _lisInsumosCantidadTotal;
            this.gridViewTotalInsumos.Columns["Descripcion_insumo"].Visible = false;
            this.gridViewTotalInsumos.Columns["Cantidad_producto"].Visible = false;
            this.gridViewTotalInsumos.Columns["Cantidad_producto"].Visible = false;
            this.gridViewTotalInsumos.Columns["Codigo_de_identificacion_excel"].Visible = false;
            this.gridViewTotalInsumos.Columns["Cantidad_insumo_sin_modificar"].Visible = false;
            this.gridViewTotalInsumos.Columns["Procesado"].Visible = false;
            this.gridViewTotalInsumos.Columns["Idcatalogo"].Visible = false;
            this.gridViewTotalInsumos.Columns["Despa"].Visible = false;
            this.gridViewTotalInsumos.Columns["Item"].Visible = false;
            this.gridViewTotalInsumos.Columns["Subitem"].Visible = false;
            this.gridViewTotalInsumos.Columns["Fecha_oficializacion"].Visible = false;
            this.gridViewTotalInsumos.Columns["Sufijos"].Visible = false;
            this.gridViewTotalInsumos.Columns["IdPais"].Visible = false;
            this.gridViewTotalInsumos.Columns["Ncm"].Visible = false;
            this.gridViewTotalInsumos.Columns["IdUnidad"].Visible = false;
            this.gridViewTotalInsumos.Columns["Idext"].Visible = false;
            this.gridViewTotalInsumos.Columns["Cantidad_producto_ctit"].Visible = false;
            this.gridViewTotalInsumos.Columns["Cantidad_insumo_ctit"].Visible = false;

            this.gridViewTotalInsumos.Columns["Ctit"].Caption = "CTIT";
            this.gridViewTotalInsumos.Columns["Valor_cif"].Caption = "Valor CIF";
            this.gridViewTotalInsumos.Columns["Cantidad_insumo"].Caption = "Cantidad";
            this.gridViewTotalInsumos.Columns["Codigo_insumo"].Caption = "Insumo";
            this.gridViewTotalInsumos.Columns["Cantidad_perdidas"].Caption = "Perdidas";
            this.gridViewTotalInsumos.Columns["Cantidad_residuos"].Caption = "Residuos";
            this.gridViewTotalInsumos.Columns["Cantidad_merma"].Caption = "Mermas";

            this.gridViewTotalInsumos.Columns["Ctit"].VisibleIndex = 0;
            this.gridViewTotalInsumos.Columns["Codigo_insumo"].VisibleIndex = 1;
            this.gridViewTotalInsumos.Columns["Cantidad_insumo"].VisibleIndex = 2;
            this.gridViewTotalInsumos.Columns["Cantidad_merma"].VisibleIndex = 3;
            this.gridViewTotalInsumos.Columns["Cantidad_perdidas"].VisibleIndex = 4;
            this.gridViewTotalInsumos.Columns["Cantidad_residuos"].VisibleIndex = 5;      
            this.gridViewTotalInsumos.Columns["Valor_cif"].VisibleIndex = 6;

           
            this.gridViewTotalInsumos.OptionsBehavior.Editable = false;
           
            
        }


        /// <summary>
        /// Devuelve la suam totalizada de Cantidad de un codigo de insumo en particular.
        /// </summary>
        /// <param name="codigo_de_insumo">Codigo de insumo a totalizar</param>
        /// <param name="ctit">CTIT del insumo</param>
        /// <param name="producto">Producto del insumo</param>
        /// <returns>Valor total de la cntidad del insumo que busca en Parametro</returns>
        private decimal SumaCantidadDelInsumo(string codigo_de_insumo,  string ctit, string producto)
        {
            // Reads the current need list. Before processing that list holds the original
            // quantities; after DescargaAutomatica it holds what is still missing, because that
            // method lowers Cantidad_insumo on these same objects.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Insumo ol in _listInsumosNecesarios)
            {
                if (ol.Codigo_insumo == codigo_de_insumo  && ol.Ctit == ctit && ol.Codigo_de_producto == producto)
                    result = result + ol.Cantidad_insumo;
            }
            return result;
        }


        /// <summary>
        /// Devuelve la suam totalizada de Cantidad de un codigo de insumo en particular.
        /// </summary>
        /// <param name="codigo_de_insumo">Codigo de insumo a totalizar</param>
        /// <param name="ctit">CTIT del insumo</param>
        /// <param name="producto">Producto del insumo</param>
        /// <returns>Valor total de la cntidad del insumo que busca en Parametro</returns>
        private decimal SumaMermaDelInsumo(string codigo_de_insumo, string ctit, string producto)
        {
            // Adds Cantidad_merma as stored on each need, using the same key as the quantity sum.
            // DescargaAutomatica multiplies this field by a quantity, but here it is simply
            // totalled.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Insumo ol in _listInsumosNecesarios)
            {
                if (ol.Codigo_insumo == codigo_de_insumo && ol.Ctit == ctit && ol.Codigo_de_producto == producto)
                    result = result + ol.Cantidad_merma;
            }
            return result;
        }
        /// <summary>
        /// Devuelve la suam totalizada de Cantidad de PERDIDAS de un codigo de insumo en particular.
        /// </summary>
        /// <param name="codigo_de_insumo">Codigo de insumo a totalizar</param>
        /// <returns>Valor total de la cntidad del insumo que busca en Parametro</returns>
        private decimal SumaPerdidasDelInsumo(string codigo_de_insumo)
        {
            // Keyed on the input code alone, so needs of every CTIT and product add up together.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Insumo ol in _listInsumosNecesarios)
            {
                if (ol.Codigo_insumo == codigo_de_insumo)
                    result = result + ol.Cantidad_perdidas;
            }
            return result;
        }

        private decimal SumaResiduosDelInsumo(string codigo_de_insumo)
        {
            // Uses the same code-only key as the losses sum.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Insumo ol in _listInsumosNecesarios)
            {
                if (ol.Codigo_insumo == codigo_de_insumo)
                    result = result + ol.Cantidad_residuos;
            }
            return result;
        }

        /// <summary>
        /// / Devuelve la suam totalizada de el Valor CIF de un codigo de insumo en particular.
        /// </summary>
        /// <param name="codigo_de_insumo">Codigo de insumo a totalizar</param>
        /// <returns>Valor total de la cntidad del insumo que busca en Parametro</returns>
        private decimal SumaValorCif(string codigo_de_insumo)
        {
            // Sums Valor_cif of every need with that code across CTIT and product, and rounds only
            // the final result to 5 decimals. For example, 1.234564 + 2.000003 gives 3.23457.
            decimal result = 0;
            foreach (GestionStockTemporalesDA.Entidades.Insumo ol in _listInsumosNecesarios)
            {
                if (ol.Codigo_insumo == codigo_de_insumo)
                    result = result + ol.Valor_cif;
            }
            return System.Math.Round(result,5);
        }


        /// <summary>
        /// Runs the discharge once per form instance. The stock query runs off the UI thread, and
        /// the code after the await continues on the UI thread, so DescargaAutomatica and the
        /// message boxes can touch controls. The order matters: the pending totals need the pending
        /// list that DescargaAutomatica fills, and each alert reads a list it has filled.
        /// </summary>
        private async void iniciarToolStripMenuItem_Click(object sender, EventArgs e)
        {           

            if (!this.procesado)
            {
                // Cargo todo el stock existente
                await loadAllStock();

                DescargaAutomatica();
                CalcularCantidadTotalInsumosConSaldo();

                // Mensajes de alerta
                alertarAcercaDeInsumosFaltantes();
                alertarAcercaDeImpoVencidas();
                aletarAcercaDeDitsVencidasSinProrrogaCargada();
                alertarDitsConSaldoPeroSinLiberar();
            }
            else
            {
                MessageBox.Show("No puede volver a procesar desde aqui, debe salir y procesar nuevamente las temporales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            // Set on both paths and only after the awaited work has finished.
            this.procesado = true;
        }
           

        private void alertarDitsConSaldoPeroSinLiberar()
        {
            // The individual declarations are listed in the DITS menu; this message only reports
            // that at least one exists.
            if (_listDitSinLiberar.Count != 0)
            {
                MessageBox.Show("Se han encontrado DITS con saldo pero aun no liberadas. Las puede consultar desde el menu.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        private void aletarAcercaDeDitsVencidasSinProrrogaCargada()
        {
            // Only provisional runs warn here. Other runs fill the same list without a message,
            // and it stays available from the Vencimientos menu.
            if (ProvisorioSintia)
            {
                if (_listStockSinProrrogaCargada.Count != 0)
                {
                    MessageBox.Show("Se encontraron DITS sin la fecha de prorroga cargada y por lo tanto el sistema las ignoro ya que las considera vencidas." +
                    "\n En caso de que no lo esten, cargue las fechas en el sistema y vuelva a intentar la descarga.", "[MUY IMPORTANTE] - Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        private void alertarAcercaDeInsumosFaltantes()
        {
            // The two checks are independent, so both messages can appear one after the other.
            if (_listInsumosPendientes.Count != 0)
                MessageBox.Show("Algunos insumos no se puedieron descargar completamente." +
                    "\n Revise para confirmar que solo se trate de insumos a consumo.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (_listInsumosNoEncontrados.Count != 0)
                MessageBox.Show("Algunos insumos no se encuentran en la base de datos", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void alertarAcercaDeImpoVencidas()
        {
            // One message for any number of expired declarations; the details are in the
            // Vencimientos menu.
            if (_listStockTemporalesVencidas.Count != 0)
            {
                MessageBox.Show("Se han encontrado importaciones vencidas", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds totals for the needs still open. Clearing first keeps a repeated call from
        /// stacking rows. Quantities come from SumaCantidadDelInsumo, which now reads the reduced
        /// need quantities, so a need of 120 covered for 50 shows 70. Valor_cif comes from the
        /// code-only CIF sum, and duplicates per code, CTIT and product are dropped at the end.
        /// </summary>
        private void CalcularCantidadTotalInsumosConSaldo()
        {
            this._lisInsumosCantidadTotalPendientes.Clear();
            Insumo element;
            foreach (Insumo elem in _listInsumosPendientes)        //Recorro todas las filas
            {
                element = new Insumo();
                element.Codigo_insumo = elem.Codigo_insumo;
                element.Cantidad_insumo = this.SumaCantidadDelInsumo(elem.Codigo_insumo, elem.Ctit, elem.Codigo_de_producto);
                element.Cantidad_producto = elem.Cantidad_producto;
                element.Codigo_de_producto = elem.Codigo_de_producto;
                element.Descripcion_insumo = elem.Descripcion_insumo;
                element.Procesado = elem.Procesado;
                element.Valor_cif = this.SumaValorCif(elem.Codigo_insumo);
                element.Ctit = elem.Ctit;
                element.Cantidad_insumo_ctit = elem.Cantidad_insumo_ctit;
                element.Cantidad_producto_ctit = elem.Cantidad_producto_ctit;
                _lisInsumosCantidadTotalPendientes.Add(element);
            }

            _lisInsumosCantidadTotalPendientes = _lisInsumosCantidadTotalPendientes.GroupBy(x => new { x.Codigo_insumo, x.Ctit, x.Codigo_de_producto }).Select(y => y.First()).ToList();
        }


        /// <summary>
        /// Linear search of _listSaldoCero that returns true at the first row with the same
        /// Despacho, item and subitem. It returns false for an empty list.
        /// </summary>
        private bool checkCancelado(string dit,string item, string subitem)
        {
            foreach (GestionStockTemporalesDA.Entidades.Stock Cancelados in _listSaldoCero)
            {
                if (Cancelados.Despacho == dit && Cancelados.Numero_de_item == item && Cancelados.Numero_de_subitem == subitem)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Descregar el stock con la informacion seleccionada por el programa. Si se cambia algun ID de descarga
        /// este metodo debe ser modificado para poder relacionar ambos
        /// </summary>
        private void DescargaAutomatica()
        {
            // Ordenar la lista de insumos por cantidad segun lo pedido a sintia, aliviando el saldo lo antes posible, llevando al frente a los de mayor cantidad.
            _listInsumosNecesarios = _listInsumosNecesarios.OrderByDescending(x => x.Cantidad_insumo).ToList();

            // Ordenar la lista de insumos en stock por codigo de insumo y vencimiento, llevando al frente los que tengan que vencer antes.
            if (_listStockAllDataBase != null)
            {
                // Within one input code, the earliest final due date comes first; among equal
                // dates, the smaller item balance and then the smaller subitem balance come first.
                // Rows closest to expiry are therefore drawn first. Codes are sorted in descending
                // order, but every need still scans the whole list.
                _listStockAllDataBase = _listStockAllDataBase.OrderByDescending(x => x.Codigo_de_insumo).ThenBy(x => x.Fecha_de_vencimiento_final).ThenBy(x => x.Disponible_item_stock).ThenBy(x => x.Disponible_subitem_stock).ToList();
            }
            else
            {
                MessageBox.Show("El sistema no pudo encontrar nada en stock. Revise las condiciones para que una DIT sea incluida al sistema.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning here skips formatGrilla and leaves habilitadoParaTransferirASintia
                // false, so the lower grid is never bound.
                return;
            }
                

            // Each need walks every stock row, in the order set above. A need with no released,
            // unexpired stock of its code keeps its full quantity and ends up pending.
            foreach (GestionStockTemporalesDA.Entidades.Insumo insumo in _listInsumosNecesarios)
            {
                    var elementonecesario = new GestionStockTemporalesDA.Entidades.Insumo();
                    // After this assignment elementonecesario is the same object as insumo, and
                    // the new Insumo is discarded. The pending check after the inner loop
                    // therefore reads the reduced quantity.
                    elementonecesario = insumo;
                    decimal cantidad = 0;

                    //Reviso en todos los elementos de la lista de Stock
                    foreach (GestionStockTemporalesDA.Entidades.Stock elemstock in _listStockAllDataBase)
                    {
                    // For a provisional run, the need's official date becomes the current time on
                    // every stock row. Any release date in the past then passes the match below,
                    // and Ec_fecha_oficializacion receives that same moment.
                    if (ProvisorioSintia)
                        {
                         insumo.Fecha_oficializacion = DateTime.Now;
                        }
                        // Tomo la fecha actual
                        DateTime fechaActual = DateTime.Now;
                        int result = -1;
                        // Transformo la variable en fecha
                        DateTime vencimiento = Convert.ToDateTime(elemstock.Fecha_de_vencimiento_final);
                        // Comparo las fechas.
                        result = DateTime.Compare(fechaActual, vencimiento);


                        // A negative result means the current time is before the final due date. A
                        // due date equal to or before now counts as expired, and so does a missing
                        // one, because Convert.ToDateTime turns null into DateTime.MinValue.
                        if (result < 0)
                        {
                            // A new discharge row is built for every unexpired stock row, but it
                            // is listed only when the code matches and a balance is drawn.
                            var stock = new GestionStockTemporalesDA.Entidades.Stock();

                            // C) Verifico antes de enviarlo al stock que la importacion tenga su fecha de liberado cargada, de lo contrario lo va a poner vencido por defecto, aunque en realidad no lo este.
                            if (null == elemstock.Fecha_liberado)
                            {
                                // This runs for every need that meets the row, whatever its code,
                                // so the same declaration is collected many times; duplicates are
                                // removed by Dit at the end. The Fecha_liberado copied here is
                                // always null inside this branch.
                                var liberado = new GestionStockTemporalesDA.Entidades.ReporteLiberado();
                                liberado.Dit = elemstock.Despacho;
                                liberado.Fecha_liberado = elemstock.Fecha_liberado;
                                _listDitSinLiberar.Add(liberado);
                            }


                            // Aca se incluyen todas las DIT que su fecha de oficializacion sea mayor a la fecha de Liberado
                            if (elemstock.Codigo_de_insumo == insumo.Codigo_insumo && !insumo.Procesado && insumo.Fecha_oficializacion > elemstock.Fecha_liberado && elemstock.Fecha_liberado != null)
                            {
                                #region defino la variable stock
                                // Identity, dates and original quantities come from the stock row.
                                // The Ec_ fields come from the need: Despa, Item, Subitem and its
                                // official date.
                                stock.Despacho = elemstock.Despacho;
                                stock.Fecha_de_oficializacion = elemstock.Fecha_de_oficializacion;
                                stock.Aduana = elemstock.Aduana;
                                stock.Fecha_liberado = elemstock.Fecha_liberado;
                                stock.Destinacion = elemstock.Destinacion;
                                stock.Proveedor = elemstock.Proveedor;
                                stock.Numero_de_item = elemstock.Numero_de_item;
                                stock.Numero_de_subitem = elemstock.Numero_de_subitem;
                                stock.Cantidad_de_item_original = elemstock.Cantidad_de_item_original;
                                stock.Cantidad_descargada_item_original = elemstock.Cantidad_descargada_item_original;
                                stock.Existencia_subitem = elemstock.Existencia_subitem;
                                stock.Cantidad_subitem_original = elemstock.Cantidad_subitem_original;
                                stock.Cantidad_descargada_subitem_original = elemstock.Cantidad_descargada_subitem_original;
                                stock.Descripcion_insumo = elemstock.Descripcion_insumo;
                                stock.Codigo_de_producto = insumo.Codigo_de_producto;
                                stock.Ec_expo = insumo.Despa;
                                stock.Descripcion_producto = elemstock.Descripcion_producto;
                                stock.Ec_fecha_oficializacion = insumo.Fecha_oficializacion;
                                stock.Ec_item = insumo.Item;
                                stock.Ec_subitem = insumo.Subitem;
                                stock.Monto_fob = elemstock.Monto_fob;
                                stock.Fecha_de_vencimiento_final = elemstock.Fecha_de_vencimiento_final;
                                stock.Cantidad_merma = elemstock.Cantidad_merma;
                                stock.Cantidad_perdida = elemstock.Cantidad_perdida;
                                stock.Cantidad_residuo = elemstock.Cantidad_residuo;
                                stock.Cantidad_sobrante = elemstock.Cantidad_sobrante;
                                // Provisional runs take the NCM from the need; other runs keep the
                                // stock row's NCM.
                                if (ProvisorioSintia)
                                {
                                    stock.Ncm = insumo.Ncm;
                                }
                                else
	                            {
                                    stock.Ncm = elemstock.Ncm;
                                }
                                stock.Idunidad = insumo.IdUnidad;
                                stock.IdPais = insumo.IdPais;
                                stock.Sufijos = insumo.Sufijos;
                                stock.Plazo_suspensiva = elemstock.Plazo_suspensiva;
                                stock.Motivo_suspensiva = elemstock.Motivo_suspensiva;
                                stock.Nro_Sigea = elemstock.Nro_Sigea;
                                stock.Fecha_vencimiento = elemstock.Fecha_vencimiento;
                                stock.Fecha_vencimiento_prorroga = elemstock.Fecha_vencimiento_prorroga;
                                stock.Fecha_vencimiento_merma = elemstock.Fecha_vencimiento_merma;
                                stock.Prorroga_solicitada = elemstock.Prorroga_solicitada;
                                stock.Fecha_carga_prorroga = elemstock.Fecha_carga_prorroga;
                                stock.Disponible_item_original = elemstock.Disponible_item_original;
                                stock.Disponible_subitem_original = elemstock.Disponible_subitem_original;
                                stock.Codigo_de_producto = elemstock.Codigo_de_producto;
                                stock.Ctit = elemstock.Ctit;
                                stock.Identificador_proveedor = elemstock.Identificador_proveedor;
                                stock.Identificador_tercero = elemstock.Identificador_tercero;
                                stock.Remito = elemstock.Remito;
                                stock.Codigo_de_insumo = elemstock.Codigo_de_insumo;
                                stock.Observaciones = elemstock.Observaciones;
                                stock.Simi = elemstock.Simi;
                                // Codigo_de_producto is assigned three times in this block, and
                                // this assignment from the need is the last, so it is the one
                                // kept.
                                stock.Codigo_de_producto = insumo.Codigo_de_producto;
                                // Original availability is recomputed from the original quantity
                                // minus the discharged original quantity, replacing the value
                                // copied earlier. For example, 1000 original and 300 discharged
                                // give 700.
                                stock.Disponible_item_original = elemstock.Cantidad_de_item_original - elemstock.Cantidad_descargada_item_original;
                                stock.Disponible_subitem_original = elemstock.Cantidad_subitem_original - elemstock.Cantidad_descargada_subitem_original;
                                stock.Fecha_de_descarga = DateTime.Now;
                                stock.Codigo_de_identificacion_excel = insumo.Codigo_de_identificacion_excel;
                                stock.IdCatalogo = insumo.Idcatalogo;
                                stock.Cantidad_insumo_ctit = insumo.Cantidad_insumo_ctit;
                                stock.Cantidad_producto_ctit = insumo.Cantidad_producto_ctit;


                                // Agrego lo que lleva el detalle, para poder informarlo en la impresion de los Vencimientos
                                GestionStockTemporalesDA.Entidades.Vencimientos vto = new GestionStockTemporalesDA.Entidades.Vencimientos();
                                // Fecha_vencimiento must have a value for any row that reaches
                                // this point. The declaration is listed when its base due date is
                                // 60 days away or less and no extension was requested.
                                if (elemstock.Fecha_vencimiento.Value.AddDays(-60) <= DateTime.Now && !elemstock.Prorroga_solicitada)
                                {
                                    vto.Despacho = stock.Despacho;
                                    vto.NroSigea = stock.Nro_Sigea;
                                    vto.Fecha_oficializacion = stock.Fecha_de_oficializacion;
                                    vto.Fecha_vencimiento = stock.Fecha_vencimiento;

                                    // Declarations added here more than once are reduced to the
                                    // first entry per Despacho after the loops.
                                    _listVencimientosDetalle.Add(vto);
                                }

                                // Verifico que tenga prorroga cargada y aun tenga vida
                                if (elemstock.Fecha_vencimiento_prorroga != null)
                                {
                                    // A row with an extension date 60 days ahead or less is also
                                    // listed, now with the extension fields filled in.
                                    if (elemstock.Fecha_vencimiento_prorroga.Value.AddDays(-60) <= DateTime.Now)
                                    {
                                        vto.Despacho = stock.Despacho;
                                        vto.NroSigea = stock.Nro_Sigea;
                                        vto.Fecha_oficializacion = stock.Fecha_de_oficializacion;
                                        vto.Fecha_vencimiento = stock.Fecha_vencimiento;
                                        vto.Fecha_carga_prorroga = stock.Fecha_carga_prorroga;
                                        vto.Fecha_vencimiento_prorroga = stock.Fecha_vencimiento_prorroga;


                                        // This adds the same Vencimientos object that the base
                                        // due-date check may already have added. Only the first
                                        // entry per Despacho survives the final grouping.
                                        _listVencimientosDetalle.Add(vto);
                                    }
                                }


                                decimal cifTotalItem = 0;
                                if (elemstock.Disponible_item_stock > 0) // Me fijo si el item no esta agotado, si no lo esta, resto todo
                                {
                                    cifTotalItem = Math.Round(elemstock.Valor_cif_unitario * elemstock.Cantidad_de_item_original,5);

                                    // Waste and loss are computed for the whole remaining need,
                                    // using Cantidad_merma and Cantidad_perdidas as per-unit
                                    // factors. For example, a remaining need of 120 with a factor
                                    // of 0.02 gives 2.4. Despite the names, the results are
                                    // quantities; their CIF is computed below by multiplying by
                                    // the unit CIF.
                                    var calculoTotalMermasCif = Math.Round(insumo.Cantidad_insumo * insumo.Cantidad_merma,5);
                                    var calculoTotalPerdidasCif = Math.Round(insumo.Cantidad_insumo * insumo.Cantidad_perdidas,5);
                                    

                                    decimal unidadperdidastotal = 0;
                                    decimal nuevacantidaditem = 0;
                                    decimal cantidadperdidas = 0;
                                    decimal cantidadmerma = 0;
                                    decimal cantidaddescargaenitem = 0;
                                    decimal cantidadrestanteinsumo = 0;
                                    decimal unidadresiduos = 0;
                                    decimal valorCifMerma = 0;
                                    decimal valorCifPerdida = 0;
                                    

                                    // A balance equal to the need also covers it: the balance
                                    // drops to 0 and the need is marked as processed.
                                    if (elemstock.Disponible_item_stock - insumo.Cantidad_insumo >= 0)
                                    {
                                        // Worked case: with a balance of 500 and a need of 120,
                                        // the balance becomes 380, the discharged counter grows by
                                        // 120 and the row exports 120. The need is marked
                                        // processed, so no later stock row is used for it.
                                        nuevacantidaditem = elemstock.Disponible_item_stock - insumo.Cantidad_insumo;
                                        cantidaddescargaenitem = elemstock.Cantidad_descargada_item_stock + insumo.Cantidad_insumo;
                                        cantidadrestanteinsumo = insumo.Cantidad_insumo;
                                        cantidadmerma = calculoTotalMermasCif;
                                        cantidadperdidas = calculoTotalPerdidasCif;
                                        valorCifMerma = Math.Round(cantidadmerma * elemstock.Valor_cif_unitario, 5);
                                        valorCifPerdida = Math.Round(cantidadperdidas * elemstock.Valor_cif_unitario, 5);
                                        insumo.Procesado = true;
                                    }
                                    else
                                    {
                                        // Shortfall case, where the row is emptied. With a balance
                                        // of 50, a need of 120 and a waste factor of 0.02, waste
                                        // is 1, residue 49, the counter grows by 50 and the row
                                        // exports 50. Below, the need drops to 70 and stays
                                        // unprocessed, so the next row of that code is tried.
                                        nuevacantidaditem = 0;
                                        cantidadmerma = Math.Round(elemstock.Disponible_item_stock * insumo.Cantidad_merma,5);
                                        cantidadperdidas = Math.Round(elemstock.Disponible_item_stock * insumo.Cantidad_perdidas,5);
                                        unidadresiduos = elemstock.Disponible_item_stock - cantidadmerma;
                                        unidadperdidastotal = elemstock.Disponible_item_stock - cantidadperdidas;
                                        // The whole balance is added to what the item has
                                        // discharged: residue plus waste. For example, a balance
                                        // of 100 with waste of 2 gives 98 + 2.
                                        cantidaddescargaenitem = elemstock.Cantidad_descargada_item_stock + unidadresiduos + cantidadmerma;
                                        valorCifMerma = Math.Round(elemstock.Valor_cif_unitario * cantidadmerma, 5);
                                        valorCifPerdida = Math.Round(elemstock.Valor_cif_unitario * cantidadperdidas, 5);
                                        cantidadrestanteinsumo = elemstock.Disponible_item_stock;
                                    }

                                    // Waste and loss figures from the branch above overwrite the
                                    // values copied from the stock row.
                                    stock.Cantidad_perdida = cantidadperdidas;
                                    stock.Valor_cif_perdida = valorCifPerdida;


                                    stock.Valor_cif_merma = valorCifMerma;
                                    stock.Cantidad_merma = cantidadmerma;


                                    // elemstock is updated in place, so later needs for the same
                                    // code see the reduced balance. The discharge row records only
                                    // this draw.
                                    elemstock.Cantidad_descargada_item_stock = cantidaddescargaenitem;
                                    stock.Cantidad_descargada_item_stock = cantidadrestanteinsumo;
                                    stock.Cantidad_expo = cantidadrestanteinsumo;
                                    
                                    elemstock.Disponible_item_stock = nuevacantidaditem;
                                    stock.Disponible_item_stock = nuevacantidaditem;
                                    cantidad = cantidad + cantidadrestanteinsumo;                  
                                    
                                    // Holds the need as it stood before this draw. When a need
                                    // takes several draws, only the starting amount of the last
                                    // draw remains.
                                    insumo.Cantidad_insumo_sin_modificar = insumo.Cantidad_insumo;
                                    // The need shrinks by what this row covered. It cannot go
                                    // below zero, because a draw never exceeds the remaining need.
                                    insumo.Cantidad_insumo = insumo.Cantidad_insumo - cantidadrestanteinsumo;

 
                                    // Datos del insumo para excel
                                    stock.Valor_cif_unitario = elemstock.Valor_cif_unitario;
                                    // CIF used is the exported quantity times the unit CIF,
                                    // rounded to 5 decimals; for example, 120 × 2.5 = 300.
                                    // Available CIF is the remaining item balance times the same
                                    // unit CIF, or 0 when the item is exhausted.
                                    stock.Valor_cif_Utilizado = Math.Round(stock.Cantidad_expo * elemstock.Valor_cif_unitario, 5);
                                    if (stock.Disponible_item_stock == 0)
                                        stock.Valor_cif_disponible = 0;
                                    else
                                        stock.Valor_cif_disponible = Math.Round(stock.Disponible_item_stock * stock.Valor_cif_unitario, 5);

                                    // Description and CTIT come from the need here, and they are
                                    // set again after both branches.
                                    stock.Descripcion_producto = insumo.Descripcion_insumo;
                                    stock.Ctit = insumo.Ctit;



                                    if (elemstock.VTOAnexo != null)
                                    {
                                    stock.VTOAnexo = elemstock.VTOAnexo;
                                    }
                                    else
                                    {
                                       // When the stock row has no annex due date, it defaults to
                                       // 360 days after the need's official date, or to null when
                                       // that date is missing. For a provisional run this counts
                                       // from the current time.
                                       stock.VTOAnexo = stock.Ec_fecha_oficializacion == null ? (DateTime?)null : stock.Ec_fecha_oficializacion.Value.AddDays(360);
                                    }
                                    // The new row is added here, once: a row drawn at item level
                                    // is not drawn again at subitem level.
                                    _listDescargaEnStock.Add(stock);
                                }
                                // The subitem balance is used only when the item has none left.
                                else if (elemstock.Disponible_subitem_stock > 0) // Me fijo si el subitem no esta agotado, si no lo esta resto todo
                                {
                                    // Subitem CIF total, the unit CIF times the original subitem
                                    // quantity. It is the base for the available CIF computed at
                                    // the end of this branch.
                                    cifTotalItem = Math.Round(elemstock.Valor_cif_unitario * elemstock.Cantidad_subitem_original, 5);

                                    // Same per-unit factors as in the item branch, applied to the
                                    // remaining need.
                                    var calculoTotalMermasCif = Math.Round(insumo.Cantidad_insumo * insumo.Cantidad_merma, 5);
                                    var calculoTotalPerdidasCif = Math.Round(insumo.Cantidad_insumo * insumo.Cantidad_perdidas, 5);
                                    decimal unidadperdidastotal = 0;
                                    decimal nuevacantidaditem = 0;
                                    decimal cantidadperdidas = 0;
                                    decimal cantidadmerma = 0;
                                    decimal cantidaddescargaenitem = 0;
                                    decimal cantidadrestanteinsumo = 0;
                                    decimal unidadresiduos = 0;
                                    decimal valorCifMerma = 0;
                                    decimal valorCifPerdida = 0;
                    
                                    // Same rule as for the item: an equal or greater balance covers
                                    // the need and marks it processed, while a smaller balance is
                                    // used up in full.
                                    if (elemstock.Disponible_subitem_stock - insumo.Cantidad_insumo >= 0) // si me alcanza para cubrir todo lo que necesito lo descargo del subitem
                                    {
                                        nuevacantidaditem = elemstock.Disponible_subitem_stock - insumo.Cantidad_insumo;
                                        cantidaddescargaenitem = elemstock.Cantidad_descargada_subitem_stock + insumo.Cantidad_insumo;
                                        cantidadrestanteinsumo = insumo.Cantidad_insumo;
                                        cantidadmerma = calculoTotalMermasCif;
                                        cantidadperdidas = calculoTotalPerdidasCif;
                                        valorCifMerma = Math.Round(elemstock.Valor_cif_unitario * cantidadmerma, 5);
                                        valorCifPerdida = Math.Round(elemstock.Valor_cif_unitario * cantidadperdidas, 5);
                                        insumo.Procesado = true;
                                    }
                                    else
                                    {
                                        // In the shortfall case, nuevacantidaditem keeps its
                                        // initial 0, which empties the subitem.
                                        cantidadmerma = Math.Round(elemstock.Disponible_subitem_stock * insumo.Cantidad_merma, 5);
                                        cantidadperdidas = Math.Round(elemstock.Disponible_subitem_stock * insumo.Cantidad_perdidas,5);
                                        unidadresiduos = elemstock.Disponible_subitem_stock - cantidadmerma;
                                        unidadperdidastotal = elemstock.Disponible_subitem_stock - cantidadperdidas;
                                        // The whole balance is added to what the subitem has
                                        // discharged: residue plus waste.
                                        cantidaddescargaenitem = elemstock.Cantidad_descargada_subitem_stock + unidadresiduos + cantidadmerma;
                                        // si no me alcanza para lo que necesito en el item, pongo todo lo que se en merma y zero en disponible
                                        valorCifMerma = Math.Round(elemstock.Valor_cif_unitario * cantidadmerma, 5);
                                        valorCifPerdida = Math.Round(elemstock.Valor_cif_unitario * cantidadperdidas, 5);
                                        cantidadrestanteinsumo = elemstock.Disponible_subitem_stock;
                                    }                   

                                    stock.Valor_cif_merma = valorCifMerma;
                                    stock.Valor_cif_perdida = valorCifPerdida;
                                    stock.Cantidad_merma = cantidadmerma;
                                    stock.Cantidad_perdida = cantidadperdidas;

                                    // Updated in place for later needs, as in the item branch. The
                                    // updated counter is also what cifUtilizado reads below.
                                    elemstock.Cantidad_descargada_subitem_stock = cantidaddescargaenitem;
                                    stock.Cantidad_descargada_subitem_stock = cantidadrestanteinsumo;
                                    stock.Cantidad_expo = cantidadrestanteinsumo;
                                    
                                    elemstock.Disponible_subitem_stock = nuevacantidaditem;
                                    stock.Disponible_subitem_stock = nuevacantidaditem;
                                    cantidad = cantidad + cantidadrestanteinsumo;   
                                    insumo.Cantidad_insumo_sin_modificar = insumo.Cantidad_insumo;               
                                    insumo.Cantidad_insumo = insumo.Cantidad_insumo - cantidadrestanteinsumo;

                                    if (elemstock.VTOAnexo != null)
                                    {
                                        stock.VTOAnexo = elemstock.VTOAnexo;
                                    }
                                    else
                                    {
                                        stock.VTOAnexo = stock.Ec_fecha_oficializacion == null ? (DateTime?)null : stock.Ec_fecha_oficializacion.Value.AddDays(360);
                                    }

                                    // Datos del insumo para excel
                                    stock.Valor_cif_unitario = elemstock.Valor_cif_unitario;        
                                    stock.Valor_cif_Utilizado = Math.Round(stock.Cantidad_expo * elemstock.Valor_cif_unitario, 5);
                                    // Counts every unit discharged from the subitem so far, not
                                    // just this row. For example, an original 1000 units at a unit
                                    // CIF of 2.5 gives 2500; after a total discharge of 400, 1000
                                    // is used and 1500 remains.
                                    decimal cifUtilizado = Math.Round(elemstock.Cantidad_descargada_subitem_stock * elemstock.Valor_cif_unitario, 5);

                                    // The remaining CIF is the original subitem CIF minus the
                                    // running discharged CIF, which already includes this row.
                                    stock.Valor_cif_disponible = Math.Round(cifTotalItem - cifUtilizado, 5);
                                    _listDescargaEnStock.Add(stock);
                                }

                                // These assignments run after the Add but still reach the listed
                                // row, because the list holds the same object. When neither
                                // balance was positive, the row receives them but was never
                                // listed.
                                stock.Descripcion_producto = insumo.Descripcion_insumo;
                                stock.Ctit = insumo.Ctit;
                                stock.Idext = insumo.Idext; 

                                #endregion
                            }
                        }       
                        else
                        {
                            // Expired rows are split by whether an extension date exists. This
                            // branch also runs for every need regardless of input code, so a
                            // declaration is added once per need; duplicates are removed by
                            // Despacho afterward.
                            if (elemstock.Fecha_vencimiento_prorroga == null)
                            {
                                _listStockSinProrrogaCargada.Add(elemstock);
                            }
                            else
                            {
                                _listStockTemporalesVencidas.Add(elemstock);
                            }
                        }
                    }
                    // Any remaining quantity marks the need as pending. elementonecesario is the
                    // need itself, so this reads the reduced quantity.
                    if (elementonecesario.Cantidad_insumo != 0)
                    {
                        _listInsumosPendientes.Add(elementonecesario);
                    }
            }

            // Ordeno por Codigo de insumo
            _listDescargaEnStock = _listDescargaEnStock.OrderBy(x => x.Codigo_de_insumo).ToList();

            // Keeping the first row per key leaves each side list with one row per declaration.
            _listStockTemporalesVencidas = _listStockTemporalesVencidas.GroupBy(x => x.Despacho).Select(y => y.First()).ToList();
            _listVencimientosDetalle = _listVencimientosDetalle.GroupBy(x => x.Despacho).Select(y => y.First()).ToList();
            _listStockSinProrrogaCargada = _listStockSinProrrogaCargada.GroupBy(x => x.Despacho).Select(y => y.First()).ToList();
            _listDitSinLiberar = _listDitSinLiberar.GroupBy(x => x.Dit).Select(y => y.First()).ToList();

            // The transfer is enabled only when every need was fully covered and no need is listed
            // as not found.
            if(_listInsumosPendientes.Count == 0 && _listInsumosNoEncontrados.Count == 0)
            {
                this.habilitadoParaTransferirASintia = true;
            }
            

            // The lower grid is bound only after the discharge list is sorted by input code.
            formatGrilla();
        }
        

        /// <summary>
        /// Cambio el formato de visualizacion para que el Grid donde se visualiza el stock quede dentro de los parametros del cliente.
        /// </summary>
        private void formatGrilla()
        {
            // Seteo el origen de la fuente de datos
            this.gridControlDespachosAdescargar.DataSource = _listDescargaEnStock;

            // Captions are set by field name, and the names must match Stock properties. A few
            // fields get a caption twice and the later one stands: Disponible_item_stock ends as
            // "Saldo Item" and Codigo_de_producto as "Producto".
            this.gridViewDespachosAdescargar.Columns["Despacho"].Caption = "Despacho";
            this.gridViewDespachosAdescargar.Columns["Numero_de_item"].Caption = "Item";
            this.gridViewDespachosAdescargar.Columns["Numero_de_subitem"].Caption = "Subitem";
            this.gridViewDespachosAdescargar.Columns["Cantidad_de_item_original"].Caption = "Cantidad Item Original";
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_item_original"].Caption = "Cantidad Descargada Item Original";
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_item_stock"].Caption = "Cantidad Descargada Item Stock";
            this.gridViewDespachosAdescargar.Columns["Existencia_subitem"].Caption = "SubItem";
            this.gridViewDespachosAdescargar.Columns["Cantidad_subitem_original"].Caption = "Cantidad SubItem Original";
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_subitem_original"].Caption = "Cantidad Descargada SubItem Original";
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_subitem_stock"].Caption = "Cantidad Descargada SubItem Stock";
            this.gridViewDespachosAdescargar.Columns["Codigo_de_insumo"].Caption = "Codigo de Insumo";
            this.gridViewDespachosAdescargar.Columns["Disponible_subitem_stock"].Caption = "Disponible Subitem Stock";
            this.gridViewDespachosAdescargar.Columns["Disponible_item_stock"].Caption = "Disponible Item Stock";
            this.gridViewDespachosAdescargar.Columns["Fecha_de_oficializacion"].Caption = "Fecha Oficializacion";
            this.gridViewDespachosAdescargar.Columns["Procesado"].Caption = "Procesado";
            this.gridViewDespachosAdescargar.Columns["Cantidad_expo"].Caption = "Cantidad Expo";
            this.gridViewDespachosAdescargar.Columns["Descripcion_producto"].Caption = "Descripcion Producto";
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_item_original"].Caption = "Cantidad Descargada Item Original";
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_subitem_original"].Caption = "Cantidad Descargada SubItem Original";
            this.gridViewDespachosAdescargar.Columns["Disponible_item_original"].Caption = "Disponible Item Original";
            this.gridViewDespachosAdescargar.Columns["Disponible_subitem_original"].Caption = "Disponible SubItem Original";
            this.gridViewDespachosAdescargar.Columns["Fecha_de_descarga"].Caption = "Fecha Descarga";
            this.gridViewDespachosAdescargar.Columns["Descripcion_insumo"].Caption = "Descripcion Insumo";
            this.gridViewDespachosAdescargar.Columns["Codigo_de_producto"].Caption = "Codigo Producto";
            this.gridViewDespachosAdescargar.Columns["Observaciones"].Caption = "Observaciones";
            this.gridViewDespachosAdescargar.Columns["Valor_cif_unitario"].Caption = "CIF Unitario";
            this.gridViewDespachosAdescargar.Columns["Valor_cif_Utilizado"].Caption = "CIF Utilizado";
            this.gridViewDespachosAdescargar.Columns["Valor_cif_merma"].Caption = "CIF Merma";
            this.gridViewDespachosAdescargar.Columns["Valor_cif_disponible"].Caption = "CIF Disponible";
            this.gridViewDespachosAdescargar.Columns["Valor_cif_perdida"].Caption = "CIF Perdida";
            this.gridViewDespachosAdescargar.Columns["Prorroga_solicitada"].Caption = "Prorroga";
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento"].Caption = "Vencimiento";
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento_prorroga"].Caption = "Vencimiento Prorroga";
            this.gridViewDespachosAdescargar.Columns["Fecha_carga_prorroga"].Caption = "Fecha Carga Prorroga";
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento_merma"].Caption = "Vencimiento Merma";
            this.gridViewDespachosAdescargar.Columns["Nro_Sigea"].Caption = "Nro. Sigea";
            this.gridViewDespachosAdescargar.Columns["Ec_expo"].Caption = "Permiso";
            this.gridViewDespachosAdescargar.Columns["Ec_item"].Caption = "Item expo";
            this.gridViewDespachosAdescargar.Columns["Ec_subitem"].Caption = "SubItem expo";
            this.gridViewDespachosAdescargar.Columns["Cantidad_sobrante"].Caption = "Cantidad Sobrante";
            this.gridViewDespachosAdescargar.Columns["Cantidad_merma"].Caption = "Cantidad Merma";
            this.gridViewDespachosAdescargar.Columns["Cantidad_residuo"].Caption = "Cantidad Residuo";
            this.gridViewDespachosAdescargar.Columns["Cantidad_perdida"].Caption = "Cantidad Perdida";
            this.gridViewDespachosAdescargar.Columns["Codigo_de_producto"].Caption = "Producto";
            this.gridViewDespachosAdescargar.Columns["Ec_fecha_oficializacion"].Caption = "Fecha Oficializacion Permiso";
            this.gridViewDespachosAdescargar.Columns["Perdida_tangible"].Caption = "Tangible";
            this.gridViewDespachosAdescargar.Columns["Disponible_item_stock"].Caption = "Saldo Item";
            this.gridViewDespachosAdescargar.Columns["Fecha_liberado"].Caption = "Fecha Liberado";
            this.gridViewDespachosAdescargar.Columns["Disponible_subitem_stock"].Caption = "Saldo Subitem";

            this.gridViewDespachosAdescargar.Columns["Ctit"].Caption = "CTIT";
            this.gridViewDespachosAdescargar.Columns["Cantidad_insumo_ctit"].Caption = "CTIT - Cantidad Insumo";
            this.gridViewDespachosAdescargar.Columns["Cantidad_producto_ctit"].Caption = "CTIT - Cantidad Producto";


            this.gridViewDespachosAdescargar.Columns["Fecha_de_vencimiento_final"].Caption = "Vencimiento";

            // Display order of the visible columns: identity first, then exported quantity,
            // balances, dates, CIF values, quantities and CTIT fields.
            this.gridViewDespachosAdescargar.Columns["Despacho"].VisibleIndex = 0;
            this.gridViewDespachosAdescargar.Columns["Aduana"].VisibleIndex = 1;
            this.gridViewDespachosAdescargar.Columns["Numero_de_item"].VisibleIndex = 2;
            this.gridViewDespachosAdescargar.Columns["Numero_de_subitem"].VisibleIndex = 3;
            this.gridViewDespachosAdescargar.Columns["Codigo_de_insumo"].VisibleIndex = 4;
            this.gridViewDespachosAdescargar.Columns["Cantidad_expo"].VisibleIndex = 5;
            this.gridViewDespachosAdescargar.Columns["Disponible_item_stock"].VisibleIndex = 6;
            this.gridViewDespachosAdescargar.Columns["Disponible_subitem_stock"].VisibleIndex = 7;
            this.gridViewDespachosAdescargar.Columns["Fecha_de_oficializacion"].VisibleIndex = 8;
            this.gridViewDespachosAdescargar.Columns["Fecha_liberado"].VisibleIndex = 9;
            this.gridViewDespachosAdescargar.Columns["Fecha_de_vencimiento_final"].VisibleIndex = 10;
            this.gridViewDespachosAdescargar.Columns["Valor_cif_unitario"].VisibleIndex = 11;
            this.gridViewDespachosAdescargar.Columns["Valor_cif_Utilizado"].VisibleIndex = 12;
            this.gridViewDespachosAdescargar.Columns["Valor_cif_merma"].VisibleIndex = 13;
            this.gridViewDespachosAdescargar.Columns["Valor_cif_perdida"].VisibleIndex = 14;
            this.gridViewDespachosAdescargar.Columns["Cantidad_merma"].VisibleIndex = 15;
            this.gridViewDespachosAdescargar.Columns["Cantidad_sobrante"].VisibleIndex = 16;
            this.gridViewDespachosAdescargar.Columns["Cantidad_perdida"].VisibleIndex = 17;
            this.gridViewDespachosAdescargar.Columns["Cantidad_residuo"].VisibleIndex = 18;
            this.gridViewDespachosAdescargar.Columns["Perdida_tangible"].VisibleIndex = 19;
            this.gridViewDespachosAdescargar.Columns["Ctit"].VisibleIndex = 20;
            this.gridViewDespachosAdescargar.Columns["Codigo_de_producto"].VisibleIndex = 21;
            this.gridViewDespachosAdescargar.Columns["Cantidad_producto_ctit"].VisibleIndex = 22;
            this.gridViewDespachosAdescargar.Columns["Cantidad_insumo_ctit"].VisibleIndex = 23;

            // Columns hidden from view. Perdida_tangible is given a position above but is hidden
            // here, so it does not show.
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento_perdida"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento_prorroga"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Fecha_vencimiento_merma"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Motivo_suspensiva"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Plazo_suspensiva"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Perdida_tangible"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Idext"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Sufijos"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Descripcion_insumo"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Fecha_carga_prorroga"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Prorroga_solicitada"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Nro_Sigea"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Valor_cif_disponible"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Destinacion"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Ec_expo"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Ec_item"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Ec_subitem"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Ec_fecha_oficializacion"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Fecha_de_descarga"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_de_item_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_item_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_item_stock"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Existencia_subitem"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_subitem_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_subitem_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_subitem_stock"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Observaciones"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_subitem_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cantidad_descargada_item_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Procesado"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Codigo_de_identificacion_excel"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Disponible_item_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Disponible_subitem_original"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Id"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Cancelado"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Proveedor"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Monto_fob"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Descripcion_producto"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Remito"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Razon_social_proveedor"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Identificador_tercero"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Identificador_proveedor"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Observaciones"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Simi"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["VTOAnexo"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Descarga"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["IdPais"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["Idunidad"].Visible = false;
            this.gridViewDespachosAdescargar.Columns["IdCatalogo"].Visible = false;

            this.gridViewDespachosAdescargar.OptionsPrint.AutoWidth = false;
            this.gridViewDespachosAdescargar.Columns["Despacho"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // The grid is not editable, so the rows shown are the rows that save, transfer and the
            // balance check receive.
            this.gridViewDespachosAdescargar.OptionsBehavior.Editable = false;

            this.gridViewDespachosAdescargar.BestFitColumns();

        }


        /// <summary>
        /// Realiza la carga de todos los productos que estan en la base de datos.
        /// </summary>
        private async Task loadAllStock()
        {
                // Shows the marquee bar and the waiting label, runs the query on a worker thread
                // with the per-code totals, then hides both. The await resumes on the UI thread,
                // so the field assignment and SetVisible(false) run there.
                SetIndeterminado(true);
                SetVisible(true);

                // Cargo todo el stock existente
                List<GestionStockTemporalesDA.Entidades.Stock> list = await Task.Run<List<GestionStockTemporalesDA.Entidades.Stock>>(() => { return SqlFactoryDA.getStockDA().getAllInsumosFromAllDataBase(_lisInsumosCantidadTotal); });
                _listStockAllDataBase = list;

                SetVisible(false);         
        }

        /// <summary>
        /// Cambia la barra de progreso a indeterminada
        /// </summary>
        /// <param name="esIndeterminado">True le pasa estilo indeterminado a la barra progreso.</param>
        public void SetIndeterminado(bool esIndeterminado)
        {

            // Off the UI thread, BeginInvoke posts the style change and returns at once; on the UI
            // thread the style is set directly. Marquee animates without a value, while Blocks
            // shows the bar's Value.
            if (esIndeterminado)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() => { progressBar1.Style = ProgressBarStyle.Marquee; }));
                }
                else
                    progressBar1.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() => { progressBar1.Style = ProgressBarStyle.Blocks; }));
                }
                else
                    progressBar1.Style = ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// Esta rutina se utiliza para ponerle visible o no a la barra de progreso con Labels.
        /// </summary>
        /// <param name="yesNo">Parametro que define si se hace visible o no.</param>
        private void SetVisible(bool yesNo)
        {
            // Invoke blocks until the UI thread runs each action, so both controls are updated
            // before the method returns when it is called from a worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.progressBar1.Visible = yesNo; }));
                this.Invoke(new Action(() => { this.lbl_Espere.Visible = yesNo; }));
            }
            else
            {
                this.progressBar1.Visible = yesNo;
                this.lbl_Espere.Visible = yesNo;
            }
        }


        #endregion

        #region Menu
        private void conSaldoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Before processing, the pending totals are empty, so the dialog opens without rows.
            frmVerTotalInsumosConSaldo ver = new frmVerTotalInsumosConSaldo(_lisInsumosCantidadTotalPendientes);
            ver.ShowDialog();        
        }

        private void detalladoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.ExportToExcel(gridViewInsumosEnDescarga, "Insumos");
        }

        private void totalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.ExportToExcel(gridViewTotalInsumos, "Total insumos");
        }

        private void provisorioDeDescargaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.ExportToExcel(gridViewDespachosAdescargar, "Provisorio descarga");
        }

        /// <summary>
        /// The transfer passes these gates in order: a provisional run; a fully covered discharge
        /// or the TransferirAunqueHayaPendientes setting set to "1"; a non-empty internal number
        /// chosen in frmVerInternosSintia; and no articles already stored for that number. Only
        /// then are the unified rows and the products sent, and the form closes on success.
        /// </summary>
        private void transferirASintiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            if (ProvisorioSintia)
            {
                string interno = null;
                // habilitadoParaTransferirASintia stays false until processing completes with
                // nothing pending. Without the setting, a full processing run must come first.
                if (this.habilitadoParaTransferirASintia || Utils.ReadAppConfig("TransferirAunqueHayaPendientes") == "1")
                {
                    frmVerInternosSintia verInternosSintia = new frmVerInternosSintia();
                    verInternosSintia.ShowDialog();
                    interno = verInternosSintia.Interno;

                    if (!string.IsNullOrEmpty(interno))
                    {
                        // An internal number that already has articles is refused, so each
                        // internal number receives at most one transfer through this path.
                        if (!SqlFactoryDA.getSintiaDA().ExistArticulosSintiaByInterno(interno))
                        {
                            // A false return shows an error and keeps the form open.
                            if (SqlFactoryDA.getSintiaDA().transferirArticulosByInterno(interno, UnificarRegistrosByFormatoMaria(), _listProductos))
                            {
                                MessageBox.Show("La operacion se transfirio correctamente al Sintia, puede continuar el proceso desde el mismo.", "Proceso Completo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.Close();
                            }
                            else
                            {
                                MessageBox.Show("Hubo un error al transferir.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Este interno ya tiene articulos asignados, no se puede transferir", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Debe seleccionar un interno para continuar", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Antes de transferir debe realizar la descarga sin que haya ningun insumo pendiente", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No se puede transferir una exportacion al Sintia", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        private void iniciarToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A provisional run cannot be saved unless ForzarDescargaProvisorio is "1". After a
            // Yes, SaveStock receives the discharge rows and the expired declarations with an
            // extension. Success closes the form; failure refers the user to the program log.
            if (!ProvisorioSintia || Utils.ReadAppConfig("ForzarDescargaProvisorio") == "1")
            {
                DialogResult dlg = MessageBox.Show("¿Confirma la descarga del stock?", "Confirme", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlg == DialogResult.Yes)
                {
                    // Mando a descargar el stock
                    if (SqlFactoryDA.getStockDA().SaveStock(_listDescargaEnStock, _listStockTemporalesVencidas))
                    {
                        MessageBox.Show("El Stock se descargo con exito", "Realizado", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("Hubo un error, revise el log del programa", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (dlg == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("No se puede incluir al stock un provisorio, primero se debe transferir esta descarga al sintia, oficializar en maria y luego debe procesar la exportacion." +
                    "\n En caso de ser necesario, modifique la configuracion para poder forzar la descarga de un provisorio.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void gridViewDespachosAdescargar_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Rojo - sin unidades disponibles
            // Amarillo - Menos de 500 unidades
            // Verde - Mas de 500 unidades

            if (e.Column.FieldName == "Disponible_item_stock")
            {
                double ValueColumn1 = Convert.ToDouble(View.GetRowCellDisplayText(e.RowHandle, View.Columns["Disponible_item_stock"]));
                if (ValueColumn1 == 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.BackColor2 = Color.Orange;
                }
                if (ValueColumn1 > 0 && ValueColumn1 <= 500)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.BackColor2 = Color.Orange;
                }
                if (ValueColumn1 > 500)
                {
                    e.Appearance.BackColor = Color.Green;
                    e.Appearance.BackColor2 = Color.GreenYellow;
                }
            }
            // Same thresholds as for the item balance, applied to the subitem balance.
            if (e.Column.FieldName == "Disponible_subitem_stock")
            {
                double ValueColumn1 = Convert.ToDouble(View.GetRowCellDisplayText(e.RowHandle, View.Columns["Disponible_subitem_stock"]));
                if (ValueColumn1 == 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.BackColor2 = Color.Orange;
                }
                if (ValueColumn1 > 0 && ValueColumn1 <= 500)
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.BackColor2 = Color.Orange;
                }
                if (ValueColumn1 > 500)
                {
                    e.Appearance.BackColor = Color.Green;
                    e.Appearance.BackColor2 = Color.GreenYellow;
                }
            }
            
        }

        /// <summary>
        /// Shades whole rows where both the item and the subitem balance are 0. Negative row
        /// handles, which the grid uses for non-data rows such as group rows, are skipped before
        /// any cell is read.
        /// </summary>
        private void gridViewDespachosAdescargar_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.RowHandle >= 0)
            {
                double dispItem = Convert.ToDouble(View.GetRowCellDisplayText(e.RowHandle, View.Columns["Disponible_item_stock"]));
                double dispSubItem = Convert.ToDouble(View.GetRowCellDisplayText(e.RowHandle, View.Columns["Disponible_subitem_stock"]));

                if (dispItem == 0 && dispSubItem == 0)
                {
                    e.Appearance.BackColor = Color.LightCoral;
                    e.Appearance.BackColor2 = Color.Orange;
                    // HighPriority raises this row colour above the view's other row appearances.
                    e.HighPriority = true;
                }
            }
        }

        /// <summary>
        /// Each dialog receives the list as the last processing left it. Before processing, every
        /// one of these lists is empty.
        /// </summary>
        private void verTemporalesVENCIDASToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmVerTemporalesVencidas vert = new frmVerTemporalesVencidas(_listStockTemporalesVencidas);
            vert.ShowDialog();
        }

        private void ImportacionesProximasAvencerConProrrogaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The upcoming-expiry list holds one entry per Despacho, with extension fields filled
            // only for declarations whose extension date is within 60 days.
            frmVerTemporalesPorVencer ver = new frmVerTemporalesPorVencer(_listVencimientosDetalle);
            ver.ShowDialog();
        }

        private void verTemporalesVencidasSinProrrogaCargadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Vencimientos.frmVerTemporalesVencidasSinProrroga vert = new Vencimientos.frmVerTemporalesVencidasSinProrroga(_listStockSinProrrogaCargada);
            vert.ShowDialog();
        }

        private void verDITSConInsumosNecesariosPeroSinLiberarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Declarations here have no release date, so processing skipped their stock for every
            // need.
            frmVerDIT_SinLiberar sinLiberar = new frmVerDIT_SinLiberar(_listDitSinLiberar);
            sinLiberar.ShowDialog();
        }

        /// <summary>
        /// Checks the discharge against fetched balances. One row per Despacho is passed to the
        /// query, so each declaration is requested once. getAllInsumosFromAllDataBase is called
        /// here with stock rows and returns Saldo entries.
        /// </summary>
        private void controlarConAFIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_listDescargaEnStock.Count != 0)
            {
                List<GestionStockTemporalesDA.Entidades.Stock> listNroDit = new List<GestionStockTemporalesDA.Entidades.Stock>();
                listNroDit = _listDescargaEnStock.GroupBy(x => new { x.Despacho })
                    .Select(y => y.First()).ToList();
                List<Saldo> lstAFIP = SqlFactoryDA.getStockDA().getAllInsumosFromAllDataBase(listNroDit);
                // Each check reports only what it finds itself.
                _listResultadoIncorrectas.Clear();
                // Every discharge row is compared with every balance that has the same Despacho,
                // item and subitem, and a row exporting more than Saldo1 is invalid. For example,
                // 120 against a balance of 100 fails, while 100 against 100 passes. A row matched
                // by two balances can be listed twice.
                foreach(GestionStockTemporalesDA.Entidades.Stock elem in _listDescargaEnStock)
                {
                    foreach (Saldo sld in lstAFIP)
                    {
                        if (elem.Despacho == sld.Despacho && elem.Numero_de_item == sld.Item && elem.Numero_de_subitem == sld.Subitem)
                        {
                            if (elem.Cantidad_expo > sld.Saldo1)
                            {
                                _listResultadoIncorrectas.Add(elem);
                            }
                        }
                    }
                }
                // A discharge row with no matching balance is not flagged, so "valid" means only
                // that no matched row exceeded its balance.
                if(_listResultadoIncorrectas.Count != 0)
                {
                    MessageBox.Show("La descarga no es valida", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("Descarga valida", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);                    
                }
            }
            else
            {
                MessageBox.Show("Primero debe realizar la descarga", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the result of the last balance check, or an empty report if no check has run yet.
        /// </summary>
        private void reporteDeInvalidasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmReporteInvalidasSegunWS reporte = new frmReporteInvalidasSegunWS(_listResultadoIncorrectas);
            reporte.ShowDialog();
        }

    }
}
