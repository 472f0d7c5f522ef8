// Stand-in for ExcelDataReader.DataSet, which no registry here serves: AsDataSet() reads
// every sheet of the reader into a DataTable of its own, one row a spreadsheet row.
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            DataSet ds = new DataSet();
            do
            {
                DataTable dt = new DataTable(reader.Name);
                for (int i = 0; i < reader.FieldCount; i++)
                    dt.Columns.Add("Column" + i, typeof(object));
                while (reader.Read())
                {
                    object[] valores = new object[reader.FieldCount];
                    // ExcelDataReader's GetValues is not supported: each cell is read alone.
                    for (int i = 0; i < valores.Length; i++)
                        valores[i] = reader.GetValue(i);
                    dt.Rows.Add(valores);
                }
                ds.Tables.Add(dt);
            } while (reader.NextResult());
            return ds;
        }
    }
}
