/*
 * Holds the column indexes of an insumo spreadsheet (code, description, NCM, CIF value and origin
 * country id), each starting at -1 until a caller assigns the position.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class ExcelInsumoColumns
    {
        int codigo = -1;
        int descripcion = -1;
        int ncm = -1;
        int valor_cif = -1;
        int id_pais_origen = -1;


        public int Id_pais_origen { get => id_pais_origen; set => id_pais_origen = value; }

        public int Valor_cif { get => valor_cif; set => valor_cif = value; }

        public int Ncm { get => ncm; set => ncm = value; }

        public int Descripcion { get => descripcion; set => descripcion = value; }

        public int Codigo { get => codigo; set => codigo = value; }        
    }
}
