-- Master data and exports: the tables that InsumoDA, ProductosDA (ArticulosDA), CtitDA,
-- PerfilesDA, PaisDA and ExportacionesDA read and write, plus the base rows of pais.

CREATE TABLE CTIT_INSUMOS (
  CODIGO        VARCHAR(50) NOT NULL PRIMARY KEY,
  DESCRIPCION   VARCHAR(255),
  NCM           VARCHAR(20),
  VALOR_CIF     DECIMAL(18,5),
  idPais_Origen VARCHAR(10)
);

CREATE TABLE CTIT_PRODUCTOS (
  CODIGO         VARCHAR(50) NOT NULL PRIMARY KEY,
  DESCRIPCION    VARCHAR(255),
  NCM            VARCHAR(20),
  VALOR_FOB      DECIMAL(18,5),
  idPais_DESTINO VARCHAR(10)
);

-- Input/product relations of each CTIT: CANTIDAD_INSUMO_CONJUNTO of the input go into
-- CANTIDAD_PRODUCTO of the product. Waste, residue, surplus and loss come with the relation.
CREATE TABLE CTIT_RIPS (
  ID                                  INT AUTO_INCREMENT PRIMARY KEY,
  CTIT                                VARCHAR(50) NOT NULL,
  CODIGO_RELACION                     VARCHAR(50),
  FECHA_DE_ALTA                       DATETIME,
  ITEM                                INT,
  CODIGO_CONJUNTO                     VARCHAR(50),
  CODIGO_INSUMO                       VARCHAR(50) NOT NULL,
  CANTIDAD_INSUMO_CONJUNTO            DECIMAL(18,8) NOT NULL DEFAULT 0,
  ID_UNIDAD_DE_MEDIDA_INSUMO_CONJUNTO DECIMAL(10,0),
  CODIGO_PRODUCTO                     VARCHAR(50) NOT NULL,
  CANTIDAD_PRODUCTO                   DECIMAL(18,8) NOT NULL DEFAULT 1,
  ID_UNIDAD_DE_MEDIDA_PRODUCTO        DECIMAL(10,0),
  VALOR_CIF                           DECIMAL(18,5),
  EXPEDIENTE                          VARCHAR(50),
  FECHA_DE_EMISION                    DATETIME,
  CANTIDAD_MERMA                      DECIMAL(18,8) NOT NULL DEFAULT 0,
  ID_UNIDAD_DE_MEDIDA_MERMA           DECIMAL(10,0),
  CANTIDAD_RESIDUOS                   DECIMAL(18,8) NOT NULL DEFAULT 0,
  ID_UNIDAD_DE_MEDIDA_RESIDUOS        DECIMAL(10,0),
  CANTIDAD_SOBRANTES                  DECIMAL(18,8) NOT NULL DEFAULT 0,
  ID_UNIDAD_DE_MEDIDA_SOBRANTES       DECIMAL(10,0),
  CANTIDAD_PERDIDAS                   DECIMAL(18,8) NOT NULL DEFAULT 0,
  ID_UNIDAD_DE_MEDIDA_PERDIDAS        DECIMAL(10,0),
  PERDIDA_TANGIBLE                    INT NOT NULL DEFAULT 0,
  KEY (CODIGO_PRODUCTO),
  KEY (CODIGO_INSUMO)
);

CREATE TABLE PERFILES_REPOSTOCK (
  EMPRESA    VARCHAR(100) NOT NULL PRIMARY KEY,
  SUSCRIPTOR VARCHAR(255),
  imagen     VARCHAR(500),
  CUIT       VARCHAR(20)
);

-- Countries, keyed by their ISO 3166 two-letter code.
CREATE TABLE pais (
  id          VARCHAR(10) NOT NULL PRIMARY KEY,
  descripcion VARCHAR(100) NOT NULL
);

INSERT INTO pais (id, descripcion) VALUES
('AR','Argentina'),('BO','Bolivia'),('BR','Brasil'),('CL','Chile'),('CO','Colombia'),
('EC','Ecuador'),('PY','Paraguay'),('PE','Perú'),('UY','Uruguay'),('VE','Venezuela'),
('MX','México'),('US','Estados Unidos'),('CA','Canadá'),('CR','Costa Rica'),('PA','Panamá'),
('CU','Cuba'),('DO','República Dominicana'),('ES','España'),('PT','Portugal'),('FR','Francia'),
('IT','Italia'),('DE','Alemania'),('GB','Reino Unido'),('NL','Países Bajos'),('BE','Bélgica'),
('CH','Suiza'),('AT','Austria'),('SE','Suecia'),('PL','Polonia'),('RU','Rusia'),
('TR','Turquía'),('IL','Israel'),('ZA','Sudáfrica'),('EG','Egipto'),('CN','China'),
('JP','Japón'),('KR','Corea del Sur'),('TW','Taiwán'),('HK','Hong Kong'),('IN','India'),
('TH','Tailandia'),('VN','Vietnam'),('MY','Malasia'),('ID','Indonesia'),('SG','Singapur'),
('AU','Australia'),('NZ','Nueva Zelanda');

-- The catalogue system's data (read through v_catalogosFromAlpha2000 and
-- v_catarticulosFromAlpha2000): catalogues and the articles of each one.
CREATE TABLE ALPHA2000_CATALOGOS (
  IDCATALOGO  VARCHAR(20) NOT NULL PRIMARY KEY,
  DESCRIPCION VARCHAR(255),
  SUFIJOAA    VARCHAR(100)
);

CREATE TABLE ALPHA2000_CATARTICULOS (
  IDCATALOGO  VARCHAR(20) NOT NULL,
  IDARTICULO  VARCHAR(50) NOT NULL,
  DESCRIPCION VARCHAR(255),
  NCM         VARCHAR(20),
  SUFIJOS     VARCHAR(255),
  IDUNIDAD    VARCHAR(10),
  IDPAIS      VARCHAR(10),
  VALOR_FOB   DECIMAL(18,5),
  PRIMARY KEY (IDCATALOGO, IDARTICULO)
);

-- Export entries, their lines of finished products, and their lines of inputs exported as such.
CREATE TABLE EXPORTACIONES (
  DESPACHO             VARCHAR(30) NOT NULL PRIMARY KEY,
  DESTINACION          VARCHAR(10),
  FECHA_OFICIALIZACION DATETIME NOT NULL
);

CREATE TABLE EXPORTACIONES_PRODUCTOS (
  DESPACHO             VARCHAR(30) NOT NULL,
  NRO_ITEM             INT NOT NULL,
  NRO_SUBITEM          INT NOT NULL DEFAULT 0,
  CODIGO               VARCHAR(50) NOT NULL,
  CANTIDAD             DECIMAL(18,5) NOT NULL,
  POSICION_ARANCELARIA VARCHAR(20),
  PAIS_ORIGEN          VARCHAR(10),
  SUFIJOS_DE_VALOR     VARCHAR(255),
  PRIMARY KEY (DESPACHO, NRO_ITEM, NRO_SUBITEM)
);

CREATE TABLE EXPORTACIONES_INSUMOS (
  DESPACHO             VARCHAR(30) NOT NULL,
  NRO_ITEM             INT NOT NULL,
  NRO_SUBITEM          INT NOT NULL DEFAULT 0,
  CODIGO               VARCHAR(50) NOT NULL,
  CANTIDAD             DECIMAL(18,5) NOT NULL,
  POSICION_ARANCELARIA VARCHAR(20),
  PAIS_ORIGEN          VARCHAR(10),
  SUFIJOS_DE_VALOR     VARCHAR(255),
  PRIMARY KEY (DESPACHO, NRO_ITEM, NRO_SUBITEM)
);
