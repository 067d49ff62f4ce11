using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Universal.Common.Net.Http
{
	/// <summary>
	/// Helpful extensions for dealing with <see cref="HttpResponseMessage"/> objects.
	/// </summary>
	public static class HttpResponseMessageExtensions
	{
		/// <summary>
		/// Gets a string containing the raw byte representation of the response that would be sent over the wire, excluding parts defined by the underlying protocol (for example, chunking streams). 
		/// </summary>
		/// <param name="HttpResponseMessage">This <see cref="HttpResponseMessage"/>.</param>
		/// <returns>A string containing the HTTP response contents.</returns>
		/// <exception cref="NotImplementedException"><paramref name="HttpResponseMessage"/>'s HTTP version uses something other than 1.0 or 1.1.</exception>
		public static String ToProtocolString(this HttpResponseMessage HttpResponseMessage)
		{
			// This uses the same layout as the request form: status line, headers, content
			// headers, a blank line, then the body.
			StringBuilder stringBuilder = new StringBuilder();
			// Only "1.0" and "1.1" pass. The exception text says "requests" even though this
			// method renders a response.
			String httpVersion = HttpResponseMessage.Version.ToString();

			// Responses from HTTP/2 connections throw here, so callers that log every response
			// must expect NotImplementedException.
			if(httpVersion != "1.0" && httpVersion != "1.1")
			{
				throw new NotImplementedException("Can only convert HTTP version 1.0 and 1.1 requests.");
			}

			// Status line

			stringBuilder.Append(String.Format(
				"HTTP/{0} {1} {2}",
				HttpResponseMessage.Version.ToString(),
				(Int32)HttpResponseMessage.StatusCode,
				HttpResponseMessage.ReasonPhrase));

			// A ReasonPhrase of null leaves a trailing space after the code, for example "HTTP/1.1
			// 204 ".
			stringBuilder.Append("\r\n");

			// Other headers

			foreach(KeyValuePair<String, IEnumerable<String>> header in HttpResponseMessage.Headers)
			{
				// Headers that have no values are omitted, and multiple values are joined with
				// ';'.
				if(header.Value != null && header.Value.Any())
				{
					// X-Random-Header: random-value

					stringBuilder.Append(
						header.Key + ": " + String.Join(";", header.Value));

					stringBuilder.Append("\r\n");
				}
			}

			// Content headers are held separately in HttpResponseMessage, so without this pass the
			// response Content-Type and Content-Length would not appear.
			if(HttpResponseMessage.Content != null)
			{
				foreach(KeyValuePair<String, IEnumerable<String>> header in HttpResponseMessage.Content.Headers)
				{
					if(header.Value != null && header.Value.Any())
					{
						// X-Random-Header: random-value

						stringBuilder.Append(
							header.Key + ": " + String.Join(";", header.Value));

						// The body below is read synchronously with ReadAsStringAsync, and this
						// can block a thread that has a synchronization context.
						stringBuilder.Append("\r\n");
					}
				}
			}

			// Last Newline

			stringBuilder.Append("\r\n");

			// Body

			if(HttpResponseMessage.Content != null)
			{
				// .GetAwaiter().GetResult() to do this synchronously
				stringBuilder.Append(HttpResponseMessage.Content.ReadAsStringAsync().GetAwaiter().GetResult());
			}

			// Return

			return stringBuilder.ToString();
		}
	}
}
