using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Universal.Common.Net.Http
{
	/// <summary>
	/// Sends HTTP requests through an <see cref="HttpClient"/> owned by this instance.
	/// </summary>
	public class HttpServiceClient : IDisposable
	{
		#region Fields

		private readonly HttpClient httpClient = new HttpClient();

		#endregion Fields

		#region Public Methods

		/// <summary>
		/// Sends the specified request and returns the response, whatever its status code.
		/// </summary>
		/// <param name="method">The HTTP method used.</param>
		/// <param name="requestUri">The absolute URI - may not be <c>null</c>.</param>
		/// <param name="content">The <see cref="HttpContent"/> to send in the request, or <c>null</c>.</param>
		/// <param name="httpRequestMessageModifier">Applied to the request message before it is sent, or <c>null</c>.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>The response; the caller disposes it.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="method"/> or <paramref name="requestUri"/> is <c>null</c>.</exception>
		/// <exception cref="HttpRequestException">The request failed.</exception>
		public virtual Task<HttpResponseMessage> ExecuteAsync(HttpMethod method, Uri requestUri, HttpContent content, Action<HttpRequestMessage> httpRequestMessageModifier, CancellationToken cancellationToken)
		{
			if(method == null)
			{
				throw new ArgumentNullException(nameof(method));
			}

			if(requestUri == null)
			{
				throw new ArgumentNullException(nameof(requestUri));
			}

			HttpRequestMessage httpRequestMessage = new HttpRequestMessage(method, requestUri) { Content = content };
			httpRequestMessageModifier?.Invoke(httpRequestMessage);

			return this.httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseContentRead, cancellationToken);
		}

		/// <summary>
		/// Disposes the underlying <see cref="HttpClient"/>.
		/// </summary>
		public void Dispose() => this.httpClient.Dispose();

		#endregion Public Methods
	}
}
