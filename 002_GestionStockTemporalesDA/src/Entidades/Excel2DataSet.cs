/*
 * Opens an Excel workbook by path and returns all its sheets as a DataSet through ExcelDataReader.
 * It picks the binary or the Open XML reader from the last four characters of the path.
 */
using System;
using System.IO;
using System.Data;
using ExcelDataReader;
using Excel = ExcelDataReader;

namespace GestionStockTemporalesDA.Entidades
{
    public class Excel2DataSet
    {
        #region "constructor"

        public Excel2DataSet(string pArchivo)
        {
            _Archivo = pArchivo;
        }
        #endregion

        private string _Archivo;

        /// <summary>
        /// An empty path returns null. For example, "libro.XLSX" ends in "xlsx" after lowercasing
        /// and gets the Open XML reader, while "libro.xls" ends in ".xls" and gets the binary
        /// reader.
        /// </summary>
        public DataSet getDataSet()
        {
            if (_Archivo == "")
                return null;
            else
            {
                FileStream stream = File.Open(_Archivo, FileMode.Open, FileAccess.Read);

                Excel.IExcelDataReader excelReader_;

                // A path shorter than four characters makes Substring throw before any reader is
                // chosen.
                if (_Archivo.Substring(_Archivo.Length - 4).ToLower() == ".xls")
                {
                    excelReader_ = Excel.ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if ((_Archivo.Substring(_Archivo.Length - 4).ToLower()) == "xlsx")
                {
                    excelReader_ = Excel.ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                else
                {
                    // For any other ending, the stream is closed before the exception is thrown.
                    stream.Close();
                    throw new Exception("Extención o Formato desconocido");
                }
                DataSet ds = excelReader_.AsDataSet();
                excelReader_.Close();

                if (ds == null)
                {
                    throw new Exception("Extención o Formato desconocido");
                }
                return ds;
            }
        }
    }
}
