/*
 * Carries a catalog identifier, a description and a suffix. IdCatalogo starts null and the other
 * two start empty, so only the identifier can read as null on a fresh instance.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class Catalogo
    {
        #region "constructor"
        public Catalogo()
        {            
        }
        #endregion

        string idCatalogo = null;
        string descripcion = "";
        string sufijoAA = "";
        

        public string IdCatalogo { get => idCatalogo; set => idCatalogo = value; }
        public string SufijoAA { get => sufijoAA; set => sufijoAA = value; }
        public string Descripcion { get => descripcion; set => descripcion = value; }
    }
}
