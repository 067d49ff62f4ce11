/*
 * Holds one lazily created token client shared across the process. Initialize blocks synchronously
 * on its retrying startup, and GetTokenAsync forwards to that same instance.
 */
using System;
using System.Threading.Tasks;

public static class RalteniaWebFormsRuntimeBootstrap
{
    private static readonly Lazy<RalteniaServerTokenClient> ClientLazy =
        new Lazy<RalteniaServerTokenClient>(() => new RalteniaServerTokenClient());

    public static RalteniaServerTokenClient Client => ClientLazy.Value;

    public static void Initialize()
    {
        Client.InitializeWithRetryAsync(3, 750).GetAwaiter().GetResult();
    }

    public static Task<string> GetTokenAsync(string apiCode)
    {
        return Client.GetTokenAsync(apiCode);
    }
}
