-- The tables that the web panels read. Safe to apply again.
CREATE TABLE IF NOT EXISTS Empresa (
   EmpresaId        numeric(18) NOT NULL PRIMARY KEY,
   EmpresaRUC       numeric(12) NOT NULL,
   EmpresaLogo      varchar(1024),
   EmpresaLogo_GXI  varchar(2048)
);

CREATE TABLE IF NOT EXISTS FECab (
   EmpresaId        numeric(18) NOT NULL,
   FEFechaAlta      date NOT NULL,
   FECabId          numeric(15) NOT NULL,
   FEIDDocFchEmis   date,
   FEIDDocTipoCFE   numeric(3),
   FEIDDocSerie     char(2),
   FEIDDocNro       numeric(7),
   FEEMIRUCEmisor   numeric(12),
   FERECDocRecep    char(20),
   FERECRznSocRecep char(150),
   FETOTTpoMoneda   char(3),
   FETOTMntPagar    numeric(18,2),
   FEHash           text,
   PRIMARY KEY (EmpresaId, FEFechaAlta, FECabId)
);
