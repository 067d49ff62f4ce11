-- Schema of the program's main database (SQL Server), plainest form: the tables and columns
-- that the program's SQL reads and writes. No keys or constraints beyond identity columns.
-- Used as-is by the stand-in server in stubs/Servers, which creates a fresh database from it.

-- Companies, offices, users, rights
CREATE TABLE compania (CompaniaID NVARCHAR(10) NOT NULL, CompaniaNombre NVARCHAR(100), CompaniaIDS NVARCHAR(10), CompaniaNC NVARCHAR(20), PrefijoNCF NVARCHAR(10), Direccion NVARCHAR(200), Telefono NVARCHAR(50), Email NVARCHAR(100), Web NVARCHAR(100), Logo VARBINARY(MAX), LogoPantalla VARBINARY(MAX));
CREATE TABLE companiaparametros (CompaniaID NVARCHAR(10) NOT NULL, ParametroID NVARCHAR(100) NOT NULL, ParametroValor NVARCHAR(4000), Estatus NVARCHAR(20) DEFAULT 'Activo');
CREATE TABLE siOficinas (CompaniaID NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10) NOT NULL, OficinaNombre NVARCHAR(100), OficinaNC NVARCHAR(20), TipoID NVARCHAR(10), ZonaID NVARCHAR(10), UseSMTP BIT, BDespachoMia NVARCHAR(10), ProductoManejo NVARCHAR(20), Estatus NVARCHAR(20));
CREATE TABLE SeUsuarios (UsuarioID NVARCHAR(50) NOT NULL, UsuarioNombre NVARCHAR(100), CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), Contrasena NVARCHAR(200), CambiarPassword BIT, Email NVARCHAR(100), RolID NVARCHAR(50), VerTodo BIT, Estatus NVARCHAR(20));
CREATE TABLE usuarios (UsuarioID NVARCHAR(50) NOT NULL, UsuarioNombre NVARCHAR(100));
CREATE TABLE SeUsuariosCompanias (UsuarioId NVARCHAR(50) NOT NULL, CompaniaID NVARCHAR(10) NOT NULL);
CREATE TABLE SeRolesAccesos (RolID NVARCHAR(50) NOT NULL, ObjetoID NVARCHAR(100) NOT NULL, Modo NVARCHAR(5) NOT NULL);
CREATE TABLE SePoliticas (PoliticaID NVARCHAR(100) NOT NULL, PoliticaNombre NVARCHAR(200), ObjetoID NVARCHAR(100), CompaniaID NVARCHAR(10));
CREATE TABLE SeUsuariosPoliticas (CompaniaID NVARCHAR(10), UsuarioID NVARCHAR(50), PoliticaID NVARCHAR(100));
CREATE TABLE SeObjetos (ObjetoID NVARCHAR(100) NOT NULL, ObjetoNombre NVARCHAR(200));
CREATE TABLE SeCamposObjetos (CompaniaID NVARCHAR(10), ObjetoID NVARCHAR(100), Campo NVARCHAR(100), Obligatorio BIT);
CREATE TABLE siSecuencias (Compania NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10), SecuenciaID NVARCHAR(20) NOT NULL, Numero INT, Mascarilla NVARCHAR(50));
CREATE TABLE tmpSecuenciaGuias (CompaniaID NVARCHAR(10), Numero NVARCHAR(50), Usuario NVARCHAR(50), Fecha DATETIME);
CREATE TABLE silogs (TokenID NVARCHAR(100), metodo NVARCHAR(100), comentario NVARCHAR(4000), fecha DATETIME);
CREATE TABLE logs (LogID INT IDENTITY(1,1), CompaniaID NVARCHAR(10), UsuarioID NVARCHAR(50), Pantalla NVARCHAR(100), Accion NVARCHAR(100), Comentario NVARCHAR(4000), PCName NVARCHAR(100), Fecha DATETIME);
CREATE TABLE al_Token (TokenID NVARCHAR(200), UsuarioID NVARCHAR(50), Fecha DATETIME);
CREATE TABLE Languages (Id INT IDENTITY(1,1), Culture NVARCHAR(20), Code NVARCHAR(10), Name NVARCHAR(50));
CREATE TABLE LanguageResources (LanguageId INT, Name NVARCHAR(200), Value NVARCHAR(4000));

-- Master data
CREATE TABLE clientes (CompaniaID NVARCHAR(10) NOT NULL, ClienteID NVARCHAR(20) NOT NULL, ClienteNombre NVARCHAR(200), RNC NVARCHAR(30), ProductoID NVARCHAR(20), Direccion NVARCHAR(300), Lugar NVARCHAR(200), Telefono NVARCHAR(30), Telefono2 NVARCHAR(30), Celular NVARCHAR(30), Email NVARCHAR(100), IdRuta NVARCHAR(20), CategoriaID NVARCHAR(10), Etiqueta NVARCHAR(10), CondicionID NVARCHAR(10), Camara NVARCHAR(10), LimiteCredito DECIMAL(18,2), PaisID NVARCHAR(10), OficinaID NVARCHAR(10), Estatus NVARCHAR(20));
CREATE TABLE Suplidores (CompaniaID NVARCHAR(10) NOT NULL, SuplidorID NVARCHAR(20) NOT NULL, SuplidorNombre NVARCHAR(200), RNC NVARCHAR(30), Direccion NVARCHAR(300), Telefono NVARCHAR(30), Celular NVARCHAR(30), Email NVARCHAR(100), CategoriaID NVARCHAR(10), OficinaID NVARCHAR(10), Estatus NVARCHAR(20));
CREATE TABLE SuplidorCategorias (CompaniaID NVARCHAR(10) NOT NULL, CategoriaID NVARCHAR(10) NOT NULL, CategoriaNombre NVARCHAR(100), Estatus NVARCHAR(20));
CREATE TABLE Categoria (CategoriaID NVARCHAR(10) NOT NULL, CategoriaNombre NVARCHAR(100), Retener NVARCHAR(10), Estatus NVARCHAR(20));
CREATE TABLE coContenidos (CompaniaID NVARCHAR(10), ContenidoID NVARCHAR(20) NOT NULL, Contenido NVARCHAR(200), CategoriaID NVARCHAR(10), Estatus NVARCHAR(20));
CREATE TABLE coInstruccionTipos (TipoID NVARCHAR(10) NOT NULL, TipoNombre NVARCHAR(100), Permitir NVARCHAR(10), Salida NVARCHAR(10), Estatus NVARCHAR(20));
CREATE TABLE Estatus (CompaniaID NVARCHAR(10), EstatusID NVARCHAR(50) NOT NULL, EstatusNombre NVARCHAR(100), Tipo NVARCHAR(10));
CREATE TABLE gePaises (PaisID NVARCHAR(10) NOT NULL, PaisNombre NVARCHAR(100), Medidas NVARCHAR(10));
CREATE TABLE gePuertos (PuertoID NVARCHAR(10) NOT NULL, PuertoNombre NVARCHAR(100), PaisID NVARCHAR(10), Tipo NVARCHAR(10));
CREATE TABLE Transportistas (CompaniaID NVARCHAR(10), TransportistaID NVARCHAR(20) NOT NULL, TransportistaNombre NVARCHAR(100), CategoriaID NVARCHAR(10), OficinaID NVARCHAR(10), ClienteID NVARCHAR(20), SuplidorID NVARCHAR(20), RemitenteID NVARCHAR(20), AgenteID NVARCHAR(20), ConsignatarioID NVARCHAR(20), EmbarcadorID NVARCHAR(20), Estatus NVARCHAR(20));
CREATE TABLE Rutas (CompaniaID NVARCHAR(10), RutaID NVARCHAR(20) NOT NULL, RutaNombre NVARCHAR(100), Tipo NVARCHAR(10), OficinaID NVARCHAR(10));
CREATE TABLE CABULTOS (Clase NVARCHAR(10) NOT NULL, Descripcion NVARCHAR(100));
CREATE TABLE Productos (CompaniaID NVARCHAR(10), ProductoID NVARCHAR(20) NOT NULL, ProductoNombre NVARCHAR(200), OficinaID NVARCHAR(10), CategoriaID NVARCHAR(10), Secuencia NVARCHAR(20), Deducir NVARCHAR(10), UsarMedidas NVARCHAR(10), Precio DECIMAL(18,2), Peso DECIMAL(18,2), GroupID NVARCHAR(20), Estatus NVARCHAR(20));
CREATE TABLE ProductosCantidades (CompaniaID NVARCHAR(10), ProductoID NVARCHAR(20), CantidadExistencia DECIMAL(18,2), CantidadHistorial DECIMAL(18,2));
CREATE TABLE ProductosExentos (ProductoID NVARCHAR(20), ProductoExentoID NVARCHAR(20));
CREATE TABLE ProductosKits (ProductoID NVARCHAR(20), ProductoHijoID NVARCHAR(20));
CREATE TABLE ProductoTipoID (CompaniaID NVARCHAR(10), ProductoID NVARCHAR(20), inventario NVARCHAR(10));
CREATE TABLE ProductosBLSevicios (CompaniaID NVARCHAR(10), ProductoID NVARCHAR(20), ProductoNombre NVARCHAR(200), Precio DECIMAL(18,2), TIPO NVARCHAR(20), Transportista NVARCHAR(20), Pais NVARCHAR(10));
CREATE TABLE termino (CompaniaID NVARCHAR(10), TerminoID NVARCHAR(10), TerminoNombre NVARCHAR(100), DiasVencimientos INT);
CREATE TABLE siRetencionesItbis (RetencionID NVARCHAR(10), Valor DECIMAL(18,2), AplicarA NVARCHAR(20));
CREATE TABLE Monedas (MonedaID NVARCHAR(10), MonedaNombre NVARCHAR(50), Tasa DECIMAL(18,4));
CREATE TABLE MailTemplate (CompaniaID NVARCHAR(10), MailTemplateID NVARCHAR(50), Tema NVARCHAR(200), Cuerpo NVARCHAR(MAX));
CREATE TABLE siMailTemplates (MailTemplateID NVARCHAR(50), Cuerpo NVARCHAR(MAX));
CREATE TABLE MasivoConfig (CompaniaID NVARCHAR(10), smtp NVARCHAR(100), smtp_Port NVARCHAR(10), smtp_User NVARCHAR(100), smtp_Pass NVARCHAR(100), Smtp_From NVARCHAR(200), Smtp_Tema NVARCHAR(200), SSL NVARCHAR(10));
CREATE TABLE CorreoLogs (Email NVARCHAR(200), Cuerpo NVARCHAR(MAX), Estatus NVARCHAR(20), Fecha DATETIME, Enviado BIT);
CREATE TABLE ColaWhatsapp (ID INT IDENTITY(1,1), CompaniaID NVARCHAR(10), Celular NVARCHAR(30), Mensaje NVARCHAR(4000), Estatus NVARCHAR(20), Fecha DATETIME);

-- Receiving: waybills ("guias"), packages, statuses, instructions
CREATE TABLE coguias (CompaniaID NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10) NOT NULL, TransaccionID INT NOT NULL, Guia NVARCHAR(30), Fecha DATETIME, EnviaCodigo NVARCHAR(20), EnviaNombre NVARCHAR(200), recibeCodigo NVARCHAR(20), RecibeNombre NVARCHAR(200), productoID NVARCHAR(20), idruta NVARCHAR(20), Comentario NVARCHAR(1000), EstatusID NVARCHAR(50), FacturaTID NVARCHAR(20), Peso DECIMAL(18,2), Piezas INT, FOB DECIMAL(18,2), Contenido NVARCHAR(500), CategoriaID NVARCHAR(10), Tracking NVARCHAR(100), TransportistaID NVARCHAR(20), AgregadoPor NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE coguiaspaquetes (CompaniaID NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10) NOT NULL, GuiaID INT NOT NULL, TransaccionID INT, Paquete NVARCHAR(40) NOT NULL, Tracking NVARCHAR(100), ReferenciaSec NVARCHAR(100), Descripcion NVARCHAR(500), Contenido NVARCHAR(500), Peso DECIMAL(18,2), Alto DECIMAL(18,2), Largo DECIMAL(18,2), Ancho DECIMAL(18,2), Cantidad INT, FOB DECIMAL(18,2), EstatusID NVARCHAR(50), ContenedorID NVARCHAR(20), OficinaECID NVARCHAR(10), EmbarqueSID NVARCHAR(20), OficinaESID NVARCHAR(10), ClienteID NVARCHAR(20), SuplidorID NVARCHAR(20), CategoriaID NVARCHAR(10), TipoEmpaque NVARCHAR(10), Ubicacion NVARCHAR(20), AgregadoPor NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE COGuiasPaquetesEstatus (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), Paquete NVARCHAR(40), EstatusID NVARCHAR(50), Comentario NVARCHAR(500), TransaccionID NVARCHAR(20), AgregadoPor NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE coGuiasProductos (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), GuiaID INT, ProductoID NVARCHAR(20), Cantidad DECIMAL(18,2), Precio DECIMAL(18,2), Comentario NVARCHAR(500), AgregadoPor NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE coRecepcionesTracking (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), Tracking NVARCHAR(100), TransportistaID NVARCHAR(20), Estatus NVARCHAR(20), Fecha DATETIME, AgregadoPor NVARCHAR(50));
CREATE TABLE EmbarqueInstrucciones (CompaniaID NVARCHAR(10), idsucursal NVARCHAR(10), TransaccionID INT, idCliente NVARCHAR(20), Guia NVARCHAR(30), Tracking NVARCHAR(100), TipoInstruccionID NVARCHAR(10), Nota NVARCHAR(1000), Realizado NVARCHAR(1), RealizadoPor NVARCHAR(50), Estatus NVARCHAR(20), Fecha DATETIME);
CREATE TABLE coPickup (CompaniaID NVARCHAR(10), numero NVARCHAR(30), ClienteID NVARCHAR(20), Estatus NVARCHAR(20), Fecha DATETIME);
CREATE TABLE hdReclamaciones (CompaniaID NVARCHAR(10), Numero NVARCHAR(30), NumeroPadre NVARCHAR(100), Estatus NVARCHAR(20), Descripcion NVARCHAR(1000), Fecha DATETIME);
CREATE TABLE Adjuntos (AdjuntoID INT IDENTITY(1,1), CompaniaID NVARCHAR(10), ClienteID NVARCHAR(20), ObjetoID NVARCHAR(100), Descripcion NVARCHAR(500), FileExt NVARCHAR(10), url VARBINARY(MAX), FechaISO NVARCHAR(30), Fecha DATETIME);
CREATE TABLE Guiadyr (CompaniaID NVARCHAR(10), Guia NVARCHAR(30), Datos NVARCHAR(MAX), Fecha DATETIME);
CREATE TABLE GuiaPaquetesRaltenia (ID INT IDENTITY(1,1), Guid NVARCHAR(50), CompaniaID NVARCHAR(10), Guia NVARCHAR(30), Cajas NVARCHAR(20), CodigoBarra NVARCHAR(100), Fecha DATETIME);
CREATE TABLE ImportData (code NVARCHAR(50), No_FACTURA NVARCHAR(50), SHIPPER NVARCHAR(200), CONSIGNEE NVARCHAR(200), TOTAL_PALLETS NVARCHAR(20), TOTAL_PCS NVARCHAR(20), TOTAL_WEIGHT NVARCHAR(20), NOTAS NVARCHAR(1000));
CREATE TABLE RecepcionMiami (RecepcionID INT IDENTITY(1,1), CompaniaID NVARCHAR(10), Tracking NVARCHAR(100), Fecha DATETIME, SuplidorTransportista NVARCHAR(100), NombreCompleto NVARCHAR(200), Consignatario NVARCHAR(200), Telefono NVARCHAR(30), ProductoID NVARCHAR(20), ProductoNombre NVARCHAR(200), UsuarioID NVARCHAR(50));
CREATE TABLE RecepcionMiamiDetalle (DetalleID INT IDENTITY(1,1), RecepcionID INT, Cantidad INT, Descripcion NVARCHAR(500), WR NVARCHAR(30), TipoEmpaque NVARCHAR(10));
CREATE TABLE OcrMelsaRo (ID INT IDENTITY(1,1), CompaniaID NVARCHAR(10), Tracking NVARCHAR(100), Codigo NVARCHAR(50), Trackings NVARCHAR(1000), OCR NVARCHAR(MAX), Peso NVARCHAR(20), Contenido NVARCHAR(500), Empaque NVARCHAR(50), Nombre NVARCHAR(200), Direccion NVARCHAR(500), Postal NVARCHAR(20), Transportista NVARCHAR(50), ConfianzaClase FLOAT, ConfianzaTracking FLOAT, FechaOCR DATETIME);
CREATE TABLE AirboxApiLog (ID INT IDENTITY(1,1), Metodo NVARCHAR(100), Url NVARCHAR(500), Request NVARCHAR(MAX), Response NVARCHAR(MAX), StatusCode INT, PCName NVARCHAR(100), Fecha DATETIME);

-- Warehouse, returns, boxes, positions
CREATE TABLE coWareHouse (CompaniaID NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10) NOT NULL, TransaccionID INT NOT NULL, Guia NVARCHAR(30), Fecha DATETIME, EnviaCodigo NVARCHAR(20), EnviaNombre NVARCHAR(200), recibeCodigo NVARCHAR(20), RecibeNombre NVARCHAR(200), productoID NVARCHAR(20), idruta NVARCHAR(20), Comentario NVARCHAR(1000), EstatusID NVARCHAR(50), AgregadoPor NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE coWareHousePaquetes (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), GuiaID INT, Paquete NVARCHAR(40), Tracking NVARCHAR(100), Descripcion NVARCHAR(500), Peso DECIMAL(18,2), Alto DECIMAL(18,2), Largo DECIMAL(18,2), Ancho DECIMAL(18,2), EstatusID NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE Werehouse (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), Numero NVARCHAR(30), ClienteID NVARCHAR(20), Peso DECIMAL(18,2), Contenido NVARCHAR(500), Fecha DATETIME);
CREATE TABLE wrposiciones (CompaniaID NVARCHAR(10), PosicionID NVARCHAR(20), PosicionNombre NVARCHAR(100), Lock BIT, Multiple BIT, Estatus NVARCHAR(20));
CREATE TABLE wrReturns (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, Guia NVARCHAR(30), ClienteID NVARCHAR(20), Fecha DATETIME, EstatusID NVARCHAR(50), AgregadoPor NVARCHAR(50));
CREATE TABLE wrReturnsDetalles (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), GuiaID INT, Paquete NVARCHAR(40), Tracking NVARCHAR(100), Descripcion NVARCHAR(500), Peso DECIMAL(18,2));
CREATE TABLE wrCajas (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, Numero NVARCHAR(30), ClienteID NVARCHAR(20), CajaNo NVARCHAR(20), TransaccionESID NVARCHAR(20), OficinaESID NVARCHAR(10), Peso DECIMAL(18,2), AgregadoEn DATETIME, AgregadoPor NVARCHAR(50));
CREATE TABLE WrCajasDetalles (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, Paquete NVARCHAR(40), AgregadoEn DATETIME);
CREATE TABLE coCajas (CompaniaID NVARCHAR(10), Paquete NVARCHAR(40), CajaNo NVARCHAR(20), Peso DECIMAL(18,2), AgregadoEn DATETIME);

-- Packing: bags/containers ("valijas") and their packages
CREATE TABLE coContenedores (CompaniaID NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10) NOT NULL, TransaccionID INT NOT NULL, Numero NVARCHAR(30), DestinoID NVARCHAR(10), Peso DECIMAL(18,2), Tipo NVARCHAR(20), Sello1 NVARCHAR(50), Sello2 NVARCHAR(50), Cantidad INT, TransaccionESID NVARCHAR(20), OficinaESID NVARCHAR(10), TransaccionEEID NVARCHAR(20), OficinaEEID NVARCHAR(10), TransaccionTSID NVARCHAR(20), OficinaTSID NVARCHAR(10), TransaccionTEID NVARCHAR(20), OficinaTEID NVARCHAR(10), FECHA_DOCUMENTO DATETIME, Ancho DECIMAL(18,2), Alto DECIMAL(18,2), Largo DECIMAL(18,2), CategoriaID NVARCHAR(10), Referencia NVARCHAR(100), DGA_IdCategoria NVARCHAR(10), EstatusID NVARCHAR(50), AgregadoEn DATETIME, AgregadoPor NVARCHAR(50));
CREATE TABLE coContenedoresDetalles (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, ContenedorID NVARCHAR(20), Paquete NVARCHAR(40), AgregadoEn DATETIME, AgregadoPor NVARCHAR(50));
CREATE TABLE coContenedoresLogs (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID NVARCHAR(20), Paquete NVARCHAR(40), Accion NVARCHAR(100), PCName NVARCHAR(100), UsuarioID NVARCHAR(50), Fecha DATETIME);
CREATE TABLE CoContenedorZippy (CompaniaID NVARCHAR(10), Numero NVARCHAR(30), container_hash NVARCHAR(200), Fecha DATETIME);

-- Shipments ("embarques"), pallets (PMC/ULD)
CREATE TABLE coEmbarque (CompaniaID NVARCHAR(10) NOT NULL, OficinaID NVARCHAR(10) NOT NULL, TransaccionID INT NOT NULL, Numero NVARCHAR(30), NUMERO_DOCUMENTO_MASTER NVARCHAR(50), FECHA_DOCUMENTO DATETIME, EtransportistaID NVARCHAR(20), EpuertoOrigenID NVARCHAR(10), EpuertoDestinoID NVARCHAR(10), EpaisID NVARCHAR(10), EpaisDestinoID NVARCHAR(10), EmbarcadorID NVARCHAR(20), ConsignatarioID NVARCHAR(20), Tipo NVARCHAR(20), Peso DECIMAL(18,2), EstatusID NVARCHAR(50), Comentario NVARCHAR(1000), AgregadoPor NVARCHAR(50), AgregadoEn DATETIME);
CREATE TABLE coEmbarqueDetalles (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, ContenedorID NVARCHAR(20), Numero NVARCHAR(30), Peso DECIMAL(18,2), Tipo NVARCHAR(20), Cantidad INT, Sello1 NVARCHAR(50));
CREATE TABLE coEmbarqueBillLading (CompaniaID NVARCHAR(10), TransaccionID INT, No_FACTURA NVARCHAR(50), SHIPPER NVARCHAR(200), CONSIGNEE NVARCHAR(200), NOTAS NVARCHAR(1000), TOTAL_PALLETS INT, TOTAL_PCS INT, TOTAL_WEIGHT DECIMAL(18,2));
CREATE TABLE coEmbarqueProductos (CompaniaID NVARCHAR(10), TransaccionID INT, ProductoID NVARCHAR(20), ProductoNombre NVARCHAR(200), Cantidad DECIMAL(18,2), Precio DECIMAL(18,2));
CREATE TABLE PMC (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, Numero NVARCHAR(30), Tipo NVARCHAR(20), TransaccionESID NVARCHAR(20), OficinaESID NVARCHAR(10), Peso DECIMAL(18,2), AgregadoEn DATETIME, AgregadoPor NVARCHAR(50));
CREATE TABLE PMCDetalle (CompaniaID NVARCHAR(10), OficinaID NVARCHAR(10), TransaccionID INT, Numero NVARCHAR(30), Tipo NVARCHAR(20), Peso DECIMAL(18,2), AgregadoEn DATETIME);
CREATE TABLE PMC_Type (TransaccionID INT, Nombre NVARCHAR(50), Dimensions NVARCHAR(50), Pivot_W DECIMAL(18,2), Estatus NVARCHAR(20));
CREATE TABLE ULDs (ULD_ID INT, SerialNumber NVARCHAR(50), Type NVARCHAR(20), Awbout NVARCHAR(50), Dayout NVARCHAR(20), Status NVARCHAR(20));
CREATE TABLE Containers_Movements (ID INT IDENTITY(1,1), ULD_ID INT, SerialNumber NVARCHAR(50), Movimiento NVARCHAR(50), Fecha DATETIME);
CREATE TABLE Lotes (CompaniaID NVARCHAR(10), LoteID NVARCHAR(30), Guia NVARCHAR(30), Estatus NVARCHAR(20), Fecha DATETIME);

-- Billing and sales (read by a few helpers)
CREATE TABLE Facturas (CompaniaID NVARCHAR(10), TransaccionID INT, Numero NVARCHAR(30), Referencia NVARCHAR(50), ClienteID NVARCHAR(20), Total DECIMAL(18,2), Balance DECIMAL(18,2), Fecha DATETIME);
CREATE TABLE vtaFActurasTemp (CompaniaID NVARCHAR(10), TransaccionID INT, Numero NVARCHAR(30));
CREATE TABLE vtaFacturasDetalleTemp (CompaniaID NVARCHAR(10), TransaccionID INT, ProductoID NVARCHAR(20), Cantidad DECIMAL(18,2));
CREATE TABLE orders (OrderNumero NVARCHAR(30), TotalNeto DECIMAL(18,2));
CREATE TABLE auth_user (id INT IDENTITY(1,1), identificacion NVARCHAR(50));
