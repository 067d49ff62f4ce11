/*
 * Wraps a token client built from application configuration and forwards initialization and token
 * requests to it. A null or blank api code is replaced with the wrapped client's default before
 * the request is made.
 */
using System.Threading.Tasks;

public sealed class RalteniaServerTokenClient
{
    private readonly RalteniaWinFormsTokenClient _client;

    public RalteniaServerTokenClient() =>
        _client = RalteniaWinFormsTokenClient.FromAppConfig();

    public async Task InitializeWithRetryAsync(int retries, int delayMilliseconds) =>
        await _client.InitializeWithRetryAsync(retries, delayMilliseconds)
            .ConfigureAwait(false);

    public Task<string> GetTokenAsync(string apiCode)
    {
        if (string.IsNullOrWhiteSpace(apiCode)) apiCode = _client.DefaultApiCode;
        return _client.GetTokenAsync(apiCode);
    }

    public string DefaultApiCode => _client.DefaultApiCode;
    public string CompanyId => _client.CompanyId;
}
