/*
 * Builds, for each export product, the input records (Insumo) it consumes from rows (Ctit) read
 * through the data layer, then shows them in a modal frmVerDescarga dialog. The constructor stores
 * the catalog, the product list and a flag; either public method then stamps every record of its
 * run with one random identification code, numbers the products in Idext and sums each product's
 * CIF into TotalCifInsumosNecesarios. The two methods differ in which query supplies the rows and
 * how quantities are derived. Records are only appended, so a second call on the same instance
 * shows both runs' records.
 */
using GestionStockTemporales.Stock;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.Entidades;
using System;
using System.Collections.Generic;

namespace GestionStockTemporales
{
    public class GestorDeDescarga
    {
        string _catalogo = "";

        /// <summary>
        /// Holds the caller's list itself, so the Idext and TotalCifInsumosNecesarios values set
        /// below are visible to the caller afterwards.
        /// </summary>
        List<Producto> _listProductosParaExportar = new List<Producto>();
        List<Insumo> _listInsumosNecesarios = new List<Insumo>();

        /// <summary>
        /// Not used here except to be passed unchanged to the dialog.
        /// </summary>
        bool provisorioSintia = false;
        public GestorDeDescarga(string catalogo,  List<Producto> _listArtExportacion, bool provisorioSintia)
        {
            this._listProductosParaExportar = _listArtExportacion;
            this._catalogo = catalogo;
            this.provisorioSintia = provisorioSintia;
        }


        /// <summary>
        /// Replaced at the start of each sync method and copied into every record that run creates.
        /// </summary>
        string Codigo_de_identificacion_excel = "";
        /// <summary>
        /// Draws Random.Next(1000, 9999999), so 1000 to 9999998 (upper bound exclusive), and
        /// redraws while the data layer reports the number as already used. The loop ends only
        /// through the break, and each call queries the data layer at least once.
        /// </summary>
        private string getCodigoExcel()
        {
            Random rnd = new Random();
            Boolean exist = false;
            string numero = rnd.Next(1000, 9999999).ToString();
            while (exist == false)
            {
                if (SqlFactoryDA.getStockDA().VerificarSiExisteElCodigoDeIdentificacionExcel(numero))
                {
                    numero = rnd.Next(1000, 9999999).ToString();
                }
                else
                {
                    break;
                }
            }
            return numero;
        }

        public void SincronizarProductosConInsumosNecesarios()
        {
            List<Ctit> _listCtit = new List<Ctit>();

            int extCount = 0;
            Decimal CifExcel = 0;
            Codigo_de_identificacion_excel = getCodigoExcel();
            // Products are numbered from 1 in list order, restarting at 1 on every call; each
            // record copies its product's number, linking it back.
            foreach (var item in _listProductosParaExportar)
            {
                extCount++;
                item.Idext = extCount;
                _listCtit = SqlFactoryDA.getCtitDA().getInsumosByProductoAndCtit(item.Idarticulo);

                // A null result adds no records and leaves the product's TotalCifInsumosNecesarios
                // untouched, but the product still takes an Idext; an empty list sets the total to
                // 0.
                if (_listCtit != null)
                {

                    foreach (var itemCtit in _listCtit)
                    {
                        Insumo insumo = new Insumo();
                        insumo.Idext = item.Idext;
                        insumo.Ctit = itemCtit.CTIT1;
                        insumo.Idcatalogo = _catalogo;
                        insumo.Codigo_de_producto = item.Idarticulo;
                        insumo.Cantidad_producto = item.Cantidad;
                        insumo.Ncm = itemCtit.Ncm;
                        insumo.IdUnidad = item.Idunidad;
                        insumo.IdPais = item.IdPais;
                        insumo.Sufijos = item.Sufijos;
                        insumo.Cantidad_insumo_ctit = itemCtit.Cantidad_insumo_conjunto;
                        insumo.Cantidad_producto_ctit = itemCtit.Cantidad_producto;
                        insumo.Codigo_insumo = itemCtit.Codigo_insumo;
                        // Row quantity per product times product quantity, e.g. 0.25 × 12 =
                        // 3.00000. The CIF below is not scaled by product quantity: unit CIF 10.5
                        // × 0.25 = 2.625.
                        insumo.Cantidad_insumo = Math.Round(itemCtit.Cantidad_insumo_conjunto * item.Cantidad, 5);
                        insumo.Cantidad_insumo_sin_modificar = item.Cantidad;
                        insumo.Valor_cif = Math.Round(itemCtit.Valor_cif * itemCtit.Cantidad_insumo_conjunto, 5);
                        CifExcel = CifExcel + insumo.Valor_cif;
                        insumo.Cantidad_merma = Math.Round(itemCtit.Cantidad_merma, 5);
                        insumo.Cantidad_perdidas = Math.Round(itemCtit.Cantidad_perdidas, 5);
                        insumo.Cantidad_residuos = Math.Round(itemCtit.Cantidad_residuos, 5);
                        insumo.Despa = item.Exportacion;
                        insumo.Item = item.Item;
                        insumo.Subitem = item.Subitem;
                        insumo.Fecha_oficializacion = item.Fecha_oficializacion;
                        insumo.Codigo_de_identificacion_excel = Codigo_de_identificacion_excel;
                        _listInsumosNecesarios.Add(insumo);
                    }

                    // The total sums the already rounded record values, and the reset makes each
                    // product's sum start at zero.
                    item.TotalCifInsumosNecesarios = CifExcel;
                    CifExcel = 0;
                }
            }

            // ShowDialog blocks until the dialog closes; a form shown modally is not disposed on
            // close, hence the explicit Dispose.
            frmVerDescarga _frm = new frmVerDescarga(this._listInsumosNecesarios, this._listProductosParaExportar, provisorioSintia);
            _frm.ShowDialog();
            _frm.Dispose();
        }

        /// <summary>
        /// Same flow as above, but rows come from the export-and-article query, the product code is
        /// "-" with quantity 0, and the NCM comes from the product rather than the row.
        /// </summary>
        public void SincronizarInsumosConCodigoExcel()
        {
            List<Ctit> _listCtit = new List<Ctit>();

            int extCount = 0;
            Decimal CifExcel = 0;

            Codigo_de_identificacion_excel = getCodigoExcel();
            foreach (var item in _listProductosParaExportar)
            {
                extCount++;
                item.Idext = extCount;
                _listCtit = SqlFactoryDA.getCtitDA().getInsumosByExportacion(item.Exportacion, item.Idarticulo);

                if (_listCtit != null)
                {
                    foreach (var itemCtit in _listCtit)
                    {
                        Insumo insumo = new Insumo();
                        insumo.Idext = item.Idext;
                        insumo.Ctit = itemCtit.CTIT1;
                        insumo.Idcatalogo = _catalogo;
                        insumo.Codigo_de_producto = "-";
                        insumo.Cantidad_producto = 0;
                        insumo.Ncm = item.Ncm;
                        insumo.IdUnidad = item.Idunidad;
                        insumo.IdPais = item.IdPais;
                        insumo.Sufijos = item.Sufijos;
                        insumo.Cantidad_insumo_ctit = itemCtit.Cantidad_insumo_conjunto;
                        insumo.Cantidad_producto_ctit = itemCtit.Cantidad_producto;
                        insumo.Codigo_insumo = itemCtit.Codigo_insumo;
                        // Here the record quantity is the product quantity itself, only rounded,
                        // e.g. 12.345678 becomes 12.34568, not multiplied by the row's per-product
                        // quantity.
                        insumo.Cantidad_insumo = Math.Round(item.Cantidad, 5);
                        insumo.Cantidad_insumo_sin_modificar = item.Cantidad;
                        insumo.Valor_cif = Math.Round(itemCtit.Valor_cif * itemCtit.Cantidad_insumo_conjunto, 5);
                        CifExcel = CifExcel + insumo.Valor_cif;
                        insumo.Cantidad_merma = Math.Round(itemCtit.Cantidad_merma, 5);
                        insumo.Cantidad_perdidas = Math.Round(itemCtit.Cantidad_perdidas, 5);
                        insumo.Cantidad_residuos = Math.Round(itemCtit.Cantidad_residuos, 5);
                        insumo.Despa = item.Exportacion;
                        insumo.Item = item.Item;
                        insumo.Subitem = item.Subitem;
                        insumo.Fecha_oficializacion = item.Fecha_oficializacion;
                        insumo.Codigo_de_identificacion_excel = Codigo_de_identificacion_excel;
                        _listInsumosNecesarios.Add(insumo);
                    }

                    // As in the method above, each product gets the sum of its own rounded record
                    // CIF values.
                    item.TotalCifInsumosNecesarios = CifExcel;
                    CifExcel = 0;
                }
            }

            frmVerDescarga _frm = new frmVerDescarga(this._listInsumosNecesarios, this._listProductosParaExportar, provisorioSintia);
            _frm.ShowDialog();
            _frm.Dispose();
        }
    }
}
