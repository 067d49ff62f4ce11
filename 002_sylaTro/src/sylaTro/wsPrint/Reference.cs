namespace sylaTro.wsPrint {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class imprimirPDFRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string name;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FormatoArchivo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Parametros;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Comando;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string path;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string path2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string fb_WebCR;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string fb_UserID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string fb_UserPass;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string fb_UserDB;
        
        public imprimirPDFRequestBody() {
        }
        
        public imprimirPDFRequestBody(string name, string FormatoArchivo, string Parametros, string Comando, string path, string path2, string fb_WebCR, string fb_UserID, string fb_UserPass, string fb_UserDB) {
            this.name = name;
            this.FormatoArchivo = FormatoArchivo;
            this.Parametros = Parametros;
            this.Comando = Comando;
            this.path = path;
            this.path2 = path2;
            this.fb_WebCR = fb_WebCR;
            this.fb_UserID = fb_UserID;
            this.fb_UserPass = fb_UserPass;
            this.fb_UserDB = fb_UserDB;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class printSoapClient : System.ServiceModel.ClientBase<printSoap>, printSoap {
        
        public printSoapClient() {
        }
        
        public printSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public printSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public printSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public printSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        imprimirPDFResponse printSoap.imprimirPDF(imprimirPDFRequest request) {
            return base.Channel.imprimirPDF(request);
        }

        public string imprimirPDF(string name, string FormatoArchivo, string Parametros, string Comando, string path, string path2, string fb_WebCR, string fb_UserID, string fb_UserPass, string fb_UserDB) {
            imprimirPDFRequest inValue = new imprimirPDFRequest();
            inValue.Body = new imprimirPDFRequestBody();
            inValue.Body.name = name;
            inValue.Body.FormatoArchivo = FormatoArchivo;
            inValue.Body.Parametros = Parametros;
            inValue.Body.Comando = Comando;
            inValue.Body.path = path;
            inValue.Body.path2 = path2;
            inValue.Body.fb_WebCR = fb_WebCR;
            inValue.Body.fb_UserID = fb_UserID;
            inValue.Body.fb_UserPass = fb_UserPass;
            inValue.Body.fb_UserDB = fb_UserDB;
            imprimirPDFResponse retVal = ((printSoap)(this)).imprimirPDF(inValue);
            return retVal.Body.imprimirPDFResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<imprimirPDFResponse> printSoap.imprimirPDFAsync(imprimirPDFRequest request) {
            return base.Channel.imprimirPDFAsync(request);
        }
        
        public System.Threading.Tasks.Task<imprimirPDFResponse> imprimirPDFAsync(string name, string FormatoArchivo, string Parametros, string Comando, string path, string path2, string fb_WebCR, string fb_UserID, string fb_UserPass, string fb_UserDB) {
            imprimirPDFRequest inValue = new imprimirPDFRequest();
            inValue.Body = new imprimirPDFRequestBody();
            inValue.Body.name = name;
            inValue.Body.FormatoArchivo = FormatoArchivo;
            inValue.Body.Parametros = Parametros;
            inValue.Body.Comando = Comando;
            inValue.Body.path = path;
            inValue.Body.path2 = path2;
            inValue.Body.fb_WebCR = fb_WebCR;
            inValue.Body.fb_UserID = fb_UserID;
            inValue.Body.fb_UserPass = fb_UserPass;
            inValue.Body.fb_UserDB = fb_UserDB;
            return ((printSoap)(this)).imprimirPDFAsync(inValue);
        }
    }
}
