// Message contracts of the service reference (svcutil shapes) that the generated client
// in this folder uses but that were missing from Reference.cs.
namespace sylaTro.wsPrint {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class imprimirPDFRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="imprimirPDFRequest", Namespace="http://tempuri.org/", Order=0)]
        public imprimirPDFRequestBody Body;
        public imprimirPDFRequest() { }
        public imprimirPDFRequest(imprimirPDFRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class imprimirPDFResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="imprimirPDFResponse", Namespace="http://tempuri.org/", Order=0)]
        public imprimirPDFResponseBody Body;
        public imprimirPDFResponse() { }
        public imprimirPDFResponse(imprimirPDFResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class imprimirPDFResponseBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string imprimirPDFResult;
        public imprimirPDFResponseBody() { }
        public imprimirPDFResponseBody(string imprimirPDFResult) {
            this.imprimirPDFResult = imprimirPDFResult;
        }
    }
}
