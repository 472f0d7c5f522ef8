// Stand-in for the Alpha.DamNet connection registry, which can't be had here.
// It reads the entity definitions from DamNet.conf beside the program, one a line:
//   ENTIDAD|SQL|connection string      (or ODBC); lines starting with # are comments.
using System;
using System.IO;

namespace Alpha.DamNet
{
    public enum Tipos { SQL, ODBC }

    public class DatosConexionNet
    {
        public Tipos Tipo { get; set; }
        public string ConnectionStringNet { get; set; }
    }

    public class DamNetMain
    {
        private const string Archivo = "DamNet.conf";

        /// <summary>Returns the entity's connection data, or null for an entity it does not know.</summary>
        public DatosConexionNet getDatosConexion(string entidad)
        {
            string ruta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Archivo);
            if (!File.Exists(ruta))
                return null;
            foreach (string linea in File.ReadAllLines(ruta))
            {
                if (linea.Trim().StartsWith("#"))
                    continue;
                string[] partes = linea.Split(new[] { '|' }, 3);
                if (partes.Length == 3 && string.Equals(partes[0].Trim(), entidad, StringComparison.OrdinalIgnoreCase))
                {
                    return new DatosConexionNet
                    {
                        Tipo = (Tipos)Enum.Parse(typeof(Tipos), partes[1].Trim(), true),
                        ConnectionStringNet = partes[2].Trim()
                    };
                }
            }
            return null;
        }
    }
}
