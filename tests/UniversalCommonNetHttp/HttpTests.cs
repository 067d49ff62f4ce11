/*
 * Runs a real HTTP exchange on the loopback interface to check that the JSON-deserializing client
 * sends the method, path, query, body and custom headers correctly and parses the reply, including
 * for an error status. Serve gives each test one request and one response; the test supplies the
 * client call, and the listener echoes back what it received. Two further tests check the text
 * form of hand-built request and response messages, with no network involved.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Universal.Common.Net.Http;
using Xunit;

namespace Tests.UniversalCommonNetHttp
{
    // README example (004): a subclass supplies the deserializer.
    public class JsonClient : DeserializingHttpServiceClient
    {
        /// <summary>
        /// Reads the whole body as a string and hands it to Json.NET, so any T that Json.NET can
        /// map from the reply works.
        /// </summary>
        protected override async Task<T> DeserializeAsync<T>(HttpContent content, CancellationToken cancellationToken)
            => JsonConvert.DeserializeObject<T>(await content.ReadAsStringAsync());
    }

    /// <summary>
    /// Public fields let Json.NET write this on the server side and read it back on the client
    /// side.
    /// </summary>
    public class Echo { public string Method, Path, Body, Id; }

    public class HttpTests
    {
        // Serves one request on 127.0.0.1 with the given status, answering with what it received as JSON.
        private static async Task<Echo> Serve(HttpStatusCode status, Func<JsonClient, Uri, Task<Echo>> call)
        {
            // Binding to port 0 makes the OS pick a free port. The probe is stopped straight away
            // so that HttpListener can register the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            try
            {
                // The handler is attached before the client call so that the single incoming
                // request is answered. It runs once, when GetContextAsync completes.
                Task serve = listener.GetContextAsync().ContinueWith(t =>
                {
                    HttpListenerContext c = t.Result;
                    // Header lookup gives null when X-Id is absent, so Id stays null unless a test
                    // adds it.
                    var echo = new Echo { Method = c.Request.HttpMethod, Path = c.Request.Url.PathAndQuery, Body = new StreamReader(c.Request.InputStream).ReadToEnd(), Id = c.Request.Headers["X-Id"] };
                    byte[] reply = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(echo));
                    c.Response.StatusCode = (int)status;
                    c.Response.OutputStream.Write(reply, 0, reply.Length);
                    c.Response.Close();
                });
                using (var client = new JsonClient())
                {
                    Echo result = await call(client, new Uri($"http://127.0.0.1:{port}/items?x=1"));
                    // Waiting here makes sure the handler has finished, and surfaces any exception
                    // from it, before the finally block closes the listener.
                    await serve;
                    return result;
                }
            }
            finally
            {
                // Runs even if the call throws, so a failed test does not keep the port
                // registered.
                listener.Close();
            }
        }

        [Fact]
        public async Task PostDeserializesResponse()
        {
            Echo echo = await Serve(HttpStatusCode.OK, async (client, uri) =>
            {
                // README example (004)
                Echo reply = await client.PostAsync<Echo>(uri, new StringContent("{\"a\":1}", Encoding.UTF8, "application/json"));
                return reply;
            });
            // Comparing arrays checks all three echoed values in one assertion.
            Assert.Equal(new[] { "POST", "/items?x=1", "{\"a\":1}" }, new[] { echo.Method, echo.Path, echo.Body });
        }

        [Fact]
        public async Task ErrorStatusIsDeserializedAndModifierApplied()
        {
            // The server answers 404, yet the test expects a parsed Echo back. The lambda adds
            // X-Id to the outgoing request, and it comes back as Id "7".
            Echo echo = await Serve(HttpStatusCode.NotFound, (client, uri) => client.ExecuteAsync<Echo>(HttpMethod.Delete, uri, r => r.Headers.Add("X-Id", "7")));
            Assert.Equal(new[] { "DELETE", "7" }, new[] { echo.Method, echo.Id });
        }

        [Fact]
        public void RequestWireText()
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "http://example.test/a?b=1") { Version = HttpVersion.Version11, Content = new StringContent("hi") };
            request.Headers.Add("Accept", new[] { "text/html", "application/json" });
            // The expected text joins the two Accept values with ';' and ends with the body after
            // a blank line.
            Assert.Equal("POST /a?b=1 HTTP/1.1\r\nHost: example.test\r\nAccept: text/html;application/json\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nhi", request.ToProtocolString());
        }

        [Fact]
        public void ResponseWireTextWithoutBody()
        {
            var response = new HttpResponseMessage(HttpStatusCode.NoContent) { Version = HttpVersion.Version11 };
            response.Headers.Add("X-Id", "7");
            // With no content, the expected text stops right after the blank line that ends the
            // headers.
            Assert.Equal("HTTP/1.1 204 No Content\r\nX-Id: 7\r\n\r\n", response.ToProtocolString());
        }
    }
}
