// Stand-in for the generated Google.Apis.Gmail.v1 client: only what JALRABEXEmail calls, i.e.
// GmailService with its scopes and users.messages.send, built on the real Google.Apis runtime
// (BaseClientService / ClientServiceRequest), so Execute posts to the Gmail REST API.
using System.Collections.Generic;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using Newtonsoft.Json;

namespace Google.Apis.Gmail.v1
{
    public class GmailService : BaseClientService
    {
        public GmailService(Initializer initializer) : base(initializer)
        {
            Users = new UsersResource(this);
        }

        public override IList<string> Features { get { return new string[0]; } }
        public override string Name { get { return "gmail"; } }
        public override string BaseUri { get { return "https://gmail.googleapis.com/"; } }
        public override string BasePath { get { return ""; } }

        public virtual UsersResource Users { get; private set; }

        /// <summary>
        /// This stub has only four of the library's scope constants; others, such as GmailReadonly,
        /// are absent.
        /// </summary>
        public class Scope
        {
            public const string GmailSend = "https://www.googleapis.com/auth/gmail.send";
            public const string GmailCompose = "https://www.googleapis.com/auth/gmail.compose";
            public const string GmailModify = "https://www.googleapis.com/auth/gmail.modify";
            public const string MailGoogleCom = "https://mail.google.com/";
        }
    }

    public class UsersResource
    {
        public UsersResource(IClientService service)
        {
            Messages = new MessagesResource(service);
        }

        public virtual MessagesResource Messages { get; private set; }

        public class MessagesResource
        {
            private readonly IClientService service;

            public MessagesResource(IClientService service)
            {
                this.service = service;
            }

            /// <summary>Sends the message (RFC 2822, base64url in Raw) as userId ("me" for the credential's user).</summary>
            public virtual SendRequest Send(Data.Message body, string userId)
            {
                return new SendRequest(service, body, userId);
            }

            public class SendRequest : ClientServiceRequest<Data.Message>
            {
                private readonly Data.Message body;

                public SendRequest(IClientService service, Data.Message body, string userId) : base(service)
                {
                    this.body = body;
                    UserId = userId;
                    InitParameters();
                }

                [RequestParameter("userId", RequestParameterType.Path)]
                public virtual string UserId { get; private set; }

                public override string MethodName { get { return "send"; } }
                public override string HttpMethod { get { return "POST"; } }
                public override string RestPath { get { return "gmail/v1/users/{userId}/messages/send"; } }

                protected override object GetBody() { return body; }

                protected override void InitParameters()
                {
                    base.InitParameters();
                    RequestParameters.Add("userId", new Parameter { Name = "userId", IsRequired = true, ParameterType = "path" });
                }
            }
        }
    }
}

namespace Google.Apis.Gmail.v1.Data
{
    /// <summary>
    /// The library's Message also has threadId, labelIds, snippet, payload and other fields; here
    /// only raw and id are kept from Gmail's reply.
    /// </summary>
    public class Message
    {
        [JsonProperty("raw")]
        public virtual string Raw { get; set; }

        [JsonProperty("id")]
        public virtual string Id { get; set; }
    }
}
