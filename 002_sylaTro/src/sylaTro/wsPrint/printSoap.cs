namespace sylaTro.wsPrint {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wsPrint.printSoap")]
    public interface printSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (imprimirPDFRequest) of message imprimirPDFRequest does not match the default value (imprimirPDF)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/imprimirPDF", ReplyAction="*")]
        imprimirPDFResponse imprimirPDF(imprimirPDFRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (imprimirPDFRequest) of message imprimirPDFRequest does not match the default value (imprimirPDF)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/imprimirPDF", ReplyAction="*")]
        System.Threading.Tasks.Task<imprimirPDFResponse> imprimirPDFAsync(imprimirPDFRequest request);
    }
}
