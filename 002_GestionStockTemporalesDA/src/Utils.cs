using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace GestionStockTemporalesDA
{
    /// <summary>
    /// The program's log, its appSettings and the export of a grid to Excel.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The log file, beside the program.
        /// </summary>
        public static string ArchivoLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GestionStockTemporales.log");

        public static void setError(Exception ex, string mensaje = "")
        {
            escribirLog("ERROR", mensaje + " " + ex);
        }

        public static void setDebug(string mensaje)
        {
            escribirLog("DEBUG", mensaje);
        }

        private static void escribirLog(string nivel, string texto)
        {
            try
            {
                File.AppendAllText(ArchivoLog, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + nivel + " " + texto + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Read from the file each time, so a value saved by guardarAppConfig is seen at once.
        /// </summary>
        public static string ReadAppConfig(string clave)
        {
            KeyValueConfigurationElement valor = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[clave];
            return valor == null ? null : valor.Value;
        }

        public static void guardarAppConfig(string clave, string valor)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[clave] == null)
                config.AppSettings.Settings.Add(clave, valor);
            else
                config.AppSettings.Settings[clave].Value = valor;
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Asks where to save and exports the grid's visible rows and columns there.
        /// </summary>
        public static void ExportToExcel(GridView grid, string titulo)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = titulo;
                dialog.Filter = "Excel (*.xlsx)|*.xlsx";
                dialog.FileName = titulo + ".xlsx";
                if (dialog.ShowDialog() == DialogResult.OK)
                    grid.ExportToXlsx(dialog.FileName);
            }
        }
    }
}
