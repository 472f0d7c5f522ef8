/*
 * Merges PDF files held as byte arrays into one document, in list order and page by page. It then
 * writes the result twice: to a dated folder under the user's Personal folder, and to the same
 * folder layout under the path in the RutaServer app setting. The local write runs first and is
 * not guarded, so an exception there stops the method before the server copy. A failure in the
 * server copy is caught and passed to Utils.setError, and the local file stays in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTextSharp.text;
using System.IO;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using System.Configuration;

namespace GestionStockTemporalesDA
{
    public static class UnirPDF
    {
        /// <summary>
        /// Une los archivos y los graba en el server
        /// </summary>
        public static void MergeFiles(List<byte[]> sourceFiles, string Importador)
        {

            Document document = new Document();
            using (MemoryStream ms = new MemoryStream())
            {
                PdfCopy copy = new PdfCopy(document, ms);
                document.Open();
                int outputPageNumber = 0;

                for (int fileCounter = 0; fileCounter < sourceFiles.Count; fileCounter++)
                {
                    // Pages are numbered from 1 in iTextSharp, hence the loop bounds; FreeReader
                    // and Close after each file release that reader before the next one is opened.
                    PdfReader reader = new PdfReader(sourceFiles[fileCounter]);
                    int pageCount = reader.NumberOfPages;
                    for (int pageNumber = 1; pageNumber <= pageCount; pageNumber++)
                    {
                        outputPageNumber++;
                        PdfImportedPage page = copy.GetImportedPage(reader, pageNumber);
                        PdfCopy.PageStamp stamp = copy.CreatePageStamp(page);
                        stamp.AlterContents();
                        copy.AddPage(page);
                    }
                    copy.FreeReader(reader);
                    reader.Close();
                }
                document.Close();
                byte[] bytes = ms.ToArray();
                DateTime hoy = DateTime.Now;
                // ToShortDateString follows the current culture, so the folder name changes with
                // it; only slashes are replaced, so for a culture writing dates as d/M/yyyy each /
                // becomes _.
                string ruta = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\anexos_" + hoy.ToShortDateString().Replace("/", "_") + "\\" + Importador;

                // The dialog is never shown; only its FileName property carries the path used by
                // the FileStream.
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = ruta + "/AnexosUnidos_" + Importador + ".pdf";

                // The local folder is created when it is missing. FileMode.Create overwrites an
                // earlier merge made on the same day.
                Directory.CreateDirectory(ruta);
                FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                using (fs)
                {
                    fs.Write(bytes, 0, bytes.Length);
                }
                // If RutaServer is absent from the config, the indexer returns null and ToString
                // throws, which the catch below reports like any other failure.
                try
                {
                    //Se pone en la carpeta del server
                    string rutaServer = ConfigurationManager.AppSettings["RutaServer"].ToString().Trim() + "\\anexos_" + hoy.ToShortDateString().Replace("/", "_") + "\\" + Importador;

                    // The server folder is created when it is missing, like the local folder.
                    if (!Directory.Exists(rutaServer))
                        Directory.CreateDirectory(rutaServer);

                    SaveFileDialog dialogServer = new SaveFileDialog();
                    dialogServer.FileName = rutaServer + "/AnexosUnidos_" + Importador + ".pdf";

                    FileStream fsServer = new FileStream(dialogServer.FileName, FileMode.Create);
                    using (fsServer)
                    {
                        fsServer.Write(bytes, 0, bytes.Length);
                    }
                }
                catch (Exception e)
                {
                    Utils.setError(e, "No se puede generar la copia de los anexos en el servidor");
                }
            }


        }

    }
}
