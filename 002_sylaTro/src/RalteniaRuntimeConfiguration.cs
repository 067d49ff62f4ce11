/*
 * Caches runtime configuration snapshots in memory. Each is keyed by the api code (trimmed,
 * lower-cased) and the company id (trimmed), and supplies connection strings, secret settings and
 * Crystal settings. Set turns a payload into a snapshot. GetAsync returns the cached snapshot
 * until its refresh time; after that it runs the refresher registered for the key, one caller per
 * key at a time, and reads back whatever that refresher stored through Set. Current and the static
 * shortcuts use the key given to ConfigureDefaultContext; without that call they look up an empty
 * api code and company.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

public static class RalteniaRuntimeConfiguration
{
    /// <summary>
    /// There is one snapshot per key, and Set replaces it whole.
    /// </summary>
    private static readonly ConcurrentDictionary<string, RalteniaRuntimeConfigurationSnapshot> Cache =
        new ConcurrentDictionary<string, RalteniaRuntimeConfigurationSnapshot>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// A refresher is expected to call Set for the same key, because GetAsync reads the cache again
    /// after awaiting it.
    /// </summary>
    private static readonly ConcurrentDictionary<string, Func<Task>> Refreshers =
        new ConcurrentDictionary<string, Func<Task>>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Each key gets one single-slot semaphore, created when first needed and then kept.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> RefreshGates =
        new ConcurrentDictionary<string, SemaphoreSlim>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// While the current time is before this value, a refresh that is due is not attempted and the
    /// unexpired snapshot is served.
    /// </summary>
    private static readonly ConcurrentDictionary<string, DateTimeOffset> RefreshRetryNotBeforeUtc =
        new ConcurrentDictionary<string, DateTimeOffset>(StringComparer.OrdinalIgnoreCase);
    private static string _defaultApiCode = "";
    private static string _defaultCompanyId = "";

    /// <summary>
    /// The api code is normalized the same way Key does it, so Current finds the entry that Set
    /// wrote.
    /// </summary>
    public static void ConfigureDefaultContext(string apiCode, string companyId)
    {
        _defaultApiCode = Normalize(apiCode);
        _defaultCompanyId = (companyId ?? "").Trim();
    }

    public static void RegisterRefresher(string apiCode, string companyId, Func<Task> refresher)
    {
        if (refresher == null) throw new ArgumentNullException(nameof(refresher));
        // Registering again for the same key replaces the earlier refresher.
        Refreshers[Key(apiCode, companyId)] = refresher;
    }

    public static void Set(string apiCode, string companyId, RalteniaRuntimeConfigPayload payload)
    {
        if (payload == null) throw new ArgumentNullException(nameof(payload));
        // A payload without connections is rejected before anything is cached, so the previous
        // snapshot stays in place.
        if (payload.connections == null || payload.connections.Count == 0)
            throw new InvalidOperationException("RALTENIA runtime config no contiene conexiones.");

        DateTimeOffset expiresAtUtc = ParseRequiredDate(payload.expiresAtUtc, "runtimeConfig.expiresAtUtc");
        // Example: expiresAtUtc 10:00 with no refreshAfterUtc gives 09:59. A refreshAfterUtc of
        // 10:05 is clamped to 09:59, and an unparsable value also falls back to 09:59.
        DateTimeOffset refreshAfterUtc = ParseOptionalDate(payload.refreshAfterUtc) ?? expiresAtUtc.AddMinutes(-1);
        if (refreshAfterUtc >= expiresAtUtc)
            refreshAfterUtc = expiresAtUtc.AddMinutes(-1);

        // The dictionaries are copied with case-insensitive comparers, so lookups ignore case
        // whatever comparer the payload used. The primary key defaults to "ConnNET".
        var snapshot = new RalteniaRuntimeConfigurationSnapshot
        {
            ApiCode = Normalize(apiCode),
            CompanyId = (companyId ?? "").Trim(),
            SchemaVersion = payload.schemaVersion,
            PrimaryConnectionKey = string.IsNullOrWhiteSpace(payload.primaryConnectionKey)
                ? "ConnNET"
                : payload.primaryConnectionKey.Trim(),
            Connections = new Dictionary<string, string>(payload.connections, StringComparer.OrdinalIgnoreCase),
            Crystal = RalteniaCrystalRuntimeConfiguration.FromPayload(payload.crystal),
            SecretSettings = payload.secretSettings == null
                ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(payload.secretSettings, StringComparer.OrdinalIgnoreCase),
            RouteVersion = payload.routeVersion,
            VaultSecretVersion = payload.vaultSecretVersion ?? "",
            UpdatedAtUtc = ParseOptionalDate(payload.updatedAtUtc),
            RefreshAfterUtc = refreshAfterUtc,
            ExpiresAtUtc = expiresAtUtc
        };

        Cache[Key(snapshot.ApiCode, snapshot.CompanyId)] = snapshot;
    }

    public static RalteniaRuntimeConfigurationSnapshot Current => Get(_defaultApiCode, _defaultCompanyId);

    public static RalteniaRuntimeConfigurationSnapshot Get(string apiCode, string companyId)
    {
        // Blocks the calling thread until GetAsync finishes, and rethrows its exception unwrapped
        // rather than inside an AggregateException.
        return GetAsync(apiCode, companyId).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    public static async Task<RalteniaRuntimeConfigurationSnapshot> GetAsync(string apiCode, string companyId)
    {
        string key = Key(apiCode, companyId);

        RalteniaRuntimeConfigurationSnapshot existing;
        // This fast path takes no lock while the snapshot is not yet due.
        if (Cache.TryGetValue(key, out existing) && existing != null && !NeedsRefresh(existing))
            return existing;

        DateTimeOffset retryNotBefore;
        // During back-off, a snapshot that is due but not expired is served without trying the
        // refresher.
        if (existing != null && !IsExpired(existing) &&
            RefreshRetryNotBeforeUtc.TryGetValue(key, out retryNotBefore) &&
            retryNotBefore > DateTimeOffset.UtcNow)
        {
            return existing;
        }

        SemaphoreSlim gate = RefreshGates.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        // Only one refresh runs per key; waiting callers check again once they hold the gate.
        await gate.WaitAsync().ConfigureAwait(false);
        try
        {
            // Another caller may have refreshed the snapshot while this one was waiting.
            if (Cache.TryGetValue(key, out existing) && existing != null && !NeedsRefresh(existing))
                return existing;

            // Another caller may have failed a refresh while this one was waiting; honour its back-off.
            if (existing != null && !IsExpired(existing) &&
                RefreshRetryNotBeforeUtc.TryGetValue(key, out retryNotBefore) &&
                retryNotBefore > DateTimeOffset.UtcNow)
                return existing;

            Func<Task> refresher;
            // With no refresher, an unexpired snapshot is still served even though it is due; a
            // missing or expired one throws.
            if (!Refreshers.TryGetValue(key, out refresher) || refresher == null)
            {
                if (existing != null && !IsExpired(existing))
                    return existing;

                throw new InvalidOperationException(
                    "RALTENIA runtime config no esta cargado/esta vencido y no existe un refresher registrado. " +
                    "Inicializa RALTENIA App Security al arrancar la aplicacion.");
            }

            try
            {
                await refresher().ConfigureAwait(false);
                DateTimeOffset ignoredRetry;
                // A successful refresh removes any back-off for the key.
                RefreshRetryNotBeforeUtc.TryRemove(key, out ignoredRetry);
            }
            catch (Exception ex)
            {
                // Example: a refresh fails at 09:58 while the snapshot expires at 10:00. The old
                // snapshot is served, and the next attempt waits until 09:59. Once the snapshot
                // has expired the back-off no longer applies, and each failure throws.
                if (existing != null && !IsExpired(existing))
                {
                    RefreshRetryNotBeforeUtc[key] = DateTimeOffset.UtcNow.AddMinutes(1);
                    return existing;
                }

                throw new InvalidOperationException("No fue posible renovar automaticamente RALTENIA runtime config.", ex);
            }

            RalteniaRuntimeConfigurationSnapshot refreshed;
            // This is the snapshot the refresher stored through Set under the same key.
            if (!Cache.TryGetValue(key, out refreshed) || refreshed == null)
                throw new InvalidOperationException("RALTENIA App Security respondio, pero no cargo runtimeConfig en memoria.");

            // A payload whose expiry is already past is cached by Set but rejected here.
            if (IsExpired(refreshed))
                throw new InvalidOperationException("RALTENIA App Security devolvio una configuracion runtime vencida.");

            return refreshed;
        }
        finally
        {
            // The gate is released in finally, so a thrown exception does not block later callers
            // for this key.
            gate.Release();
        }
    }

    public static bool IsLoaded(string apiCode, string companyId)
    {
        RalteniaRuntimeConfigurationSnapshot value;
        // Only expiry counts here; a snapshot that is due for refresh still reports as loaded.
        return Cache.TryGetValue(Key(apiCode, companyId), out value) &&
               value != null &&
               !IsExpired(value);
    }

    public static bool NeedsRefresh(string apiCode, string companyId)
    {
        RalteniaRuntimeConfigurationSnapshot value;
        // A key with no cached snapshot counts as needing a refresh.
        return !(Cache.TryGetValue(Key(apiCode, companyId), out value) && value != null) || NeedsRefresh(value);
    }

    public static bool TryGetCached(string apiCode, string companyId, out RalteniaRuntimeConfigurationSnapshot snapshot)
    {
        // This returns the snapshot even if it has expired, and it never triggers a refresh.
        return Cache.TryGetValue(Key(apiCode, companyId), out snapshot) && snapshot != null;
    }

    /// <summary>
    /// The refresher and the gate stay, so the next Get for this key runs a refresh.
    /// </summary>
    public static void Clear(string apiCode, string companyId)
    {
        string key = Key(apiCode, companyId);
        RalteniaRuntimeConfigurationSnapshot ignored;
        Cache.TryRemove(key, out ignored);
        DateTimeOffset ignoredRetry;
        RefreshRetryNotBeforeUtc.TryRemove(key, out ignoredRetry);
    }

    /// <summary>
    /// Each shortcut goes through Current and can block while a refresh runs.
    /// </summary>
    public static string ConnNET => Current.GetConnection("ConnNET");
    /// <summary>
    /// This falls back to ConnNET when ConnNETWeb is missing or blank.
    /// </summary>
    public static string ConnNETWeb => Current.GetConnectionOrFallback("ConnNETWeb", "ConnNET");
    public static string ConnNETCorreo => Current.GetConnection("ConnNETCorreo");
    public static string ConnNETFoto => Current.GetConnection("ConnNETFoto");
    public static string SysFactV2ConnectionString => Current.GetConnectionOrFallback("SysFactV2ConnectionString", "ConnNET");
    public static RalteniaCrystalRuntimeConfiguration Crystal => Current.Crystal;

    public static string GetSecretSetting(string name) => Current.GetSecretSetting(name);

    public static string GetConnection(string name) => Current.GetConnection(name);

    private static bool NeedsRefresh(RalteniaRuntimeConfigurationSnapshot value)
    {
        if (value == null) return true;
        if (IsExpired(value)) return true;
        // A RefreshAfterUtc that was never assigned is treated as one minute before expiry, the
        // same default that Set uses.
        DateTimeOffset refreshAfter = value.RefreshAfterUtc == default(DateTimeOffset)
            ? value.ExpiresAtUtc.AddMinutes(-1)
            : value.RefreshAfterUtc;
        return refreshAfter <= DateTimeOffset.UtcNow;
    }

    private static bool IsExpired(RalteniaRuntimeConfigurationSnapshot value)
    {
        return value == null ||
               (value.ExpiresAtUtc != default(DateTimeOffset) && value.ExpiresAtUtc <= DateTimeOffset.UtcNow);
    }

    private static DateTimeOffset ParseRequiredDate(string raw, string name)
    {
        DateTimeOffset parsed;
        // A string without an offset is taken as UTC, and the result is converted to UTC. Invalid
        // input throws with the field name.
        if (!DateTimeOffset.TryParse(raw, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out parsed))
            throw new InvalidOperationException(name + " invalido.");
        return parsed;
    }

    private static DateTimeOffset? ParseOptionalDate(string raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return null;
        DateTimeOffset parsed;
        // An unparsable optional date is treated the same as a missing one.
        return DateTimeOffset.TryParse(raw, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out parsed)
            ? parsed
            : (DateTimeOffset?)null;
    }

    private static string Key(string apiCode, string companyId)
    {
        // Example: (" MyApi ", " 7 ") becomes "myapi|7". The company keeps its case, but the
        // dictionaries compare keys without regard to case.
        return Normalize(apiCode) + "|" + (companyId ?? "").Trim();
    }

    private static string Normalize(string value)
    {
        return (value ?? "").Trim().ToLowerInvariant();
    }
}

/// <summary>
/// Setters are internal, so only code in this assembly, such as Set, builds snapshots.
/// </summary>
public sealed class RalteniaRuntimeConfigurationSnapshot
{
    public string ApiCode { get; internal set; }
    public string CompanyId { get; internal set; }
    public int SchemaVersion { get; internal set; }
    public string PrimaryConnectionKey { get; internal set; }
    public Dictionary<string, string> Connections { get; internal set; }
    public RalteniaCrystalRuntimeConfiguration Crystal { get; internal set; }
    public Dictionary<string, string> SecretSettings { get; internal set; }
    public int RouteVersion { get; internal set; }
    public string VaultSecretVersion { get; internal set; }
    public DateTimeOffset? UpdatedAtUtc { get; internal set; }
    public DateTimeOffset RefreshAfterUtc { get; internal set; }
    public DateTimeOffset ExpiresAtUtc { get; internal set; }

    /// <summary>
    /// When PrimaryConnectionKey is missing or blank, the ConnNET connection is returned.
    /// </summary>
    public string PrimaryConnectionString => GetConnectionOrFallback(PrimaryConnectionKey, "ConnNET");

    public string GetConnection(string name)
    {
        if (Connections == null) throw new InvalidOperationException("No hay conexiones cargadas.");
        string value;
        // A blank value counts as missing and throws KeyNotFoundException.
        if (!Connections.TryGetValue((name ?? "").Trim(), out value) || string.IsNullOrWhiteSpace(value))
            throw new KeyNotFoundException("La configuracion RALTENIA no contiene la conexion '" + name + "'.");
        return value;
    }

    public string GetConnectionOrFallback(string name, string fallback)
    {
        string value;
        if (Connections != null && Connections.TryGetValue((name ?? "").Trim(), out value) && !string.IsNullOrWhiteSpace(value))
            return value;
        // If the fallback is also missing, GetConnection throws and names the fallback key.
        return GetConnection(fallback);
    }

    public string GetSecretSetting(string name)
    {
        string value;
        if (SecretSettings == null || !SecretSettings.TryGetValue((name ?? "").Trim(), out value))
            throw new KeyNotFoundException("La configuracion RALTENIA no contiene el secretSetting '" + name + "'.");
        // A key that is present with a null value gives ""; a missing key throws.
        return value ?? "";
    }
}

public sealed class RalteniaCrystalRuntimeConfiguration
{
    public string Server { get; internal set; }
    public string ServerCR { get; internal set; }
    public string UserId { get; internal set; }
    public string Password { get; internal set; }
    public string Database { get; internal set; }

    public string fb_Web => Server;
    /// <summary>
    /// Returns Server when ServerCR is blank.
    /// </summary>
    public string fb_WebCR => string.IsNullOrWhiteSpace(ServerCR) ? Server : ServerCR;
    public string fb_UserID => UserId;
    public string fb_UserPass => Password;
    public string fb_UserDB => Database;

    internal static RalteniaCrystalRuntimeConfiguration FromPayload(RalteniaCrystalConfigPayload payload)
    {
        payload = payload ?? new RalteniaCrystalConfigPayload();
        return new RalteniaCrystalRuntimeConfiguration
        {
            Server = payload.server ?? "",
            ServerCR = payload.serverCR ?? payload.server ?? "",
            UserId = payload.userId ?? "",
            Password = payload.password ?? "",
            Database = payload.database ?? ""
        };
    }
}

/// <summary>
/// Dates arrive as strings; Set parses them and converts them to UTC.
/// </summary>
public sealed class RalteniaRuntimeConfigPayload
{
    public int schemaVersion { get; set; }
    public string primaryConnectionKey { get; set; }
    public Dictionary<string, string> connections { get; set; }
    public RalteniaCrystalConfigPayload crystal { get; set; }
    public Dictionary<string, string> secretSettings { get; set; }
    public int routeVersion { get; set; }
    public string vaultSecretVersion { get; set; }
    public string updatedAtUtc { get; set; }
    public string refreshAfterUtc { get; set; }
    public string expiresAtUtc { get; set; }
}

public sealed class RalteniaCrystalConfigPayload
{
    public string server { get; set; }
    public string serverCR { get; set; }
    public string userId { get; set; }
    public string password { get; set; }
    public string database { get; set; }
}
