using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Universal.Common.Net.Http
{
	/// <summary>
	/// Helpful extensions for dealing with <see cref="HttpRequestMessage"/> objects.
	/// </summary>
	public static class HttpRequestMessageExtensions
	{
		/// <summary>
		/// Gets a string containing the raw byte representation of the request that would be sent over the wire, excluding parts defined by the underlying protocol (for example, chunking streams). 
		/// </summary>
		/// <param name="HttpRequestMessage">This <see cref="HttpRequestMessage"/>.</param>
		/// <returns>A string containing the HTTP request contents.</returns>
		/// <exception cref="NotImplementedException"><paramref name="HttpRequestMessage"/>'s HTTP version uses something other than 1.0 or 1.1.</exception>
		public static String ToProtocolString(this HttpRequestMessage HttpRequestMessage)
		{
			// The output uses CRLF line endings, a blank line after the headers, then the body,
			// following the HTTP/1.x message layout.
			StringBuilder stringBuilder = new StringBuilder();
			// Version.ToString() gives forms such as "1.1", and "2.0" for HTTP/2. Any form other
			// than exactly "1.0" or "1.1" is rejected below.
			String httpVersion = HttpRequestMessage.Version.ToString();

			if(httpVersion != "1.0" && httpVersion != "1.1")
			{
				throw new NotImplementedException("Can only convert HTTP version 1.0 and 1.1 requests.");
			}

			// Request line

			// GET /index.html HTTP/1.1

			stringBuilder.Append(
				HttpRequestMessage.Method.Method.ToUpperInvariant() + " " +
				HttpRequestMessage.RequestUri.PathAndQuery + " " +
				"HTTP/" + HttpRequestMessage.Version.ToString());

			// The host comes from RequestUri, so a RequestUri of null throws
			// NullReferenceException on the request line above.
			stringBuilder.Append("\r\n");

			// Host header

			stringBuilder.Append("Host: " + HttpRequestMessage.RequestUri.Host);
			// Only the host name is written. The port is left out even when it is not the default
			// one.
			stringBuilder.Append("\r\n");

			// Other headers

			foreach(KeyValuePair<String, IEnumerable<String>> header in HttpRequestMessage.Headers)
			{
				// Headers that have no values are skipped, so no line ends with an empty value.
				// Multiple values are joined with ';' rather than ','.
				if(header.Value != null && header.Value.Any())
				{
					// X-Random-Header: random-value

					stringBuilder.Append(
						header.Key + ": " + String.Join(";", header.Value));

					stringBuilder.Append("\r\n");
				}
			}

			// Content headers such as Content-Type are kept apart from request headers in
			// HttpRequestMessage, so they are listed here in their own pass.
			if(HttpRequestMessage.Content != null)
			{
				foreach(KeyValuePair<String, IEnumerable<String>> header in HttpRequestMessage.Content.Headers)
				{
					if(header.Value != null && header.Value.Any())
					{
						// X-Random-Header: random-value

						stringBuilder.Append(
							header.Key + ": " + String.Join(";", header.Value));

						// The blank line that follows marks the end of the headers even when there
						// is no body.
						stringBuilder.Append("\r\n");
					}
				}
			}

			// Last Newline

			stringBuilder.Append("\r\n");

			// Body

			if(HttpRequestMessage.Content != null)
			{
				// .GetAwaiter().GetResult() to do this synchronously
				stringBuilder.Append(HttpRequestMessage.Content.ReadAsStringAsync().GetAwaiter().GetResult());
			}

			// Return

			return stringBuilder.ToString();
		}
	}
}
