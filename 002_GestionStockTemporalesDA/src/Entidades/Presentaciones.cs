/*
 * Gathers the data of one presentation line: despacho, item and subitem, quantity, input code and
 * description, CTIT and its emission date, input-to-product ratio and unit, merma, sobrante,
 * perdida and residuo quantities, unit and total CIF values, customs office, import expiry,
 * official date, and importer/exporter name and CUIT.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Presentaciones
    {
        /// <summary>
        /// No field has an initializer, so strings default to null, decimals to 0 and the three
        /// dates to null, unlike Cancelaciones, Despacho and Insumo, whose strings start empty.
        /// </summary>
        string despacho;

        string item;

        string subitem;

        decimal cantidad;

        string codigoInsumo;

        string descripcionInsumo;

        string ctit;

        /// <summary>
        /// RelacionInsumoProducto is a decimal ratio stored as given, with its unit kept in a
        /// separate string.
        /// </summary>
        decimal relacionInsumoProducto;

        decimal cantidadMerma;

        decimal cantidadSobrante;

        decimal cantidadPerdida;

        decimal cantidadResiduo;

        /// <summary>
        /// ValorCIFUnitario and ValorCIFTotal are independent stored fields; neither is computed
        /// from the other or from Cantidad, so the caller keeps them consistent.
        /// </summary>
        decimal valorCIFUnitario;

        decimal valorCIFTotal;

        string aduana;

        string unidadDeMedidaInsumoProducto;

        DateTime? vencimientoImpo;

        DateTime? fechaOficializacion;

        string cuit_impo_expo;

        string nombre_impo_expo;

        DateTime? fecha_emision_ctit;
        public string Nombre_impo_expo { get => nombre_impo_expo; set => nombre_impo_expo = value; }

        public string Cuit_impo_expo { get => cuit_impo_expo; set => cuit_impo_expo = value; }

        public DateTime? Fecha_emision_ctit { get => fecha_emision_ctit; set => fecha_emision_ctit = value; }

        public string UnidadDeMedidaInsumoProducto { get => unidadDeMedidaInsumoProducto; set => unidadDeMedidaInsumoProducto = value; }

        public DateTime? FechaOficializacion { get => fechaOficializacion; set => fechaOficializacion = value; }
        public string Aduana { get => aduana; set => aduana = value; }

        public decimal CantidadResiduo { get => cantidadResiduo; set => cantidadResiduo = value; }

        public decimal ValorCIFTotal { get => valorCIFTotal; set => valorCIFTotal = value; }

        public decimal ValorCIFUnitario { get => valorCIFUnitario; set => valorCIFUnitario = value; }

        public decimal CantidadPerdida { get => cantidadPerdida; set => cantidadPerdida = value; }

        public decimal CantidadSobrante { get => cantidadSobrante; set => cantidadSobrante = value; }

        public decimal CantidadMerma { get => cantidadMerma; set => cantidadMerma = value; }

        public decimal RelacionInsumoProducto { get => relacionInsumoProducto; set => relacionInsumoProducto = value; }
        public DateTime? VencimientoImpo { get => vencimientoImpo; set => vencimientoImpo = value; }

        public string Ctit { get => ctit; set => ctit = value; }

        public string DescripcionInsumo { get => descripcionInsumo; set => descripcionInsumo = value; }

        public string CodigoInsumo { get => codigoInsumo; set => codigoInsumo = value; }

        public decimal Cantidad { get => cantidad; set => cantidad = value; }
        public string Subitem { get => subitem; set => subitem = value; }


        public string Item { get => item; set => item = value; }


        public string Despacho { get => despacho; set => despacho = value; }
    }
}
