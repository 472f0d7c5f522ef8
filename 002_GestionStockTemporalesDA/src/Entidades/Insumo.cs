/*
 * Holds one input line: its despacho, item and subitem, origin country, NCM, unit, catalog and
 * suffixes, input and product codes with quantities both as recorded and from the CTIT, losses,
 * CIF value and a processed flag.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Insumo
    {
        
        /// <summary>
        /// Every string field starts empty, every decimal and idext start at zero, procesado starts
        /// false, and only fecha_oficializacion starts null.
        /// </summary>
        string despa = "";

        int idext = 0;

        DateTime? fecha_oficializacion = null;

        string item = "";

        string subitem = "";

        string sufijos = "";

        /// <summary>
        /// idPais and idUnidad are strings, unlike the decimal unit ids in Ctit.
        /// </summary>
        string idPais = "";

        string ncm = "";

        string idUnidad = "";
        /// <summary>
        /// The two _ctit quantities are separate fields from cantidad_producto and cantidad_insumo,
        /// so one instance can hold the CTIT figures and the line's own figures at once.
        /// </summary>
        decimal cantidad_producto_ctit = 0;

        decimal cantidad_insumo_ctit = 0;


        public decimal Cantidad_producto_ctit { get => cantidad_producto_ctit; set => cantidad_producto_ctit = value; }

        public decimal Cantidad_insumo_ctit { get => cantidad_insumo_ctit; set => cantidad_insumo_ctit = value; }



        string idcatalogo = "";

        /// <summary>
        /// procesado starts false and changes only through its setter.
        /// </summary>
        bool procesado = false;

        decimal cantidad_perdidas = 0;

        decimal cantidad_residuos = 0;

        decimal cantidad_merma = 0;

        string ctit = "";

        /// <summary>
        /// cantidad_insumo_sin_modificar is a separate field from cantidad_insumo, so setting one
        /// never changes the other.
        /// </summary>
        decimal cantidad_insumo_sin_modificar = 0;

        string codigo_de_identificacion_excel = "";

        decimal valor_cif = 0;

        decimal cantidad_producto = 0;

        decimal cantidad_insumo = 0;

        string codigo_de_producto = "";

        string descripcion_insumo = "";

        string codigo_insumo = "";

        public string Codigo_insumo { get => codigo_insumo; set => codigo_insumo = value; }

        public string Descripcion_insumo { get => descripcion_insumo; set => descripcion_insumo = value; }

        public string Codigo_de_producto { get => codigo_de_producto; set => codigo_de_producto = value; }

        public decimal Cantidad_insumo { get => cantidad_insumo; set => cantidad_insumo = value; }

        public decimal Cantidad_producto { get => cantidad_producto; set => cantidad_producto = value; }

        public decimal Valor_cif { get => valor_cif; set => valor_cif = value; }

        public string Codigo_de_identificacion_excel { get => codigo_de_identificacion_excel; set => codigo_de_identificacion_excel = value; }

        public decimal Cantidad_insumo_sin_modificar { get => cantidad_insumo_sin_modificar; set => cantidad_insumo_sin_modificar = value; }

        public string Ctit { get => ctit; set => ctit = value; }

        public decimal Cantidad_merma { get => cantidad_merma; set => cantidad_merma = value; }

        public decimal Cantidad_residuos { get => cantidad_residuos; set => cantidad_residuos = value; }

        public decimal Cantidad_perdidas { get => cantidad_perdidas; set => cantidad_perdidas = value; }

        public bool Procesado { get => procesado; set => procesado = value; }

        public string Idcatalogo { get => idcatalogo; set => idcatalogo = value; }

        public string IdUnidad { get => idUnidad; set => idUnidad = value; }

        public string Ncm { get => ncm; set => ncm = value; }

        public string IdPais { get => idPais; set => idPais = value; }

        public string Sufijos { get => sufijos; set => sufijos = value; }

        public string Item { get => item; set => item = value; }

        public string Subitem { get => subitem; set => subitem = value; }

        public DateTime? Fecha_oficializacion { get => fecha_oficializacion; set => fecha_oficializacion = value; }

        public string Despa { get => despa; set => despa = value; }

        public int Idext { get => idext; set => idext = value; }
    }
}
