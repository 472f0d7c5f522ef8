// Stand-in for the DevExpress WinForms controls, built on Windows Forms: writes a grid's visible
// columns and rows to a minimal SpreadsheetML (.xlsx) workbook with one sheet, a bold header row,
// inline strings, numbers, booleans and dates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace DevExpress.Export
{
    internal static class XlsxWriter
    {
        private const string MainNs = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string PkgRelNs = "http://schemas.openxmlformats.org/package/2006/relationships";

        // Cell styles of styles.xml: 0 plain, 1 bold header, 2 date, 3 date and time.
        private const string Styles =
            "<styleSheet xmlns=\"" + MainNs + "\">" +
            "<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><sz val=\"11\"/><name val=\"Calibri\"/></font></fonts>" +
            "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>" +
            "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>" +
            "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>" +
            "<cellXfs count=\"4\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\"/>" +
            "<xf numFmtId=\"0\" fontId=\"1\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyFont=\"1\"/>" +
            "<xf numFmtId=\"14\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyNumberFormat=\"1\"/>" +
            "<xf numFmtId=\"22\" fontId=\"0\" fillId=\"0\" borderId=\"0\" xfId=\"0\" applyNumberFormat=\"1\"/></cellXfs>" +
            "<cellStyles count=\"1\"><cellStyle name=\"Normal\" xfId=\"0\" builtinId=\"0\"/></cellStyles></styleSheet>";

        /// <summary>Writes headers as the first row and then one row per entry of rows.</summary>
        public static void Write(string path, IList<string> headers, IEnumerable<object[]> rows, string sheetName)
        {
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                Part(zip, "[Content_Types].xml",
                    "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                    "<Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>" +
                    "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>" +
                    "</Types>");
                Part(zip, "_rels/.rels",
                    "<Relationships xmlns=\"" + PkgRelNs + "\">" +
                    "<Relationship Id=\"rId1\" Type=\"" + RelNs + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part(zip, "xl/workbook.xml",
                    "<workbook xmlns=\"" + MainNs + "\" xmlns:r=\"" + RelNs + "\"><sheets><sheet name=\"" +
                    Escape(sheetName) + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Part(zip, "xl/_rels/workbook.xml.rels",
                    "<Relationships xmlns=\"" + PkgRelNs + "\">" +
                    "<Relationship Id=\"rId1\" Type=\"" + RelNs + "/worksheet\" Target=\"worksheets/sheet1.xml\"/>" +
                    "<Relationship Id=\"rId2\" Type=\"" + RelNs + "/styles\" Target=\"styles.xml\"/></Relationships>");
                Part(zip, "xl/styles.xml", Styles);

                ZipArchiveEntry entry = zip.CreateEntry("xl/worksheets/sheet1.xml");
                using (Stream s = entry.Open())
                using (XmlWriter w = XmlWriter.Create(s, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    w.WriteStartDocument(true);
                    w.WriteStartElement("worksheet", MainNs);
                    if (headers.Count > 0)
                    {
                        w.WriteStartElement("cols", MainNs);
                        for (int i = 0; i < headers.Count; i++)
                        {
                            w.WriteStartElement("col", MainNs);
                            w.WriteAttributeString("min", (i + 1).ToString(CultureInfo.InvariantCulture));
                            w.WriteAttributeString("max", (i + 1).ToString(CultureInfo.InvariantCulture));
                            w.WriteAttributeString("width", Math.Max(10, Math.Min(60, (headers[i] ?? "").Length + 4)).ToString(CultureInfo.InvariantCulture));
                            w.WriteAttributeString("customWidth", "1");
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteStartElement("sheetData", MainNs);
                    object[] headerRow = new object[headers.Count];
                    for (int i = 0; i < headers.Count; i++) headerRow[i] = headers[i];
                    int r = 1;
                    WriteRow(w, r++, headerRow, true);
                    foreach (object[] row in rows) WriteRow(w, r++, row, false);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
            }
        }

        private static void WriteRow(XmlWriter w, int r, object[] values, bool header)
        {
            w.WriteStartElement("row", MainNs);
            w.WriteAttributeString("r", r.ToString(CultureInfo.InvariantCulture));
            for (int c = 0; c < values.Length; c++)
            {
                object v = values[c];
                if (v == null || v is DBNull) continue;
                w.WriteStartElement("c", MainNs);
                w.WriteAttributeString("r", ColumnName(c) + r.ToString(CultureInfo.InvariantCulture));
                if (header) w.WriteAttributeString("s", "1");
                string number = Number(v);
                if (v is bool)
                {
                    w.WriteAttributeString("t", "b");
                    w.WriteElementString("v", MainNs, (bool)v ? "1" : "0");
                }
                else if (v is DateTime)
                {
                    DateTime d = (DateTime)v;
                    w.WriteAttributeString("s", d.TimeOfDay == TimeSpan.Zero ? "2" : "3");
                    w.WriteElementString("v", MainNs, d.ToOADate().ToString("R", CultureInfo.InvariantCulture));
                }
                else if (number != null)
                {
                    w.WriteElementString("v", MainNs, number);
                }
                else
                {
                    w.WriteAttributeString("t", "inlineStr");
                    w.WriteStartElement("is", MainNs);
                    w.WriteStartElement("t", MainNs);
                    w.WriteAttributeString("xml", "space", null, "preserve");
                    w.WriteString(Clean(Convert.ToString(v, CultureInfo.CurrentCulture)));
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static string Number(object v)
        {
            if (v is int || v is long || v is short || v is byte || v is sbyte || v is uint || v is ushort || v is ulong || v is decimal)
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (v is double || v is float)
            {
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d)) return null;
                return d.ToString("R", CultureInfo.InvariantCulture);
            }
            return null;
        }

        private static string ColumnName(int index)
        {
            string name = "";
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }

        // Characters that XML 1.0 cannot hold are dropped.
        private static string Clean(string s)
        {
            StringBuilder b = new StringBuilder(s.Length);
            foreach (char ch in s)
                if (ch == '\t' || ch == '\n' || ch == '\r' || (ch >= 0x20 && ch != 0xFFFE && ch != 0xFFFF)) b.Append(ch);
            return b.ToString();
        }

        private static string Escape(string s)
        {
            return Clean(s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static void Part(ZipArchive zip, string name, string xml)
        {
            ZipArchiveEntry entry = zip.CreateEntry(name);
            using (Stream s = entry.Open())
            {
                byte[] bytes = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n" + xml);
                s.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
