-- Seed data for the stand-in database (company 01, office MI, user admin / admin123).
-- Company parameters: every name the program reads; WareHouse is left out on purpose (its presence
-- alone hides WAREHOUSE) and Returns is present (it shows Returns and CAJAS), so every menu entry shows.
insert into compania (CompaniaID, CompaniaNombre, CompaniaIDS, CompaniaNC, PrefijoNCF, Direccion, Telefono, Email, Web) values ('01', 'Courier Demo', '01', 'CD', 'B', 'Calle 1, Ciudad', '809-555-0100', 'info@courier.example', 'http://courier.example');
insert into siOficinas (CompaniaID, OficinaID, OficinaNombre, OficinaNC, TipoID, ZonaID, UseSMTP, BDespachoMia, ProductoManejo, Estatus) values ('01', 'MI', 'Miami', 'MIA', 'MI', 'Z1', 0, 1, '', 'Activo');
insert into SeUsuarios (UsuarioID, UsuarioNombre, CompaniaID, OficinaID, Contrasena, CambiarPassword, Email, RolID, VerTodo, Estatus) values ('admin', 'Administrador', '01', 'MI', 'admin123', 0, 'admin@courier.example', 'ADMIN', 1, 'Activo');
insert into usuarios (UsuarioID, UsuarioNombre) values ('admin', 'Administrador');
insert into SeUsuariosCompanias (UsuarioId, CompaniaID) values ('admin', '01');
insert into SeRolesAccesos (RolID, ObjetoID, Modo) values ('ADMIN', '*', '*');
insert into SeObjetos (ObjetoID, ObjetoNombre) values ('ConsultaPaq.aspx', 'Consulta de paquetes');
insert into SePoliticas (PoliticaID, PoliticaNombre, ObjetoID, CompaniaID) values ('FOB', 'Puede dar click permitir FOB', 'coEmpaque', '01'), ('REMVAL', 'Remover valija del master', 'coEmbarque', '01');
insert into SeUsuariosPoliticas (CompaniaID, UsuarioID, PoliticaID) values ('01', 'admin', 'FOB'), ('01', 'admin', 'REMVAL');
insert into companiaparametros (CompaniaID, ParametroID, ParametroValor, Estatus) values
  ('01', 'APPIDPush', '', 'Activo'),
  ('01', 'ATrEtiqueta', '0', 'Activo'),
  ('01', 'AlertaCanPaq', '10', 'Activo'),
  ('01', 'AlertasActivas', '0', 'Activo'),
  ('01', 'ApiAirboxEC', '0', 'Activo'),
  ('01', 'Arancel', '0', 'Activo'),
  ('01', 'AutoPreAlerta', '0', 'Activo'),
  ('01', 'Balanza', '0', 'Activo'),
  ('01', 'BloqueoModificacionEMBRolID', '', 'Activo'),
  ('01', 'BottonPreAlerta', '0', 'Activo'),
  ('01', 'CalcVolumen', '0', 'Activo'),
  ('01', 'CambiarNombreCancelar', '', 'Activo'),
  ('01', 'CambiarNombreCant', '', 'Activo'),
  ('01', 'CambiarNombreCategoriaEp', 'Categoria', 'Activo'),
  ('01', 'CambiarNombreCodigoCliente', '', 'Activo'),
  ('01', 'CambiarNombreFOB', '', 'Activo'),
  ('01', 'CambiarNombrePaqueteEp', '', 'Activo'),
  ('01', 'CambiarNombrePiezas', '', 'Activo'),
  ('01', 'CambiarRuta', '0', 'Activo'),
  ('01', 'CambiarServicio', '0', 'Activo'),
  ('01', 'CambiarTituloDigitacion', 'DIGITACION', 'Activo'),
  ('01', 'CambiarTituloRecpcionDatosPq', '', 'Activo'),
  ('01', 'CambiarTituloRecpcionPq', '', 'Activo'),
  ('01', 'CambiarTituloSalidaEmbarque', 'SALIDA DE EMBARQUE', 'Activo'),
  ('01', 'CambiarTituloValija', 'VALIJAS', 'Activo'),
  ('01', 'CambiarTracking', '0', 'Activo'),
  ('01', 'CategoriaOB', '0', 'Activo'),
  ('01', 'CategoriaP', '0', 'Activo'),
  ('01', 'CategoriaPrint', '0', 'Activo'),
  ('01', 'ClienteFocus', '0', 'Activo'),
  ('01', 'ClienteLikeFinal', '0', 'Activo'),
  ('01', 'ClienteLikeFinal0', '0', 'Activo'),
  ('01', 'ClienteNoCambiarNombre', '0', 'Activo'),
  ('01', 'CoFServicio', 'AEREO', 'Activo'),
  ('01', 'ComandoBalanza', 'W', 'Activo'),
  ('01', 'Conmysql', '', 'Activo'),
  ('01', 'ContString', 'Data Source=127.0.0.1,14330;Initial Catalog=sylaTro;User ID=sa;Password=standin', 'Activo'),
  ('01', 'CostaRica', '0', 'Activo'),
  ('01', 'CrearSuplidor', '0', 'Activo'),
  ('01', 'CrystalReport', '0', 'Activo'),
  ('01', 'Defaultcodigo', '', 'Activo'),
  ('01', 'DefaultcodigoNum', '', 'Activo'),
  ('01', 'DigitacionFijarPeso', '0', 'Activo'),
  ('01', 'DigitacionFijarcliente', '0', 'Activo'),
  ('01', 'ECAlertasActivas', '0', 'Activo'),
  ('01', 'EPS40', '0', 'Activo'),
  ('01', 'EmbarqueObligatorio', '0', 'Activo'),
  ('01', 'EtiquetaTR', 'EtiquetaTR.rpt', 'Activo'),
  ('01', 'FOBRango', '0', 'Activo'),
  ('01', 'FobAlerta', '0', 'Activo'),
  ('01', 'FobLimite', '200', 'Activo'),
  ('01', 'FotoAutomatica', '0', 'Activo'),
  ('01', 'FotoTKAutomatica', '0', 'Activo'),
  ('01', 'GenerarFactGenerica', '0', 'Activo'),
  ('01', 'GenericaFactEmail', '0', 'Activo'),
  ('01', 'GenericaFactPrint', '0', 'Activo'),
  ('01', 'GetDataOCR', '0', 'Activo'),
  ('01', 'GetGuiabyReferenceEPS', '0', 'Activo'),
  ('01', 'GetGuiabyTracking', '0', 'Activo'),
  ('01', 'GuiaPrefijo', 'MI', 'Activo'),
  ('01', 'ImprimirEtiquetaEC', '0', 'Activo'),
  ('01', 'ImprimirEtiquetaPCM', '0', 'Activo'),
  ('01', 'ImprimirTicket', '0', 'Activo'),
  ('01', 'InterfaceEPS', '0', 'Activo'),
  ('01', 'MPrintRFD', '0', 'Activo'),
  ('01', 'MReporting', '0', 'Activo'),
  ('01', 'MailRecibido', '0', 'Activo'),
  ('01', 'Maritimo', '0', 'Activo'),
  ('01', 'MasivoConAD', 'Data Source=127.0.0.1,14330;Initial Catalog=sylaTro;User ID=sa;Password=standin', 'Activo'),
  ('01', 'MasivoConADLocal', 'Data Source=127.0.0.1,14330;Initial Catalog=sylaTro;User ID=sa;Password=standin', 'Activo'),
  ('01', 'MasivoConMail', 'Data Source=127.0.0.1,14330;Initial Catalog=sylaTro;User ID=sa;Password=standin', 'Activo'),
  ('01', 'MasivoConW', 'Data Source=127.0.0.1,14330;Initial Catalog=sylaTro;User ID=sa;Password=standin', 'Activo'),
  ('01', 'MetaD', '0', 'Activo'),
  ('01', 'MostarInstrucionDG', '0', 'Activo'),
  ('01', 'MostrarPendienteEC', '0', 'Activo'),
  ('01', 'MostrarRealizado', '0', 'Activo'),
  ('01', 'MostrarSello', '0', 'Activo'),
  ('01', 'NoActualizarPesoContenedor', '0', 'Activo'),
  ('01', 'NoCambiarSello', '0', 'Activo'),
  ('01', 'NoObtenerDatosSello', '0', 'Activo'),
  ('01', 'NumeroXServicio', '0', 'Activo'),
  ('01', 'OcultaAplicaSeguro', '0', 'Activo'),
  ('01', 'OcultaFacturaComercial', '0', 'Activo'),
  ('01', 'OcultaGeneraFactura', '0', 'Activo'),
  ('01', 'OcultaPiezas', '0', 'Activo'),
  ('01', 'OcultaPrepago', '0', 'Activo'),
  ('01', 'OcultaRetener', '0', 'Activo'),
  ('01', 'OcultaValorDeclarado', '0', 'Activo'),
  ('01', 'OcultarCamposEp', '0', 'Activo'),
  ('01', 'PMinimo', '1', 'Activo'),
  ('01', 'PRedondeoUP', '0', 'Activo'),
  ('01', 'PaqueteReferencia', '0', 'Activo'),
  ('01', 'PasaraCarga', 'CARGA', 'Activo'),
  ('01', 'PassAirbox', '', 'Activo'),
  ('01', 'PedircopiaEC', '0', 'Activo'),
  ('01', 'PesoAlerta', '100', 'Activo'),
  ('01', 'PesoFocusBalanza', '0', 'Activo'),
  ('01', 'PesoMinimo', '1', 'Activo'),
  ('01', 'PesoTracking', '0', 'Activo'),
  ('01', 'Pickup', '0', 'Activo'),
  ('01', 'PrintDevExpress', '0', 'Activo'),
  ('01', 'ProcesoDigitacion', '1', 'Activo'),
  ('01', 'Returns', '1', 'Activo'),
  ('01', 'PushActivo', '0', 'Activo'),
  ('01', 'PushActivoLordanor', '1', 'Activo'),
  ('01', 'PushAuth', '', 'Activo'),
  ('01', 'PushKey', 'demo', 'Activo'),
  ('01', 'PushPass', '', 'Activo'),
  ('01', 'PushSDKOne', '0', 'Activo'),
  ('01', 'RalteNiaValijaAutomatica', '0', 'Activo'),
  ('01', 'RecortarTracking', '0', 'Activo'),
  ('01', 'RemoverContenedorEmbarque', 'REMVAL', 'Activo'),
  ('01', 'RepEtiquetas', 'Etiquetas.rpt', 'Activo'),
  ('01', 'RepEtiquetasEC', 'EtiquetasEC.rpt', 'Activo'),
  ('01', 'RepEtiquetasPCM', 'EtiquetasPCM.rpt', 'Activo'),
  ('01', 'RepFacturaGenerica', 'FacturaGenerica.rpt', 'Activo'),
  ('01', 'SEDUsuario', '', 'Activo'),
  ('01', 'SMSActivo', '1', 'Activo'),
  ('01', 'SMSPass', 'demo', 'Activo'),
  ('01', 'SMSUSer', 'demo', 'Activo'),
  ('01', 'ScanAndSave', '0', 'Activo'),
  ('01', 'SelloObligatorio', '0', 'Activo'),
  ('01', 'ShoplineApi', '0', 'Activo'),
  ('01', 'SinValidarSello', '', 'Activo'),
  ('01', 'SizeLab', '0', 'Activo'),
  ('01', 'SizeLabBase64', '0', 'Activo'),
  ('01', 'SizeLabPass', '0', 'Activo'),
  ('01', 'SizeLabUSer', '0', 'Activo'),
  ('01', 'SuplidorGenerico', 'S0001', 'Activo'),
  ('01', 'SuplidorPrimero', '0', 'Activo'),
  ('01', 'TWILIO_ACCOUNT_SID', '', 'Activo'),
  ('01', 'TWILIO_AUTH_TOKEN', '', 'Activo'),
  ('01', 'TWILIO_WS_Sender', '', 'Activo'),
  ('01', 'TrackingApilis', '0', 'Activo'),
  ('01', 'TrackingAutoReciving', '0', 'Activo'),
  ('01', 'TrackingRecibido', '0', 'Activo'),
  ('01', 'UK', '0', 'Activo'),
  ('01', 'Ultramsg', '0', 'Activo'),
  ('01', 'UserAirbox', '', 'Activo'),
  ('01', 'UsuarioCompania', '0', 'Activo'),
  ('01', 'VFOB0', '0', 'Activo'),
  ('01', 'VPrintRFD', '0', 'Activo'),
  ('01', 'WATI', '0', 'Activo'),
  ('01', 'WATI_AUTH_TOKEN', '', 'Activo'),
  ('01', 'WATI_TEMPLATEFORM', '', 'Activo'),
  ('01', 'WATI_Tendaid', '', 'Activo'),
  ('01', 'WRFOB', '0', 'Activo'),
  ('01', 'WSActivo', '0', 'Activo'),
  ('01', 'WSInstanciaID', '', 'Activo'),
  ('01', 'WStoken', '', 'Activo'),
  ('01', 'Zebra', '0', 'Activo'),
  ('01', 'ZippyApi', '0', 'Activo'),
  ('01', 'ZippyApiAuth', '', 'Activo'),
  ('01', 'ZippyApiRoot', 'http://127.0.0.1:18080/zippy/', 'Activo'),
  ('01', 'ZippyApiUser', '', 'Activo'),
  ('01', 'coContenedoresLogs', '0', 'Activo'),
  ('01', 'coContenidos', '1', 'Activo'),
  ('01', 'coContenidosEPS', '0', 'Activo'),
  ('01', 'embarqueSello', '0', 'Activo'),
  ('01', 'fb_media', 'media', 'Activo'),
  ('01', 'teDescripcion', '0', 'Activo');
insert into siSecuencias (Compania, OficinaID, SecuenciaID, Numero, Mascarilla) values
  ('01', 'MI', 'GV', 1000, 'MI'), ('01', 'MI', 'GVWR', 5000, ''), ('01', 'MI', 'TR', 0, ''), ('01', 'MI', 'TD', 100, ''),
  ('01', 'MI', 'COEP', 200, ''), ('01', 'MI', 'COEPM', 300, ''), ('01', 'MI', 'COECS', 400, ''), ('01', 'MI', 'COSE', 500, ''),
  ('01', 'MI', 'CRT', 600, ''), ('01', 'MI', 'WR', 7000, ''), ('01', 'MI', 'LT', 0, ''), ('01', 'MI', 'SP', 0, ''), ('01', 'MI', 'TrK', 0, '');
insert into gePaises (PaisID, PaisNombre, Medidas) values ('US', 'Estados Unidos', 0), ('DO', 'Republica Dominicana', 0), ('PA', 'Panama', 1), ('CR', 'Costa Rica', 1);
insert into gePuertos (PuertoID, PuertoNombre, PaisID, Tipo) values ('MIA', 'Miami', 'US', 'A'), ('SDQ', 'Santo Domingo', 'DO', 'A'), ('PTY', 'Panama', 'PA', 'A'), ('HAI', 'Rio Haina', 'DO', 'M');
-- NORMAL: the category DIGITACION, VALIJAS and Returns select by that name when they load or clear
insert into Categoria (CategoriaID, CategoriaNombre, Retener, Estatus) values ('01', 'General', 0, 'Activo'), ('02', 'Electronicos', 0, 'Activo'), ('03', 'Alto valor', 1, 'Activo'), ('04', 'NORMAL', 0, 'Activo');
insert into SuplidorCategorias (CompaniaID, SuplidorCatID, SuplidorCatNombre, Estatus) values ('01', '01', 'Tiendas', 'Activo'), ('01', '02', 'Transportistas', 'Activo'), ('01', '05', 'Interno', 'Activo');
insert into coContenidos (CompaniaID, ContenidoID, Contenido, CategoriaID, Estatus) values ('01', 'ROPA', 'Ropa', '01', 'Activo'), ('01', 'CALZ', 'Calzado', '01', 'Activo'), ('01', 'ELEC', 'Electronicos', '02', 'Activo'), ('01', 'DOCS', 'Documentos', '01', 'Activo'), ('01', 'JOY', 'Joyeria', '03', 'Activo');
insert into coInstruccionTipos (TipoID, TipoNombre, Permitir, Salida, Estatus) values ('01', 'Retener', '0', '0', 'Activo'), ('02', 'Reempacar', '1', '1', 'Activo'), ('03', 'Entregar urgente', '1', '1', 'Activo');
-- the sound each instruction type plays on the receiving screens (files in fb_media); DarEntrada: a tracking not yet received (TrackingRecibido)
insert into coSonidos (CompaniaID, ID, Nombre, Objeto, Accion, Estatus) values ('01', '1', 'Retenido.wav', 'Recepcion', '01', 'Activo'), ('01', '2', 'Procesado.wav', 'Recepcion', '02', 'Activo'), ('01', '3', 'Procesado.wav', 'Recepcion', '03', 'Activo'),
  ('01', '4', 'Error.wav', 'Recepcion', 'DarEntrada', 'Activo');
insert into Estatus (CompaniaID, EstatusID, EstatusNombre, Tipo) values ('01', 'RecibidoMia', 'Recibido Miami', 'P'), ('01', 'Empacado', 'Empacado', 'P'), ('01', 'Embarcado', 'Embarcado', 'P'), ('01', 'Anulado', 'Anulado', 'P'), ('01', 'Abierto', 'Abierto', 'T'), ('01', 'Cerrado', 'Cerrado', 'T'), ('01', 'Proceso', 'En proceso', 'T');
insert into CABULTOS (Clase, Descripcion) values ('BX', 'Caja'), ('EN', 'Sobre'), ('PK', 'Paquete'), ('PL', 'Paleta');
insert into clientes (CompaniaID, ClienteID, ClienteNombre, RNC, ProductoID, Direccion, Lugar, Telefono, Telefono2, Celular, Email, IdRuta, CategoriaID, Etiqueta, CondicionID, Camara, LimiteCredito, PaisID, OficinaID, Estatus) values
  ('01', 'CD1001', 'Juan Perez', '00100000001', 'AEREO', 'Calle 2 #10', 'Santo Domingo', '809-555-1001', '', '809-555-2001', 'juan@example.com', 'R01', '01', 1, 'CO', '0', 0, 'DO', 'MI', 'Activo'),
  ('01', 'CD1002', 'Maria Gomez', '00100000002', 'AEREO', 'Av. 3 #20', 'Santiago', '809-555-1002', '', '809-555-2002', 'maria@example.com', 'R01', '01', 1, 'CO', '0', 0, 'DO', 'MI', 'Activo'),
  ('01', 'CD1003', 'Importadora Caribe SRL', '101000003', 'MARITIMO', 'Zona Franca 4', 'Haina', '809-555-1003', '', '809-555-2003', 'compras@caribe.example', 'R02', '02', 1, 'CR', '0', 5000, 'DO', 'MI', 'Activo');
insert into Suplidores (CompaniaID, SuplidorID, SuplidorNombre, RNC, Direccion, Telefono, Celular, Email, CategoriaID, OficinaID, Estatus) values
  ('01', 'S0001', 'GENERICO', '', '', '', '', '', '01', 'MI', 'Activo'),
  ('01', 'S0002', 'AMAZON', '', 'Seattle WA', '', '', '', '01', 'MI', 'Activo'),
  ('01', 'S0003', 'EBAY', '', 'San Jose CA', '', '', '', '01', 'MI', 'Activo'),
  ('01', 'S0004', 'UPS', '', 'Atlanta GA', '', '', '', '02', 'MI', 'Activo');
-- OTROS: the carrier DIGITACION selects by id for a tracking of no known carrier; no supplier, as none is meant
insert into Transportistas (CompaniaID, TransportistaID, TransportistaNombre, CategoriaID, OficinaID, ClienteID, SuplidorID, RemitenteID, AgenteID, ConsignatarioID, EmbarcadorID, Estatus) values
  ('01', 'UPS', 'UPS', '05', 'MI', 'CD1003', 'S0004', 'S0004', 'AG01', 'CD1003', 'EMB01', 'Activo'),
  ('01', 'FEDEX', 'FedEx', '05', 'MI', 'CD1003', 'S0004', 'S0004', 'AG01', 'CD1003', 'EMB01', 'Activo'),
  ('01', 'USPS', 'USPS', '05', 'MI', 'CD1003', 'S0004', 'S0004', 'AG01', 'CD1003', 'EMB01', 'Activo'),
  ('01', 'DHL', 'DHL', '05', 'MI', 'CD1003', 'S0004', 'S0004', 'AG01', 'CD1003', 'EMB01', 'Activo'),
  ('01', 'OTROS', 'Otros', '05', 'MI', '', '', '', '', '', '', 'Activo');
-- The carriers as suppliers of category 05 (GetTranspostitabyName finds a scanned carrier there by name; its SuplidorID is the Transportistas key).
insert into Suplidores (CompaniaID, SuplidorID, SuplidorNombre, CategoriaID, OficinaID, Estatus) values ('01', 'UPS', 'UPS', '05', 'MI', 'Activo'), ('01', 'FEDEX', 'FedEx', '05', 'MI', 'Activo'), ('01', 'USPS', 'USPS', '05', 'MI', 'Activo'), ('01', 'DHL', 'DHL', '05', 'MI', 'Activo');
insert into Rutas (CompaniaID, RutaID, RutaNombre, Tipo, OficinaID) values ('01', 'R01', 'Santo Domingo', '', 'MI'), ('01', 'R02', 'Santiago', '', 'MI'), ('01', 'R03', 'Punta Cana', '', 'MI');
insert into Productos (CompaniaID, ProductoID, ProductoNombre, OficinaID, CategoriaID, Secuencia, Deducir, UsarMedidas, Precio, Peso, GroupID, Estatus) values
  ('01', 'AEREO', 'Courier aereo', 'MI', '01', 'GV', '0', 0, 2.50, 1, '', 'Activo'),
  ('01', 'MARITIMO', 'Carga maritima', 'MI', '01', 'GV', '0', 1, 1.25, 1, '', 'Activo'),
  ('01', 'EXPRESS', 'Express', 'MI', '01', 'GV', '0', 0, 4.00, 1, '', 'Activo');
insert into ProductosBLSevicios (CompaniaID, ProductoID, ProductoNombre, Precio, TIPO, Transportista, Pais) values ('01', 'FLETE', 'Flete aereo', 1.50, 'A', 'UPS', 'DO');
insert into ProductosBLSevicios (CompaniaID, ProductoID, ProductoNombre, Precio, TIPO, Transportista, Pais) values ('01', 'FLETELCL', 'Flete maritimo LCL', 95.00, 'LCL', 'UPS', 'DO');
insert into termino (CompaniaID, TerminoID, TerminoNombre, DiasVencimientos) values ('01', 'CO', 'Contado', 0), ('01', 'CR', 'Credito 30 dias', 30);
insert into Monedas (MonedaID, MonedaNombre, Tasa) values ('USD', 'Dolar', 1), ('DOP', 'Peso dominicano', 58.5);
insert into MailTemplate (CompaniaID, MailTemplateID, Tema, Cuerpo) values ('01', 'Recibido', 'Paquete recibido', 'Su paquete [Guia] fue recibido en Miami.');
insert into MasivoConfig (CompaniaID, smtp, smtp_Port, smtp_User, smtp_Pass, Smtp_From, Smtp_Tema, SSL) values ('01', '127.0.0.1', '2525', '', '', 'courier@courier.example', 'Courier Demo', 0);
insert into wrposiciones (CompaniaID, PosicionID, PosicionNombre, Lock, Multiple, Estatus) values ('01', 'A1', 'Estante A1', 0, 1, 'Activo'), ('01', 'A2', 'Estante A2', 0, 0, 'Activo');
insert into PMC_Type (TransaccionID, Nombre, Dimensions, Pivot_W, Estatus) values (1, 'PMC', '318x244x163', 1500, 'Activo'), (2, 'AKE', '156x153x163', 700, 'Activo');
insert into ULDs (ULD_ID, SerialNumber, Type, Awbout, Dayout, Status) values (1, 'PMC10001AA', 'PMC', '', '', 'Activo'), (2, 'AKE20001AA', 'AKE', '', '', 'Activo');
insert into Languages (Culture, Code, Name) values ('es-DO', 'es', 'Espanol'), ('en-US', 'en', 'English');
insert into coEmbarque (CompaniaID, OficinaID, TransaccionID, Numero, NUMERO_DOCUMENTO_MASTER, FECHA_DOCUMENTO, EtransportistaID, EpuertoOrigenID, EpuertoDestinoID, EpaisID, EpaisDestinoID, EmbarcadorID, ConsignatarioID, Tipo, Peso, EstatusID, AgregadoPor, AgregadoEn) values
  ('01', 'MI', 1, 'ES-0001', '000-11111111', getdate(), 'UPS', 'MIA', 'SDQ', 'US', 'DO', 'EMB01', 'CD1003', 'Aereo', 0, 'Abierto', 'admin', getdate());
insert into coguias (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, EnviaCodigo, EnviaNombre, recibeCodigo, RecibeNombre, productoID, CategoriaID, EstatusID, AgregadoPor, AgregadoEn) values ('01', 'MI', 900001, 'RT900001', getdate(), 'S0002', 'AMAZON', 'CD1002', 'Maria Gomez', 'AEREO', '01', 'RecibidoMia', 'admin', getdate());
insert into wrReturns (CompaniaID, OficinaID, TransaccionID, Guia, ClienteID, Fecha, EstatusID, AgregadoPor, EnviaCodigo, EnviaNombre, ProductoID, CategoriaID, FOB, TransportistaID, Comentario, PrePago) values ('01', 'MI', 900001, 'RT900001', 'CD1002', getdate(), 'Pendiente', 'admin', 'S0002', 'AMAZON', 'AEREO', '01', 0, 'UPS', 'Devolucion al suplidor', 0);
insert into coServicios (CompaniaID, idServicio, ServicioNombre, Estatus) values ('01', 'AEREO', 'Courier aereo', 'Activo'), ('01', 'MARITIMO', 'Carga maritima', 'Activo'), ('01', 'EXPRESS', 'Express', 'Activo');
-- package types (P: DIGITACION, WAREHOUSE, Returns) and bag types (C: the Envase of VALIJAS)
insert into coTipoDePaquetes (CompaniaID, IdTipoDePaquete, TipoDePaqueteNombre, Tipo, UsarMedidas) values ('01', 'BX', 'Caja', 'P', 0), ('01', 'EN', 'Sobre', 'P', 0), ('01', 'PK', 'Paquete', 'P', 0), ('01', 'PL', 'Paleta', 'P', 1),
  ('01', 'SC', 'Saco', 'C', 0), ('01', 'VA', 'Valija', 'C', 0), ('01', 'CJ', 'Caja', 'C', 0);
insert into coRazones (CompaniaID, IdRazon, RazonNombre, Estatus) values ('01', '1', 'Documentacion pendiente', 'Activo'), ('01', '2', 'Alto valor', 'Activo');
-- the bag screen's sounds (coEmpaque reads them by action); the files are the placeholders in media.
-- A retained package whose category is not ticked plays the sound whose action is its category id (coEmpaque.Scan.cs).
insert into coSonidos (CompaniaID, ID, Nombre, Objeto, Accion, Estatus) values ('01', '1', 'Error.wav', 'coEmpaque', 'Embarcado', 'Activo'), ('01', '2', 'Error.wav', 'coEmpaque', 'Categoria', 'Activo'), ('01', '3', 'Error.wav', 'coEmpaque', 'Contenido', 'Activo'),
  ('01', '4', 'Retenido.wav', 'coEmpaque', 'PasaraCarga', 'Activo'), ('01', '5', 'Procesado.wav', 'coEmpaque', 'PAQM', 'Activo'), ('01', '6', 'Retenido.wav', 'coEmpaque', 'FOB', 'Activo'),
  ('01', '7', 'Retenido.wav', 'coEmpaque', '01', 'Activo'), ('01', '8', 'Retenido.wav', 'coEmpaque', '02', 'Activo'), ('01', '9', 'Retenido.wav', 'coEmpaque', '03', 'Activo'), ('01', '10', 'Retenido.wav', 'coEmpaque', '04', 'Activo');
