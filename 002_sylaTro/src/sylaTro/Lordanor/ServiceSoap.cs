namespace sylaTro.Lordanor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://sms.lordanor.net/", ConfigurationName="Lordanor.ServiceSoap")]
    public interface ServiceSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (EnviaSMSRequest) of message EnviaSMSRequest does not match the default value (EnviaSMS)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviaSMS", ReplyAction="*")]
        EnviaSMSResponse EnviaSMS(EnviaSMSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviaSMSRequest) of message EnviaSMSRequest does not match the default value (EnviaSMS)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviaSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<EnviaSMSResponse> EnviaSMSAsync(EnviaSMSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviarSMSRequest) of message EnviarSMSRequest does not match the default value (EnviarSMS)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviarSMS", ReplyAction="*")]
        EnviarSMSResponse EnviarSMS(EnviarSMSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviarSMSRequest) of message EnviarSMSRequest does not match the default value (EnviarSMS)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviarSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<EnviarSMSResponse> EnviarSMSAsync(EnviarSMSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviarMensajeRequest) of message EnviarMensajeRequest does not match the default value (EnviarMensaje)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviarMensaje", ReplyAction="*")]
        EnviarMensajeResponse EnviarMensaje(EnviarMensajeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviarMensajeRequest) of message EnviarMensajeRequest does not match the default value (EnviarMensaje)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviarMensaje", ReplyAction="*")]
        System.Threading.Tasks.Task<EnviarMensajeResponse> EnviarMensajeAsync(EnviarMensajeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviarPushRequest) of message EnviarPushRequest does not match the default value (EnviarPush)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviarPush", ReplyAction="*")]
        EnviarPushResponse EnviarPush(EnviarPushRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (EnviarPushRequest) of message EnviarPushRequest does not match the default value (EnviarPush)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/EnviarPush", ReplyAction="*")]
        System.Threading.Tasks.Task<EnviarPushResponse> EnviarPushAsync(EnviarPushRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RecibirSMSRequest) of message RecibirSMSRequest does not match the default value (RecibirSMS)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/RecibirSMS", ReplyAction="*")]
        RecibirSMSResponse RecibirSMS(RecibirSMSRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RecibirSMSRequest) of message RecibirSMSRequest does not match the default value (RecibirSMS)
        [System.ServiceModel.OperationContractAttribute(Action="http://sms.lordanor.net/RecibirSMS", ReplyAction="*")]
        System.Threading.Tasks.Task<RecibirSMSResponse> RecibirSMSAsync(RecibirSMSRequest request);
    }
}
