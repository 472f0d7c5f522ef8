/*
 * Tests for the stock side of the data access library: discharging imports against exports,
 * balances, reports, annulments, cancellations, extensions, annexes, discharge codes, transfer to
 * the OTROS schema and misdeclared dispatches. Temporal seeds import lines and Descargado seeds
 * saved discharges, and balances are read back through the
 * V_UNIFICAR_IMPORTACIONES_TEMPORALES_DISPONIBLES view. Most checks follow one line of 100 units
 * through each operation, for example 100 - 40 discharged = 60. Every test starts from a new class
 * instance whose constructor builds a BaseDeDatos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using GestionStockTemporales.Tests.Soporte;
using GestionStockTemporalesDA;
using GestionStockTemporalesDA.Entidades;
using Xunit;

namespace GestionStockTemporales.Tests
{
    using Stock = GestionStockTemporalesDA.Entidades.Stock;

    /// <summary>The stock half of the data access library, against the test database.</summary>
    public class BibliotecaStockTests
    {
        /// <summary>
        /// Dit1 and Dit2 are used only as keys of DIT_TEMPORALES rows, and Expo as the key of the
        /// export and of the discharges that point to it.
        /// </summary>
        const string Dit1 = "26001IT14000001A", Dit2 = "26001IT14000002B", Expo = "26001EC01000001C";
        /// <summary>
        /// A static readonly field is set once for the type, so every test in a run uses the same
        /// day, even one running past midnight.
        /// </summary>
        static readonly DateTime Hoy = DateTime.Today;

        public BibliotecaStockTests()
        {
            new BaseDeDatos();
        }

        /// <summary>
        /// Official date and release date are both 30 days before Hoy, and expiry is 300 days
        /// after. The unit CIF is 2 and the importer CUIT is fixed, which is the CUIT the annex
        /// test matches. The subitem quantity defaults to 0, and the extension date to null.
        /// </summary>
        static void Temporal(string dit, string item, string subitem, string insumo, decimal cantidadItem, decimal cantidadSubitem = 0, DateTime? vencimientoProrroga = null)
        {
            BaseDeDatos.Ejecutar("INSERT INTO DIT_TEMPORALES (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM, CODIGO_DE_INSUMO, NCM, CANTIDAD_ITEM, CANTIDAD_SUBITEM, VALOR_CIF_UNITARIO, COD_ADUANA, DESTINACION, FECHA_OFICIALIZACION, FECHA_VENCIMIENTO, FECHA_LIBERADO, FECHA_VENCIMIENTO_PRORROGA, CUIT_IMPO_EXPO) " +
                "VALUES (@p0, @p1, @p2, @p3, '3901.10.00', @p4, @p5, 2, '001', 'IT14', @p6, @p7, @p6, @p8, '30111111118')",
                dit, item, subitem, insumo, cantidadItem, cantidadSubitem, Hoy.AddDays(-30), Hoy.AddDays(300), vencimientoProrroga);
        }

        /// <summary>A saved discharge row: the export took cantidad of the DIT line.</summary>
        static void Descargado(string dit, string item, string subitem, string insumo, string expo, decimal cantidad, string codigoExcel, DateTime fecha)
        {
            // The export item and subitem copy the DIT line's, and the CIF used is quantity × 2,
            // matching the unit CIF of 2 that Temporal stores.
            BaseDeDatos.Ejecutar("INSERT INTO CTIT_STOCK_TEMPORALES (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM, CODIGO_DE_INSUMO, CODIGO_DE_PRODUCTO, EC_EXPO, EC_ITEM, EC_SUBITEM, CANTIDAD_EXPO, VALOR_CIF_UTILIZADO, Codigo_de_identificacion_excel, FECHA_DE_DESCARGA) " +
                "VALUES (@p0, @p1, @p2, @p3, 'PROD1', @p4, @p1, @p2, @p5, @p5 * 2, @p6, @p7)", dit, item, subitem, insumo, expo, cantidad, codigoExcel, fecha);
        }

        static decimal Disponible(string dit, string item)
        {
            // Adds the item and subitem balances. For a "-" line of 100 with 40 discharged, this
            // gives 60.
            return Convert.ToDecimal(BaseDeDatos.Escalar("SELECT disponible_item + disponible_subitem FROM V_UNIFICAR_IMPORTACIONES_TEMPORALES_DISPONIBLES WHERE despacho = @p0 AND nro_item = @p1", dit, item));
        }

        static int Contar(string sql, params object[] valores)
        {
            return Convert.ToInt32(BaseDeDatos.Escalar(sql, valores));
        }

        static DataRow Fila(DataTable tabla)
        {
            // Fails the test unless the table has exactly one row, and returns that row.
            return Assert.Single(tabla.Rows.Cast<DataRow>());
        }

        /// <summary>Export Expo cancels 30 of line 1 of Dit1 in its cancellations tab.</summary>
        static void ExpoConCancelacion()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES (DESPACHO, DESTINACION, FECHA_OFICIALIZACION) VALUES (@p0, 'EC01', @p1)", Expo, Hoy);
            // The cancellation takes 30 from item "1", subitem "-" of Dit1, leaving 70 of its 100.
            BaseDeDatos.Ejecutar("INSERT INTO EXPORTACIONES_CANCELACIONES (DESPACHO, NRO_ITEM, NRO_SUBITEM, DECLARACION_A_CANCELAR, ITEM_A_CANCELAR, SUBITEM_A_CANCELAR, CANTIDAD) VALUES (@p0, 1, 0, @p1, '1', '-', 30)", Expo, Dit1);
        }

        [Fact]
        public void DescargaPorSolapaCancelacionesSeGuardaEnStockYBajaElSaldo()
        {
            ExpoConCancelacion();
            var da = SqlFactoryDA.getStockDA();
            List<Stock> filas = da.getSolapaCancelacionesAndStock_ByExpo(Expo);
            Stock fila = Assert.Single(filas);
            Assert.Equal(30m, fila.Cantidad_expo);
            // 70 is what is left after the pending 30: 100 - 30.
            Assert.Equal(70m, fila.Disponible_item_stock);
            // Before saving, no stored discharge carries this identification code.
            Assert.False(da.VerificarSiExisteElCodigoDeIdentificacionExcel(Expo));

            // A row without release date is saved as well; an expired import met by the discharge
            // is stored once, with its own data, marked VENCIDO.
            filas[0].Fecha_liberado = null;
            Assert.True(da.SaveStock(filas, new List<Stock> { new Stock { Despacho = Dit2, Numero_de_item = "1", Numero_de_subitem = "-", Fecha_de_oficializacion = Hoy.AddDays(-400) } }));

            // After saving, the discharge carries the export's code, so it is now found.
            Assert.True(da.VerificarSiExisteElCodigoDeIdentificacionExcel(Expo));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM CTIT_STOCK_TEMPORALES WHERE EC_EXPO = @p0 AND VENCIDO = 0 AND CANTIDAD_EXPO = 30", Expo));
            Assert.Equal(Dit2, Fila(BaseDeDatos.Consultar("SELECT IDN_DESPACHO FROM CTIT_STOCK_TEMPORALES WHERE VENCIDO = 1"))[0]);
            // The saved discharge of 30 leaves Dit1's line at 100 - 30 = 70.
            Assert.Equal(70m, Disponible(Dit1, "1"));
            // Cancellations already discharged are no longer offered for this export.
            Assert.Empty(da.getSolapaCancelacionesAndStock_ByExpo(Expo));
        }

        [Fact]
        public void SaveStockConUnaFilaRechazadaDeshaceTodaLaDescarga()
        {
            ExpoConCancelacion();
            var da = SqlFactoryDA.getStockDA();
            List<Stock> filas = da.getSolapaCancelacionesAndStock_ByExpo(Expo);
            // A row with no dispatch makes the save fail partway through.
            filas.Add(new Stock { Despacho = null, Cantidad_expo = 1 });

            Assert.False(da.SaveStock(filas, new List<Stock>()));

            // Nothing remains from the valid row either, and the balance is back to its full 100.
            Assert.Equal(0, Contar("SELECT COUNT(*) FROM CTIT_STOCK_TEMPORALES"));
            Assert.Equal(100m, Disponible(Dit1, "1"));
        }

        [Fact]
        public void SaldosDelStockPorInsumoYPorDespacho()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            // This line has 50 at item level and 50 at subitem level.
            Temporal(Dit1, "2", "1", "INS2", 50, 50);
            Temporal(Dit2, "1", "-", "INS3", 10);
            Descargado(Dit1, "1", "-", "INS1", Expo, 40, "C1", Hoy);
            Descargado(Dit2, "1", "-", "INS3", Expo, 10, "C1", Hoy);
            var da = SqlFactoryDA.getStockDA();

            // Dit2's line, fully discharged (10 - 10), is left out, which leaves two lines with a
            // balance.
            Assert.Equal(2, da.getAllSaldosFromAllDataBase().Count);
            Assert.Equal(2, da.get_v_unificar_importaciones_temporales_disponibles().Rows.Count);
            // INS3 is exhausted, so only INS1 comes back, with 100 - 40 = 60.
            Stock conSaldo = Assert.Single(da.getAllInsumosFromAllDataBase(new List<Insumo> { new Insumo { Codigo_insumo = "INS1" }, new Insumo { Codigo_insumo = "INS3" } }));
            Assert.Equal("INS1", conSaldo.Codigo_de_insumo);
            Assert.Equal(60m, conSaldo.Disponible_item_stock);

            List<Saldo> saldos = da.getAllInsumosFromAllDataBase(new List<Stock> { new Stock { Despacho = Dit1 }, new Stock { Despacho = Dit2 } });
            // By dispatch, every line is listed, including Dit2's zero balance, ordered by
            // dispatch and then item.
            Assert.Equal(new[] { Dit1 + "/1/-/60", Dit1 + "/2/1/50", Dit2 + "/1/-/0" },
                saldos.Select(s => s.Despacho + "/" + s.Item + "/" + s.Subitem + "/" + s.Saldo1.ToString("0.##")));
        }

        [Fact]
        public void ReportesDelStockYExposAnuladas()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            Descargado(Dit1, "1", "-", "INS1", Expo, 40, "C1", Hoy);
            var da = SqlFactoryDA.getStockDA();

            // With Expo counted, the line shows 100 - 40 = 60 available and 40 cancelled.
            Assert.Equal(60m, Convert.ToDecimal(Fila(da.getReporteValderia())["disponible"]));
            Assert.Equal(60m, Convert.ToDecimal(Fila(da.getReporteWS())["Disponible"]));
            Assert.Equal(40m, Convert.ToDecimal(Fila(da.getReporteWS_Historico_Cancelaciones())["CANTIDAD_EXPO"]));
            Assert.Equal(40m, Convert.ToDecimal(Fila(da.getReporteQualavel())["CANTIDAD"]));

            // An annulled export no longer counts; it can be annulled only once.
            Assert.True(da.cargarAnulacionDeExpoNacionalizacion(Expo));
            // A second annulment of the same export returns false.
            Assert.False(da.cargarAnulacionDeExpoNacionalizacion(Expo));
            Assert.Equal(Expo, Fila(da.getReporteAnuladas())["DESPACHO"]);
            // While annulled, the export's 40 no longer counts: the balance is back to 100 and the
            // history is empty.
            Assert.Equal(100m, Convert.ToDecimal(Fila(da.getReporteValderia())["disponible"]));
            Assert.Empty(da.getReporteWS_Historico_Cancelaciones().Rows);

            Assert.True(da.deleteAnulada(Expo));
            Assert.Empty(da.getReporteAnuladas().Rows);
            // Removing the annulment brings the 40 back into account, leaving 60 available.
            Assert.Equal(60m, Convert.ToDecimal(Fila(da.getReporteWS())["Disponible"]));
        }

        [Fact]
        public void InsumosPendientesSonLosNoCancelados()
        {
            BaseDeDatos.Ejecutar("INSERT INTO CTIT_STOCK_PENDIENTE (CTIT, CODIGO_DE_INSUMO, CODIGO_DE_PRODUCTO, CANTIDAD_EXPO, VALOR_CIF, Codigo_de_identificacion_excel, CANCELADO) VALUES ('CTIT1', 'INS1', 'PROD1', 5, 3, 'C1', 0), ('CTIT1', 'INS2', 'PROD1', 7, 3, 'C1', 1)");

            // Only the row with CANCELADO = 0 counts as pending.
            Insumo pendiente = Assert.Single(SqlFactoryDA.getStockDA().getAllInsumosPendientesFromCTIT_STOCK_PENDIENTE());

            Assert.Equal(new object[] { "CTIT1", "INS1", "PROD1", 5m, 3m, "C1" },
                new object[] { pendiente.Ctit, pendiente.Codigo_insumo, pendiente.Codigo_de_producto, pendiente.Cantidad_insumo, pendiente.Valor_cif, pendiente.Codigo_de_identificacion_excel });
        }

        [Fact]
        public void BusquedaDinamicaDelStockFiltraPorLoIndicado()
        {
            Descargado(Dit1, "1", "-", "INS1", Expo, 40, "C1", Hoy.AddDays(-1));
            Descargado(Dit2, "1", "-", "INS3", Expo, 10, "C1", Hoy.AddDays(-1));
            Descargado(Dit2, "2", "-", "INS3", Expo, 5, "C2", Hoy.AddDays(2));
            var da = SqlFactoryDA.getStockDA();

            Stock porDespacho = Assert.Single(da.getAllFromStockLoadDinamically(Dit1, null, null, null, null, null, null, null, null, null));
            Assert.Equal(40m, porDespacho.Cantidad_expo);
            // Empty strings behave like null here. Of the two INS3 rows, only the one dated
            // yesterday is returned.
            Assert.Equal(Dit2, Assert.Single(da.getAllFromStockLoadDinamically(null, "INS3", "", "", "", null, null, null, null, null)).Despacho);
            // With every filter null, the row dated two days ahead is left out, so two of the
            // three rows come back.
            Assert.Equal(2, da.getAllFromStockLoadDinamically(null, null, null, null, null, null, null, null, null, null).Count);
        }

        [Fact]
        public void CancelacionAsignadaNacionalizaElSaldoYSeEliminaConSusMovimientos()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            Temporal(Dit2, "1", "-", "INS2", 10);
            var da = SqlFactoryDA.getCancelacionesDA();
            Assert.Equal(2, da.getDITS_para_asignar_cancelacion().Rows.Count);
            Cancelaciones linea = Assert.Single(da.getSaldosDisponiblesByDIT(Dit1));
            Assert.Equal(100m, linea.Disponible_item);
            linea.Expo = "NAC1";
            // The assignment uses the line's whole balance of 100.
            linea.Cantidad_expo = linea.Disponible_item;

            // A line that the procedure rejects undoes the whole assignment.
            Assert.False(da.asignar_cancelacion_dit(Dit1, "NAC1", Hoy, new List<Cancelaciones> { linea, new Cancelaciones { Despacho = null } }));
            // The rejected second line undoes the valid first one: nothing is cancelled and the
            // balance stays at 100.
            Assert.Empty(da.getDITS_canceladas().Rows);
            Assert.Equal(100m, Disponible(Dit1, "1"));

            // A cancellation with no official date yet.
            Assert.True(da.asignar_cancelacion_dit(Dit1, "NAC1", null, new List<Cancelaciones> { linea }));
            Assert.Equal("NAC1", Fila(da.getDITS_canceladas())["CANCELACION"]);
            // The full balance was used, so Dit1 offers no more lines, and only Dit2 remains to be
            // assigned.
            Assert.Empty(da.getSaldosDisponiblesByDIT(Dit1));
            Assert.Equal(Dit2, Fila(da.getDITS_para_asignar_cancelacion())["DIT"]);

            Assert.True(da.eliminar_cancelacion_dit(Dit1, "NAC1"));
            Assert.Empty(da.getDITS_canceladas().Rows);
            // Deleting the cancellation gives the 100 back.
            Assert.Equal(100m, Assert.Single(da.getSaldosDisponiblesByDIT(Dit1)).Disponible_item);
        }

        [Fact]
        public void ProrrogaCargadaPasaLaTemporalALaListaConProrroga()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            Temporal(Dit2, "1", "-", "INS2", 10, 0, Hoy.AddDays(200));
            var da = SqlFactoryDA.getProrrogaDA();
            // The Oficializacion property holds the dispatch key. Dit2 was seeded with an
            // extension date, so only Dit1 lacks one.
            Assert.Equal(Dit1, Assert.Single(da.getAllTemporalesSinProrrogaCargada()).Oficializacion);
            Assert.Equal(Dit2, Assert.Single(da.getAllTemporalesConProrrogaCargada()).Oficializacion);

            Assert.True(da.CargarProrrogaEnTemporal(new Prorroga { Oficializacion = Dit1, NroDeSigea = "SIGEA-1", Fecha_carga_signea = Hoy, Fecha_vencimiento_prorroga = Hoy.AddDays(180) }));

            Assert.Empty(da.getAllTemporalesSinProrrogaCargada());
            Prorroga cargada = da.getAllTemporalesConProrrogaCargada().Single(p => p.Oficializacion == Dit1);
            Assert.Equal("SIGEA-1", cargada.NroDeSigea);
            Assert.Equal(Hoy.AddDays(180), cargada.Fecha_vencimiento_prorroga);
        }

        [Fact]
        public void AnexosPorImprimirConSusLineasYExportacionesSeMarcanImpresos()
        {
            Temporal(Dit1, "1", "-", "INS1", 10);
            Temporal(Dit1, "2", "-", "INS2", 20);
            Descargado(Dit1, "1", "-", "INS1", Expo, 10, "C1", Hoy);
            Descargado(Dit1, "2", "-", "INS2", Expo, 20, "C1", Hoy);
            var da = SqlFactoryDA.getPresentacionesDA();
            Perfiles empresa = new Perfiles { CUIT = "30111111118" };
            // A profile whose CUIT matches no import gets nothing.
            Assert.Empty(da.getPresentacionesPorImprimir(new Perfiles { CUIT = "30999999990" }));
            Presentaciones terminada = Assert.Single(da.getPresentacionesPorImprimir(empresa));
            Assert.Equal(Dit1, terminada.Despacho);
            // One entry per dispatch, with the quantity added over its lines: 10 + 20 = 30.
            Assert.Equal(30m, terminada.Cantidad);

            // The DIT's lines, then the export lines that discharged from each of them.
            Assert.Equal(new[] { Dit1 + "/1/10", Dit1 + "/2/20", Expo + "/1/10", Expo + "/2/20" },
                da.getImportacionLineas(Dit1).Select(l => l.Despacho + "/" + l.Item + "/" + l.Cantidad.ToString("0.##")));

            Assert.True(da.UpdateImpresionAnexoAllPresentaciones(Dit1, "1", "-"));
            // With item 2 still unprinted, the dispatch stays in the list. It leaves only once
            // every line is marked.
            Assert.Single(da.getPresentacionesPorImprimir(empresa));
            Assert.True(da.UpdateImpresionAnexoAllPresentaciones(Dit1, "2", "-"));
            Assert.Empty(da.getPresentacionesPorImprimir(empresa));
        }

        [Fact]
        public void CodigosDeDescargaSeListanDesbloqueanYEliminan()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            Descargado(Dit1, "1", "-", "INS1", "E1", 10, "C1", Hoy.AddDays(-2));
            Descargado(Dit1, "1", "-", "INS1", "E2", 20, "C2", Hoy.AddDays(-1));
            BaseDeDatos.Ejecutar("UPDATE CTIT_STOCK_TEMPORALES SET ANEXO_IMPRESO = 1");
            var da = SqlFactoryDA.getDescargaDA();
            // Codes are listed newest discharge first: C2 (yesterday) before C1 (two days ago).
            Assert.Equal(new[] { "C2", "C1" }, da.getFechasDeDescargaStock().Select(d => d.CodigoExcel));
            Assert.Equal(Hoy.AddDays(-1), da.getFechasDeDescargaStock()[0].FechaDescarga);

            Assert.True(da.desbloquearAnexosByCodigoExcelParaImpresion("C1"));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM CTIT_STOCK_TEMPORALES WHERE ANEXO_IMPRESO = 0 AND Codigo_de_identificacion_excel = 'C1'"));
            // Unblocking resets the printed flag only on C1's row.
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM CTIT_STOCK_TEMPORALES WHERE ANEXO_IMPRESO = 1"));

            Assert.True(da.eliminarDescargaByCodigoExcel("C1"));
            Assert.Equal(new[] { "C2" }, da.getFechasDeDescargaStock().Select(d => d.CodigoExcel));
            // Deleting C1 gives back its 10. Only E2's 20 stays discharged: 100 - 20 = 80.
            Assert.Equal(80m, Disponible(Dit1, "1"));
        }

        [Fact]
        public void TransferenciaAlSintiaReemplazaLaCarpetaYDeshaceSiFalla()
        {
            BaseDeDatos.Ejecutar("INSERT INTO OTROS.carpetas (interno, cuitcliente, fechaalta) VALUES ('1001', '30111111118', @p0), ('1002', '30111111118', @p1)", Hoy.AddDays(-10), Hoy.AddDays(-40));
            var da = SqlFactoryDA.getSintiaDA();
            // Of the two folders, dated 10 and 40 days back, only the one inside the last 15 days
            // is returned.
            Assert.Equal("1001", Fila(da.getInternosFromSintia(Hoy.AddDays(-15), Hoy))["interno"]);
            Assert.False(da.ExistArticulosSintiaByInterno("1001"));
            var insumos = new List<Stock> { new Stock { Idext = 7, Despacho = Dit1, Numero_de_item = "1", Numero_de_subitem = "-", Ncm = "3901.10.00", Ctit = "CTIT1", Cantidad_expo = 5, Valor_cif_Utilizado = 10 } };
            var producto = new Producto { Idarticulo = "ART1", Catalogo = "CAT1", Ncm = "8501.10.00", IdPais = "AR", Idunidad = "07", Descripcion = "Motor", Idext = 7, Valor_fob = 12.5m, Cantidad = 2, TotalCifInsumosNecesarios = 10 };

            // Transferring again replaces the folder's contents.
            Assert.True(da.transferirArticulosByInterno("1001", insumos, new List<Producto> { producto }));
            // Transferring the same lines a second time still leaves a single discharge row and a
            // single subitem row.
            Assert.True(da.transferirArticulosByInterno("1001", insumos, new List<Producto> { producto }));
            Assert.True(da.ExistArticulosSintiaByInterno("1001"));
            DataRow descarga = Fila(BaseDeDatos.Consultar("SELECT idext, subitem, cantidad FROM OTROS.descargas WHERE interno = '1001'"));
            // The "-" subitem is stored as "0000", and idext 7 ties the input line to the product.
            Assert.Equal(new object[] { 7, "0000", 5m }, new object[] { Convert.ToInt32(descarga["idext"]), descarga["subitem"], Convert.ToDecimal(descarga["cantidad"]) });
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM OTROS.subitems WHERE interno = '1001' AND idext = 7"));

            // A product that the procedure rejects leaves the folder as it was.
            producto.Catalogo = new string('X', 30);
            // The earlier contents survive the failed transfer, so the step that clears the folder
            // is undone as well.
            Assert.False(da.transferirArticulosByInterno("1001", new List<Stock>(), new List<Producto> { producto }));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM OTROS.descargas WHERE interno = '1001'"));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM OTROS.subitems WHERE interno = '1001'"));
        }

        [Fact]
        public void DespachosMalDeclaradosSonLosItemsCuyosSubitemsNoSuman()
        {
            // Item 1 declares 100, but its subitems add up to 60 + 30 = 90.
            Temporal(Dit1, "1", "1", "INS1", 100, 60);
            Temporal(Dit1, "1", "2", "INS1", 100, 30);
            Temporal(Dit1, "2", "1", "INS2", 50, 50);

            DataRow mal = Fila(SqlFactoryDA.getDespachosDA().getDespachos_ignorados_nivel_subitem());

            Assert.Equal("1", mal["NRO_ITEM"].ToString());
            // Item 2's single subitem of 50 matches its item quantity, so only item 1 is reported.
            Assert.Equal(90m, Convert.ToDecimal(mal["CANTIDAD_SUBITEMS"]));
        }

        [Fact]
        public void TemporalesPendientesSonLasQueConservanSaldo()
        {
            Temporal(Dit1, "1", "-", "INS1", 100);
            Temporal(Dit2, "1", "-", "INS2", 10);
            Descargado(Dit1, "1", "-", "INS1", Expo, 40, "C1", Hoy);
            Descargado(Dit2, "1", "-", "INS2", Expo, 10, "C1", Hoy);

            // Dit2's line is fully discharged, so only Dit1, with 100 - 40 = 60, remains pending.
            DataRow pendiente = Fila(SqlFactoryDA.getTemporalesDA().getAllTemporales());

            Assert.Equal(Dit1, pendiente["DESPACHO"]);
            Assert.Equal(60m, Convert.ToDecimal(pendiente["DISPONIBLE"]));
        }

        [Fact]
        public void ConsultaFallidaDevuelveNullYQuedaEnElLog()
        {
            // The length is in bytes, and the new text is decoded from that byte offset as UTF-8,
            // so multi-byte characters earlier in the log do not shift the slice.
            long antes = File.Exists(Utils.ArchivoLog) ? new FileInfo(Utils.ArchivoLog).Length : 0;

            // With no inputs the IN list is never closed: the server rejects the statement.
            Assert.Null(SqlFactoryDA.getStockDA().getAllInsumosFromAllDataBase(new List<Insumo>()));

            byte[] log = File.ReadAllBytes(Utils.ArchivoLog);
            Assert.Contains(" ERROR ", System.Text.Encoding.UTF8.GetString(log, (int)antes, log.Length - (int)antes));
        }
    }
}
