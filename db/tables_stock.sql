-- Stock of temporary imports: the temporary-import entries (DIT), the stock rows that
-- discharges write, cancellations, annulled exports, and the SINTIA tables (database OTROS).
-- Loaded into REPOSTOCK; the OTROS tables are named with their database.

-- One row per line of a temporary-import entry (DIT). NRO_SUBITEM is '-' for an item without
-- subitems: then CANTIDAD_ITEM is the line's quantity. For a subitem line CANTIDAD_SUBITEM is the
-- line's quantity and CANTIDAD_ITEM the quantity of its whole item.
CREATE TABLE DIT_TEMPORALES (
  IDN_DESPACHO               VARCHAR(30) NOT NULL,
  NUMERO_DE_ITEM             VARCHAR(10) NOT NULL,
  NRO_SUBITEM                VARCHAR(10) NOT NULL DEFAULT '-',
  CODIGO_DE_INSUMO           VARCHAR(50) NOT NULL,
  NCM                        VARCHAR(20),
  CANTIDAD_ITEM              DECIMAL(18,5) NOT NULL DEFAULT 0,
  CANTIDAD_SUBITEM           DECIMAL(18,5) NOT NULL DEFAULT 0,
  VALOR_CIF_UNITARIO         DECIMAL(18,5) NOT NULL DEFAULT 0,
  COD_ADUANA                 VARCHAR(10),
  DESTINACION                VARCHAR(10),
  FECHA_OFICIALIZACION       DATETIME,
  FECHA_VENCIMIENTO          DATETIME,
  FECHA_LIBERADO             DATETIME,
  MOTIVO_SUSPENSIVA          VARCHAR(50),
  PLAZO_SUSPENSIVA           INT,
  NRO_SIGEA                  VARCHAR(30),
  FECHA_CARGA_PRORROGA       DATETIME,
  FECHA_VENCIMIENTO_PRORROGA DATETIME,
  PRORROGA_SOLICITADA        INT NOT NULL DEFAULT 0,
  CUIT_IMPO_EXPO             VARCHAR(20),
  NOMBRE_IMPO_EXPO           VARCHAR(255),
  RAZON_SOCIAL_PROVEEDOR     VARCHAR(255),
  PRIMARY KEY (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM),
  KEY (CODIGO_DE_INSUMO)
);

-- The cancellations tab of an export entry (table EXPORTACIONES): each export line names the
-- DIT line it cancels and the quantity of input it takes from it.
CREATE TABLE EXPORTACIONES_CANCELACIONES (
  DESPACHO               VARCHAR(30) NOT NULL,
  NRO_ITEM               INT NOT NULL,
  NRO_SUBITEM            INT NOT NULL DEFAULT 0,
  DECLARACION_A_CANCELAR VARCHAR(30) NOT NULL,
  ITEM_A_CANCELAR        VARCHAR(10) NOT NULL,
  SUBITEM_A_CANCELAR     VARCHAR(10) NOT NULL DEFAULT '-',
  CANTIDAD               DECIMAL(18,5) NOT NULL,
  KEY (DESPACHO)
);

-- The discharged stock: one row per parameter of SP_INSERTAR_STOCK_TEMPORALES. Rows from
-- SP_INSERTAR_STOCK_TEMPORALES_VENCIDO have VENCIDO = 1 and do not count in the balances.
-- ANEXO_IMPRESO = 1 once the row's annex has been printed.
CREATE TABLE CTIT_STOCK_TEMPORALES (
  ID                                   INT AUTO_INCREMENT PRIMARY KEY,
  IDN_DESPACHO                         VARCHAR(30) NOT NULL,
  NUMERO_DE_ITEM                       VARCHAR(10),
  NRO_SUBITEM                          VARCHAR(10),
  CANTIDAD_DE_ITEM_ORIGINAL            DECIMAL(18,5),
  CANTIDAD_DESCARGADA_ITEM_ORIGINAL    DECIMAL(18,5),
  CANTIDAD_DESCARGADA_ITEM_STOCK       DECIMAL(18,5),
  EXISTENCIA_SUBITEM                   VARCHAR(5),
  CANTIDAD_SUBITEM_ORIGINAL            DECIMAL(18,5),
  CANTIDAD_DESCARGADA_SUBITEM_ORIGINAL DECIMAL(18,5),
  CANTIDAD_DESCARGADA_SUBITEM_STOCK    DECIMAL(18,5),
  CODIGO_DE_INSUMO                     VARCHAR(50),
  EC_EXPO                              VARCHAR(30),
  CANTIDAD_EXPO                        DECIMAL(18,5) NOT NULL DEFAULT 0,
  EC_ITEM                              VARCHAR(10),
  EC_SUBITEM                           VARCHAR(10),
  DISPONIBLE_ITEM_ORIGINAL             DECIMAL(18,5),
  DISPONIBLE_SUBITEM_ORIGINAL          DECIMAL(18,5),
  DISPONIBLE_ITEM_STOCK                DECIMAL(18,5),
  DISPONIBLE_SUBITEM_STOCK             DECIMAL(18,5),
  CODIGO_DE_PRODUCTO                   VARCHAR(50),
  FECHA_DE_DESCARGA                    DATETIME,
  CTIT                                 VARCHAR(50),
  IDENTIFICADOR_PROVEEDOR              VARCHAR(50),
  IDENTIFICADOR_TERCERO                VARCHAR(50),
  REMITO                               VARCHAR(50),
  FECHA_CUMPLIDO                       DATETIME,
  FECHA_OFICIALIZACION                 DATETIME,
  SIMI                                 VARCHAR(50),
  COD_ADUANA                           VARCHAR(10),
  DESTINACION                          VARCHAR(10),
  DESCARGA                             VARCHAR(50),
  FECHA_DE_VENCIMIENTO_ANEXO           DATETIME,
  OBSERVACIONES                        VARCHAR(500),
  Codigo_de_identificacion_excel       VARCHAR(50),
  FECHA_VENCIMIENTO                    DATETIME,
  RAZON_SOCIAL_PROVEEDOR               VARCHAR(255),
  CARGAMANUAL                          INT,
  MONTO_FOB                            DECIMAL(18,5),
  MOTIVO_SUSPENSIVA                    VARCHAR(50),
  PLAZO_SUSPENSIVA                     INT,
  CANTIDAD_MERMA                       DECIMAL(18,5),
  CANTIDAD_RESIDUO                     DECIMAL(18,5),
  CANTIDAD_PERDIDA                     DECIMAL(18,5),
  CANTIDAD_SOBRANTE                    DECIMAL(18,5),
  NRO_SIGEA                            VARCHAR(30),
  FECHA_CARGA_PRORROGA                 DATETIME,
  EC_FECHA_OFICIALIZACION              DATETIME,
  PRORROGA_SOLICITADA                  INT,
  FECHA_VENCIMIENTO_MERMA              DATETIME,
  FECHA_VENCIMIENTO_PRORROGA           DATETIME,
  VALOR_CIF_ORIGINAL                   DECIMAL(18,5),
  FECHA_LIBERADO                       DATETIME,
  VALOR_CIF_UTILIZADO                  DECIMAL(18,5),
  VALOR_CIF_DISPONIBLE                 DECIMAL(18,5),
  VALOR_CIF_MERMA                      DECIMAL(18,5),
  VALOR_CIF_PERDIDA                    DECIMAL(18,5),
  PERDIDA_TANGIBLE                     INT,
  NCM                                  VARCHAR(20),
  VENCIDO                              INT NOT NULL DEFAULT 0,
  ANEXO_IMPRESO                        INT NOT NULL DEFAULT 0,
  KEY (IDN_DESPACHO, NUMERO_DE_ITEM, NRO_SUBITEM),
  KEY (EC_EXPO),
  KEY (Codigo_de_identificacion_excel)
);

-- Inputs left pending by a discharge (V_CTIT_STOCK_PENDIENTE_INSUMOS).
CREATE TABLE CTIT_STOCK_PENDIENTE (
  ID                             INT AUTO_INCREMENT PRIMARY KEY,
  CTIT                           VARCHAR(50),
  CODIGO_DE_INSUMO               VARCHAR(50) NOT NULL,
  CODIGO_DE_PRODUCTO             VARCHAR(50),
  CANTIDAD_EXPO                  DECIMAL(18,5) NOT NULL DEFAULT 0,
  VALOR_CIF                      DECIMAL(18,5),
  Codigo_de_identificacion_excel VARCHAR(50),
  CANCELADO                      INT NOT NULL DEFAULT 0
);

-- The cancellation (nationalisation) assigned to a DIT.
CREATE TABLE CTIT_STOCK_TEMPORALES_CANCELACIONES (
  ID                                INT AUTO_INCREMENT PRIMARY KEY,
  DIT                               VARCHAR(30) NOT NULL,
  CANCELACION                       VARCHAR(30),
  FECHA_OFICIALIZACION_CANCELACION  DATETIME,
  KEY (DIT)
);

-- Annulled exports or nationalisations: their discharges no longer count in the balances.
CREATE TABLE CTIT_STOCK_TEMPORALES_ANULADAS (
  DESPACHO   VARCHAR(30) NOT NULL PRIMARY KEY,
  FECHA_ALTA DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- SINTIA (the customs broker's system): its folders (each with its internal number), and the
-- products (subitems) and consumed inputs (descargas) transferred into a folder.
CREATE TABLE OTROS.carpetas (
  interno     VARCHAR(20) NOT NULL PRIMARY KEY,
  cuitcliente VARCHAR(20),
  fechaalta   DATETIME NOT NULL
);

CREATE TABLE OTROS.subitems (
  id                        INT AUTO_INCREMENT PRIMARY KEY,
  interno                   VARCHAR(20) NOT NULL,
  idext                     INT,
  codigoArticulo            VARCHAR(50),
  catalogo                  VARCHAR(20),
  ncm                       VARCHAR(20),
  paisorigen                VARCHAR(10),
  unidadDeclarada           VARCHAR(10),
  sufijosDeValor            VARCHAR(255),
  descripcionMaria          VARCHAR(500),
  preciounitario            DECIMAL(19,4),
  cantidad                  DECIMAL(18,5),
  TotalCifInsumosNecesarios DECIMAL(18,5),
  KEY (interno)
);

CREATE TABLE OTROS.descargas (
  id                 INT AUTO_INCREMENT PRIMARY KEY,
  interno            VARCHAR(20) NOT NULL,
  idreg              INT,
  idext              INT,
  dit                VARCHAR(30),
  item               VARCHAR(10),
  subitem            VARCHAR(10),
  ncm                VARCHAR(20),
  expctit            VARCHAR(50),
  cantidad           DECIMAL(18,5),
  factorponderacion  DECIMAL(18,5),
  cif                DECIMAL(18,5),
  idexportacion      INT,
  CERTIFICADO_ORIGEN VARCHAR(50),
  iditem             INT,
  factura_nro        VARCHAR(50),
  KEY (interno)
);
