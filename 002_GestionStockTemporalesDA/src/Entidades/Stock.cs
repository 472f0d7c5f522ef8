/*
 * Holds every figure kept for one stock line as a flat set of get and set properties, plus one
 * method, Clone, that returns a field-by-field copy. No property computes or checks another. The
 * original, descargada and disponible quantities, the valor_cif figures and the series of
 * vencimiento dates are each stored exactly as the caller sets them. Any relation between them
 * must therefore be kept by the code that fills and reads the object. Clone lets a caller work
 * figures out on a copy while the line itself stays as it was.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Stock
    {
        /// <summary>
        /// Despacho and the item and subitem numbers are strings, so they compare as text: "01" and
        /// "1" are different values, and leading zeros are kept as set.
        /// </summary>
        private string despacho = "";
        /// <summary>
        /// Each DateTime? field here starts null, which marks a date not yet set; reading .Value on
        /// one before it is assigned throws InvalidOperationException.
        /// </summary>
        private DateTime? fecha_de_oficializacion = null;
        private string aduana = "";
        private string destinacion = "";
        private string proveedor = "";
        private string numero_de_item = "";
        private string numero_de_subitem = "";
        /// <summary>
        /// The item figures come in three kinds, original, descargada and disponible, each for both
        /// the original and the stock side, and none is derived here. With
        /// Cantidad_de_item_original at 100 and Cantidad_descargada_item_original at 30,
        /// Disponible_item_original still holds whatever was last set, not 70.
        /// </summary>
        private decimal cantidad_de_item_original = 0;
        private decimal cantidad_descargada_item_original = 0; 
        private decimal cantidad_descargada_item_stock = 0;
        /// <summary>
        /// Existencia_subitem is a string rather than a flag or a number, so any text may be stored
        /// in it.
        /// </summary>
        private string existencia_subitem = "";
        /// <summary>
        /// The subitem quantities mirror the item quantities one for one and are just as
        /// independent; setting a subitem figure never touches the item figure of the same kind.
        /// </summary>
        private decimal cantidad_subitem_original = 0;
        private decimal cantidad_descargada_subitem_original = 0; 
        private decimal cantidad_descargada_subitem_stock = 0;
        private string descripcion_insumo = "";
        private string codigo_de_insumo = "";
        /// <summary>
        /// The ec_ fields (ec_expo, ec_fecha_oficializacion, ec_item, ec_subitem) form a group
        /// separate from the line's own despacho, item and subitem, and are filled independently of
        /// them.
        /// </summary>
        private string ec_expo = "";
        /// <summary>
        /// Cantidad_expo and Monto_fob are plain decimals with no link to the quantities above; a
        /// Monto_fob of zero means only that it was never set or was set to zero.
        /// </summary>
        private decimal cantidad_expo = 0;
        private decimal monto_fob = 0;
        private string descripcion_producto = "";
        private DateTime? ec_fecha_oficializacion = null;
        private string ec_item = "";
        private string ec_subitem ="";
        private decimal disponible_item_original = 0;
        private decimal disponible_subitem_original = 0;
        private decimal disponible_item_stock = 0;
        private decimal disponible_subitem_stock = 0;
        /// <summary>
        /// Codigo_de_producto and Codigo_de_insumo are both plain strings; nothing here checks that
        /// they differ or that they exist.
        /// </summary>
        private string codigo_de_producto = "";
        private DateTime? fecha_de_descarga = null;
        /// <summary>
        /// Ctit starts empty and is independent of Cantidad_insumo_ctit and Cantidad_producto_ctit,
        /// which stay at zero until set.
        /// </summary>
        private string ctit="";
        private DateTime? vTOAnexo = null;
        //nuevos campos para cargar el suplidor y el remitente
        private string identificador_proveedor = null;
        /// <summary>
        /// These three strings start as null, unlike the other strings of the class, which start
        /// empty; code reading a fresh Stock must test them for null before calling string members
        /// on them.
        /// </summary>
        private string identificador_tercero = null;
        private string remito = null;
        //fin de nuevos campos
        private bool procesado = false;
        private string observaciones = "";
        /// <summary>
        /// Observaciones, Descarga and Simi are free strings starting empty; Descarga is text and
        /// is kept apart from Fecha_de_descarga.
        /// </summary>
        private string descarga = "";
        private string simi = "";
        /// <summary>
        /// Id and Idext both start at 0, so neither tells two fresh instances apart until one is
        /// set.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// Codigo_de_identificacion_excel and Razon_social_proveedor are kept apart from Proveedor
        /// and Identificador_proveedor; setting one leaves the others as they were.
        /// </summary>
        private string codigo_de_identificacion_excel = "";
        private string razon_social_proveedor = "";
        private int cancelado = 0;
        private string nro_Sigea = "";
        /// <summary>
        /// Fecha_vencimiento, Fecha_vencimiento_prorroga, Fecha_vencimiento_merma,
        /// Fecha_vencimiento_perdida and Fecha_de_vencimiento_final are five separate nullable
        /// values. The class neither orders them nor picks the latest, so
        /// Fecha_de_vencimiento_final is only what a caller assigns.
        /// </summary>
        private DateTime? fecha_vencimiento = null;
        private DateTime? fecha_vencimiento_prorroga=null;
        private DateTime? fecha_carga_prorroga = null;
        private DateTime? fecha_vencimiento_merma = null;
        private DateTime? fecha_de_vencimiento_final = null;
        private bool prorroga_solicitada=false;
        private decimal cantidad_merma = 0;
        private decimal cantidad_perdida = 0;
        private decimal cantidad_residuo = 0;
        private decimal cantidad_sobrante = 0;
        /// <summary>
        /// Valor_cif_unitario, Valor_cif_Utilizado and Valor_cif_disponible are stored apart:
        /// setting Valor_cif_unitario to 2 changes neither Valor_cif_Utilizado nor
        /// Valor_cif_disponible, whatever the quantities hold.
        /// </summary>
        private decimal valor_cif_unitario = 0;
        private decimal valor_cif_Utilizado = 0;
        private decimal valor_cif_disponible = 0;
        /// <summary>
        /// IdCatalogo, Ncm, Idunidad, Sufijos and IdPais start empty and Idext at 0, the same
        /// defaults as the matching values of Producto, but nothing here copies values from a
        /// Producto.
        /// </summary>
        private string idCatalogo = "";
        private string ncm = "";
        private string idunidad = "";
        private string sufijos="";
        private string idPais = "";
        private int idext = 0;
        /// <summary>
        /// Valor_cif_merma and Valor_cif_perdida sit beside Cantidad_merma and Cantidad_perdida
        /// with no computed tie between each value and its quantity.
        /// </summary>
        private decimal valor_cif_merma = 0;
        /// <summary>
        /// Plazo_suspensiva is an int starting at 0 and Motivo_suspensiva an empty string; neither
        /// is checked against Fecha_liberado, which stays null until set.
        /// </summary>
        private string motivo_suspensiva = "";
        private int plazo_suspensiva = 0;
        private DateTime? fecha_liberado = null;
        private int perdida_tangible = 0;
        private DateTime? fecha_vencimiento_perdida = null;
        private decimal valor_cif_perdida = 0;
        //Nuevas propiedades CTit
        private decimal cantidad_insumo_ctit = 0;
        private decimal cantidad_producto_ctit = 0;

        /// <summary>
        /// Each property here reads and writes its field directly, so a value set through one
        /// property is returned unchanged and leaves every other property as it was.
        /// </summary>
        public decimal Cantidad_insumo_ctit
        {
            get { return cantidad_insumo_ctit; }
            set { cantidad_insumo_ctit = value; }
        }

        public decimal Cantidad_producto_ctit
        {
            get { return cantidad_producto_ctit; }
            set { cantidad_producto_ctit = value; }
        }

        public decimal Valor_cif_perdida
        {
            get { return valor_cif_perdida; }
            set { valor_cif_perdida = value; }
        }

        public DateTime? Fecha_vencimiento_perdida
        {
            get { return fecha_vencimiento_perdida; }
            set { fecha_vencimiento_perdida = value; }
        }

        public int Perdida_tangible
        {
            get { return perdida_tangible; }
            set { perdida_tangible = value; }
        }

        public DateTime? Fecha_liberado
        {
            get { return fecha_liberado; }
            set { fecha_liberado = value; }
        }

        public int Plazo_suspensiva
        {
            get { return plazo_suspensiva; }
            set { plazo_suspensiva = value; }
        }

        public string Motivo_suspensiva
        {
            get { return motivo_suspensiva; }
            set { motivo_suspensiva = value; }
        }

        public decimal Valor_cif_merma
        {
            get { return valor_cif_merma; }
            set { valor_cif_merma = value; }
        }

        public int Idext
        {
            get { return idext; }
            set { idext = value; }
        }

        public string IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }
             
        public DateTime? Fecha_de_vencimiento_final
        {
            get { return fecha_de_vencimiento_final; }
            set { fecha_de_vencimiento_final = value; }
        }

        public string Sufijos
        {
            get { return sufijos; }
            set { sufijos = value; }
        }

        public string Idunidad
        {
            get { return idunidad; }
            set { idunidad = value; }
        }

        public string Ncm
        {
            get { return ncm; }
            set { ncm = value; }
        }
        
        public string IdCatalogo
        {
            get { return idCatalogo; }
            set { idCatalogo = value; }
        }

        public decimal Valor_cif_disponible
        {
            get { return valor_cif_disponible; }
            set { valor_cif_disponible = value; }
        }
        
        public decimal Valor_cif_Utilizado
        {
            get { return valor_cif_Utilizado; }
            set { valor_cif_Utilizado = value; }
        }

        public decimal Valor_cif_unitario
        {
            get { return valor_cif_unitario; }
            set { valor_cif_unitario = value; }
        }

        public decimal Cantidad_sobrante
        {
            get { return cantidad_sobrante; }
            set { cantidad_sobrante = value; }
        }

        public decimal Cantidad_residuo
        {
            get { return cantidad_residuo; }
            set { cantidad_residuo = value; }
        }

        public decimal Cantidad_perdida
        {
            get { return cantidad_perdida; }
            set { cantidad_perdida = value; }
        }

        public decimal Cantidad_merma
        {
            get { return cantidad_merma; }
            set { cantidad_merma = value; }
        }

        public bool Prorroga_solicitada
        {
            get { return prorroga_solicitada; }
            set { prorroga_solicitada = value; }
        }

        public DateTime? Fecha_vencimiento_merma
        {
            get { return fecha_vencimiento_merma; }
            set { fecha_vencimiento_merma = value; }
        }

        public DateTime? Fecha_vencimiento_prorroga
        {
            get { return fecha_vencimiento_prorroga; }
            set { fecha_vencimiento_prorroga = value; }
        }
	    
        public DateTime? Fecha_vencimiento
        {
            get { return fecha_vencimiento; }
            set { fecha_vencimiento = value; }
        }

        public string Nro_Sigea
        {
            get { return nro_Sigea; }
            set { nro_Sigea = value; }
        }

        public DateTime? Fecha_carga_prorroga
        {
            get { return fecha_carga_prorroga; }
            set { fecha_carga_prorroga = value; }
        }

        public decimal Monto_fob
        {
            get { return monto_fob; }
            set { monto_fob = value; }
        }

        public int Cancelado
        {
            get { return cancelado; }
            set { cancelado = value; }
        }

        public string Razon_social_proveedor
        {
            get { return razon_social_proveedor; }
            set { razon_social_proveedor = value; }
        }

        public string Codigo_de_identificacion_excel
        {
            get { return codigo_de_identificacion_excel; }
            set { codigo_de_identificacion_excel = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Simi
        {
            get { return simi; }
            set { simi = value; }
        }

        public DateTime? VTOAnexo
        {
            get { return vTOAnexo; }
            set { vTOAnexo = value; }
        }

        public string Descarga
        {
            get { return descarga; }
            set { descarga = value; }
        }

        public string Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }

        public bool Procesado
        {
            get { return procesado; }
            set { procesado = value; }
        }

        public string Descripcion_producto
        {
            get { return descripcion_producto; }
            set { descripcion_producto = value; }
        }

        public string Remito
        {
            get { return remito; }
            set { remito = value; }
        }

        public string Identificador_tercero
        {
            get { return identificador_tercero; }
            set { identificador_tercero = value; }
        }

        public string Identificador_proveedor
        {
            get { return identificador_proveedor; }
            set { identificador_proveedor = value; }
        }

        public string Despacho
        {
            get { return despacho; }
            set { despacho = value; }
        }

        public string Numero_de_item
        {
            get { return numero_de_item; }
            set { numero_de_item = value; }
        }

        public string Numero_de_subitem
        {
            get { return numero_de_subitem; }
            set { numero_de_subitem = value; }
        }

        public decimal Cantidad_de_item_original
        {
            get { return cantidad_de_item_original; }
            set { cantidad_de_item_original = value; }
        }

        public decimal Cantidad_descargada_item_original
        {
            get { return cantidad_descargada_item_original; }
            set { cantidad_descargada_item_original = value; }
        }

        public string Existencia_subitem
        {
            get { return existencia_subitem; }
            set { existencia_subitem = value; }
        }

        public decimal Cantidad_subitem_original
        {
            get { return cantidad_subitem_original; }
            set { cantidad_subitem_original = value; }
        }

        public decimal Cantidad_descargada_subitem_original
        {
            get { return cantidad_descargada_subitem_original; }
            set { cantidad_descargada_subitem_original = value; }
        }


        public string Codigo_de_insumo
        {
            get { return codigo_de_insumo; }
            set { codigo_de_insumo = value; }
        }

       
        public decimal Disponible_item_original
        {
            get { return disponible_item_original; }
            set { disponible_item_original = value; }
        }

        public decimal Disponible_subitem_original
        {
            get { return disponible_subitem_original; }
            set { disponible_subitem_original = value; }
        }


        public DateTime? Fecha_de_descarga
        {
            get { return fecha_de_descarga; }
            set { fecha_de_descarga = value; }
        }

        public DateTime? Ec_fecha_oficializacion
        {
            get { return ec_fecha_oficializacion; }
            set { ec_fecha_oficializacion = value; }
        }

        public string Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; }
        }

        public string Destinacion
        {
            get { return destinacion; }
            set { destinacion = value; }
        }

        public string Aduana
        {
            get { return aduana; }
            set { aduana = value; }
        }

        public DateTime? Fecha_de_oficializacion
        {
            get { return fecha_de_oficializacion; }
            set { fecha_de_oficializacion = value; }
        }

        public string Ctit
        {
            get { return ctit; }
            set { ctit = value; }
        }

        public string Codigo_de_producto
        {
            get { return codigo_de_producto; }
            set { codigo_de_producto = value; }
        }

        public decimal Disponible_subitem_stock
        {
            get { return disponible_subitem_stock; }
            set { disponible_subitem_stock = value; }
        }

        public decimal Disponible_item_stock
        {
            get { return disponible_item_stock; }
            set { disponible_item_stock = value; }
        }

        public string Ec_subitem
        {
            get { return ec_subitem; }
            set { ec_subitem = value; }
        }

        public string Ec_item
        {
            get { return ec_item; }
            set { ec_item = value; }
        }

        public decimal Cantidad_expo
        {
            get { return cantidad_expo; }
            set { cantidad_expo = value; }
        }

        public string Ec_expo
        {
            get { return ec_expo; }
            set { ec_expo = value; }
        }

        public decimal Cantidad_descargada_subitem_stock
        {
            get { return cantidad_descargada_subitem_stock; }
            set { cantidad_descargada_subitem_stock = value; }
        }

        public decimal Cantidad_descargada_item_stock
        {
            get { return cantidad_descargada_item_stock; }
            set { cantidad_descargada_item_stock = value; }
        }

        public string Descripcion_insumo
        {
            get { return descripcion_insumo; }
            set { descripcion_insumo = value; }
        }

        /// <summary>
        /// A copy of this line, for figures that must not change the line itself.
        /// </summary>
        public Stock Clone()
        {
            // MemberwiseClone copies each field. All fields are strings, numbers, bools or
            // nullable dates, so later assignments on the copy leave this instance unchanged, and
            // the reverse.
            return (Stock)MemberwiseClone();
        }
        
    }
}
