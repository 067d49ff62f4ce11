// Message contracts of the service reference (svcutil shapes) that the generated client
// in this folder uses but that were missing from Reference.cs.
namespace sylaTro.Lordanor {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviaSMSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviaSMSRequest", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviaSMSRequestBody Body;
        public EnviaSMSRequest() { }
        public EnviaSMSRequest(EnviaSMSRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviaSMSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviaSMSResponse", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviaSMSResponseBody Body;
        public EnviaSMSResponse() { }
        public EnviaSMSResponse(EnviaSMSResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class EnviaSMSRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string cliente;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string clave;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string celular;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string mensaje;
        public EnviaSMSRequestBody() { }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class EnviaSMSResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EnviaSMSResult;
        public EnviaSMSResponseBody() { }
        public EnviaSMSResponseBody(string EnviaSMSResult) {
            this.EnviaSMSResult = EnviaSMSResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarSMSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarSMSRequest", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviarSMSRequestBody Body;
        public EnviarSMSRequest() { }
        public EnviarSMSRequest(EnviarSMSRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarSMSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarSMSResponse", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviarSMSResponseBody Body;
        public EnviarSMSResponse() { }
        public EnviarSMSResponse(EnviarSMSResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class EnviarSMSRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string cliente;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string clave;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string celular;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string mensaje;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string referencia;
        public EnviarSMSRequestBody() { }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class EnviarSMSResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EnviarSMSResult;
        public EnviarSMSResponseBody() { }
        public EnviarSMSResponseBody(string EnviarSMSResult) {
            this.EnviarSMSResult = EnviarSMSResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarMensajeRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarMensajeRequest", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviarMensajeRequestBody Body;
        public EnviarMensajeRequest() { }
        public EnviarMensajeRequest(EnviarMensajeRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarMensajeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarMensajeResponse", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviarMensajeResponseBody Body;
        public EnviarMensajeResponse() { }
        public EnviarMensajeResponse(EnviarMensajeResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class EnviarMensajeResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EnviarMensajeResult;
        public EnviarMensajeResponseBody() { }
        public EnviarMensajeResponseBody(string EnviarMensajeResult) {
            this.EnviarMensajeResult = EnviarMensajeResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarPushRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarPushRequest", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviarPushRequestBody Body;
        public EnviarPushRequest() { }
        public EnviarPushRequest(EnviarPushRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnviarPushResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnviarPushResponse", Namespace="http://sms.lordanor.net/", Order=0)]
        public EnviarPushResponseBody Body;
        public EnviarPushResponse() { }
        public EnviarPushResponse(EnviarPushResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class EnviarPushResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EnviarPushResult;
        public EnviarPushResponseBody() { }
        public EnviarPushResponseBody(string EnviarPushResult) {
            this.EnviarPushResult = EnviarPushResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecibirSMSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecibirSMSRequest", Namespace="http://sms.lordanor.net/", Order=0)]
        public RecibirSMSRequestBody Body;
        public RecibirSMSRequest() { }
        public RecibirSMSRequest(RecibirSMSRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecibirSMSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecibirSMSResponse", Namespace="http://sms.lordanor.net/", Order=0)]
        public RecibirSMSResponseBody Body;
        public RecibirSMSResponse() { }
        public RecibirSMSResponse(RecibirSMSResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://sms.lordanor.net/")]
    public partial class RecibirSMSResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SMSRecibido[] RecibirSMSResult;
        public RecibirSMSResponseBody() { }
        public RecibirSMSResponseBody(SMSRecibido[] RecibirSMSResult) {
            this.RecibirSMSResult = RecibirSMSResult;
        }
    }

    // Received SMS as returned by RecibirSMS. No caller reads its fields, so it keeps the
    // whole element as extension data instead of naming fields the service reference held.
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SMSRecibido", Namespace="http://sms.lordanor.net/")]
    [System.SerializableAttribute()]
    public partial class SMSRecibido : object, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}
