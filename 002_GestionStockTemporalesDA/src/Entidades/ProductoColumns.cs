/*
 * Holds five integer positions, one for each field named, each set and read through its own
 * property with no validation.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class ProductoColumns
    {
        /// <summary>
        /// Every position starts at -1, so an entry that was never set stays distinct from 0 and
        /// from any other non-negative value.
        /// </summary>
        private int codigo = -1;

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        private int descripcion = -1;

        public int Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        private int ncm = -1;

        public int Ncm
        {
            get { return ncm; }
            set { ncm = value; }
        }
        private int valor_fob = -1;

        public int Valor_fob
        {
            get { return valor_fob; }
            set { valor_fob = value; }
        }

        private int id_pais_destino = -1;

        public int Id_pais_destino
        {
            get { return id_pais_destino; }
            set { id_pais_destino = value; }
        }
    }
}
