/*
 * Wraps a remote package API over HTTP. Login posts credentials and keeps the returned bearer
 * token in _token; every other call checks that token before sending and attaches it as its
 * Authorization header. CrearGuia posts a batch of manifests, SubirFotosLote attaches photo URLs
 * to a guide, and ActualizarEstatus and ActualizarContenido post status and content changes for
 * one guide. CrearGuiaCompleta and ActualizarEstatusPaquete chain these calls in order, logging in
 * first. Each call builds and disposes its own HttpClient, blocks on the async result, and throws
 * with the response body when the status code is not a success.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace sylaTro
{
    public class AirboxCargoPartnerService
    {
        /// <summary>
        /// Relative paths such as api/auth/login resolve against this base, and its trailing slash
        /// keeps the last path segment when the two are combined.
        /// </summary>
        private const string BaseUrl = "https://airboxpanama.com/cargopartner/";
        /// <summary>
        /// Set only by Login, and each new Login overwrites it; a null or blank value means no
        /// login has succeeded, and every other request method refuses to run.
        /// </summary>
        private string _token;

        public string Login(string usuario, string password)
        {
            // Changes a process-wide setting, so it also affects other HTTP connections in the
            // application, not just this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(BaseUrl);

                // Serializes to {"usuario":...,"password":...}, with the property names taken from
                // the parameter names.
                var loginDto = new
                {
                    usuario,
                    password
                };
                string loginJson = JsonConvert.SerializeObject(loginDto);
                var loginContent = new StringContent(loginJson, Encoding.UTF8, "application/json");
                // Blocks the calling thread until the response arrives; the body is read before
                // the status check so it can go into the error message.
                var loginResponse = client.PostAsync("api/auth/login", loginContent).GetAwaiter().GetResult();
                string loginResult = loginResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!loginResponse.IsSuccessStatusCode)
                    throw new Exception("Error en login Airbox: " + loginResult);

                // JObject.Parse throws if the body is not a JSON object.
                var json = JObject.Parse(loginResult);
                // Tries four locations in order and keeps the first non-null one: token,
                // access_token, data.token, then data.access_token. For example,
                // {"data":{"token":"abc"}} yields abc.
                _token = json["token"]?.ToString()
                         ?? json["access_token"]?.ToString()
                         ?? json["data"]?["token"]?.ToString()
                         ?? json["data"]?["access_token"]?.ToString();

                // A success status with none of those keys, or with only a blank value, is still
                // treated as a failure.
                if (string.IsNullOrWhiteSpace(_token))
                    throw new Exception("Login correcto, pero no se encontró el token en la respuesta: " + loginResult);

                return _token;
            }
        }

        /// <summary>
        /// Requires a prior Login. Posts the whole list as one JSON array in a single request and
        /// returns the deserialized reply, which is null if the body is the JSON literal null.
        /// </summary>
        public AddLoteResponse CrearGuia(List<AddManifestDto> dtos)
        {
            if (string.IsNullOrWhiteSpace(_token))
                throw new Exception("Debe iniciar sesión antes de crear la guía.");

            if (dtos == null || dtos.Count == 0)
                throw new Exception("Debe proporcionar al menos una guía.");

            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(BaseUrl);
                client.Timeout = TimeSpan.FromSeconds(90);
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", _token);

                // Null properties are left out of the payload instead of being sent as null, and
                // dates are written in ISO 8601 form.
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateFormatHandling = DateFormatHandling.IsoDateFormat
                };

                string json = JsonConvert.SerializeObject(dtos, settings);
                var content = new StringContent(json, Encoding.UTF8, "application/json");

                var response = client.PostAsync("api/packages/add-lote", content).GetAwaiter().GetResult();
                string result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    // The message includes the numeric status and the full JSON sent, so the
                    // rejected request can be reproduced.
                    throw new Exception("Error creando guía Airbox." + Environment.NewLine
                        + "HTTP: " + (int)response.StatusCode + Environment.NewLine
                        + "JSON enviado: " + json + Environment.NewLine
                        + "Respuesta: " + result);
                }

                var parsedResponse = JsonConvert.DeserializeObject<AddLoteResponse>(result);
                return parsedResponse;
            }

        }
        /// <summary>
        /// Returns a message string instead of throwing when there is nothing to send. It throws
        /// only for a missing token, a blank guide or a failed request.
        /// </summary>
        public string SubirFotosLote(string guia, List<string> urlsFotos)
        {
            if (string.IsNullOrWhiteSpace(_token))
                throw new Exception("Debe iniciar sesión antes de subir fotos.");

            if (string.IsNullOrWhiteSpace(guia))
                throw new Exception("La guía no puede estar vacía.");

            if (urlsFotos == null || urlsFotos.Count == 0)
                return "No hay fotos para subir.";

            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(BaseUrl);
                client.Timeout = TimeSpan.FromSeconds(120);
                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", _token);

                var fotos = new List<object>();

                // Blank or null URLs are skipped. For ["a", " ", "b"] the body becomes
                // [{"url":"a"},{"url":"b"}].
                foreach (var url in urlsFotos)
                {
                    if (string.IsNullOrWhiteSpace(url))
                        continue;

                    fotos.Add(new
                    {
                        url = url
                    });
                }

                if (fotos.Count == 0)
                    return "No hay URLs válidas para subir.";

                // JavaScriptSerializer turns the list into a JSON array of objects, each with a
                // single url field.
                var headerList = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(fotos);

                using (var content = new StringContent(headerList, Encoding.UTF8, "application/json"))
                {
                    // The guide is URL-escaped but not trimmed here, unlike in ActualizarEstatus
                    // and ActualizarContenido; a guide AB 1/2 becomes AB%201%2F2 in the path.
                    string endpoint = "api/packages/" + Uri.EscapeDataString(guia) + "/photosLote";

                    var response = client.PostAsync(endpoint, content).GetAwaiter().GetResult();
                    string result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                    if (!response.IsSuccessStatusCode)
                        throw new Exception("Error subiendo fotos Airbox: " + result);

                    return result;
                }
            }
        }
        /// <summary>
        /// Logs in with the given credentials, then posts the status. The server's reply is
        /// discarded and an empty string is returned, so failures show up only as exceptions.
        /// </summary>
        public string ActualizarEstatusPaquete(string usuario, string password, string guia, string Estatus, string comentario)
        {
            Login(usuario, password);

            ActualizarEstatus(guia, Estatus, comentario);
            return "";
        }
        /// <summary>
        /// Runs the full creation sequence for one manifest: login, create, resolve the guide
        /// number, upload any photos, set the content, then set the status RecibidoMia. If any step
        /// throws, the later steps are skipped and nothing already sent is undone.
        /// </summary>
        public AddLoteResponse CrearGuiaCompleta(string usuario, string password, AddManifestDto dto, List<string> rutasFotos, string contenido)
        {
            if (dto == null) throw new ArgumentNullException(nameof(dto));

            // 1. Login
            Login(usuario, password);

            // 2. Crear guía (Packagescontroller)
            var dtos = new List<AddManifestDto> { dto };
            var respuestaLote = CrearGuia(dtos);

            // 3. Obtener guía del response
            string guia = dto.Guia;

            // The caller's Guia wins. Only when it is blank is the number read from the reply,
            // trying Guia, then the Data keys guia, Guia, tracking and Tracking.
            if (string.IsNullOrWhiteSpace(guia))
            {
                guia = respuestaLote?.Guia
                    ?? respuestaLote?.Data?["guia"]?.ToString()
                    ?? respuestaLote?.Data?["Guia"]?.ToString()
                    ?? respuestaLote?.Data?["tracking"]?.ToString()
                    ?? respuestaLote?.Data?["Tracking"]?.ToString();
            }


            // 4. Subir fotos si hay
            if (!string.IsNullOrWhiteSpace(guia) && rutasFotos != null && rutasFotos.Count > 0)
            {
                // The photo reply is stored on the result only when the lote reply was not null.
                var respuestaFotos = SubirFotosLote(guia, rutasFotos);
                if (respuestaLote != null)
                    respuestaLote.RespuestaFotos = respuestaFotos;
            }
            // Runs even when no guide was resolved. A blank guide or blank contenido makes it
            // throw ArgumentException, which also skips the status update.
            ActualizarContenido(guia, contenido);
            // ActualizarEstatus leaves the null comment out of the status JSON.
            ActualizarEstatus(guia, "RecibidoMia", null);
            return respuestaLote;
        }
        /// <summary>
        /// Checks the token, guide and status before any network call. It throws
        /// InvalidOperationException or ArgumentException, not the plain Exception used by Login,
        /// CrearGuia and SubirFotosLote.
        /// </summary>
        public string ActualizarEstatus(string guia, string estatus, string comentario = null)
        {
            if (string.IsNullOrWhiteSpace(_token))
                throw new InvalidOperationException("Debe iniciar sesión antes de actualizar el estatus.");

            if (string.IsNullOrWhiteSpace(guia))
                throw new ArgumentException("La guía no puede estar vacía.", nameof(guia));

            if (string.IsNullOrWhiteSpace(estatus))
                throw new ArgumentException("El estatus no puede estar vacío.", nameof(estatus));

            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(BaseUrl);
                client.Timeout = TimeSpan.FromSeconds(90);

                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", _token);

                // The status is trimmed. With a null comentario the body is just
                // {"estatus":"..."}, because nulls are ignored.
                var body = new
                {
                    estatus = estatus.Trim(),
                    comentario = comentario
                };

                string json = JsonConvert.SerializeObject(body, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });

                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                {
                    // The guide is trimmed and then escaped, so " X1 " posts to
                    // api/packages/X1/status.
                    string endpoint = "api/packages/" + Uri.EscapeDataString(guia.Trim()) + "/status";

                    var response = client.PostAsync(endpoint, content).GetAwaiter().GetResult();
                    string result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception("Error actualizando estatus en Airbox."
                            + Environment.NewLine + "HTTP: " + (int)response.StatusCode + " - " + response.ReasonPhrase
                            + Environment.NewLine + "Guía: " + guia
                            + Environment.NewLine + "JSON enviado: " + json
                            + Environment.NewLine + "Respuesta: " + result);
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Follows the same checks and request pattern as ActualizarEstatus. Here contenido must be
        /// non-blank, and it is sent untrimmed as the only field.
        /// </summary>
        public string ActualizarContenido(string guia, string contenido)
        {
            if (string.IsNullOrWhiteSpace(_token))
                throw new InvalidOperationException("Debe iniciar sesión antes de actualizar el contenido.");

            if (string.IsNullOrWhiteSpace(guia))
                throw new ArgumentException("La guía no puede estar vacía.", nameof(guia));

            if (string.IsNullOrWhiteSpace(contenido))
                throw new ArgumentException("El contenido no puede estar vacío.", nameof(contenido));

            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(BaseUrl);
                client.Timeout = TimeSpan.FromSeconds(90);

                client.DefaultRequestHeaders.Authorization =
                    new AuthenticationHeaderValue("Bearer", _token);

                var body = new
                {
                    contenido = contenido
                };

                string json = JsonConvert.SerializeObject(body);

                using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
                {
                    string endpoint = "api/packages/" + Uri.EscapeDataString(guia.Trim()) + "/content";

                    var response = client.PostAsync(endpoint, content).GetAwaiter().GetResult();
                    string result = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception("Error actualizando contenido en Airbox."
                            + Environment.NewLine + "HTTP: " + (int)response.StatusCode + " - " + response.ReasonPhrase
                            + Environment.NewLine + "Guía: " + guia
                            + Environment.NewLine + "JSON enviado: " + json
                            + Environment.NewLine + "Respuesta: " + result);
                    }

                    return result;
                }
            }
        }
    }

}
