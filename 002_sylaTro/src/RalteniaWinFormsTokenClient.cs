/*
 * Gets bearer tokens for one company and API code from a security service, once the device has
 * been enrolled. EnrollAsync trades a one-time code for a client ID and secret, which
 * RalteniaDeviceCredentialStore persists. GetTokenAsync serves tokens from a static cache keyed by
 * company and API. On a cache miss, ExchangeAsync signs a request with HMAC-SHA256 and calls
 * /v1/server-token, which may also return runtime configuration for RalteniaRuntimeConfiguration.
 * The cache and the per-key semaphores are static, so every instance in the process shares them,
 * and each exchange for a key runs under that key's gate.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

public sealed class RalteniaWinFormsTokenClient
{
    /// <summary>
    /// A single HttpClient is shared by every instance and call, with a 15-second timeout per
    /// request.
    /// </summary>
    private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
    /// <summary>
    /// Keys have the form "companyId|api" and are compared case-insensitively; entries are
    /// replaced, never evicted.
    /// </summary>
    private static readonly ConcurrentDictionary<string, TokenCacheEntry> TokenCache = new ConcurrentDictionary<string, TokenCacheEntry>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// One single-slot semaphore per cache key, created on first use; it keeps concurrent exchanges
    /// for the same key one at a time.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> Gates = new ConcurrentDictionary<string, SemaphoreSlim>(StringComparer.OrdinalIgnoreCase);
    private readonly string _securityBaseUrl;
    private readonly string _companyId;
    private readonly string _defaultApiCode;

    /// <summary>
    /// Trailing slashes are stripped from the base URL so that appending "/v1/..." never doubles
    /// them, and the API code is lowercased. If any of the three values is blank, the constructor
    /// throws. Construction also configures the default runtime context and registers the refresher
    /// for the default API.
    /// </summary>
    public RalteniaWinFormsTokenClient(string securityBaseUrl, string companyId, string defaultApiCode)
    {
        _securityBaseUrl = (securityBaseUrl ?? "").TrimEnd('/');
        _companyId = (companyId ?? "").Trim();
        _defaultApiCode = (defaultApiCode ?? "").Trim().ToLowerInvariant();
        if (_securityBaseUrl.Length == 0 || _companyId.Length == 0 || _defaultApiCode.Length == 0)
            throw new ArgumentException("RalteniaSecurityBaseUrl/CompanyId/ApiCode son requeridos.");
        RalteniaRuntimeConfiguration.ConfigureDefaultContext(_defaultApiCode, _companyId);
        RegisterRuntimeRefresher(_defaultApiCode);
    }

    /// <summary>
    /// The API code is read from RalteniaSecurityApiCode, or from RalteniaAppSecurityApiCode when
    /// the first setting is blank.
    /// </summary>
    public static RalteniaWinFormsTokenClient FromAppConfig()
    {
        return new RalteniaWinFormsTokenClient(Required("RalteniaSecurityBaseUrl"), Required("RalteniaSecurityCompanyId"), FirstSetting("RalteniaSecurityApiCode", "RalteniaAppSecurityApiCode"));
    }

    /// <summary>
    /// The delegate is never invoked; this overload only forwards to the parameterless one.
    /// </summary>
    [Obsolete("Use FromAppConfig(). Client secrets are stored only in DPAPI.")]
    public static RalteniaWinFormsTokenClient FromAppConfig(Func<string> ignoredLegacySecretProvider)
    {
        return FromAppConfig();
    }

    public string DefaultApiCode { get { return _defaultApiCode; } }
    public string CompanyId { get { return _companyId; } }

    /// <summary>
    /// Only checks whether a credential is stored locally for this company and normalized API; the
    /// server is not contacted. A blank apiCode throws.
    /// </summary>
    public bool IsEnrolled(string apiCode)
    {
        string api = NormalizeApi(apiCode);
        return RalteniaDeviceCredentialStore.Load(_companyId, api) != null;
    }

    public Task EnrollAsync(string enrollmentCode)
    {
        return EnrollAsync(_defaultApiCode, enrollmentCode);
    }

    public async Task EnrollAsync(string apiCode, string enrollmentCode)
    {
        string api = NormalizeApi(apiCode);
        string code = (enrollmentCode ?? "").Trim();
        // Codes shorter than 32 characters after trimming are rejected before any network call.
        if (code.Length < 32)
            throw new ArgumentException("Código de enrolamiento RALTENIA inválido.", "enrollmentCode");
        // The device ID is sent in "D" format, the hyphenated 36-character form of the GUID.
        Guid deviceId = RalteniaDeviceIdentity.GetOrCreate();
        DeviceEnrollByCodeRequestDto payload = new DeviceEnrollByCodeRequestDto
        {
            enrollmentCode = code,
            deviceId = deviceId.ToString("D"),
            companyId = _companyId,
            apiCode = api,
            deviceName = Environment.MachineName,
            windowsUser = Environment.UserName
        };
        string body = new JavaScriptSerializer().Serialize(payload);
        using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, _securityBaseUrl + "/v1/device-enroll"))
        {
            request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = await Http.SendAsync(request).ConfigureAwait(false))
            {
                // The body is read before the status check so that up to 300 characters of it can
                // go into the error message; a 404 also gets an extra hint.
                string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    string enrollUrl = request.RequestUri == null ? _securityBaseUrl + "/v1/device-enroll" : request.RequestUri.ToString();
                    string hint = response.StatusCode == HttpStatusCode.NotFound ? " El endpoint no está publicado o el proxy/origen no está exponiendo /v1/device-enroll." : "";
                    throw new InvalidOperationException("RALTENIA device enroll falló. URL " + enrollUrl + " HTTP " + ((int)response.StatusCode) + " " + response.ReasonPhrase + hint + SafeResponseSuffix(json));
                }
                DeviceEnrollResponseDto dto = new JavaScriptSerializer().Deserialize<DeviceEnrollResponseDto>(json);
                // Only clientId and clientSecret are required. The other fields fall back to the
                // values this client already knows.
                if (dto == null || string.IsNullOrWhiteSpace(dto.clientId) || string.IsNullOrWhiteSpace(dto.clientSecret))
                    throw new InvalidOperationException("RALTENIA device enroll devolvió una respuesta inválida.");
                // ClientId is lowercased, matching how CreateSignature and AddHmacHeaders
                // normalize it. A credentialVersion of 0, negative or missing is stored as 1.
                RalteniaStoredDeviceCredential credential = new RalteniaStoredDeviceCredential
                {
                    DeviceId = string.IsNullOrWhiteSpace(dto.deviceId) ? deviceId.ToString("D") : dto.deviceId,
                    CompanyId = string.IsNullOrWhiteSpace(dto.companyId) ? _companyId : dto.companyId,
                    ApiCode = string.IsNullOrWhiteSpace(dto.apiCode) ? api : dto.apiCode,
                    ClientId = dto.clientId.Trim().ToLowerInvariant(),
                    ClientSecret = dto.clientSecret.Trim(),
                    CredentialVersion = Math.Max(1, dto.credentialVersion)
                };
                RalteniaDeviceCredentialStore.Save(credential);
                TokenCacheEntry ignored;
                // Dropping the cached token forces the next GetTokenAsync to exchange with the new
                // credential instead of reusing a token issued under the old one.
                TokenCache.TryRemove(CacheKey(api), out ignored);
            }
        }
    }

    /// <summary>
    /// Can make two server calls: a normal token fetch, then a forced exchange if the runtime
    /// configuration still reports that it needs a refresh.
    /// </summary>
    public async Task<string> InitializeAsync()
    {
        string token = await GetTokenAsync(_defaultApiCode).ConfigureAwait(false);
        if (RalteniaRuntimeConfiguration.NeedsRefresh(_defaultApiCode, _companyId))
            token = await ForceRuntimeRefreshAsync(_defaultApiCode).ConfigureAwait(false);
        return token;
    }

    /// <summary>
    /// Attempts are clamped to at least 1 and the delay to at least 0. The wait grows linearly as
    /// delayMs * i: with the defaults it waits 1000 ms, then 2000 ms, with no wait after the last
    /// attempt. Every exception is retried, including a missing enrollment, and the last one is
    /// wrapped in the final error.
    /// </summary>
    public async Task<string> InitializeWithRetryAsync(int attempts = 3, int delayMs = 1000)
    {
        if (attempts < 1) attempts = 1;
        if (delayMs < 0) delayMs = 0;
        Exception last = null;
        for (int i = 1; i <= attempts; i++)
        {
            try
            {
                return await InitializeAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                last = ex;
                if (i < attempts)
                    await DelayCompatAsync(delayMs * i).ConfigureAwait(false);
            }
        }
        throw new InvalidOperationException("No fue posible inicializar RALTENIA App Security/runtime config.", last);
    }

    /// <summary>
    /// Builds a delay from a one-shot Timer whose callback completes the task and disposes the
    /// timer. Zero or negative values return an already completed task.
    /// </summary>
    private static Task DelayCompatAsync(int milliseconds)
    {
        TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
        if (milliseconds <= 0)
        {
            tcs.SetResult(true);
            return tcs.Task;
        }
        Timer timer = null;
        timer = new Timer(_ =>
        {
            try { tcs.TrySetResult(true); }
            finally { if (timer != null) { timer.Dispose(); timer = null; } }
        }, null, milliseconds, Timeout.Infinite);
        return tcs.Task;
    }

    /// <summary>
    /// Double-checked caching: a lock-free cache hit returns at once. After the gate is acquired,
    /// the cache is checked again, so callers that waited reuse the token the first caller fetched
    /// instead of each doing an exchange.
    /// </summary>
    public async Task<string> GetTokenAsync(string apiCode)
    {
        string api = NormalizeApi(apiCode);
        RegisterRuntimeRefresher(api);
        string key = CacheKey(api);
        TokenCacheEntry entry;
        if (TokenCache.TryGetValue(key, out entry) && IsTokenUsable(entry))
            return entry.Token;

        SemaphoreSlim gate = Gates.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await gate.WaitAsync().ConfigureAwait(false);
        try
        {
            if (TokenCache.TryGetValue(key, out entry) && IsTokenUsable(entry))
                return entry.Token;
            // Runtime configuration is requested in the same exchange only when
            // RalteniaRuntimeConfiguration says it needs a refresh.
            bool requestRuntime = RalteniaRuntimeConfiguration.NeedsRefresh(api, _companyId);
            return await ExchangeAsync(api, requestRuntime).ConfigureAwait(false);
        }
        finally
        {
            gate.Release();
        }
    }

    /// <summary>
    /// Skips the cache and always exchanges with runtime configuration requested. It takes the same
    /// per-key gate as GetTokenAsync, so it cannot run alongside a normal exchange for that key.
    /// </summary>
    public async Task<string> ForceRuntimeRefreshAsync(string apiCode)
    {
        string api = NormalizeApi(apiCode);
        RegisterRuntimeRefresher(api);
        string key = CacheKey(api);
        SemaphoreSlim gate = Gates.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await gate.WaitAsync().ConfigureAwait(false);
        try { return await ExchangeAsync(api, true).ConfigureAwait(false); }
        finally { gate.Release(); }
    }

    /// <summary>
    /// The credential is loaded synchronously and wrapped in a completed task. When none is stored,
    /// RalteniaDeviceEnrollmentRequiredException tells the caller that EnrollAsync must run first.
    /// </summary>
    private Task<RalteniaStoredDeviceCredential> GetCredentialAsync(string api)
    {
        RalteniaStoredDeviceCredential credential = RalteniaDeviceCredentialStore.Load(_companyId, api);
        if (credential == null)
        {
            throw new RalteniaDeviceEnrollmentRequiredException(_companyId, api);
        }
        return Task.FromResult(credential);
    }

    private async Task<string> ExchangeAsync(string api, bool requestRuntime)
    {
        RalteniaStoredDeviceCredential credential = await GetCredentialAsync(api).ConfigureAwait(false);
        // Timestamp in Unix seconds and a fresh nonce go into both the signature and the headers.
        // originHost is always empty here, but it is still signed and sent, so the two values
        // match.
        long timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string timestampText = timestamp.ToString(CultureInfo.InvariantCulture);
        string nonce = CreateNonce();
        string originHost = "";
        string signature = CreateSignature(credential.ClientId, credential.ClientSecret, timestampText, nonce, api, _companyId, originHost);

        RalteniaRuntimeConfigurationSnapshot cachedRuntime;
        // When runtime metadata is cached, its route version is sent so the server can compare it
        // with the current one.
        bool hasRuntimeMetadata = RalteniaRuntimeConfiguration.TryGetCached(api, _companyId, out cachedRuntime);
        using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, _securityBaseUrl + "/v1/server-token"))
        {
            // The request is sent with an explicit empty body; the signed data travels in the
            // headers.
            request.Content = new ByteArrayContent(new byte[0]);
            AddHmacHeaders(request, credential.ClientId, timestampText, nonce, api, _companyId, originHost, signature);
            request.Headers.Add("X-RALTENIA-Bootstrap-Config", requestRuntime ? "1" : "0");
            if (hasRuntimeMetadata)
            {
                request.Headers.Add("X-RALTENIA-Runtime-Route-Version", cachedRuntime.RouteVersion.ToString(CultureInfo.InvariantCulture));
            }

            using (HttpResponseMessage response = await Http.SendAsync(request).ConfigureAwait(false))
            {
                string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException("RALTENIA server-token falló. HTTP " + ((int)response.StatusCode) + " " + response.ReasonPhrase + SafeResponseSuffix(json));
                }

                ServerBootstrapResponse dto = new JavaScriptSerializer().Deserialize<ServerBootstrapResponse>(json);
                if (dto == null || string.IsNullOrWhiteSpace(dto.token))
                    throw new InvalidOperationException("RALTENIA App Security devolvió una respuesta inválida.");
                // The expiry is parsed before the runtime checks; an unparsable date throws and
                // nothing is cached.
                DateTimeOffset tokenExpires = ParseDate(dto.expiresAtUtc, "expiresAtUtc");
                // When the response carries no runtimeConfig, the exchange fails in two cases: if
                // configuration was requested, or if the server reports a positive route version
                // that differs from the cached one. For example, cached version 3 with a response
                // of 4 throws, while a response of 0 skips the check. In either failure the token
                // is not cached.
                if (dto.runtimeConfig != null)
                {
                    RalteniaRuntimeConfiguration.Set(api, _companyId, dto.runtimeConfig);
                }
                else
                {
                    if (requestRuntime)
                    {
                        throw new InvalidOperationException("RALTENIA App Security no devolvió runtimeConfig aunque fue solicitado.");
                    }
                    if (hasRuntimeMetadata && dto.runtimeRouteVersion > 0 && dto.runtimeRouteVersion != cachedRuntime.RouteVersion)
                    {
                        throw new InvalidOperationException("RALTENIA App Security detectó un cambio de ruta pero no devolvió runtimeConfig.");
                    }
                }

                // The cache is written only after every check above has passed.
                TokenCache[CacheKey(api)] = new TokenCacheEntry(dto.token, tokenExpires);
                return dto.token;
            }
        }
    }

    /// <summary>
    /// Signs seven newline-joined fields with HMAC-SHA256 and returns the result as Base64. The
    /// fields are a fixed tag, the lowercased clientId, the timestamp, the nonce, the lowercased
    /// api, the companyId with its case kept, and the lowercased origin host. The key is the
    /// Base64-decoded secret; a secret that is not valid Base64 throws FormatException. The decoded
    /// key bytes are zeroed afterwards.
    /// </summary>
    private static string CreateSignature(string clientId, string secretBase64, string timestampText, string nonce, string api, string companyId, string originHost)
    {
        string message = string.Join("\n", new[] {
            "RALTENIA-HMAC-V1",
            (clientId ?? "").Trim().ToLowerInvariant(),
            (timestampText ?? "").Trim(),
            (nonce ?? "").Trim(),
            (api ?? "").Trim().ToLowerInvariant(),
            (companyId ?? "").Trim(),
            (originHost ?? "").Trim().ToLowerInvariant()
        });
        byte[] key = Convert.FromBase64String((secretBase64 ?? "").Trim());
        try
        {
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)));
            }
        }
        finally
        {
            Array.Clear(key, 0, key.Length);
        }
    }

    /// <summary>
    /// Header values must equal the signed fields, so the clientId is normalized here exactly as in
    /// CreateSignature. api and companyId arrive already normalized by their callers.
    /// </summary>
    private static void AddHmacHeaders(HttpRequestMessage request, string clientId, string timestampText, string nonce, string api, string companyId, string originHost, string signature)
    {
        request.Headers.Add("X-RALTENIA-ClientId", (clientId ?? "").Trim().ToLowerInvariant());
        request.Headers.Add("X-RALTENIA-Timestamp", timestampText);
        request.Headers.Add("X-RALTENIA-Nonce", nonce);
        request.Headers.Add("X-RALTENIA-API", api);
        request.Headers.Add("X-RALTENIA-Company", companyId);
        request.Headers.Add("X-RALTENIA-Origin-Host", originHost ?? "");
        request.Headers.Add("X-RALTENIA-Signature", signature);
    }

    /// <summary>
    /// The registered delegate forces a new exchange with runtime configuration requested for this
    /// API and company.
    /// </summary>
    private void RegisterRuntimeRefresher(string api)
    {
        RalteniaRuntimeConfiguration.RegisterRefresher(api, _companyId, async delegate
        {
            await ForceRuntimeRefreshAsync(api).ConfigureAwait(false);
        });
    }

    /// <summary>
    /// A token counts as expired 45 seconds early, so a token that expires in 40 seconds triggers a
    /// new exchange rather than being handed out.
    /// </summary>
    private static bool IsTokenUsable(TokenCacheEntry entry)
    {
        return entry != null && !string.IsNullOrWhiteSpace(entry.Token) && entry.ExpiresAtUtc > DateTimeOffset.UtcNow.AddSeconds(45);
    }

    private string CacheKey(string api) { return _companyId + "|" + api; }

    /// <summary>
    /// Lowercases and trims the code so that cache keys, headers and the signature all see the same
    /// value; blank input throws ArgumentException.
    /// </summary>
    private static string NormalizeApi(string apiCode)
    {
        string api = (apiCode ?? "").Trim().ToLowerInvariant();
        if (api.Length == 0) throw new ArgumentException("apiCode requerido.", "apiCode");
        return api;
    }

    /// <summary>
    /// A date without an offset is assumed to be UTC, and the result is converted to UTC. Null or
    /// unparsable input throws.
    /// </summary>
    private static DateTimeOffset ParseDate(string raw, string name)
    {
        DateTimeOffset parsed;
        if (!DateTimeOffset.TryParse(raw, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out parsed))
            throw new InvalidOperationException("RALTENIA App Security devolvió " + name + " inválido.");
        return parsed;
    }

    /// <summary>
    /// 18 random bytes encode to exactly 24 Base64 characters. '+' and '/' are swapped for '-' and
    /// '_' so the nonce is URL-safe.
    /// </summary>
    private static string CreateNonce()
    {
        byte[] bytes = new byte[18];
        using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
        return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }

    private static string Required(string key)
    {
        string value = ConfigurationManager.AppSettings[key];
        if (string.IsNullOrWhiteSpace(value)) throw new ConfigurationErrorsException(key + " no configurado.");
        return value;
    }

    /// <summary>
    /// When both settings are blank, the error names only the primary key.
    /// </summary>
    private static string FirstSetting(string primary, string legacy)
    {
        string value = ConfigurationManager.AppSettings[primary];
        if (string.IsNullOrWhiteSpace(value)) value = ConfigurationManager.AppSettings[legacy];
        if (string.IsNullOrWhiteSpace(value)) throw new ConfigurationErrorsException(primary + " no configurado.");
        return value;
    }
    /// <summary>
    /// Line breaks are flattened and the text is cut to 300 characters, so a server body fits on
    /// one line of an error message. An empty body adds no suffix.
    /// </summary>
    private static string SafeResponseSuffix(string raw)
    {
        string clean = (raw ?? "").Replace("\r", " ").Replace("\n", " ").Trim();
        if (clean.Length == 0) return "";
        if (clean.Length > 300) clean = clean.Substring(0, 300);
        return ". Respuesta: " + clean;
    }

    /// <summary>
    /// Serialized with JavaScriptSerializer, so the property names are written out as the JSON
    /// field names exactly as spelled.
    /// </summary>
    private sealed class DeviceEnrollByCodeRequestDto
    {
        public string enrollmentCode { get; set; }
        public string deviceId { get; set; }
        public string companyId { get; set; }
        public string apiCode { get; set; }
        public string deviceName { get; set; }
        public string windowsUser { get; set; }
    }

    private sealed class DeviceEnrollResponseDto
    {
        public string deviceId { get; set; }
        public string companyId { get; set; }
        public string apiCode { get; set; }
        public string clientId { get; set; }
        public string clientSecret { get; set; }
        public int credentialVersion { get; set; }
    }

    /// <summary>
    /// A missing runtimeRouteVersion deserializes to 0, which turns off the route-change check in
    /// ExchangeAsync.
    /// </summary>
    private sealed class ServerBootstrapResponse
    {
        public string token { get; set; }
        public string expiresAtUtc { get; set; }
        public string api { get; set; }
        public string companyId { get; set; }
        public int runtimeRouteVersion { get; set; }
        public bool runtimeConfigured { get; set; }
        public RalteniaRuntimeConfigPayload runtimeConfig { get; set; }
    }

    /// <summary>
    /// An immutable token and expiry pair; cache updates replace the whole entry.
    /// </summary>
    private sealed class TokenCacheEntry
    {
        public TokenCacheEntry(string token, DateTimeOffset expiresAtUtc) { Token = token; ExpiresAtUtc = expiresAtUtc; }
        public string Token { get; private set; }
        public DateTimeOffset ExpiresAtUtc { get; private set; }
    }
}
