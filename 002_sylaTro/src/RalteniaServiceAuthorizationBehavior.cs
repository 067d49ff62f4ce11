/*
 * Adds a bearer token to every outgoing WCF client message. When the behavior is applied to an
 * endpoint it registers itself as a message inspector, and before each request it gets a token for
 * its fixed api code and writes it into the HTTP Authorization header.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

/// <summary>
/// Agrega el JWT de RALTENIA en modo: Authorization: Bearer TOKEN
/// El token se obtiene usando el apiCode indicado al tipo proxy del servicio SOAP.
/// </summary>
public sealed class RalteniaServiceAuthorizationBehavior : IEndpointBehavior, IClientMessageInspector
{
    private readonly string _apiCode;

    public RalteniaServiceAuthorizationBehavior(string apiCode)
    {
        // The api code is trimmed and lower-cased, and a blank value is rejected when the behavior
        // is built rather than at send time.
        _apiCode = (apiCode ?? "").Trim().ToLowerInvariant();
        if (_apiCode.Length == 0) throw new System.ArgumentException("apiCode requerido.", nameof(apiCode));
    }

    public object BeforeSendRequest(ref Message request, IClientChannel channel)
    {
        // Blocks the sending thread until the token arrives; an exception here reaches the code
        // that called the service operation.
        string token = RalteniaWebFormsRuntimeBootstrap
            .GetTokenAsync(_apiCode)
            .GetAwaiter()
            .GetResult();

        HttpRequestMessageProperty httpRequest;

        // An existing HTTP property is reused so that headers set elsewhere are kept, though any
        // Authorization header already present is overwritten.
        if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
        {
            httpRequest = (HttpRequestMessageProperty)request.Properties[
                HttpRequestMessageProperty.Name];
        }
        else
        {
            httpRequest = new HttpRequestMessageProperty();
            request.Properties.Add(
                HttpRequestMessageProperty.Name,
                httpRequest
            );
        }

        httpRequest.Headers["Authorization"] = "Bearer " + token;

        // No correlation state is needed because AfterReceiveReply does nothing.
        return null;
    }

    public void AfterReceiveReply(
        ref Message reply,
        object correlationState
    )
    {
    }

    public void AddBindingParameters(
        ServiceEndpoint endpoint,
        BindingParameterCollection bindingParameters
    )
    {
    }

    public void ApplyClientBehavior(
        ServiceEndpoint endpoint,
        ClientRuntime clientRuntime
    )
    {
        clientRuntime.ClientMessageInspectors.Add(this);
    }

    public void ApplyDispatchBehavior(
        ServiceEndpoint endpoint,
        EndpointDispatcher endpointDispatcher
    )
    {
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }
}
