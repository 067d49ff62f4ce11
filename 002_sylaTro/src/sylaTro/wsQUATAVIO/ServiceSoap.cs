namespace sylaTro.wsQUATAVIO {
    using System.Data;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "wsQUATAVIO.ServiceSoap")]
    public interface ServiceSoap {
        
        [OperationContract(Action = "http://tempuri.org/CambiarEstatusDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CambiarEstatusDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CambiarEstatusDetalle", ReplyAction = "*")]
        Task<DataSet> CambiarEstatusDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CambiarEstatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CambiarEstatus(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CambiarEstatus", ReplyAction = "*")]
        Task<DataSet> CambiarEstatusAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coEmbarque", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coEmbarque(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coEmbarque", ReplyAction = "*")]
        Task<DataSet> coEmbarqueAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coEmbarqueDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coEmbarqueDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coEmbarqueDetalles", ReplyAction = "*")]
        Task<DataSet> coEmbarqueDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/werehouse", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet werehouse(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/werehouse", ReplyAction = "*")]
        Task<DataSet> werehouseAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Lotes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Lotes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Lotes", ReplyAction = "*")]
        Task<DataSet> LotesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductoPromociones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductoPromociones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductoPromociones", ReplyAction = "*")]
        Task<DataSet> ProductoPromocionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Aduana", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Aduana(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Aduana", ReplyAction = "*")]
        Task<DataSet> AduanaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/AduanaDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet AduanaDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/AduanaDetalle", ReplyAction = "*")]
        Task<DataSet> AduanaDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/MailTemplate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet MailTemplate(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/MailTemplate", ReplyAction = "*")]
        Task<DataSet> MailTemplateAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosGroup", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosGroup(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosGroup", ReplyAction = "*")]
        Task<DataSet> ProductosGroupAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ColaCorreo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ColaCorreo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ColaCorreo", ReplyAction = "*")]
        Task<DataSet> ColaCorreoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/MEPedidoDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet MEPedidoDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/MEPedidoDetalle", ReplyAction = "*")]
        Task<DataSet> MEPedidoDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/MEPedido", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet MEPedido(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/MEPedido", ReplyAction = "*")]
        Task<DataSet> MEPedidoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caVehiculoModelos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caVehiculoModelos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caVehiculoModelos", ReplyAction = "*")]
        Task<DataSet> caVehiculoModelosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CAConocimientoVehiculos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CAConocimientoVehiculos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CAConocimientoVehiculos", ReplyAction = "*")]
        Task<DataSet> CAConocimientoVehiculosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caVehiculoMarcas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caVehiculoMarcas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caVehiculoMarcas", ReplyAction = "*")]
        Task<DataSet> caVehiculoMarcasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caVehiculoTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caVehiculoTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caVehiculoTipos", ReplyAction = "*")]
        Task<DataSet> caVehiculoTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CAConocimientoContenedores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CAConocimientoContenedores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CAConocimientoContenedores", ReplyAction = "*")]
        Task<DataSet> CAConocimientoContenedoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caConocimientos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caConocimientos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caConocimientos", ReplyAction = "*")]
        Task<DataSet> caConocimientosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCargoACliente", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCargoACliente(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCargoACliente", ReplyAction = "*")]
        Task<DataSet> fiCargoAClienteAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Medios", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Medios(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Medios", ReplyAction = "*")]
        Task<DataSet> MediosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductoSerials", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductoSerials(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductoSerials", ReplyAction = "*")]
        Task<DataSet> ProductoSerialsAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/gpMovimientosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet gpMovimientosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/gpMovimientosDetalle", ReplyAction = "*")]
        Task<DataSet> gpMovimientosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/gpMovimientos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet gpMovimientos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/gpMovimientos", ReplyAction = "*")]
        Task<DataSet> gpMovimientosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caSeguimientos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caSeguimientos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caSeguimientos", ReplyAction = "*")]
        Task<DataSet> caSeguimientosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siActividadComercial", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siActividadComercial(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siActividadComercial", ReplyAction = "*")]
        Task<DataSet> siActividadComercialAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caTipoCarga", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caTipoCarga(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caTipoCarga", ReplyAction = "*")]
        Task<DataSet> caTipoCargaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cmpRecibosPagos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cmpRecibosPagos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cmpRecibosPagos", ReplyAction = "*")]
        Task<DataSet> cmpRecibosPagosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cmpRecibosPagosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cmpRecibosPagosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cmpRecibosPagosDetalle", ReplyAction = "*")]
        Task<DataSet> cmpRecibosPagosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCargoBalance", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCargoBalance(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCargoBalance", ReplyAction = "*")]
        Task<DataSet> fiCargoBalanceAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cxpTransacciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cxpTransacciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cxpTransacciones", ReplyAction = "*")]
        Task<DataSet> cxpTransaccionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/SuplidorCategorias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet SuplidorCategorias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/SuplidorCategorias", ReplyAction = "*")]
        Task<DataSet> SuplidorCategoriasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siIdentificacionTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siIdentificacionTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siIdentificacionTipos", ReplyAction = "*")]
        Task<DataSet> siIdentificacionTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caColecturia", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caColecturia(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caColecturia", ReplyAction = "*")]
        Task<DataSet> caColecturiaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caContenedores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caContenedores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caContenedores", ReplyAction = "*")]
        Task<DataSet> caContenedoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caPuertos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caPuertos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caPuertos", ReplyAction = "*")]
        Task<DataSet> caPuertosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caTerminosEmbarque", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caTerminosEmbarque(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caTerminosEmbarque", ReplyAction = "*")]
        Task<DataSet> caTerminosEmbarqueAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caTransportista", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caTransportista(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caTransportista", ReplyAction = "*")]
        Task<DataSet> caTransportistaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Adjuntos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Adjuntos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Adjuntos", ReplyAction = "*")]
        Task<DataSet> AdjuntosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siVistasImpresion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siVistasImpresion(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siVistasImpresion", ReplyAction = "*")]
        Task<DataSet> siVistasImpresionAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiMovimientosBanco", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiMovimientosBanco(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiMovimientosBanco", ReplyAction = "*")]
        Task<DataSet> fiMovimientosBancoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCuentaTipo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCuentaTipo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCuentaTipo", ReplyAction = "*")]
        Task<DataSet> fiCuentaTipoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCatalogoCuentas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCatalogoCuentas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCatalogoCuentas", ReplyAction = "*")]
        Task<DataSet> fiCatalogoCuentasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCuentasBancos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCuentasBancos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCuentasBancos", ReplyAction = "*")]
        Task<DataSet> fiCuentasBancosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/RolesPoliticas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet RolesPoliticas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/RolesPoliticas", ReplyAction = "*")]
        Task<DataSet> RolesPoliticasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/SiDocumento", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet SiDocumento(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/SiDocumento", ReplyAction = "*")]
        Task<DataSet> SiDocumentoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Provincias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Provincias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Provincias", ReplyAction = "*")]
        Task<DataSet> ProvinciasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Politicas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Politicas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Politicas", ReplyAction = "*")]
        Task<DataSet> PoliticasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Paises", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Paises(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Paises", ReplyAction = "*")]
        Task<DataSet> PaisesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Municipios", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Municipios(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Municipios", ReplyAction = "*")]
        Task<DataSet> MunicipiosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/odsDatos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet odsDatos(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/odsDatos", ReplyAction = "*")]
        Task<DataSet> odsDatosAsync(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Vendedores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Vendedores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Vendedores", ReplyAction = "*")]
        Task<DataSet> VendedoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Terminos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Terminos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Terminos", ReplyAction = "*")]
        Task<DataSet> TerminosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/FormaPagos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet FormaPagos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/FormaPagos", ReplyAction = "*")]
        Task<DataSet> FormaPagosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Bancos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Bancos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Bancos", ReplyAction = "*")]
        Task<DataSet> BancosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Monedas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Monedas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Monedas", ReplyAction = "*")]
        Task<DataSet> MonedasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Sistema_Comprobantes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Sistema_Comprobantes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Sistema_Comprobantes", ReplyAction = "*")]
        Task<DataSet> Sistema_ComprobantesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductoTipoID", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductoTipoID(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductoTipoID", ReplyAction = "*")]
        Task<DataSet> ProductoTipoIDAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/NCFTipo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet NCFTipo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/NCFTipo", ReplyAction = "*")]
        Task<DataSet> NCFTipoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Clientes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Clientes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Clientes", ReplyAction = "*")]
        Task<DataSet> ClientesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/MetodosPagos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet MetodosPagos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/MetodosPagos", ReplyAction = "*")]
        Task<DataSet> MetodosPagosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/UsuariosRoles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet UsuariosRoles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/UsuariosRoles", ReplyAction = "*")]
        Task<DataSet> UsuariosRolesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/TokenHora", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet TokenHora(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/TokenHora", ReplyAction = "*")]
        Task<DataSet> TokenHoraAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/RolesAcceso", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet RolesAcceso(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/RolesAcceso", ReplyAction = "*")]
        Task<DataSet> RolesAccesoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siDias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siDias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siDias", ReplyAction = "*")]
        Task<DataSet> siDiasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/UsuarioToken", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet UsuarioToken(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/UsuarioToken", ReplyAction = "*")]
        Task<DataSet> UsuarioTokenAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Pantallas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Pantallas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Pantallas", ReplyAction = "*")]
        Task<DataSet> PantallasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/TokenDia", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet TokenDia(string TokenDiaID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/TokenDia", ReplyAction = "*")]
        Task<DataSet> TokenDiaAsync(string TokenDiaID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Token", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Token(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Token", ReplyAction = "*")]
        Task<DataSet> TokenAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Roles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Roles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Roles", ReplyAction = "*")]
        Task<DataSet> RolesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosSize", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosSize(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosSize", ReplyAction = "*")]
        Task<DataSet> ProductosSizeAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Preguntas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Preguntas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Preguntas", ReplyAction = "*")]
        Task<DataSet> PreguntasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/PreguntasFrecuentes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet PreguntasFrecuentes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/PreguntasFrecuentes", ReplyAction = "*")]
        Task<DataSet> PreguntasFrecuentesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Respuestas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Respuestas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Respuestas", ReplyAction = "*")]
        Task<DataSet> RespuestasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosColores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosColores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosColores", ReplyAction = "*")]
        Task<DataSet> ProductosColoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Sizes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Sizes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Sizes", ReplyAction = "*")]
        Task<DataSet> SizesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Despachos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Despachos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Despachos", ReplyAction = "*")]
        Task<DataSet> DespachosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/TrackingMovimientos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet TrackingMovimientos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/TrackingMovimientos", ReplyAction = "*")]
        Task<DataSet> TrackingMovimientosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Login", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string Login(string User, string Pass);
        [OperationContract(Action = "http://tempuri.org/Login", ReplyAction = "*")]
        Task<string> LoginAsync(string User, string Pass);
        
        [OperationContract(Action = "http://tempuri.org/ExecSql", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ExecSql(string TokenID, string Acceso, string SQL, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ExecSql", ReplyAction = "*")]
        Task<DataSet> ExecSqlAsync(string TokenID, string Acceso, string SQL, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosSolicitudes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosSolicitudes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosSolicitudes", ReplyAction = "*")]
        Task<DataSet> ProductosSolicitudesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosCantidades", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosCantidades(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosCantidades", ReplyAction = "*")]
        Task<DataSet> ProductosCantidadesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/orders", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet orders(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/orders", ReplyAction = "*")]
        Task<DataSet> ordersAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/UsuarioAddress", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet UsuarioAddress(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/UsuarioAddress", ReplyAction = "*")]
        Task<DataSet> UsuarioAddressAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ordersDetails", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ordersDetails(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ordersDetails", ReplyAction = "*")]
        Task<DataSet> ordersDetailsAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/categorias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet categorias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/categorias", ReplyAction = "*")]
        Task<DataSet> categoriasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vtaIngresos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vtaIngresos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vtaIngresos", ReplyAction = "*")]
        Task<DataSet> vtaIngresosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vtaIngresosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vtaIngresosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vtaIngresosDetalle", ReplyAction = "*")]
        Task<DataSet> vtaIngresosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ReciboMercancias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ReciboMercancias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ReciboMercancias", ReplyAction = "*")]
        Task<DataSet> ReciboMercanciasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ReciboMercanciasDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ReciboMercanciasDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ReciboMercanciasDetalle", ReplyAction = "*")]
        Task<DataSet> ReciboMercanciasDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaCotizaciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaCotizaciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaCotizaciones", ReplyAction = "*")]
        Task<DataSet> VtaCotizacionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaOrdenes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaOrdenes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaOrdenes", ReplyAction = "*")]
        Task<DataSet> VtaOrdenesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cmpOrdenes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cmpOrdenes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cmpOrdenes", ReplyAction = "*")]
        Task<DataSet> cmpOrdenesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Companias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Companias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Companias", ReplyAction = "*")]
        Task<DataSet> CompaniasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cmpOrdenesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cmpOrdenesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cmpOrdenesDetalle", ReplyAction = "*")]
        Task<DataSet> cmpOrdenesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaFacturas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaFacturas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaFacturas", ReplyAction = "*")]
        Task<DataSet> VtaFacturasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ClientesProductos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ClientesProductos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ClientesProductos", ReplyAction = "*")]
        Task<DataSet> ClientesProductosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosLog", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosLog(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosLog", ReplyAction = "*")]
        Task<DataSet> ProductosLogAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ClientesProductosUtilizados", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ClientesProductosUtilizados(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ClientesProductosUtilizados", ReplyAction = "*")]
        Task<DataSet> ClientesProductosUtilizadosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/maModelos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet maModelos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/maModelos", ReplyAction = "*")]
        Task<DataSet> maModelosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siImpuestos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siImpuestos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siImpuestos", ReplyAction = "*")]
        Task<DataSet> siImpuestosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/maCategorias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet maCategorias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/maCategorias", ReplyAction = "*")]
        Task<DataSet> maCategoriasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/maMarcas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet maMarcas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/maMarcas", ReplyAction = "*")]
        Task<DataSet> maMarcasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siUnidades", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siUnidades(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siUnidades", ReplyAction = "*")]
        Task<DataSet> siUnidadesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaOrdenesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaOrdenesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaOrdenesDetalle", ReplyAction = "*")]
        Task<DataSet> VtaOrdenesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaCotizacionesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaCotizacionesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaCotizacionesDetalle", ReplyAction = "*")]
        Task<DataSet> VtaCotizacionesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaFacturasDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaFacturasDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaFacturasDetalle", ReplyAction = "*")]
        Task<DataSet> VtaFacturasDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Facturas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Facturas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Facturas", ReplyAction = "*")]
        Task<DataSet> FacturasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/FacturasDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet FacturasDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/FacturasDetalle", ReplyAction = "*")]
        Task<DataSet> FacturasDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Productos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Productos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Productos", ReplyAction = "*")]
        Task<DataSet> ProductosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosConfiguracion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosConfiguracion(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosConfiguracion", ReplyAction = "*")]
        Task<DataSet> ProductosConfiguracionAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/BulkCopyWSDS", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string BulkCopyWSDS(string TokenID, string columna, string columnaDest, DataSet Valores1, string TableNameDestino, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/BulkCopyWSDS", ReplyAction = "*")]
        Task<string> BulkCopyWSDSAsync(string TokenID, string columna, string columnaDest, DataSet Valores1, string TableNameDestino, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/BulkCopyWS", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string BulkCopyWS(string TokenID, string columna, string columnaDest, string[] Valores1, string TableNameDestino, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/BulkCopyWS", ReplyAction = "*")]
        Task<string> BulkCopyWSAsync(string TokenID, string columna, string columnaDest, string[] Valores1, string TableNameDestino, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Correo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Correo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Correo", ReplyAction = "*")]
        Task<DataSet> CorreoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Usuarios", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Usuarios(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Usuarios", ReplyAction = "*")]
        Task<DataSet> UsuariosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/DsToStr", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string DsToStr(string TokenID, DataSet dsDatos, string Variable, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/DsToStr", ReplyAction = "*")]
        Task<string> DsToStrAsync(string TokenID, DataSet dsDatos, string Variable, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ConstruirSQL", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string ConstruirSQL(string TokenID, string Acceso, string Tabla, DataSet dsDatos, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ConstruirSQL", ReplyAction = "*")]
        Task<string> ConstruirSQLAsync(string TokenID, string Acceso, string Tabla, DataSet dsDatos, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosEspeficicaciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosEspeficicaciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosEspeficicaciones", ReplyAction = "*")]
        Task<DataSet> ProductosEspeficicacionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosFotos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosFotos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosFotos", ReplyAction = "*")]
        Task<DataSet> ProductosFotosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Transportistas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Transportistas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Transportistas", ReplyAction = "*")]
        Task<DataSet> TransportistasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COClientesServiciosExentos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COClientesServiciosExentos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COClientesServiciosExentos", ReplyAction = "*")]
        Task<DataSet> COClientesServiciosExentosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/AlTaskManagement", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet AlTaskManagement(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/AlTaskManagement", ReplyAction = "*")]
        Task<DataSet> AlTaskManagementAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coReclamaciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coReclamaciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coReclamaciones", ReplyAction = "*")]
        Task<DataSet> coReclamacionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siAnulaciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siAnulaciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siAnulaciones", ReplyAction = "*")]
        Task<DataSet> siAnulacionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CambiarDestinoDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CambiarDestinoDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CambiarDestinoDetalle", ReplyAction = "*")]
        Task<DataSet> CambiarDestinoDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CambiarDestino", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CambiarDestino(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CambiarDestino", ReplyAction = "*")]
        Task<DataSet> CambiarDestinoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CompaniaTipoDatos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CompaniaTipoDatos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CompaniaTipoDatos", ReplyAction = "*")]
        Task<DataSet> CompaniaTipoDatosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CompaniaDatos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet CompaniaDatos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/CompaniaDatos", ReplyAction = "*")]
        Task<DataSet> CompaniaDatosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaConduces", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaConduces(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaConduces", ReplyAction = "*")]
        Task<DataSet> VtaConducesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/VtaConducesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet VtaConducesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/VtaConducesDetalle", ReplyAction = "*")]
        Task<DataSet> VtaConducesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Conduces", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Conduces(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Conduces", ReplyAction = "*")]
        Task<DataSet> ConducesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ConducesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ConducesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ConducesDetalle", ReplyAction = "*")]
        Task<DataSet> ConducesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siOficinas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siOficinas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siOficinas", ReplyAction = "*")]
        Task<DataSet> siOficinasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coRecepcionesTracking", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coRecepcionesTracking(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coRecepcionesTracking", ReplyAction = "*")]
        Task<DataSet> coRecepcionesTrackingAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cvControlVisitantes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cvControlVisitantes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cvControlVisitantes", ReplyAction = "*")]
        Task<DataSet> cvControlVisitantesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/seusuariosoficinas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet seusuariosoficinas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/seusuariosoficinas", ReplyAction = "*")]
        Task<DataSet> seusuariosoficinasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COClientesDependientes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COClientesDependientes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COClientesDependientes", ReplyAction = "*")]
        Task<DataSet> COClientesDependientesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ClientesDescuentos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ClientesDescuentos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ClientesDescuentos", ReplyAction = "*")]
        Task<DataSet> ClientesDescuentosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/odsDatosBM", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet odsDatosBM(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/odsDatosBM", ReplyAction = "*")]
        Task<DataSet> odsDatosBMAsync(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ExecSqlBM", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ExecSqlBM(string TokenID, string Acceso, string SQL, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ExecSqlBM", ReplyAction = "*")]
        Task<DataSet> ExecSqlBMAsync(string TokenID, string Acceso, string SQL, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Suplidores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Suplidores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Suplidores", ReplyAction = "*")]
        Task<DataSet> SuplidoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caBultos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caBultos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caBultos", ReplyAction = "*")]
        Task<DataSet> caBultosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ALRecepcionesTracking", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ALRecepcionesTracking(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ALRecepcionesTracking", ReplyAction = "*")]
        Task<DataSet> ALRecepcionesTrackingAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ClienteDescuento", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ClienteDescuento(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ClienteDescuento", ReplyAction = "*")]
        Task<DataSet> ClienteDescuentoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rlbillofLadingDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rlbillofLadingDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rlbillofLadingDetalle", ReplyAction = "*")]
        Task<DataSet> rlbillofLadingDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rlbillofLading", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rlbillofLading(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rlbillofLading", ReplyAction = "*")]
        Task<DataSet> rlbillofLadingAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rlConfirmationDatos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rlConfirmationDatos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rlConfirmationDatos", ReplyAction = "*")]
        Task<DataSet> rlConfirmationDatosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rlconfirmation", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rlconfirmation(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rlconfirmation", ReplyAction = "*")]
        Task<DataSet> rlconfirmationAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coTransferenciasECDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coTransferenciasECDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coTransferenciasECDetalles", ReplyAction = "*")]
        Task<DataSet> coTransferenciasECDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coTransferenciasEC", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coTransferenciasEC(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coTransferenciasEC", ReplyAction = "*")]
        Task<DataSet> coTransferenciasECAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosConfiguracionContenido", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosConfiguracionContenido(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosConfiguracionContenido", ReplyAction = "*")]
        Task<DataSet> ProductosConfiguracionContenidoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/CreateFile", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        void CreateFile(string CompaniaID, string filena, string tracking);
        [OperationContract(Action = "http://tempuri.org/CreateFile", ReplyAction = "*")]
        Task CreateFileAsync(string CompaniaID, string filena, string tracking);
        
        [OperationContract(Action = "http://tempuri.org/siMovilColor", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siMovilColor(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siMovilColor", ReplyAction = "*")]
        Task<DataSet> siMovilColorAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coGuiasProductos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coGuiasProductos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coGuiasProductos", ReplyAction = "*")]
        Task<DataSet> coGuiasProductosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coDistribucionGastos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coDistribucionGastos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coDistribucionGastos", ReplyAction = "*")]
        Task<DataSet> coDistribucionGastosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coDistribucionGastosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coDistribucionGastosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coDistribucionGastosDetalle", ReplyAction = "*")]
        Task<DataSet> coDistribucionGastosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/EmbarqueInstrucciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet EmbarqueInstrucciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/EmbarqueInstrucciones", ReplyAction = "*")]
        Task<DataSet> EmbarqueInstruccionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosKits", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosKits(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosKits", ReplyAction = "*")]
        Task<DataSet> ProductosKitsAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiPrestamoTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiPrestamoTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiPrestamoTipos", ReplyAction = "*")]
        Task<DataSet> fiPrestamoTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiMovTransaccionSubTipo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiMovTransaccionSubTipo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiMovTransaccionSubTipo", ReplyAction = "*")]
        Task<DataSet> fiMovTransaccionSubTipoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Emoji", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Emoji(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Emoji", ReplyAction = "*")]
        Task<DataSet> EmojiAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vdPuntosGenerados", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vdPuntosGenerados(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vdPuntosGenerados", ReplyAction = "*")]
        Task<DataSet> vdPuntosGeneradosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Estatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Estatus(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Estatus", ReplyAction = "*")]
        Task<DataSet> EstatusAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vdPuntosConfiguracion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vdPuntosConfiguracion(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vdPuntosConfiguracion", ReplyAction = "*")]
        Task<DataSet> vdPuntosConfiguracionAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vdPuntosCanjeados", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vdPuntosCanjeados(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vdPuntosCanjeados", ReplyAction = "*")]
        Task<DataSet> vdPuntosCanjeadosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siSecuencias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siSecuencias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siSecuencias", ReplyAction = "*")]
        Task<DataSet> siSecuenciasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caTransporteMedios", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caTransporteMedios(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caTransporteMedios", ReplyAction = "*")]
        Task<DataSet> caTransporteMediosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caClausulas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caClausulas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caClausulas", ReplyAction = "*")]
        Task<DataSet> caClausulasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caCalendarioViaje", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caCalendarioViaje(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caCalendarioViaje", ReplyAction = "*")]
        Task<DataSet> caCalendarioViajeAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caBookingsDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caBookingsDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caBookingsDetalle", ReplyAction = "*")]
        Task<DataSet> caBookingsDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caBooking", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caBooking(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caBooking", ReplyAction = "*")]
        Task<DataSet> caBookingAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/caAdjuntosTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet caAdjuntosTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/caAdjuntosTipos", ReplyAction = "*")]
        Task<DataSet> caAdjuntosTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiMovTransaccionTipo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiMovTransaccionTipo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiMovTransaccionTipo", ReplyAction = "*")]
        Task<DataSet> fiMovTransaccionTipoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiDepositosTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiDepositosTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiDepositosTipos", ReplyAction = "*")]
        Task<DataSet> fiDepositosTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiTransferenciasDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiTransferenciasDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiTransferenciasDetalle", ReplyAction = "*")]
        Task<DataSet> fiTransferenciasDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiTransferencias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiTransferencias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiTransferencias", ReplyAction = "*")]
        Task<DataSet> fiTransferenciasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCheques", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCheques(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCheques", ReplyAction = "*")]
        Task<DataSet> fiChequesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiChequesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiChequesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiChequesDetalle", ReplyAction = "*")]
        Task<DataSet> fiChequesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiDepositosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiDepositosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiDepositosDetalle", ReplyAction = "*")]
        Task<DataSet> fiDepositosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiDepositos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiDepositos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiDepositos", ReplyAction = "*")]
        Task<DataSet> fiDepositosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiSocios", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiSocios(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiSocios", ReplyAction = "*")]
        Task<DataSet> fiSociosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiTransferenciasTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiTransferenciasTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiTransferenciasTipos", ReplyAction = "*")]
        Task<DataSet> fiTransferenciasTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiAcccionesTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiAcccionesTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiAcccionesTipos", ReplyAction = "*")]
        Task<DataSet> fiAcccionesTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiContratosTipos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiContratosTipos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiContratosTipos", ReplyAction = "*")]
        Task<DataSet> fiContratosTiposAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiInversionistas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiInversionistas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiInversionistas", ReplyAction = "*")]
        Task<DataSet> fiInversionistasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coPaquetesUbicaciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coPaquetesUbicaciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coPaquetesUbicaciones", ReplyAction = "*")]
        Task<DataSet> coPaquetesUbicacionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coPaquetesUbicacionesDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coPaquetesUbicacionesDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coPaquetesUbicacionesDetalle", ReplyAction = "*")]
        Task<DataSet> coPaquetesUbicacionesDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COClientesAcuerdos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COClientesAcuerdos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COClientesAcuerdos", ReplyAction = "*")]
        Task<DataSet> COClientesAcuerdosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProductosConfiguracionRutas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProductosConfiguracionRutas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProductosConfiguracionRutas", ReplyAction = "*")]
        Task<DataSet> ProductosConfiguracionRutasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COAcuerdosDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COAcuerdosDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COAcuerdosDetalles", ReplyAction = "*")]
        Task<DataSet> COAcuerdosDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COAcuerdos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COAcuerdos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COAcuerdos", ReplyAction = "*")]
        Task<DataSet> COAcuerdosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCajaChicaRendicion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCajaChicaRendicion(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCajaChicaRendicion", ReplyAction = "*")]
        Task<DataSet> fiCajaChicaRendicionAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCajaChicas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCajaChicas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCajaChicas", ReplyAction = "*")]
        Task<DataSet> fiCajaChicasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiCajaChicaDesembolso", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiCajaChicaDesembolso(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiCajaChicaDesembolso", ReplyAction = "*")]
        Task<DataSet> fiCajaChicaDesembolsoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhDepartamentos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhDepartamentos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhDepartamentos", ReplyAction = "*")]
        Task<DataSet> rhDepartamentosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coTrackingNOID", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coTrackingNOID(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coTrackingNOID", ReplyAction = "*")]
        Task<DataSet> coTrackingNOIDAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cpvRecibo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cpvRecibo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cpvRecibo", ReplyAction = "*")]
        Task<DataSet> cpvReciboAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coTransferenciasDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coTransferenciasDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coTransferenciasDetalles", ReplyAction = "*")]
        Task<DataSet> coTransferenciasDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coTransferencias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coTransferencias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coTransferencias", ReplyAction = "*")]
        Task<DataSet> coTransferenciasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/prealerta", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet prealerta(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/prealerta", ReplyAction = "*")]
        Task<DataSet> prealertaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coEntradaEmbarqueDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coEntradaEmbarqueDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coEntradaEmbarqueDetalles", ReplyAction = "*")]
        Task<DataSet> coEntradaEmbarqueDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coEntradaEmbarque", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coEntradaEmbarque(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coEntradaEmbarque", ReplyAction = "*")]
        Task<DataSet> coEntradaEmbarqueAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coContenedoresDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coContenedoresDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coContenedoresDetalles", ReplyAction = "*")]
        Task<DataSet> coContenedoresDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/coContenedores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet coContenedores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/coContenedores", ReplyAction = "*")]
        Task<DataSet> coContenedoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COGuiasPaquetesEstatus", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COGuiasPaquetesEstatus(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COGuiasPaquetesEstatus", ReplyAction = "*")]
        Task<DataSet> COGuiasPaquetesEstatusAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COGuiasPaquetes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COGuiasPaquetes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COGuiasPaquetes", ReplyAction = "*")]
        Task<DataSet> COGuiasPaquetesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/COGuias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet COGuias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/COGuias", ReplyAction = "*")]
        Task<DataSet> COGuiasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/doSolicitudCredito", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet doSolicitudCredito(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/doSolicitudCredito", ReplyAction = "*")]
        Task<DataSet> doSolicitudCreditoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vtaServiciosAutomaticos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vtaServiciosAutomaticos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vtaServiciosAutomaticos", ReplyAction = "*")]
        Task<DataSet> vtaServiciosAutomaticosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhTipoRegistro", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhTipoRegistro(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhTipoRegistro", ReplyAction = "*")]
        Task<DataSet> rhTipoRegistroAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhNomina", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhNomina(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhNomina", ReplyAction = "*")]
        Task<DataSet> rhNominaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/NominaGenerada", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet NominaGenerada(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/NominaGenerada", ReplyAction = "*")]
        Task<DataSet> NominaGeneradaAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhNominaConf", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhNominaConf(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhNominaConf", ReplyAction = "*")]
        Task<DataSet> rhNominaConfAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhTablaISR", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhTablaISR(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhTablaISR", ReplyAction = "*")]
        Task<DataSet> rhTablaISRAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhEmpleadoRegistros", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhEmpleadoRegistros(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhEmpleadoRegistros", ReplyAction = "*")]
        Task<DataSet> rhEmpleadoRegistrosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiBancosRegistros", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiBancosRegistros(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiBancosRegistros", ReplyAction = "*")]
        Task<DataSet> fiBancosRegistrosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rptEstadisticasConfig", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rptEstadisticasConfig(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rptEstadisticasConfig", ReplyAction = "*")]
        Task<DataSet> rptEstadisticasConfigAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/EmbarquePrioritario", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet EmbarquePrioritario(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/EmbarquePrioritario", ReplyAction = "*")]
        Task<DataSet> EmbarquePrioritarioAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/LotesRequisicion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet LotesRequisicion(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/LotesRequisicion", ReplyAction = "*")]
        Task<DataSet> LotesRequisicionAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/hdTickets", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet hdTickets(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/hdTickets", ReplyAction = "*")]
        Task<DataSet> hdTicketsAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ExecSqlServ", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ExecSqlServ(string TokenID, string Acceso, string SQL, string CompaniaID, string Con);
        [OperationContract(Action = "http://tempuri.org/ExecSqlServ", ReplyAction = "*")]
        Task<DataSet> ExecSqlServAsync(string TokenID, string Acceso, string SQL, string CompaniaID, string Con);
        
        [OperationContract(Action = "http://tempuri.org/trDestino", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet trDestino(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/trDestino", ReplyAction = "*")]
        Task<DataSet> trDestinoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Franquicias", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Franquicias(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Franquicias", ReplyAction = "*")]
        Task<DataSet> FranquiciasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/trAyudantes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet trAyudantes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/trAyudantes", ReplyAction = "*")]
        Task<DataSet> trAyudantesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/trChoferes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet trChoferes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/trChoferes", ReplyAction = "*")]
        Task<DataSet> trChoferesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/trViajes", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet trViajes(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/trViajes", ReplyAction = "*")]
        Task<DataSet> trViajesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vtaCreditosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vtaCreditosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vtaCreditosDetalle", ReplyAction = "*")]
        Task<DataSet> vtaCreditosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/vtaCreditos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet vtaCreditos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/vtaCreditos", ReplyAction = "*")]
        Task<DataSet> vtaCreditosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cmpCreditosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cmpCreditosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cmpCreditosDetalle", ReplyAction = "*")]
        Task<DataSet> cmpCreditosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/cmpCreditos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet cmpCreditos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/cmpCreditos", ReplyAction = "*")]
        Task<DataSet> cmpCreditosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Sistema_ComprobantesDetalles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Sistema_ComprobantesDetalles(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Sistema_ComprobantesDetalles", ReplyAction = "*")]
        Task<DataSet> Sistema_ComprobantesDetallesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhPrestamo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhPrestamo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhPrestamo", ReplyAction = "*")]
        Task<DataSet> rhPrestamoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhEmpleados", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhEmpleados(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhEmpleados", ReplyAction = "*")]
        Task<DataSet> rhEmpleadosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/rhFunciones", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet rhFunciones(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/rhFunciones", ReplyAction = "*")]
        Task<DataSet> rhFuncionesAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiPrestamos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiPrestamos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiPrestamos", ReplyAction = "*")]
        Task<DataSet> fiPrestamosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiPolizas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiPolizas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiPolizas", ReplyAction = "*")]
        Task<DataSet> fiPolizasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ProcesosJobs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ProcesosJobs(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ProcesosJobs", ReplyAction = "*")]
        Task<DataSet> ProcesosJobsAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/scheduleJobs", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet scheduleJobs(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/scheduleJobs", ReplyAction = "*")]
        Task<DataSet> scheduleJobsAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiTransaccionTipo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiTransaccionTipo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiTransaccionTipo", ReplyAction = "*")]
        Task<DataSet> fiTransaccionTipoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/fiConfiguracionCuentas", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet fiConfiguracionCuentas(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/fiConfiguracionCuentas", ReplyAction = "*")]
        Task<DataSet> fiConfiguracionCuentasAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/siRetencionesItbis", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet siRetencionesItbis(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/siRetencionesItbis", ReplyAction = "*")]
        Task<DataSet> siRetencionesItbisAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/DiariosDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet DiariosDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/DiariosDetalle", ReplyAction = "*")]
        Task<DataSet> DiariosDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Diarios", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Diarios(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Diarios", ReplyAction = "*")]
        Task<DataSet> DiariosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/Tipo_Activofijos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet Tipo_Activofijos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/Tipo_Activofijos", ReplyAction = "*")]
        Task<DataSet> Tipo_ActivofijosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/SubTipo_Activofijos", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet SubTipo_Activofijos(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/SubTipo_Activofijos", ReplyAction = "*")]
        Task<DataSet> SubTipo_ActivofijosAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/GastosMenores", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet GastosMenores(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/GastosMenores", ReplyAction = "*")]
        Task<DataSet> GastosMenoresAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/GastosMenoresDetalle", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet GastosMenoresDetalle(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/GastosMenoresDetalle", ReplyAction = "*")]
        Task<DataSet> GastosMenoresDetalleAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        
        [OperationContract(Action = "http://tempuri.org/ActivoFijo", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet ActivoFijo(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
        [OperationContract(Action = "http://tempuri.org/ActivoFijo", ReplyAction = "*")]
        Task<DataSet> ActivoFijoAsync(string TokenID, string UsuarioID, string Acceso, DataSet dsDatos, string Comando, string CompaniaID);
    }
}
