// Stand-in for the community package OneSignal.RestAPIv3.Client (a REST client of the OneSignal push service,
// not served). A plain stand-in with no network: Notifications.Create checks the request as the service would
// (app id, recipients, content) and reports that nothing was delivered (no id, 0 recipients).
namespace OneSignal.RestAPIv3.Client
{
    using System;
    using OneSignal.RestAPIv3.Client.Resources.Notifications;

    public class OneSignalClient
    {
        public OneSignalClient(string apiKey, string apiUri = "https://onesignal.com/api/v1")
        {
            ApiKey = apiKey;
            ApiUri = apiUri;
            Notifications = new NotificationsResource(this);
        }

        public string ApiKey { get; }
        public string ApiUri { get; }
        public NotificationsResource Notifications { get; }
    }
}

namespace OneSignal.RestAPIv3.Client.Resources.Notifications
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public class NotificationCreateOptions
    {
        public Guid AppId { get; set; }
        public List<string> IncludeExternalUserIds { get; set; }
        public IDictionary<string, string> Headings { get; set; } = new Dictionary<string, string>();
        public IDictionary<string, string> Contents { get; set; } = new Dictionary<string, string>();
    }

    public class NotificationCreateResult
    {
        public string Id { get; set; }
        public int Recipients { get; set; }
    }

    public class NotificationsResource
    {
        private readonly OneSignalClient client;

        internal NotificationsResource(OneSignalClient client) { this.client = client; }

        /// <summary>
        /// This method sends nothing. After its checks it only writes a trace line and returns a
        /// result with a null id and 0 recipients, whereas the real client posts the notification
        /// to the OneSignal REST API.
        /// </summary>
        public NotificationCreateResult Create(NotificationCreateOptions options)
        {
            if (options == null) throw new ArgumentNullException(nameof(options));
            if (string.IsNullOrEmpty(client.ApiKey)) throw new InvalidOperationException("OneSignal REST API key is missing.");
            if (options.AppId == Guid.Empty) throw new ArgumentException("app_id is required.", nameof(options));
            if (options.IncludeExternalUserIds == null || options.IncludeExternalUserIds.Count == 0) throw new ArgumentException("No recipients.", nameof(options));
            if (options.Contents == null || options.Contents.Count == 0) throw new ArgumentException("contents is required.", nameof(options));
            Trace.WriteLine("OneSignal stand-in: notification to " + string.Join(",", options.IncludeExternalUserIds) + " not sent (no push service here).");
            return new NotificationCreateResult { Id = null, Recipients = 0 };
        }
    }
}
