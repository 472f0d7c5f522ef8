using System;
using System.Windows.Forms;
using GestionStockTemporalesDA;

namespace GestionStockTemporales
{
    static class Program
    {
        /// <summary>
        /// Connects to the entity named in the Entidad setting before any data-access object is
        /// created, since each one keeps the connection string it finds when constructed.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DataAccessConfig.Conectar(Utils.ReadAppConfig("Entidad"));
            Application.Run(new frmMain());
        }
    }
}
