/*
 * Records which column of a CTIT spreadsheet holds each field as an integer index set by the
 * caller: ctit, relation code, expediente, input and product code, quantity and unit, and emission
 * date.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class ExcelCtitColumns
    {
        /// <summary>
        /// Every index starts at -1, a value no real column position takes, so a caller can tell a
        /// column that was never assigned.
        /// </summary>
        int ctit = -1;
        int codigo_relacion = -1;
        int expediente = -1;
        int codigo_insumo = -1;
        int cantidad_insumo = -1;
        int UM_insumo = -1;
        int codigo_producto = -1;
        int cantidad_producto = -1;
        int UM_producto = -1;
        int fecha_de_emision = -1;


        public int Fecha_de_emision { get => fecha_de_emision; set => fecha_de_emision = value; }


        /// <summary>
        /// UM_producto1 and UM_insumo1 carry the 1 suffix because their backing fields already use
        /// the plain names.
        /// </summary>
        public int UM_producto1 { get => UM_producto; set => UM_producto = value; }


        public int Cantidad_producto { get => cantidad_producto; set => cantidad_producto = value; }


        public int Codigo_producto { get => codigo_producto; set => codigo_producto = value; }


        public int UM_insumo1 { get => UM_insumo; set => UM_insumo = value; }


        public int Cantidad_insumo { get => cantidad_insumo; set => cantidad_insumo = value; }


        public int Codigo_insumo { get => codigo_insumo; set => codigo_insumo = value; }


        public int Expediente { get => expediente; set => expediente = value; }


        public int Codigo_relacion { get => codigo_relacion; set => codigo_relacion = value; }


        public int Ctit { get => ctit; set => ctit = value; }
    }
}
