/*
 * Describes one despacho line as settable properties with no behavior: item, subitem,
 * importer/exporter name and CUIT, destination, transport, folder, input and product codes with
 * quantities, customs code, SIMI, CTIT, FOB amount and dates.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Despacho
    {        
        /// <summary>
        /// Every string starts empty, so only the two date fields can read as null on a fresh
        /// instance.
        /// </summary>
        string despacho = "";
        string item = "";
        string subitem = "";
        string nombreImpoExpo = "";
        string cuitImpoExpo = "";
        string destinacion = "";
        string medioDeTransporte = "";
        string carpeta = "";
        string codigo_insumo = "";
        /// <summary>
        /// Cantidad_insumo, Cantidad_producto and Monto_fob are double, unlike the decimal
        /// quantities in Cancelaciones and Insumo, so moving values between those classes needs an
        /// explicit conversion.
        /// </summary>
        double cantidad_insumo = 0;
        /// <summary>
        /// desbloquear is the only field whose default is true rather than empty or zero.
        /// </summary>
        bool desbloquear = true;
        string codigo_producto = "";
        double cantidad_producto = 0;
        string existencia_subitem = "";
        /// <summary>
        /// The item and subitem quantities, both total and discharged, and existencia_subitem are
        /// held as strings, so any arithmetic on them must parse them first.
        /// </summary>
        string cantidad_item = "";
        string cantidad_Descargada_Item = "";
        string Cantidad_SubItem = "";
        string cantidad_Descargada_SubItem = "";
        string simi = "";
        string cod_aduana = "";
        string ctit = "";
        string codigo_de_identificacion_excel = "";
        double monto_fob = 0;
        DateTime? fecha_de_oficializacion = null;
        DateTime? fecha_De_cumplido = null;

        
        /// <summary>
        /// Called Despacho1 because C# does not let a member share the name of its enclosing type.
        /// </summary>
        public string Despacho1 { get => despacho; set => despacho = value; }
        public string Item { get => item; set => item = value; }
        public string Subitem { get => subitem; set => subitem = value; }
        public string NombreImpoExpo { get => nombreImpoExpo; set => nombreImpoExpo = value; }
        public string CuitImpoExpo { get => cuitImpoExpo; set => cuitImpoExpo = value; }
        public string Destinacion { get => destinacion; set => destinacion = value; }
        public string MedioDeTransporte { get => medioDeTransporte; set => medioDeTransporte = value; }
        public string Carpeta { get => carpeta; set => carpeta = value; }
        public string Codigo_insumo { get => codigo_insumo; set => codigo_insumo = value; }
        public double Cantidad_insumo { get => cantidad_insumo; set => cantidad_insumo = value; }
        public bool Desbloquear { get => desbloquear; set => desbloquear = value; }
        public string Codigo_producto { get => codigo_producto; set => codigo_producto = value; }
        public double Cantidad_producto { get => cantidad_producto; set => cantidad_producto = value; }
        public string Existencia_subitem { get => existencia_subitem; set => existencia_subitem = value; }
        public string Cantidad_item { get => cantidad_item; set => cantidad_item = value; }
        public string Cantidad_Descargada_Item { get => cantidad_Descargada_Item; set => cantidad_Descargada_Item = value; }
        /// <summary>
        /// Called Cantidad_SubItem1 because the backing field already has the name
        /// Cantidad_SubItem.
        /// </summary>
        public string Cantidad_SubItem1 { get => Cantidad_SubItem; set => Cantidad_SubItem = value; }
        public string Cantidad_Descargada_SubItem { get => cantidad_Descargada_SubItem; set => cantidad_Descargada_SubItem = value; }
        public string Simi { get => simi; set => simi = value; }
        public string Cod_aduana { get => cod_aduana; set => cod_aduana = value; }
        public string Ctit { get => ctit; set => ctit = value; }
        public string Codigo_de_identificacion_excel { get => codigo_de_identificacion_excel; set => codigo_de_identificacion_excel = value; }
        public double Monto_fob { get => monto_fob; set => monto_fob = value; }
        public DateTime? Fecha_de_oficializacion { get => fecha_de_oficializacion; set => fecha_de_oficializacion = value; }
        public DateTime? Fecha_De_cumplido { get => fecha_De_cumplido; set => fecha_De_cumplido = value; }
    }
}
