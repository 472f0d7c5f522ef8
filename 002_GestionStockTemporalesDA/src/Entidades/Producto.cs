/*
 * Holds the values of one product line as independent get and set properties, with no logic
 * between them. Strings start empty except Idarticulo, which starts null. The decimals and Idext
 * start at zero, Seleccionado at false, and Fecha_oficializacion unset. No property derives
 * another, so keeping related figures in step is left to the code that fills them.
 */
using System;

namespace GestionStockTemporalesDA.Entidades
{
    public class Producto
    {
        /// <summary>
        /// Starts as null, unlike every other string here, so code reading a fresh instance must
        /// test Idarticulo for null and not only for empty.
        /// </summary>
        private string idarticulo = null;

        public string Idarticulo
        {
            get { return idarticulo; }
            set { idarticulo = value; }
        }

        private string ncm="";

        public string Ncm
        {
            get { return ncm; }
            set { ncm = value; }
        }
        
        private string sufijos="";

        public string Sufijos
        {
            get { return sufijos; }
            set { sufijos = value; }
        }

        /// <summary>
        /// A plain flag; nothing in this class sets or reads it besides its own property.
        /// </summary>
        private bool seleccionado = false;

        public bool Seleccionado
        {
            get { return seleccionado; }
            set { seleccionado = value; }
        }
        private decimal cantidad = 0;

        public decimal Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }
        private string idunidad = "";

        public string Idunidad
        {
            get { return idunidad; }
            set { idunidad = value; }
        }
        private string idPais = "";

        public string IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }
        private string exportacion = "";

        public string Exportacion
        {
            get { return exportacion; }
            set { exportacion = value; }
        }
        private string item = "";

        public string Item
        {
            get { return item; }
            set { item = value; }
        }
        private string subitem = "";

        public string Subitem
        {
            get { return subitem; }
            set { subitem = value; }
        }
        /// <summary>
        /// Nullable, so a product with no date keeps null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? fecha_oficializacion = null;

        public DateTime? Fecha_oficializacion
        {
            get { return fecha_oficializacion; }
            set { fecha_oficializacion = value; }
        }
        private int idext = 0;

        public int Idext
        {
            get { return idext; }
            set { idext = value; }
        }
        private string descripcion = "";

        public string Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        /// <summary>
        /// Stored as given and not summed here: setting Valor_fob or Cantidad leaves this total
        /// unchanged.
        /// </summary>
        private decimal totalCifInsumosNecesarios = 0;

        public decimal TotalCifInsumosNecesarios
        {
            get { return totalCifInsumosNecesarios; }
            set { totalCifInsumosNecesarios = value; }
        }
        private decimal valor_fob = 0;

        public decimal Valor_fob
        {
            get { return valor_fob; }
            set { valor_fob = value; }
        }
        private string catalogo = "";

        public string Catalogo
        {
            get { return catalogo; }
            set { catalogo = value; }
        }

    }
}
