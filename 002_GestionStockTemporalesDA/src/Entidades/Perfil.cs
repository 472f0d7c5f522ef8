/*
 * Carries four string values, Cuit, Login, Passwd and Nombre, through plain get and set properties
 * with no checks or formatting.
 */
namespace GestionStockTemporalesDA.Entidades
{
    public class Perfil
    {
        /// <summary>
        /// Cuit alone starts as null while the other three start empty, so on a fresh instance only
        /// this value needs a null check.
        /// </summary>
        private string cuit = null;
        private string login="";
        private string passwd="";
        private string nombre="";

        public string Cuit
        {
            get { return cuit; }
            set { cuit = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public string Passwd
        {
            get { return passwd; }
            set { passwd = value; }
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
    }
}
