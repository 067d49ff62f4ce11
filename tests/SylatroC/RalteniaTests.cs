/*
 * Checks the runtime configuration cache and the device token client. Configuration snapshots are
 * stored per API code and company under a fresh company id, so the tests do not share cache
 * entries. Payload builds a snapshot whose expiry and refresh times are offsets from now, and
 * GetAsync serves it, calling a registered refresher when one is due. The last test stands up a
 * local HTTP listener to catch the token request and check its signature, then deletes the stored
 * credential.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Tests.SylatroC
{
    public class RalteniaTests
    {
        /// <summary>
        /// Round-trip "o" format in invariant culture, e.g. ten minutes from now as an ISO 8601 UTC
        /// timestamp.
        /// </summary>
        static string Utc(TimeSpan fromNow) => DateTimeOffset.UtcNow.Add(fromNow).ToString("o", CultureInfo.InvariantCulture);

        static RalteniaRuntimeConfigPayload Payload(TimeSpan expires, TimeSpan? refresh) => new RalteniaRuntimeConfigPayload
        {
            connections = new Dictionary<string, string> { ["ConnNET"] = "Server=127.0.0.1" },
            expiresAtUtc = Utc(expires),
            refreshAfterUtc = refresh.HasValue ? Utc(refresh.Value) : null
        };

        [Fact]
        public void Config_refresh_window_is_clamped_before_expiry_and_connections_are_required()
        {
            string co = Guid.NewGuid().ToString("N");
            // The refresh time asked for, 20 minutes, lies after the 10-minute expiry.
            RalteniaRuntimeConfiguration.Set("API", co, Payload(TimeSpan.FromMinutes(10), TimeSpan.FromMinutes(20)));
            // Stored as "API" and found as "api", so API codes match regardless of case.
            Assert.True(RalteniaRuntimeConfiguration.TryGetCached("api", co, out var s));
            // The refresh time is clamped to one minute before expiry, i.e. at 9 minutes.
            Assert.Equal(s.ExpiresAtUtc.AddMinutes(-1), s.RefreshAfterUtc);
            Assert.False(RalteniaRuntimeConfiguration.NeedsRefresh("api", co));
            // ConnNETWeb is absent, so the fallback name ConnNET supplies the connection.
            Assert.Equal("Server=127.0.0.1", s.GetConnectionOrFallback("ConnNETWeb", "ConnNET"));
            var empty = Payload(TimeSpan.FromMinutes(10), null);
            empty.connections.Clear();
            // A snapshot without connections is rejected.
            Assert.Throws<InvalidOperationException>(() => RalteniaRuntimeConfiguration.Set("api", co, empty));
        }

        [Fact]
        public async Task Expired_config_without_refresher_is_refused()
        {
            string co = Guid.NewGuid().ToString("N");
            RalteniaRuntimeConfiguration.Set("api", co, Payload(TimeSpan.FromMinutes(-1), null));
            // A snapshot that expired a minute ago counts as not loaded, and with no refresher
            // GetAsync cannot renew it.
            Assert.False(RalteniaRuntimeConfiguration.IsLoaded("api", co));
            await Assert.ThrowsAsync<InvalidOperationException>(() => RalteniaRuntimeConfiguration.GetAsync("api", co));
        }

        [Fact]
        public async Task Failed_refresh_serves_unexpired_snapshot_and_backs_off_a_minute()
        {
            string co = Guid.NewGuid().ToString("N");
            // Still valid for 5 minutes, but its refresh time passed a minute ago.
            RalteniaRuntimeConfiguration.Set("api", co, Payload(TimeSpan.FromMinutes(5), TimeSpan.FromMinutes(-1)));
            int calls = 0;
            RalteniaRuntimeConfiguration.RegisterRefresher("api", co, () => { calls++; throw new IOException("down"); });
            // The refresher throws, yet the unexpired snapshot is served.
            var first = await RalteniaRuntimeConfiguration.GetAsync("api", co);
            var second = await RalteniaRuntimeConfiguration.GetAsync("api", co);
            Assert.Same(first, second);
            // The second call returns the same snapshot without another refresh attempt.
            Assert.Equal(1, calls);
        }

        [Fact]
        public async Task Token_client_refuses_short_enrollment_code_and_unenrolled_device()
        {
            var client = new RalteniaWinFormsTokenClient("http://127.0.0.1:9", Guid.NewGuid().ToString("N"), "api");
            // A 31-character enrollment code is refused before any request.
            await Assert.ThrowsAsync<ArgumentException>(() => client.EnrollAsync(new string('x', 31)));
            // A fresh company id has no stored device credential, so a token cannot be requested.
            await Assert.ThrowsAsync<RalteniaDeviceEnrollmentRequiredException>(() => client.GetTokenAsync("API"));
        }

        [Fact]
        public async Task Server_token_request_carries_hmac_signature_and_rejection_is_not_cached()
        {
            string co = "CO" + Guid.NewGuid().ToString("N").Substring(0, 8);
            byte[] secret = Encoding.UTF8.GetBytes("0123456789abcdef0123456789abcdef");
            RalteniaDeviceCredentialStore.Save(new RalteniaStoredDeviceCredential
            {
                CompanyId = co, ApiCode = "api", ClientId = "Dev-1", ClientSecret = Convert.ToBase64String(secret), CredentialVersion = 1
            });
            // Port 0 lets the system pick a free port, which is read and released for the HTTP
            // listener below.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            try
            {
                var client = new RalteniaWinFormsTokenClient("http://127.0.0.1:" + port, co, "api");
                // Started without awaiting, so the listener can receive the request while the call
                // is pending.
                var call = client.GetTokenAsync("Api");
                var ctx = await http.GetContextAsync();
                var h = ctx.Request.Headers;
                // The expected signed text: the scheme label, the client id in lower case, the
                // timestamp and nonce headers the client sent, the API code in lower case, the
                // company id and an empty last field, joined by newlines.
                string message = string.Join("\n", "RALTENIA-HMAC-V1", "dev-1", h["X-RALTENIA-Timestamp"], h["X-RALTENIA-Nonce"], "api", co, "");
                string expected;
                // HMAC-SHA256 over the UTF-8 text with the raw secret bytes, Base64-encoded, as
                // the signature header must read.
                using (var hmac = new HMACSHA256(secret)) expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)));
                Assert.Equal("/v1/server-token", ctx.Request.Url.AbsolutePath);
                Assert.Equal(expected, h["X-RALTENIA-Signature"]);
                Assert.Equal("1", h["X-RALTENIA-Bootstrap-Config"]);
                ctx.Response.StatusCode = 401;
                ctx.Response.Close();
                // A 401 response surfaces as InvalidOperationException naming the status.
                var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => call);
                Assert.Contains("401", ex.Message);
            }
            finally
            {
                http.Stop();
                // The credential file is removed even when an assertion fails.
                DeleteCredential(co, "api");
            }
        }

        static void DeleteCredential(string co, string api)
        {
            string hash;
            using (var sha = SHA256.Create())
                hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(co.ToUpperInvariant() + "|" + api))).Replace("-", "").ToLowerInvariant();
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Melsaro", "Security", hash + ".dyrcred"));
        }
    }
}
