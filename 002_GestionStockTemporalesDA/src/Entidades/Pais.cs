/*
 * Pairs a country id with its description, both strings that start empty.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public partial class Pais
    {
        string id = "";
        string descripcion = "";


        public string Id { get => id; set => id = value; }
        public string Descripcion { get => descripcion; set => descripcion = value; }
    }
}
