/*
 * Wraps the generated SOAP client so each instance carries a RalteniaServiceAuthorizationBehavior
 * on its endpoint. It also makes ExecSql failures get logged and rethrown with the full exception
 * chain. The constructor adds the behavior once, using the API code from RalteniaSecurityConfig.
 * ExecSql hides the base method with new, so the wrapper applies only when the call is made
 * through a SafeServiceSoapClient-typed reference.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace sylaTro
{
    public class SafeServiceSoapClient : sylaTro.wsQUATAVIO.ServiceSoapClient
    {
        public SafeServiceSoapClient()
        {
            ConfigureRalteniaSecurity();
        }

        private void ConfigureRalteniaSecurity()
        {
            // Returns early if a behavior of this type is already attached, so the endpoint never
            // carries two.
            foreach (IEndpointBehavior b in Endpoint.EndpointBehaviors)
            {
                if (b is RalteniaServiceAuthorizationBehavior)
                    return;
            }

            Endpoint.EndpointBehaviors.Add(
                new RalteniaServiceAuthorizationBehavior(RalteniaSecurityConfig.ApiCode)
            );
        }

        /// <summary>
        /// Because this hides the base method rather than overriding it, a call through a
        /// ServiceSoapClient-typed variable skips the logging and wrapping.
        /// </summary>
        public new DataSet ExecSql(
            string TokenID,
            string Acceso,
            string SQL,
            string CompaniaID)
        {
            try
            {
                return base.ExecSql(
                    TokenID,
                    Acceso,
                    SQL,
                    CompaniaID
                );
            }
            catch (Exception ex)
            {
                string detalle = GetExceptionDetail(ex);

                // The log records the access value, the company and the SQL length, not the SQL
                // text or the token.
                Trace.TraceError(
                    "ERROR SOAP ExecSql\r\nAcceso: " + Acceso +
                    "\r\nCompania: " + CompaniaID +
                    "\r\nSQLLength: " + (SQL == null ? 0 : SQL.Length) +
                    "\r\n" + detalle
                );

                // The rethrow is a plain Exception with the original as InnerException, so catch
                // blocks looking for the original exception type will not match it.
                throw new Exception(
                    "Error llamando ExecSql: " + detalle,
                    ex
                );
            }
        }

        /// <summary>
        /// Walks the InnerException chain and writes one line per exception with its type and
        /// message. For a WebException that has a response, it also appends the HTTP body. Errors
        /// while reading that body are ignored so the rest of the detail is still built.
        /// </summary>
        private static string GetExceptionDetail(Exception ex)
        {
            Exception current = ex;
            string detail = "";

            while (current != null)
            {
                detail += current.GetType().FullName +
                          ": " +
                          current.Message +
                          Environment.NewLine;

                var webEx = current as WebException;

                if (webEx != null && webEx.Response != null)
                {
                    try
                    {
                        using (var stream = webEx.Response.GetResponseStream())
                        {
                            if (stream != null)
                            {
                                using (var reader = new StreamReader(stream))
                                {
                                    string body = reader.ReadToEnd();
                                    detail += "HTTP RESPONSE: " +
                                              body +
                                              Environment.NewLine;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                current = current.InnerException;
            }

            return detail;
        }
    }
}
