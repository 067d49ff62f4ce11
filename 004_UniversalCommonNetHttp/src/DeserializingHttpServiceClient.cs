using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Universal.Common.Net.Http
{
	/// <summary>
	/// Common functionallity and people convenience methods for connecting to HTTP APIs.
	/// </summary>
	public abstract class DeserializingHttpServiceClient : HttpServiceClient
	{
		#region Protected Methods

		/// <summary>
		/// The deserializer.
		/// </summary>
		/// <typeparam name="T">The type of the output object.</typeparam>
		/// <param name="httpContent">The Input content.</param>
		/// <returns>The output object.</returns>
		protected abstract Task<T> DeserializeAsync<T>(HttpContent httpContent, CancellationToken cancellationToken);

		#endregion Protected Methods

		#region GET

		/// <inheritdoc cref="GetAsync{T}(Uri, CancellationToken)"/>
		public async Task<T> GetAsync<T>(Uri requestUri) => await this.GetAsync<T>(requestUri, default).ConfigureAwait(false);

		/// <inheritdoc cref="GetAsync{T}(Uri, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> GetAsync<T>(Uri requestUri, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(HttpMethod.Get, requestUri, cancellationToken).ConfigureAwait(false);

		#endregion GET

		#region POST

		/// <inheritdoc cref="PostAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PostAsync<T>(Uri requestUri) => await this.PostAsync<T>(requestUri, null, default).ConfigureAwait(false);

		/// <inheritdoc cref="PostAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PostAsync<T>(Uri requestUri, CancellationToken cancellationToken) => await this.PostAsync<T>(requestUri, null, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="PostAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PostAsync<T>(Uri requestUri, HttpContent content) => await this.PostAsync<T>(requestUri, content, default).ConfigureAwait(false);

		/// <inheritdoc cref="PostAsync{T}(Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> PostAsync<T>(Uri requestUri, HttpContent content, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(HttpMethod.Post, requestUri, content, cancellationToken).ConfigureAwait(false);

		#endregion POST

		#region PUT

		/// <inheritdoc cref="PutAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PutAsync<T>(Uri requestUri) => await this.PutAsync<T>(requestUri, null, default).ConfigureAwait(false);

		/// <inheritdoc cref="PutAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PutAsync<T>(Uri requestUri, CancellationToken cancellationToken) => await this.PutAsync<T>(requestUri, null, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="PutAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PutAsync<T>(Uri requestUri, HttpContent content) => await this.PutAsync<T>(requestUri, content, default).ConfigureAwait(false);

		/// <inheritdoc cref="PutAsync{T}(Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> PutAsync<T>(Uri requestUri, HttpContent content, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(HttpMethod.Put, requestUri, content, cancellationToken).ConfigureAwait(false);

		#endregion PUT

		#region PATCH

		/// <inheritdoc cref="PatchAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PatchAsync<T>(Uri requestUri) => await this.PatchAsync<T>(requestUri, null, default).ConfigureAwait(false);

		/// <inheritdoc cref="PatchAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PatchAsync<T>(Uri requestUri, CancellationToken cancellationToken) => await this.PatchAsync<T>(requestUri, null, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="PatchAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> PatchAsync<T>(Uri requestUri, HttpContent content) => await this.PatchAsync<T>(requestUri, content, default).ConfigureAwait(false);

		/// <inheritdoc cref="PatchAsync{T}(Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> PatchAsync<T>(Uri requestUri, HttpContent content, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(new HttpMethod("PATCH"), requestUri, content, cancellationToken).ConfigureAwait(false);

		#endregion PATCH

		#region DELETE

		/// <inheritdoc cref="DeleteAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> DeleteAsync<T>(Uri requestUri) => await this.DeleteAsync<T>(requestUri, null, default).ConfigureAwait(false);

		/// <inheritdoc cref="DeleteAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> DeleteAsync<T>(Uri requestUri, CancellationToken cancellationToken) => await this.DeleteAsync<T>(requestUri, null, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="DeleteAsync{T}(Uri, HttpContent, CancellationToken)"/>
		public async Task<T> DeleteAsync<T>(Uri requestUri, HttpContent content) => await this.DeleteAsync<T>(requestUri, content, default).ConfigureAwait(false);

		/// <inheritdoc cref="DeleteAsync{T}(Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> DeleteAsync<T>(Uri requestUri, HttpContent content, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(HttpMethod.Delete, requestUri, content, cancellationToken).ConfigureAwait(false);

		#endregion DELETE

		#region Generic Execution

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri) => await this.ExecuteAsync<T>(method, requestUri, null, null, default).ConfigureAwait(false);

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(method, requestUri, null, null, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, HttpContent content) => await this.ExecuteAsync<T>(method, requestUri, content, null, default).ConfigureAwait(false);

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, HttpContent content, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(method, requestUri, content, null, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, Action<HttpRequestMessage> httpRequestMessageModifier) => await this.ExecuteAsync<T>(method, requestUri, null, httpRequestMessageModifier, default).ConfigureAwait(false);

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, Action<HttpRequestMessage> httpRequestMessageModifier, CancellationToken cancellationToken) => await this.ExecuteAsync<T>(method, requestUri, null, httpRequestMessageModifier, cancellationToken).ConfigureAwait(false);

		/// <inheritdoc cref="ExecuteAsync{T}(HttpMethod, Uri, HttpContent, Action{HttpRequestMessage}, CancellationToken)"/>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, HttpContent content, Action<HttpRequestMessage> httpRequestMessageModifier) => await this.ExecuteAsync<T>(method, requestUri, content, httpRequestMessageModifier, default).ConfigureAwait(false);

		/// <summary>
		/// Executes the specified request, returning a deserialized version of the response. 
		/// </summary>
		/// <param name="method">The HTTP method used.</param>
		/// <param name="requestUri">The absolute URI - may not be <c>null</c>.</param>
		/// <param name="content">The <see cref="HttpContent"/> to send in the request.</param>
		/// <param name="httpRequestMessageModifier">The <see cref="Action{T}"/> used to modify the request message.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <exception cref="ArgumentNullException"><paramref name="method"/> or <paramref name="requestUri"/> is <c>null</c>.</exception>
		/// <exception cref="HttpRequestException">The request failed.</exception>
		public async Task<T> ExecuteAsync<T>(HttpMethod method, Uri requestUri, HttpContent content, Action<HttpRequestMessage> httpRequestMessageModifier, CancellationToken cancellationToken)
		{
			// The response is disposed when this block exits, including when deserialization
			// throws, so the deserializer must finish reading the content before returning. A
			// returned object must not keep a lazy reference to the content stream. Any exception
			// from sending, including the HttpRequestException named above, propagates from the
			// base ExecuteAsync before deserialization starts.
			using (HttpResponseMessage httpResponseMessage = await this.ExecuteAsync(method, requestUri, content, httpRequestMessageModifier, cancellationToken).ConfigureAwait(false))
			{
				// Deserialization runs on every response this call returns, whatever its status
				// code. The same cancellation token is passed on, so cancelling can stop either
				// the send or the read of the body. A content that is null or empty is passed
				// unchanged to the deserializer, which decides the result.
				return await this.DeserializeAsync<T>(httpResponseMessage.Content, cancellationToken).ConfigureAwait(false);
			}
		}

		#endregion Generic Execution
	}
}
