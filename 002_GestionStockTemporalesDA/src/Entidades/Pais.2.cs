/*
 * Holds a pair of string properties, IdPais and Nombre, each backed by a private field that starts
 * as an empty string rather than null.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public partial class Pais
    {
        private string idPais = "";

        public string IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }
        private string nombre = "";

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
    }
}
