// Stand-in for Azure.AI.DocumentIntelligence 1.0.0 (Azure's cloud OCR client, not served; its Azure.Core types
// come from the served Azure.Core package). A plain stand-in with no network: the client checks its arguments
// and every classify/analyze call ends as the real client ends when the service cannot be reached, with a
// RequestFailedException (status 503), so the caller's own error path runs. Only the members the code uses.
namespace Azure.AI.DocumentIntelligence
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Azure;

    public enum DocumentFieldType { String }

    public class DocumentField
    {
        internal DocumentField() { }
        public DocumentFieldType FieldType { get; internal set; }
        public string Content { get; internal set; }
        public float? Confidence { get; internal set; }
        public string ValueString { get; internal set; }
    }

    public class AnalyzedDocument
    {
        internal AnalyzedDocument() { }
        public string DocumentType { get; internal set; }
        public float Confidence { get; internal set; }
        public IReadOnlyDictionary<string, DocumentField> Fields { get; internal set; } = new Dictionary<string, DocumentField>();
    }

    public class AnalyzeResult
    {
        internal AnalyzeResult() { }
        public string Content { get; internal set; } = "";
        public IReadOnlyList<AnalyzedDocument> Documents { get; internal set; } = new AnalyzedDocument[0];
    }

    public class ClassifyDocumentOptions
    {
        public ClassifyDocumentOptions(string classifierId, BinaryData bytesSource)
        {
            ClassifierId = classifierId ?? throw new ArgumentNullException(nameof(classifierId));
            BytesSource = bytesSource ?? throw new ArgumentNullException(nameof(bytesSource));
        }

        public string ClassifierId { get; }
        public BinaryData BytesSource { get; }
    }

    public class DocumentIntelligenceClient
    {
        private readonly Uri endpoint;

        public DocumentIntelligenceClient(Uri endpoint, AzureKeyCredential credential)
        {
            this.endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            if (credential == null) throw new ArgumentNullException(nameof(credential));
        }

        public Task<Operation<AnalyzeResult>> ClassifyDocumentAsync(WaitUntil waitUntil, ClassifyDocumentOptions options, CancellationToken cancellationToken = default)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            return Unavailable(cancellationToken);
        }

        public Task<Operation<AnalyzeResult>> AnalyzeDocumentAsync(WaitUntil waitUntil, string modelId, BinaryData bytesSource, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrEmpty(modelId)) throw new ArgumentException("Value cannot be an empty string.", nameof(modelId));
            if (bytesSource == null) throw new ArgumentNullException(nameof(bytesSource));
            return Unavailable(cancellationToken);
        }

        /// <summary>
        /// Every classify or analyze call ends here: the returned task always faults with a
        /// RequestFailedException of status 503 and no request is sent, whereas the real client
        /// calls the service. The waitUntil argument is ignored.
        /// </summary>
        private Task<Operation<AnalyzeResult>> Unavailable(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var source = new TaskCompletionSource<Operation<AnalyzeResult>>();
            source.SetException(new RequestFailedException(503, "Azure AI Document Intelligence (" + endpoint.Host + ") is not available in this build: no cloud OCR service is reachable."));
            return source.Task;
        }
    }
}
