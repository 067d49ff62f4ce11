namespace sylaTro.wsQUATAVIO {
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet CambiarEstatusDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarEstatusDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CambiarEstatusDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarEstatusDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CambiarEstatus(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarEstatus(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CambiarEstatusAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarEstatusAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coEmbarque(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEmbarque(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coEmbarqueAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEmbarqueAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coEmbarqueDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEmbarqueDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coEmbarqueDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEmbarqueDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet werehouse(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.werehouse(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> werehouseAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.werehouseAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Lotes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Lotes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> LotesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.LotesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductoPromociones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductoPromociones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductoPromocionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductoPromocionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Aduana(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Aduana(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> AduanaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.AduanaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet AduanaDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.AduanaDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> AduanaDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.AduanaDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet MailTemplate(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MailTemplate(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MailTemplateAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MailTemplateAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosGroup(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosGroup(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosGroupAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosGroupAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ColaCorreo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ColaCorreo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ColaCorreoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ColaCorreoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet MEPedidoDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MEPedidoDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MEPedidoDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MEPedidoDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet MEPedido(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MEPedido(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MEPedidoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MEPedidoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caVehiculoModelos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caVehiculoModelos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caVehiculoModelosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caVehiculoModelosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CAConocimientoVehiculos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CAConocimientoVehiculos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CAConocimientoVehiculosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CAConocimientoVehiculosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caVehiculoMarcas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caVehiculoMarcas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caVehiculoMarcasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caVehiculoMarcasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caVehiculoTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caVehiculoTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caVehiculoTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caVehiculoTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CAConocimientoContenedores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CAConocimientoContenedores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CAConocimientoContenedoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CAConocimientoContenedoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caConocimientos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caConocimientos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caConocimientosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caConocimientosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCargoACliente(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCargoACliente(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCargoAClienteAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCargoAClienteAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Medios(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Medios(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MediosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MediosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductoSerials(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductoSerials(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductoSerialsAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductoSerialsAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet gpMovimientosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.gpMovimientosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> gpMovimientosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.gpMovimientosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet gpMovimientos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.gpMovimientos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> gpMovimientosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.gpMovimientosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caSeguimientos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caSeguimientos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caSeguimientosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caSeguimientosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siActividadComercial(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siActividadComercial(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siActividadComercialAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siActividadComercialAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caTipoCarga(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTipoCarga(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caTipoCargaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTipoCargaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cmpRecibosPagos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpRecibosPagos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cmpRecibosPagosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpRecibosPagosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cmpRecibosPagosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpRecibosPagosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cmpRecibosPagosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpRecibosPagosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCargoBalance(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCargoBalance(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCargoBalanceAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCargoBalanceAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cxpTransacciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cxpTransacciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cxpTransaccionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cxpTransaccionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet SuplidorCategorias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SuplidorCategorias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> SuplidorCategoriasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SuplidorCategoriasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }

        
        public System.Data.DataSet siIdentificacionTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siIdentificacionTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siIdentificacionTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siIdentificacionTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caColecturia(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caColecturia(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caColecturiaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caColecturiaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caContenedores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caContenedores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caContenedoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caContenedoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caPuertos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caPuertos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caPuertosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caPuertosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caTerminosEmbarque(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTerminosEmbarque(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caTerminosEmbarqueAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTerminosEmbarqueAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caTransportista(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTransportista(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caTransportistaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTransportistaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Adjuntos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Adjuntos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> AdjuntosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.AdjuntosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siVistasImpresion(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siVistasImpresion(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siVistasImpresionAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siVistasImpresionAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiMovimientosBanco(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiMovimientosBanco(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiMovimientosBancoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiMovimientosBancoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCuentaTipo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCuentaTipo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCuentaTipoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCuentaTipoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCatalogoCuentas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCatalogoCuentas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCatalogoCuentasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCatalogoCuentasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCuentasBancos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCuentasBancos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCuentasBancosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCuentasBancosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet RolesPoliticas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.RolesPoliticas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> RolesPoliticasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.RolesPoliticasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet SiDocumento(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SiDocumento(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> SiDocumentoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SiDocumentoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Provincias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Provincias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProvinciasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProvinciasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Politicas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Politicas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> PoliticasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.PoliticasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Paises(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Paises(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> PaisesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.PaisesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Municipios(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Municipios(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MunicipiosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MunicipiosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet odsDatos(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID) {
            return base.Channel.odsDatos(TokenID, UsuarioID, Acceso, SQL, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> odsDatosAsync(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID) {
            return base.Channel.odsDatosAsync(TokenID, UsuarioID, Acceso, SQL, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Vendedores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Vendedores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VendedoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VendedoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Terminos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Terminos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TerminosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TerminosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet FormaPagos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.FormaPagos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> FormaPagosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.FormaPagosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Bancos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Bancos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> BancosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.BancosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Monedas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Monedas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MonedasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MonedasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Sistema_Comprobantes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Sistema_Comprobantes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> Sistema_ComprobantesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Sistema_ComprobantesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductoTipoID(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductoTipoID(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductoTipoIDAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductoTipoIDAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet NCFTipo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.NCFTipo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> NCFTipoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.NCFTipoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Clientes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Clientes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ClientesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet MetodosPagos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MetodosPagos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> MetodosPagosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.MetodosPagosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet UsuariosRoles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuariosRoles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> UsuariosRolesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuariosRolesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet TokenHora(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TokenHora(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TokenHoraAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TokenHoraAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet RolesAcceso(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.RolesAcceso(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> RolesAccesoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.RolesAccesoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siDias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siDias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siDiasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siDiasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet UsuarioToken(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuarioToken(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> UsuarioTokenAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuarioTokenAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Pantallas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Pantallas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> PantallasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.PantallasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet TokenDia(string TokenDiaID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TokenDia(TokenDiaID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TokenDiaAsync(string TokenDiaID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TokenDiaAsync(TokenDiaID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Token(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Token(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TokenAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TokenAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Roles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Roles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> RolesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.RolesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosSize(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosSize(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosSizeAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosSizeAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Preguntas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Preguntas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> PreguntasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.PreguntasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet PreguntasFrecuentes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.PreguntasFrecuentes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> PreguntasFrecuentesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.PreguntasFrecuentesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Respuestas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Respuestas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> RespuestasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.RespuestasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosColores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosColores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosColoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosColoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Sizes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Sizes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> SizesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SizesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Despachos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Despachos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> DespachosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.DespachosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet TrackingMovimientos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TrackingMovimientos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TrackingMovimientosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TrackingMovimientosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public string Login(string User, string Pass) {
            return base.Channel.Login(User, Pass);
        }

        public System.Threading.Tasks.Task<string> LoginAsync(string User, string Pass) {
            return base.Channel.LoginAsync(User, Pass);
        }
        
        public System.Data.DataSet ExecSql(string TokenID, string Acceso, string SQL, string CompaniaID) {
            return base.Channel.ExecSql(TokenID, Acceso, SQL, CompaniaID);
        }

       public System.Threading.Tasks.Task<System.Data.DataSet> ExecSqlAsync(string TokenID, string Acceso, string SQL, string CompaniaID) {
            return base.Channel.ExecSqlAsync(TokenID, Acceso, SQL, CompaniaID);
        }
        
        public System.Data.DataSet ProductosSolicitudes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosSolicitudes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosSolicitudesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosSolicitudesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosCantidades(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosCantidades(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosCantidadesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosCantidadesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet orders(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.orders(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ordersAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ordersAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet UsuarioAddress(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuarioAddress(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> UsuarioAddressAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuarioAddressAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ordersDetails(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ordersDetails(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ordersDetailsAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ordersDetailsAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet categorias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.categorias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> categoriasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.categoriasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vtaIngresos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaIngresos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vtaIngresosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaIngresosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vtaIngresosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaIngresosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vtaIngresosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaIngresosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ReciboMercancias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ReciboMercancias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ReciboMercanciasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ReciboMercanciasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ReciboMercanciasDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ReciboMercanciasDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ReciboMercanciasDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ReciboMercanciasDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaCotizaciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaCotizaciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaCotizacionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaCotizacionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaOrdenes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaOrdenes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaOrdenesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaOrdenesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cmpOrdenes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpOrdenes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cmpOrdenesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpOrdenesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Companias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Companias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CompaniasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CompaniasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cmpOrdenesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpOrdenesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cmpOrdenesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpOrdenesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaFacturas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaFacturas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaFacturasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaFacturasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ClientesProductos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesProductos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ClientesProductosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesProductosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosLog(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosLog(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosLogAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosLogAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ClientesProductosUtilizados(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesProductosUtilizados(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ClientesProductosUtilizadosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesProductosUtilizadosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet maModelos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.maModelos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> maModelosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.maModelosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siImpuestos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siImpuestos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siImpuestosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siImpuestosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet maCategorias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.maCategorias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> maCategoriasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.maCategoriasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet maMarcas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.maMarcas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> maMarcasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.maMarcasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siUnidades(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siUnidades(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siUnidadesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siUnidadesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaOrdenesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaOrdenesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaOrdenesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaOrdenesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaCotizacionesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaCotizacionesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaCotizacionesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaCotizacionesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaFacturasDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaFacturasDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaFacturasDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaFacturasDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Facturas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Facturas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> FacturasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.FacturasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet FacturasDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.FacturasDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> FacturasDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.FacturasDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Productos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Productos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosConfiguracion(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosConfiguracion(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosConfiguracionAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosConfiguracionAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public string BulkCopyWSDS(string TokenID, string columna, string columnaDest, System.Data.DataSet Valores1, string TableNameDestino, string CompaniaID) {
            return base.Channel.BulkCopyWSDS(TokenID, columna, columnaDest, Valores1, TableNameDestino, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<string> BulkCopyWSDSAsync(string TokenID, string columna, string columnaDest, System.Data.DataSet Valores1, string TableNameDestino, string CompaniaID) {
            return base.Channel.BulkCopyWSDSAsync(TokenID, columna, columnaDest, Valores1, TableNameDestino, CompaniaID);
        }
        
        public string BulkCopyWS(string TokenID, string columna, string columnaDest, string[] Valores1, string TableNameDestino, string CompaniaID) {
            return base.Channel.BulkCopyWS(TokenID, columna, columnaDest, Valores1, TableNameDestino, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<string> BulkCopyWSAsync(string TokenID, string columna, string columnaDest, string[] Valores1, string TableNameDestino, string CompaniaID) {
            return base.Channel.BulkCopyWSAsync(TokenID, columna, columnaDest, Valores1, TableNameDestino, CompaniaID);
        }
        
        public System.Data.DataSet Correo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Correo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CorreoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CorreoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Usuarios(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Usuarios(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> UsuariosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.UsuariosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public string DsToStr(string TokenID, System.Data.DataSet dsDatos, string Variable, string CompaniaID) {
            return base.Channel.DsToStr(TokenID, dsDatos, Variable, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<string> DsToStrAsync(string TokenID, System.Data.DataSet dsDatos, string Variable, string CompaniaID) {
            return base.Channel.DsToStrAsync(TokenID, dsDatos, Variable, CompaniaID);
        }
        
        public string ConstruirSQL(string TokenID, string Acceso, string Tabla, System.Data.DataSet dsDatos, string CompaniaID) {
            return base.Channel.ConstruirSQL(TokenID, Acceso, Tabla, dsDatos, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<string> ConstruirSQLAsync(string TokenID, string Acceso, string Tabla, System.Data.DataSet dsDatos, string CompaniaID) {
            return base.Channel.ConstruirSQLAsync(TokenID, Acceso, Tabla, dsDatos, CompaniaID);
        }
        
        public System.Data.DataSet ProductosEspeficicaciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosEspeficicaciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosEspeficicacionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosEspeficicacionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosFotos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosFotos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosFotosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosFotosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Transportistas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Transportistas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> TransportistasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.TransportistasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COClientesServiciosExentos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COClientesServiciosExentos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COClientesServiciosExentosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COClientesServiciosExentosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }

        public System.Data.DataSet AlTaskManagement(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.AlTaskManagement(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> AlTaskManagementAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.AlTaskManagementAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }

        public System.Data.DataSet coReclamaciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coReclamaciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coReclamacionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coReclamacionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siAnulaciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siAnulaciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siAnulacionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siAnulacionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CambiarDestinoDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarDestinoDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CambiarDestinoDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarDestinoDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CambiarDestino(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarDestino(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CambiarDestinoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CambiarDestinoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CompaniaTipoDatos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CompaniaTipoDatos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CompaniaTipoDatosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CompaniaTipoDatosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet CompaniaDatos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CompaniaDatos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> CompaniaDatosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.CompaniaDatosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaConduces(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaConduces(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaConducesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaConducesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet VtaConducesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaConducesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> VtaConducesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.VtaConducesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Conduces(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Conduces(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ConducesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ConducesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ConducesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ConducesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ConducesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ConducesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siOficinas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siOficinas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siOficinasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siOficinasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coRecepcionesTracking(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coRecepcionesTracking(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coRecepcionesTrackingAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coRecepcionesTrackingAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cvControlVisitantes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cvControlVisitantes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cvControlVisitantesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cvControlVisitantesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet seusuariosoficinas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.seusuariosoficinas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> seusuariosoficinasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.seusuariosoficinasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COClientesDependientes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COClientesDependientes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COClientesDependientesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COClientesDependientesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ClientesDescuentos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesDescuentos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ClientesDescuentosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClientesDescuentosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet odsDatosBM(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID) {
            return base.Channel.odsDatosBM(TokenID, UsuarioID, Acceso, SQL, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> odsDatosBMAsync(string TokenID, string UsuarioID, string Acceso, string SQL, string Comando, string CompaniaID) {
            return base.Channel.odsDatosBMAsync(TokenID, UsuarioID, Acceso, SQL, Comando, CompaniaID);
        }

        public System.Data.DataSet ExecSqlBM(string TokenID, string Acceso, string SQL, string CompaniaID) {
            return base.Channel.ExecSqlBM(TokenID, Acceso, SQL, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ExecSqlBMAsync(string TokenID, string Acceso, string SQL, string CompaniaID) {
            return base.Channel.ExecSqlBMAsync(TokenID, Acceso, SQL, CompaniaID);
        }
        
        public System.Data.DataSet Suplidores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Suplidores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> SuplidoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SuplidoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caBultos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caBultos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caBultosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caBultosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ALRecepcionesTracking(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ALRecepcionesTracking(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ALRecepcionesTrackingAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ALRecepcionesTrackingAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ClienteDescuento(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClienteDescuento(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ClienteDescuentoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ClienteDescuentoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rlbillofLadingDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlbillofLadingDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }

        public System.Threading.Tasks.Task<System.Data.DataSet> rlbillofLadingDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlbillofLadingDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rlbillofLading(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlbillofLading(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rlbillofLadingAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlbillofLadingAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rlConfirmationDatos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlConfirmationDatos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rlConfirmationDatosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlConfirmationDatosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rlconfirmation(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlconfirmation(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rlconfirmationAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rlconfirmationAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coTransferenciasECDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasECDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coTransferenciasECDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasECDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coTransferenciasEC(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasEC(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coTransferenciasECAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasECAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosConfiguracionContenido(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosConfiguracionContenido(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosConfiguracionContenidoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosConfiguracionContenidoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public void CreateFile(string CompaniaID, string filena, string tracking) {
            base.Channel.CreateFile(CompaniaID, filena, tracking);
        }
        
        public System.Threading.Tasks.Task CreateFileAsync(string CompaniaID, string filena, string tracking) {
            return base.Channel.CreateFileAsync(CompaniaID, filena, tracking);
        }
        
        public System.Data.DataSet siMovilColor(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siMovilColor(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siMovilColorAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siMovilColorAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coGuiasProductos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coGuiasProductos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coGuiasProductosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coGuiasProductosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coDistribucionGastos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coDistribucionGastos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coDistribucionGastosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coDistribucionGastosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coDistribucionGastosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coDistribucionGastosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coDistribucionGastosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coDistribucionGastosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet EmbarqueInstrucciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.EmbarqueInstrucciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> EmbarqueInstruccionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.EmbarqueInstruccionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosKits(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosKits(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosKitsAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosKitsAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiPrestamoTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiPrestamoTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiPrestamoTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiPrestamoTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiMovTransaccionSubTipo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiMovTransaccionSubTipo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiMovTransaccionSubTipoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiMovTransaccionSubTipoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Emoji(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Emoji(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> EmojiAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.EmojiAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vdPuntosGenerados(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vdPuntosGenerados(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vdPuntosGeneradosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vdPuntosGeneradosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Estatus(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Estatus(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> EstatusAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.EstatusAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vdPuntosConfiguracion(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vdPuntosConfiguracion(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vdPuntosConfiguracionAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vdPuntosConfiguracionAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vdPuntosCanjeados(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vdPuntosCanjeados(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vdPuntosCanjeadosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vdPuntosCanjeadosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siSecuencias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siSecuencias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siSecuenciasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siSecuenciasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caTransporteMedios(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTransporteMedios(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caTransporteMediosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caTransporteMediosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caClausulas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caClausulas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caClausulasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caClausulasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caCalendarioViaje(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caCalendarioViaje(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caCalendarioViajeAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caCalendarioViajeAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caBookingsDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caBookingsDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caBookingsDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caBookingsDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caBooking(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caBooking(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caBookingAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caBookingAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet caAdjuntosTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caAdjuntosTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> caAdjuntosTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.caAdjuntosTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiMovTransaccionTipo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiMovTransaccionTipo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiMovTransaccionTipoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiMovTransaccionTipoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiDepositosTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiDepositosTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiDepositosTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiDepositosTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiTransferenciasDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransferenciasDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiTransferenciasDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransferenciasDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiTransferencias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransferencias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiTransferenciasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransferenciasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCheques(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCheques(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiChequesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiChequesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiChequesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiChequesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiChequesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiChequesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiDepositosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiDepositosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiDepositosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiDepositosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiDepositos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiDepositos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiDepositosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiDepositosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiSocios(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiSocios(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiSociosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiSociosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiTransferenciasTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransferenciasTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiTransferenciasTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransferenciasTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiAcccionesTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiAcccionesTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiAcccionesTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiAcccionesTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiContratosTipos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiContratosTipos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiContratosTiposAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiContratosTiposAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiInversionistas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiInversionistas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiInversionistasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiInversionistasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coPaquetesUbicaciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coPaquetesUbicaciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coPaquetesUbicacionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coPaquetesUbicacionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coPaquetesUbicacionesDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coPaquetesUbicacionesDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coPaquetesUbicacionesDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coPaquetesUbicacionesDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COClientesAcuerdos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COClientesAcuerdos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COClientesAcuerdosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COClientesAcuerdosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProductosConfiguracionRutas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosConfiguracionRutas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProductosConfiguracionRutasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProductosConfiguracionRutasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COAcuerdosDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COAcuerdosDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COAcuerdosDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COAcuerdosDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COAcuerdos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COAcuerdos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COAcuerdosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COAcuerdosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCajaChicaRendicion(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCajaChicaRendicion(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCajaChicaRendicionAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCajaChicaRendicionAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCajaChicas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCajaChicas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCajaChicasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCajaChicasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiCajaChicaDesembolso(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCajaChicaDesembolso(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiCajaChicaDesembolsoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiCajaChicaDesembolsoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhDepartamentos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhDepartamentos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhDepartamentosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhDepartamentosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coTrackingNOID(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTrackingNOID(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coTrackingNOIDAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTrackingNOIDAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cpvRecibo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cpvRecibo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cpvReciboAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cpvReciboAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coTransferenciasDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coTransferenciasDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coTransferencias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferencias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coTransferenciasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coTransferenciasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet prealerta(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.prealerta(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> prealertaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.prealertaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coEntradaEmbarqueDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEntradaEmbarqueDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coEntradaEmbarqueDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEntradaEmbarqueDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coEntradaEmbarque(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEntradaEmbarque(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coEntradaEmbarqueAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coEntradaEmbarqueAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coContenedoresDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coContenedoresDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coContenedoresDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coContenedoresDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet coContenedores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coContenedores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> coContenedoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.coContenedoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COGuiasPaquetesEstatus(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COGuiasPaquetesEstatus(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COGuiasPaquetesEstatusAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COGuiasPaquetesEstatusAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COGuiasPaquetes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COGuiasPaquetes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COGuiasPaquetesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COGuiasPaquetesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet COGuias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COGuias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> COGuiasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.COGuiasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet doSolicitudCredito(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.doSolicitudCredito(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> doSolicitudCreditoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.doSolicitudCreditoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vtaServiciosAutomaticos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaServiciosAutomaticos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vtaServiciosAutomaticosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaServiciosAutomaticosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhTipoRegistro(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhTipoRegistro(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhTipoRegistroAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhTipoRegistroAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhNomina(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhNomina(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhNominaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhNominaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet NominaGenerada(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.NominaGenerada(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> NominaGeneradaAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.NominaGeneradaAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhNominaConf(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhNominaConf(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhNominaConfAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhNominaConfAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhTablaISR(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhTablaISR(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhTablaISRAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhTablaISRAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhEmpleadoRegistros(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhEmpleadoRegistros(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhEmpleadoRegistrosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhEmpleadoRegistrosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiBancosRegistros(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiBancosRegistros(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiBancosRegistrosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiBancosRegistrosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rptEstadisticasConfig(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rptEstadisticasConfig(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rptEstadisticasConfigAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rptEstadisticasConfigAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet EmbarquePrioritario(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.EmbarquePrioritario(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> EmbarquePrioritarioAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.EmbarquePrioritarioAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet LotesRequisicion(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.LotesRequisicion(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> LotesRequisicionAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.LotesRequisicionAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet hdTickets(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.hdTickets(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> hdTicketsAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.hdTicketsAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ExecSqlServ(string TokenID, string Acceso, string SQL, string CompaniaID, string Con) {
            return base.Channel.ExecSqlServ(TokenID, Acceso, SQL, CompaniaID, Con);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ExecSqlServAsync(string TokenID, string Acceso, string SQL, string CompaniaID, string Con) {
            return base.Channel.ExecSqlServAsync(TokenID, Acceso, SQL, CompaniaID, Con);
        }
        
        public System.Data.DataSet trDestino(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trDestino(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> trDestinoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trDestinoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Franquicias(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Franquicias(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> FranquiciasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.FranquiciasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet trAyudantes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trAyudantes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> trAyudantesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trAyudantesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet trChoferes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trChoferes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> trChoferesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trChoferesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet trViajes(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trViajes(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> trViajesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.trViajesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vtaCreditosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaCreditosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vtaCreditosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaCreditosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet vtaCreditos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaCreditos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> vtaCreditosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.vtaCreditosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cmpCreditosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpCreditosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cmpCreditosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpCreditosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet cmpCreditos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpCreditos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> cmpCreditosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.cmpCreditosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Sistema_ComprobantesDetalles(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Sistema_ComprobantesDetalles(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> Sistema_ComprobantesDetallesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Sistema_ComprobantesDetallesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhPrestamo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhPrestamo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhPrestamoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhPrestamoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhEmpleados(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhEmpleados(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhEmpleadosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhEmpleadosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet rhFunciones(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhFunciones(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> rhFuncionesAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.rhFuncionesAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiPrestamos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiPrestamos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiPrestamosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiPrestamosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiPolizas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiPolizas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiPolizasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiPolizasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ProcesosJobs(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProcesosJobs(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ProcesosJobsAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ProcesosJobsAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet scheduleJobs(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.scheduleJobs(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> scheduleJobsAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.scheduleJobsAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiTransaccionTipo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransaccionTipo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiTransaccionTipoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiTransaccionTipoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet fiConfiguracionCuentas(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiConfiguracionCuentas(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> fiConfiguracionCuentasAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.fiConfiguracionCuentasAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet siRetencionesItbis(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siRetencionesItbis(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> siRetencionesItbisAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.siRetencionesItbisAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet DiariosDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.DiariosDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> DiariosDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.DiariosDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Diarios(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Diarios(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> DiariosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.DiariosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet Tipo_Activofijos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Tipo_Activofijos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> Tipo_ActivofijosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.Tipo_ActivofijosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet SubTipo_Activofijos(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SubTipo_Activofijos(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> SubTipo_ActivofijosAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.SubTipo_ActivofijosAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet GastosMenores(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.GastosMenores(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GastosMenoresAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.GastosMenoresAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet GastosMenoresDetalle(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.GastosMenoresDetalle(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GastosMenoresDetalleAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.GastosMenoresDetalleAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Data.DataSet ActivoFijo(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ActivoFijo(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> ActivoFijoAsync(string TokenID, string UsuarioID, string Acceso, System.Data.DataSet dsDatos, string Comando, string CompaniaID) {
            return base.Channel.ActivoFijoAsync(TokenID, UsuarioID, Acceso, dsDatos, Comando, CompaniaID);
        }
    }
}
