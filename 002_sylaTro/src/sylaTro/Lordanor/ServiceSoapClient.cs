namespace sylaTro.Lordanor {
    using System.Threading.Tasks;
    using System.ServiceModel;
    
    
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
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnviaSMSResponse ServiceSoap.EnviaSMS(EnviaSMSRequest request) {
            return base.Channel.EnviaSMS(request);
        }
        
        public string EnviaSMS(string cliente, string clave, string celular, string mensaje) {
            EnviaSMSRequest inValue = new EnviaSMSRequest();
            inValue.Body = new EnviaSMSRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            inValue.Body.celular = celular;
            inValue.Body.mensaje = mensaje;
            EnviaSMSResponse retVal = ((ServiceSoap)(this)).EnviaSMS(inValue);
            return retVal.Body.EnviaSMSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EnviaSMSResponse> ServiceSoap.EnviaSMSAsync(EnviaSMSRequest request) {
            return base.Channel.EnviaSMSAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnviaSMSResponse> EnviaSMSAsync(string cliente, string clave, string celular, string mensaje) {
            EnviaSMSRequest inValue = new EnviaSMSRequest();
            inValue.Body = new EnviaSMSRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            inValue.Body.celular = celular;
            inValue.Body.mensaje = mensaje;
            return ((ServiceSoap)(this)).EnviaSMSAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnviarSMSResponse ServiceSoap.EnviarSMS(EnviarSMSRequest request) {
            return base.Channel.EnviarSMS(request);
        }
        
        public string EnviarSMS(string cliente, string clave, string celular, string mensaje, string referencia) {
            EnviarSMSRequest inValue = new EnviarSMSRequest();
            inValue.Body = new EnviarSMSRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            inValue.Body.celular = celular;
            inValue.Body.mensaje = mensaje;
            inValue.Body.referencia = referencia;
            EnviarSMSResponse retVal = ((ServiceSoap)(this)).EnviarSMS(inValue);
            return retVal.Body.EnviarSMSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EnviarSMSResponse> ServiceSoap.EnviarSMSAsync(EnviarSMSRequest request) {
            return base.Channel.EnviarSMSAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnviarSMSResponse> EnviarSMSAsync(string cliente, string clave, string celular, string mensaje, string referencia) {
            EnviarSMSRequest inValue = new EnviarSMSRequest();
            inValue.Body = new EnviarSMSRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            inValue.Body.celular = celular;
            inValue.Body.mensaje = mensaje;
            inValue.Body.referencia = referencia;
            return ((ServiceSoap)(this)).EnviarSMSAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnviarMensajeResponse ServiceSoap.EnviarMensaje(EnviarMensajeRequest request) {
            return base.Channel.EnviarMensaje(request);
        }
        
        public string EnviarMensaje(string cliente, string clave, string celular, string mensaje, string referencia, string tipo) {
            EnviarMensajeRequest inValue = new EnviarMensajeRequest();
            inValue.Body = new EnviarMensajeRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            inValue.Body.celular = celular;
            inValue.Body.mensaje = mensaje;
            inValue.Body.referencia = referencia;
            inValue.Body.tipo = tipo;
            EnviarMensajeResponse retVal = ((ServiceSoap)(this)).EnviarMensaje(inValue);
            return retVal.Body.EnviarMensajeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EnviarMensajeResponse> ServiceSoap.EnviarMensajeAsync(EnviarMensajeRequest request) {
            return base.Channel.EnviarMensajeAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnviarMensajeResponse> EnviarMensajeAsync(string cliente, string clave, string celular, string mensaje, string referencia, string tipo) {
            EnviarMensajeRequest inValue = new EnviarMensajeRequest();
            inValue.Body = new EnviarMensajeRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            inValue.Body.celular = celular;
            inValue.Body.mensaje = mensaje;
            inValue.Body.referencia = referencia;
            inValue.Body.tipo = tipo;
            return ((ServiceSoap)(this)).EnviarMensajeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnviarPushResponse ServiceSoap.EnviarPush(EnviarPushRequest request) {
            return base.Channel.EnviarPush(request);
        }
        
        public string EnviarPush(string ClienteID, string Contrase, string Para, string Mensaje, string Referencia) {
            EnviarPushRequest inValue = new EnviarPushRequest();
            inValue.Body = new EnviarPushRequestBody();
            inValue.Body.ClienteID = ClienteID;
            inValue.Body.Contrase = Contrase;
            inValue.Body.Para = Para;
            inValue.Body.Mensaje = Mensaje;
            inValue.Body.Referencia = Referencia;
            EnviarPushResponse retVal = ((ServiceSoap)(this)).EnviarPush(inValue);
            return retVal.Body.EnviarPushResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EnviarPushResponse> ServiceSoap.EnviarPushAsync(EnviarPushRequest request) {
            return base.Channel.EnviarPushAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnviarPushResponse> EnviarPushAsync(string ClienteID, string Contrase, string Para, string Mensaje, string Referencia) {
            EnviarPushRequest inValue = new EnviarPushRequest();
            inValue.Body = new EnviarPushRequestBody();
            inValue.Body.ClienteID = ClienteID;
            inValue.Body.Contrase = Contrase;
            inValue.Body.Para = Para;
            inValue.Body.Mensaje = Mensaje;
            inValue.Body.Referencia = Referencia;
            return ((ServiceSoap)(this)).EnviarPushAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RecibirSMSResponse ServiceSoap.RecibirSMS(RecibirSMSRequest request) {
            return base.Channel.RecibirSMS(request);
        }
        
        public SMSRecibido[] RecibirSMS(string cliente, string clave) {
            RecibirSMSRequest inValue = new RecibirSMSRequest();
            inValue.Body = new RecibirSMSRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            RecibirSMSResponse retVal = ((ServiceSoap)(this)).RecibirSMS(inValue);
            return retVal.Body.RecibirSMSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RecibirSMSResponse> ServiceSoap.RecibirSMSAsync(RecibirSMSRequest request) {
            return base.Channel.RecibirSMSAsync(request);
        }
        
        public System.Threading.Tasks.Task<RecibirSMSResponse> RecibirSMSAsync(string cliente, string clave) {
            RecibirSMSRequest inValue = new RecibirSMSRequest();
            inValue.Body = new RecibirSMSRequestBody();
            inValue.Body.cliente = cliente;
            inValue.Body.clave = clave;
            return ((ServiceSoap)(this)).RecibirSMSAsync(inValue);
        }
    }
}
