/*
 * Lives in RepostockDA.Entidades rather than GestionStockTemporalesDA.Entidades. It records the
 * column index of each field of a despacho spreadsheet: despacho, destination, item, subitem,
 * stock, total and discharged quantities per item and subitem, insumo, SIMI, customs code and
 * official date.
 */
namespace RepostockDA.Entidades
{
    public class ExcelDespachoColumns
    {
        /// <summary>
        /// All thirteen indexes start at -1, a position no column can have, so a caller can tell a
        /// column that was never assigned before reading cells with it.
        /// </summary>
        int despacho = -1;
        int destinacion = -1;
        int item = -1;
        int subitem = -1;
        int existencia_subitem = -1;
        int cantidad_item = -1;
        int cantidad_descargada_item = -1;
        int cantidad_subitem = -1;
        int cantidad_descargada_subitem = -1;
        int insumo = -1;
        int simi = -1;
        int codigo_aduana = -1;
        int fecha_de_oficializacion = -1;


        public int Fecha_de_oficializacion { get => fecha_de_oficializacion; set => fecha_de_oficializacion = value; }


        public int Codigo_aduana { get => codigo_aduana; set => codigo_aduana = value; }


        public int Simi { get => simi; set => simi = value; }


        public int Insumo { get => insumo; set => insumo = value; }


        public int Cantidad_descargada_subitem { get => cantidad_descargada_subitem; set => cantidad_descargada_subitem = value; }


        public int Cantidad_subitem { get => cantidad_subitem; set => cantidad_subitem = value; }


        public int Cantidad_descargada_item { get => cantidad_descargada_item; set => cantidad_descargada_item = value; }


        public int Cantidad_item { get => cantidad_item; set => cantidad_item = value; }


        public int Existencia_subitem { get => existencia_subitem; set => existencia_subitem = value; }


        public int Subitem { get => subitem; set => subitem = value; }


        public int Item { get => item; set => item = value; }


        public int Destinacion { get => destinacion; set => destinacion = value; }


        public int Despacho { get => despacho; set => despacho = value; }
    }
}
