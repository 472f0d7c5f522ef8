/*
 * Holds a profile's company, description, CUIT and logo path through explicit get/set properties.
 * The constructor sets all four to empty strings, so a new instance returns no null until a caller
 * assigns one.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class Perfiles
    {
        string _empresa;
        public string empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        string _descripcion;
        public string descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        string _cuit;
        public string CUIT
        {
            get { return _cuit; }
            set { _cuit = value; }
        }
        string _rutaLogo;
        public string RutaLogo
        {
            get { return _rutaLogo; }
            set { _rutaLogo = value; }
        }

        public Perfiles()
        {
            empresa = "";
            descripcion = "";
            CUIT = "";
            RutaLogo = "";
        }
    }
}
