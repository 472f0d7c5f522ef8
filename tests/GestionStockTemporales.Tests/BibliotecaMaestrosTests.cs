/*
 * Tests that drive the data access library against the test database, covering master data
 * (profiles, countries, catalogs, products, inputs, CTIT relations, exports) and utilities
 * (connection selection, PDF merging, workbook reading, backup). Each test seeds rows with
 * BaseDeDatos.Ejecutar, calls the library through SqlFactoryDA or the DA classes, and checks the
 * results directly or with BaseDeDatos.Escalar. DataAccessConfig.Connection is shared by every
 * call, so the tests that change it put the previous value back in a finally block. Checks on the
 * program's log record its length first, then read only the text appended after that point.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using GestionStockTemporales.Tests.Soporte;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.DA;
using GestionStockTemporalesDA.Entidades;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace GestionStockTemporales.Tests
{
    /// <summary>The library's calls over the master data (profiles, countries, products, inputs,
    /// CTIT relations, exports) and its utilities (connection, PDF merge, workbooks, backup).</summary>
    public class BibliotecaMaestrosTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this constructor runs before
        /// every test. The BaseDeDatos object is thrown away; only what its constructor does
        /// matters.
        /// </summary>
        public BibliotecaMaestrosTests()
        {
            new BaseDeDatos();
        }

        /// <summary>What the program's log received since the given length.</summary>
        static string LogDesde(int largo)
        {
            // The offset is a character count from LargoLog, which also uses ReadAllText, so both
            // sides count the same units. When no log file exists yet, the result is the empty
            // string.
            return File.Exists(Utils.ArchivoLog) ? File.ReadAllText(Utils.ArchivoLog).Substring(largo) : "";
        }

        /// <summary>
        /// Returns 0 when the file does not exist, so a later LogDesde(0) reads the whole log once
        /// it has been created.
        /// </summary>
        static int LargoLog()
        {
            return File.Exists(Utils.ArchivoLog) ? File.ReadAllText(Utils.ArchivoLog).Length : 0;
        }

        [Fact]
        public void ConectarResuelveEntidadesSqlYOdbcYConservaLaConexionAnteUnaDesconocida()
        {
            try
            {
                // A configured ODBC entity resolves to an Access driver string whose database path
                // sits under the Program Files folder.
                DataAccessConfig.Conectar("ODBC_PRUEBA");
                Assert.Equal(@"Driver={Microsoft Access Driver (*.mdb)};Dbq=" + Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\db.mdb", DataAccessConfig.Connection);

                int largo = LargoLog();
                // An unknown entity leaves the previous connection in place, so it still starts
                // with "Driver=" from the ODBC entity, and the failure is written to the log.
                DataAccessConfig.Conectar("NO_EXISTE");
                Assert.StartsWith("Driver=", DataAccessConfig.Connection);
                Assert.Contains("No se puede conectar a la entidadNO_EXISTE", LogDesde(largo));
            }
            finally
            {
                // Reconnecting in finally keeps the remaining tests on the test database even when
                // an assertion above fails. The query after the block shows the connection really
                // was restored.
                DataAccessConfig.Conectar("REPOSTOCK");
            }
            Assert.Equal("Argentina", BaseDeDatos.Escalar("SELECT descripcion FROM pais WHERE id = @p0", "AR"));
        }

        [Fact]
        public void PerfilesSeAltanModificanLeenYBorran()
        {
            PerfilesDA da = SqlFactoryDA.getPerfilesDA();
            // A profile with no logo.
            da.InsertPerfil(new Perfiles { empresa = "ACME", descripcion = "Acme SA", RutaLogo = null, CUIT = "30-1" });
            Assert.Equal("Acme SA", da.loadByID("ACME").descripcion);
            // All four fields change here, including a RutaLogo that was null, so the next read
            // checks that every column is written.
            da.UpdatePerfil(new Perfiles { empresa = "ACME", descripcion = "Acme SRL", RutaLogo = "logo2.png", CUIT = "30-2" });

            Perfiles p = da.loadByID("ACME");
            Assert.Equal(new[] { "ACME", "Acme SRL", "logo2.png", "30-2" }, new[] { p.empresa, p.descripcion, p.RutaLogo, p.CUIT });
            Assert.Equal("ACME", Assert.Single(da.loadAll()).empresa);

            da.DeletePerfil("ACME");
            Assert.Empty(da.loadAll());
            // A missing profile is not returned as null: loadByID gives an object whose empresa is
            // the empty string.
            Assert.Equal("", da.loadByID("ACME").empresa);
        }

        [Fact]
        public void PaisesSeListanConSuCodigoYNombre()
        {
            List<Pais> paises = SqlFactoryDA.getPaisDA().GetPaises();
            // Comparing against COUNT(*) shows that GetPaises returns every row of the pais table.
            Assert.Equal(Convert.ToInt32(BaseDeDatos.Escalar("SELECT COUNT(*) FROM pais")), paises.Count);
            Assert.Contains(paises, p => p.Id == "AR" && p.Descripcion == "Argentina");
        }

        /// <summary>
        /// Every product built here has NCM "8471". Only code, description, FOB value and country
        /// differ between calls.
        /// </summary>
        static Producto Prod(string codigo, string descripcion, decimal fob, string pais)
        {
            return new Producto { Idarticulo = codigo, Descripcion = descripcion, Ncm = "8471", Valor_fob = fob, IdPais = pais };
        }

        [Fact]
        public void CatalogosArticulosYProductosSeLeenYMantienen()
        {
            // The second catalog has a null suffix and its article has null in every optional
            // column, so reading must cope with nulls.
            BaseDeDatos.Ejecutar("INSERT INTO ALPHA2000_CATALOGOS VALUES ('CAT1', 'Catálogo uno', 'AA(X)'), ('CAT2', 'Otro', NULL)");
            BaseDeDatos.Ejecutar("INSERT INTO ALPHA2000_CATARTICULOS VALUES ('CAT1', 'ART1', 'Artículo', '8471.30', 'ZZ', '07', 'AR', 12.5), ('CAT2', 'ART2', 'Otro', NULL, NULL, NULL, NULL, NULL)");
            List<Catalogo> catalogos = SqlFactoryDA.getProductosDA().getAllCatalogos();
            // Sorting first keeps the check independent of the order the query returns.
            Assert.Equal(new[] { "CAT1", "CAT2" }, catalogos.Select(c => c.IdCatalogo).OrderBy(c => c));
            Assert.Equal("AA(X)", catalogos.Single(c => c.IdCatalogo == "CAT1").SufijoAA);
            // Filtering by catalog "CAT1" must leave out ART2, which belongs to CAT2.
            Producto art = Assert.Single(SqlFactoryDA.getCatarticulosDA().getAllArticulosByID("CAT1"));
            Assert.Equal(new[] { "ART1", "CAT1", "8471.30", "ZZ", "07", "AR", "Artículo" }, new[] { art.Idarticulo, art.Catalogo, art.Ncm, art.Sufijos, art.Idunidad, art.IdPais, art.Descripcion });
            Assert.Equal(12.5m, art.Valor_fob);

            ProductosDA da = SqlFactoryDA.getProductosDA();
            // The single-product form takes the product and false, with no list. The list form,
            // used below, takes null and true.
            Assert.True(da.Insert(Prod("P1", "Prod", 10m, "AR"), false, null));
            Assert.True(da.Update(Prod("P1", "Prod 2", 11m, "BR")));
            Producto p = Assert.Single(da.LoadAllProductos());
            Assert.Equal(new object[] { "P1", "Prod 2", 11m, "BR" }, new object[] { p.Idarticulo, p.Descripcion, p.Valor_fob, p.IdPais });
            Assert.True(da.ExistInCtit_Productos(p));

            // A list from a spreadsheet is saved whole or not at all: P1 already exists.
            Assert.False(da.Insert(null, true, new List<Producto> { Prod("P2", "Nuevo", 1m, "AR"), Prod("P1", "Repetido", 1m, "AR") }));
            // P2 came first in the rejected list, and it is still absent afterward, which proves
            // the whole batch was undone.
            Assert.False(da.ExistInCtit_Productos(Prod("P2", "", 0m, "")));
            Assert.True(da.Insert(null, true, new List<Producto> { Prod("P2", "Nuevo", 1m, "AR"), Prod("P3", "Otro", 1m, "AR") }));
            Assert.Equal(3, da.LoadAllProductos().Count);

            // ProductoExisteEnCTIT looks at saved CTIT relations, so it stays false until a
            // relation naming P1 is stored.
            Assert.False(da.ProductoExisteEnCTIT("P1"));
            SqlFactoryDA.getCtitDA().SaveRIPSEnBD(new List<Ctit> { Rel("C1", "I1", "P1", 1, 1, new DateTime(2024, 1, 1)) });
            Assert.True(da.ProductoExisteEnCTIT("P1"));

            // P1 can be deleted even though the CTIT relation saved above still names it.
            Assert.True(da.deleteProducto("P1"));
            Assert.False(da.ExistInCtit_Productos(p));
            da.Delete("P2");
            Assert.Equal("P3", Assert.Single(da.LoadAllProductos()).Idarticulo);
        }

        /// <summary>
        /// Every input built here has NCM "7318" and country "CN". The country's name, "China", is
        /// checked by the origins search below.
        /// </summary>
        static Insumo Ins(string codigo, string descripcion, decimal cif)
        {
            return new Insumo { Codigo_insumo = codigo, Descripcion_insumo = descripcion, Ncm = "7318", Valor_cif = cif, IdPais = "CN" };
        }

        [Fact]
        public void InsumosSeAltanModificanBuscanYBorran()
        {
            InsumoDA da = SqlFactoryDA.getInsumo();
            Assert.True(da.Insert(Ins("I1", "Tornillo", 1m), false, null));
            // 2.456 is read back as 2.46 on the next line, so the CIF value keeps two decimals.
            Assert.True(da.Update(Ins("I1", "Tornillo M4", 2.456m)));
            Insumo leido = Assert.Single(da.loadAllInsumos());
            Assert.Equal(new object[] { "Tornillo M4", 2.46m, "7318", "CN" }, new object[] { leido.Descripcion_insumo, leido.Valor_cif, leido.Ncm, leido.IdPais });
            Assert.Equal("Tornillo M4", Assert.Single(da.LoadViewModificar()).Descripcion_insumo);
            Assert.True(da.InsumoExisteEnCtit_Insumos(leido));

            // As with products, a list with a repeated code (I1) is rejected whole, and I2, which
            // came before it, is not saved.
            Assert.False(da.Insert(null, true, new List<Insumo> { Ins("I2", "Tuerca", 1m), Ins("I1", "Repetido", 1m) }));
            Assert.False(da.InsumoExisteEnCtit_Insumos(Ins("I2", "", 0m)));

            Assert.False(da.InsumoExisteEnCTIT("I1"));
            SqlFactoryDA.getCtitDA().SaveRIPSEnBD(new List<Ctit> { Rel("C1", "I1", "P1", 3, 1, new DateTime(2024, 1, 1)) });
            Assert.True(da.InsumoExisteEnCTIT("I1"));

            Assert.Equal("C1", Assert.Single(da.loaSearchGlobalInsumo("I1").Rows.Cast<DataRow>())["CTIT"]);
            // The search term "I" is only part of I1's code and still finds the row, which shows
            // the country's name rather than its code.
            Assert.Equal("China", Assert.Single(da.loaSearchOrigenesDeInsumo("I").Rows.Cast<DataRow>())["PAIS_ORIGEN"]);
            // A one-character term, "1", is enough for the tariff position search to return I1's
            // row.
            Assert.Equal("7318", Assert.Single(da.loaSearchPosicionArancelariaDeInsumo("1").Rows.Cast<DataRow>())["NCM"]);

            Assert.True(da.deleteInsumo("I1"));
            Assert.Empty(da.loadAllInsumos());
        }

        /// <summary>
        /// The relation code joins CTIT and input, for example "C1-I2", and the file number is
        /// "EXP-" plus the CTIT. Units are fixed at 7, CIF at 1, and the issue date equals the
        /// entry date.
        /// </summary>
        static Ctit Rel(string ctit, string insumo, string producto, decimal cantInsumo, decimal cantProducto, DateTime alta)
        {
            return new Ctit
            {
                CTIT1 = ctit, Codigo_de_relacion = ctit + "-" + insumo, Fecha_de_alta = alta, Item = 1, Codigo_conjunto = "", Codigo_insumo = insumo,
                Cantidad_insumo_conjunto = cantInsumo, Id_unidad_de_medida_insumo_conjunto = 7, Codigo_producto = producto,
                Cantidad_producto = cantProducto, Id_unidad_de_medida_producto = 7, Valor_cif = 1m, Expediente = "EXP-" + ctit, Fecha_de_emision = alta
            };
        }

        [Fact]
        public void RelacionesCtitSeGuardanBuscanYBorran()
        {
            CtitDA da = SqlFactoryDA.getCtitDA();
            Assert.True(da.SaveRIPSEnBD(new List<Ctit>
            {
                Rel("C1", "I1", "PROD1", 10, 5, new DateTime(2024, 1, 10)), Rel("C1", "I2", "PROD1", 3, 5, new DateTime(2024, 1, 10)),
                Rel("C2", "I1", "PROD1", 12, 6, new DateTime(2024, 6, 1))
            }));
            // Three rows under two CTIT numbers come back as two entries, one per CTIT.
            Assert.Equal(new[] { "C1", "C2" }, da.loadAllCtit().Select(c => c.CTIT1).OrderBy(c => c));

            // A failing row undoes the rows saved before it.
            Ctit mala = Rel("C3", "I1", "PROD1", 1, 1, DateTime.Today);
            // The null input code makes this second row fail after the first C3 row has already
            // been sent.
            mala.Codigo_insumo = null;
            Assert.False(da.SaveRIPSEnBD(new List<Ctit> { Rel("C3", "I9", "PROD1", 1, 1, DateTime.Today), mala }));
            // The count stays at 3, so the C3 row written before the failure was rolled back.
            Assert.Equal(3, Convert.ToInt32(BaseDeDatos.Escalar("SELECT COUNT(*) FROM CTIT_RIPS")));

            List<Ctit> grilla = da.LoadGrillaMain(null, "PROD1", null, null, null);
            // Rows come newest first: C2, entered 2024-06-01, comes before the two C1 rows from
            // 2024-01-10.
            Assert.Equal(new[] { "C2", "C1", "C1" }, grilla.Select(c => c.CTIT1));
            Assert.Equal("EXP-C2", grilla[0].Expediente);
            Assert.Equal("C1-I2", Assert.Single(da.LoadGrillaMain("I2", null, null, null, null)).Codigo_de_relacion);
            // A start date of 2024-03-01 keeps only C2, the one relation entered on or after it.
            Assert.Equal("C2", Assert.Single(da.LoadGrillaMain(null, null, new DateTime(2024, 3, 1), null, null)).CTIT1);
            // DateTime.MinValue lies before every entry date, so all three rows come back.
            Assert.Equal(3, da.LoadGrillaMain(null, null, DateTime.MinValue, null, null).Count);
            Assert.Equal(2, da.LoadGrillaMain(null, null, null, null, "C1").Count);

            // The discharge takes the product's latest CTIT, with the input per unit of product.
            Ctit rel = Assert.Single(da.getInsumosByProductoAndCtit("PROD1"));
            Assert.Equal(new object[] { "C2", "I1", 2m }, new object[] { rel.CTIT1, rel.Codigo_insumo, rel.Cantidad_insumo_conjunto });

            // Only C2's rows are removed. C1 stays.
            da.DeleteRIPS("C2");
            Assert.Equal("C1", Assert.Single(da.loadAllCtit()).CTIT1);
        }

        [Fact]
        public void ExportacionesPendientesDelUltimoMesYSusLineas()
        {
            // The exports are dated 5, 60 and 2 days back. The 60-day export falls outside the
            // window being tested.
            foreach (object[] e in new[] { new object[] { "E1", -5 }, new object[] { "E2", -60 }, new object[] { "E3", -2 } })
            {
                BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES VALUES (@p0, 'EC01', @p1)", e[0], DateTime.Today.AddDays((int)e[1]));
                // Each export gets two lines of P1 (2 and 3) and one of P2 (1.5), so P1's total
                // per export is 5.
                BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES_PRODUCTOS VALUES (@p0, 1, 0, 'P1', 2, '8471', 'AR', 'ZZ'), (@p0, 2, 0, 'P1', 3, '8471', 'AR', 'ZZ'), (@p0, 3, 0, 'P2', 1.5, '8472', 'AR', NULL)", e[0]);
                BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES_INSUMOS VALUES (@p0, 4, 0, 'I1', 7, '7318', 'CN', NULL)", e[0]);
            }
            // Linking E3 to the stock table marks it as already discharged. With E2 too old, E1 is
            // the only export left pending.
            BaseDeDatos.Ejecutar("INSERT INTO CTIT_STOCK_TEMPORALES (IDN_DESPACHO, EC_EXPO) VALUES ('D1', 'E3')");
            ExportacionesDA da = SqlFactoryDA.getExportacionesDA();

            Exportacion expo = Assert.Single(da.getExportacionesNotInStockTemporales());
            // The product column lists the export's distinct products, joined with ", ".
            Assert.Equal(new object[] { "E1", "EC01", "P1, P2", DateTime.Today.AddDays(-5) }, new object[] { expo.Expo, expo.Destinacion, expo.Codigo_producto, expo.Fecha_oficializacion });
            Assert.Equal("E1", Assert.Single(da.getExportacionesNotInStockTemporalesConInsumosAExportar()).Expo);

            List<Producto> productos = da.getProductosByExportacion("E1").OrderBy(p => p.Idarticulo).ToList();
            Assert.Equal(new[] { "P1", "P2" }, productos.Select(p => p.Idarticulo));
            // P1's two lines are merged: quantity 2 + 3 = 5, and item "1" is the number of its
            // first line.
            Assert.Equal(new object[] { "E1", 5m, "1", "8471", "AR", "ZZ" }, new object[] { productos[0].Exportacion, productos[0].Cantidad, productos[0].Item, productos[0].Ncm, productos[0].IdPais, productos[0].Sufijos });
            Producto insumo = Assert.Single(da.getInsumosByExportacion("E1"));
            Assert.Equal(new object[] { "I1", 7m, "4" }, new object[] { insumo.Idarticulo, insumo.Cantidad, insumo.Item });
        }

        /// <summary>
        /// The merge test needs Pdf(n) to produce exactly n pages, each with one paragraph. Two
        /// pages plus one page are expected to merge into three.
        /// </summary>
        static byte[] Pdf(int paginas)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Document doc = new Document();
                PdfWriter.GetInstance(doc, ms);
                doc.Open();
                for (int i = 0; i < paginas; i++)
                {
                    doc.NewPage();
                    doc.Add(new Paragraph("Anexo " + i));
                }
                doc.Close();
                // ToArray still works after doc.Close has closed the underlying MemoryStream,
                // which is why the bytes are taken here.
                return ms.ToArray();
            }
        }

        [Fact]
        public void UnirPdfGrabaLosAnexosUnidosEnDocumentosYEnElServidor()
        {
            // The merge writes under the user's documents and under RutaServer; the test removes
            // what it wrote.
            string importador = "PRUEBA_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The date folder is named from the short date with "/" replaced by "_", the same name
            // the merge uses, so the test can find its output.
            string carpeta = "anexos_" + DateTime.Now.ToShortDateString().Replace("/", "_");
            string local = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), carpeta, importador);
            // The server-side copy goes under the RutaServer path from the application
            // configuration.
            string servidor = Path.Combine(Utils.ReadAppConfig("RutaServer"), carpeta, importador);
            try
            {
                UnirPDF.MergeFiles(new List<byte[]> { Pdf(2), Pdf(1) }, importador);

                byte[] unido = File.ReadAllBytes(Path.Combine(local, "AnexosUnidos_" + importador + ".pdf"));
                // 2 + 1 source pages give a merged PDF of 3 pages.
                Assert.Equal(3, new PdfReader(unido).NumberOfPages);
                // The server copy must be byte-for-byte identical to the one under the user's
                // documents.
                Assert.Equal(unido, File.ReadAllBytes(Path.Combine(servidor, "AnexosUnidos_" + importador + ".pdf")));
            }
            finally
            {
                foreach (string dir in new[] { local, servidor })
                {
                    if (Directory.Exists(dir))
                        Directory.Delete(dir, true);
                    // The date folder is removed only when it is empty, so other importers'
                    // annexes for the same day survive.
                    string dia = Path.GetDirectoryName(dir);
                    if (Directory.Exists(dia) && !Directory.EnumerateFileSystemEntries(dia).Any())
                        Directory.Delete(dia);
                }
            }
        }

        /// <summary>A BIFF2 worksheet (the smallest .xls ExcelDataReader reads): header row and one row.</summary>
        static void EscribirXls(string ruta)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(ruta)))
            {
                // Every record is written as a 16-bit id, a 16-bit data length and the data, all
                // little-endian through BinaryWriter.
                Action<ushort, byte[]> registro = (id, datos) => { w.Write(id); w.Write((ushort)datos.Length); w.Write(datos); };
                // A cell's data is row, column, three zero bytes, and then either a one-byte
                // length followed by ASCII text (at most 255 characters) or an 8-byte double.
                Func<ushort, ushort, object, byte[]> celda = (fila, col, valor) =>
                {
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter b = new BinaryWriter(ms);
                    b.Write(fila); b.Write(col); b.Write(new byte[3]);
                    if (valor is string) { b.Write((byte)((string)valor).Length); b.Write(Encoding.ASCII.GetBytes((string)valor)); }
                    else b.Write((double)valor);
                    return ms.ToArray();
                };
                // The cells are written with id 0x0004 for text and 0x0003 for the number, between
                // this first record and the empty record written last.
                registro(0x0009, new byte[] { 0x02, 0x00, 0x10, 0x00 });
                registro(0x0004, celda(0, 0, "CTIT"));
                registro(0x0004, celda(0, 1, "CANTIDAD"));
                registro(0x0004, celda(1, 0, "C1"));
                // The cast to double inside celda unboxes the value, so the argument must be an
                // actual double, hence 2.5d.
                registro(0x0003, celda(1, 1, 2.5d));
                registro(0x000A, new byte[0]);
            }
        }

        [Fact]
        public void LibroExcelSeLeeEnUnDataSet()
        {
            string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                EscribirXls(ruta);
                DataTable hoja = Assert.Single(new Excel2DataSet(ruta).getDataSet().Tables.Cast<DataTable>());
                // The header is read as an ordinary data row, so "CTIT" appears at row 0 and the
                // table has two rows.
                Assert.Equal(2, hoja.Rows.Count);
                // The number comes back as a double, so it is converted to decimal before
                // comparing with 2.5m.
                Assert.Equal(new object[] { "CTIT", "CANTIDAD", "C1", 2.5m }, new object[] { hoja.Rows[0][0], hoja.Rows[0][1], hoja.Rows[1][0], Convert.ToDecimal(hoja.Rows[1][1]) });
            }
            finally
            {
                File.Delete(ruta);
            }
        }

        [Fact]
        public void LibroConOtraExtensionSeRechaza()
        {
            string ruta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(ruta, "CTIT;CANTIDAD");
            try
            {
                // Assert.Throws requires the exact type System.Exception, carrying this exact
                // message, for a .csv file.
                Assert.Equal("Extención o Formato desconocido", Assert.Throws<Exception>(() => new Excel2DataSet(ruta).getDataSet()).Message);
                // An empty path gives null rather than an exception.
                Assert.Null(new Excel2DataSet("").getDataSet());
            }
            finally
            {
                File.Delete(ruta);
            }
        }

        [Fact]
        public void BackupDevuelveLaCarpetaConUnArchivoPorTabla()
        {
            BaseDeDatos.Ejecutar("INSERT INTO PERFILES_REPOSTOCK VALUES ('ACME', 'Acme SA', NULL, '30-1')");
            // Going back two seconds allows for file timestamps that are coarser than the clock.
            DateTime inicio = DateTime.Now.AddSeconds(-2);
            string carpeta = Backup.doBackup();
            Assert.NotNull(carpeta);
            // Filtering by write time ignores earlier backups that may sit in the same folder. The
            // finally block then deletes only the files from this run.
            List<string> nuevos = Directory.GetFiles(carpeta, "REPOSTOCK_*.txt").Where(f => File.GetLastWriteTime(f) >= inicio).ToList();
            try
            {
                // Each table gets a file ending in "_" plus its lowercased name. The profile file
                // must contain the row seeded above.
                Assert.Contains("Acme SA", File.ReadAllText(Assert.Single(nuevos, f => f.EndsWith("_perfiles_repostock.txt"))));
                Assert.Contains(nuevos, f => f.EndsWith("_pais.txt"));
            }
            finally
            {
                foreach (string f in nuevos)
                    File.Delete(f);
            }
        }

        [Fact]
        public void SinBaseLasLlamadasDevuelvenNuloOFalsoYRegistranElError()
        {
            string conexion = DataAccessConfig.Connection;
            int largo = LargoLog();
            try
            {
                // This connection string cannot be opened, and its three-second timeout makes each
                // call fail quickly.
                DataAccessConfig.Connection = "Data Source=127.0.0.1,1;Initial Catalog=REPOSTOCK;User ID=stock;Password=stock;Connect Timeout=3";
                Assert.Null(new PaisDA().GetPaises());
                Assert.Null(new ProductosDA().getAllCatalogos());
                Assert.False(new InsumoDA().Update(Ins("I1", "", 0m)));
                Assert.Null(new CtitDA().LoadGrillaMain(null, null, null, null, null));
                Assert.Null(new ExportacionesDA().getExportacionesNotInStockTemporales());
                Assert.Null(Backup.doBackup());
                // Unlike the calls above, which return null or false, deleting a profile lets the
                // exception escape.
                Assert.ThrowsAny<Exception>(() => new PerfilesDA().DeletePerfil("ACME"));
            }
            finally
            {
                DataAccessConfig.Connection = conexion;
            }
            string log = LogDesde(largo);
            Assert.Contains("CATALOGOSDA - Error al leer los catalogos desde la base", log);
            Assert.Contains("Error al generar el backup en el servidor.", log);
        }
    }
}
