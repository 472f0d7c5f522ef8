/*
 * Holds the column indexes of a producto spreadsheet (code, description, NCM, FOB value and
 * destination country id), each starting at -1 until a caller assigns the position.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class ExcelProductoColumns
    {
        int codigo = -1;
        int descripcion = -1;
        int ncm = -1;
        int valor_fob = -1;
        int id_pais_destino = -1;


        public int Id_pais_destino { get => id_pais_destino; set => id_pais_destino = value; }

        public int Valor_fob { get => valor_fob; set => valor_fob = value; }

        public int Ncm { get => ncm; set => ncm = value; }

        public int Descripcion { get => descripcion; set => descripcion = value; }

        public int Codigo { get => codigo; set => codigo = value; }

    }
}
