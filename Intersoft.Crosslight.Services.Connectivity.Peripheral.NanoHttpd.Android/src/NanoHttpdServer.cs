/*
 * Runs an embedded NanoHTTPD server that takes POSTed JSON requests, passes them to a delegate and
 * answers with a JSON SocketResponse. Serve parses the body, reads the "postData" field and turns
 * it into a SocketRequest through ProcessPostBody. A request tagged CONNECT gets OK without
 * calling the delegate. Any other request goes to Handler, and its result or exception fills the
 * response. A body that is missing or not valid JSON gets an HTML page with this device's address
 * and port. Failures become an ERROR response that still has HTTP status 200, with message-only
 * fallbacks when the exception cannot be serialized.
 */
using System;
using System.Text;

using Org.Nanohttpd.Protocols.Http;
using Org.Nanohttpd.Protocols.Http.Response;

using Android.App;
using Android.Content;
using Android.Net.Wifi;
using Intersoft.Crosslight.Services.Connectivity.Android;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android
{
    public class NanoHttpdServer : NanoHTTPD
    {
        /// <summary>
        /// Called for every request that is not CONNECT; whatever object it returns becomes the
        /// Data of the JSON reply.
        /// </summary>
        private Func<SocketRequest, object> handler;

        public NanoHttpdServer(int port, Func<SocketRequest, object> handler)
            : base(port)
        {
            this.Handler = handler;
        }

        public NanoHttpdServer(string hostname, int port, Func<SocketRequest, object> handler)
            : base(hostname, port)
        {
            this.Handler = handler;
        }

        public NanoHttpdServer(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        public Func<SocketRequest, object> Handler
        {
            get { return handler; }
            set { handler = value; }
        }

        public override Response Serve(IHTTPSession httpSession)
        {
            try
            {
                // The body is parsed first so that PostData can be read after it.
                httpSession.ParseBody();
                string bodyText = string.Empty;
                if (httpSession.PostData != null)
                {
                    if (httpSession.PostData.ContainsKey("postData"))
                    {
                        bodyText = httpSession.PostData["postData"];
                    }
                }

                SocketRequest receivedRequest = ProcessPostBody(bodyText);
                if (receivedRequest != null)
                {
                    var socketResponse = new SocketResponse();
                    // A null Tag becomes "", so only a Tag whose text is exactly CONNECT skips the
                    // handler.
                    string tag = receivedRequest.Tag != null ? receivedRequest.Tag.ToString() : "";
                    if (tag == "CONNECT")
                    {
                        socketResponse.Status = "OK";
                    }
 
                    else
                    {
                        try
                        {
                            // If Handler is null, invoking it throws NullReferenceException, and
                            // that is reported as an ERROR response.
                            object response = Handler(receivedRequest);
                            socketResponse.Data = response;
                            socketResponse.Status = "OK";
                        }
                        catch (Exception ex)
                        {
                            socketResponse.Exception = ex;
                            socketResponse.Status = "ERROR";
                        }
                    }

                    try
                    {
                        string responseText = SimpleJson.SerializeObject(socketResponse);
                        // The HTTP status is always Ok; success or failure is carried only in the
                        // JSON Status field.
                        return Response.NewFixedLengthResponse(Status.Ok, "application/json", responseText);
                    }
                    catch (Exception ex)
                    {
                        // Not serializable: the catch below answers ERROR with the handler's error, else with this one.
                        throw socketResponse.Exception ?? ex;
                    }
                }
                else
                {
                    return GenerateDefaultResponse();
                }
            }
            catch (Exception ex)
            {
                SocketResponse socketResponse = new SocketResponse();
                socketResponse.Exception = ex;
                socketResponse.Status = "ERROR";
                string responseText = "";
                try
                {
                    responseText = SimpleJson.SerializeObject(socketResponse);
                }
                catch
                {
                    string message = "";
                    if (socketResponse.Exception != null)
                    {
                        // The first inner exception is also InnerException, so its message appears
                        // twice. For example, inner errors A and B give "A \nA \nB \n".
                        if (socketResponse.Exception is AggregateException)
                        {
                            AggregateException aggregate = socketResponse.Exception as AggregateException;
                            if (aggregate.InnerException != null)
                            {
                                message = message + aggregate.InnerException.Message + " \n";
                            }
                            if (aggregate.InnerExceptions != null)
                            {
                                foreach (Exception subException in aggregate.InnerExceptions)
                                {
                                    message = message + subException.Message + " \n";
                                }
                            }
                        }
                        else
                        {
                            message = socketResponse.Exception.Message + " \n";
                        }
                    }
                    try
                    {
                        // The retry uses a plain Exception that carries only the collected text,
                        // so the original type and inner details are dropped.
                        socketResponse.Exception = new Exception(message);
                        responseText = SimpleJson.SerializeObject(socketResponse);
                    }
                    catch
                    {
                        // This is the last fallback; if this serialization throws as well, the
                        // exception leaves Serve.
                        socketResponse.Exception = new Exception("Error when serializing response");
                        responseText = SimpleJson.SerializeObject(socketResponse);
                    }
                }
                return Response.NewFixedLengthResponse(Status.Ok, "application/json", responseText);
            }
        }

        /// <summary>
        /// Returns null for an empty body or text that does not deserialize; Serve then answers
        /// with the HTML page.
        /// </summary>
        private SocketRequest ProcessPostBody(string postBody)
        {
            if (!string.IsNullOrEmpty(postBody))
            {
                try
                {
                    return SimpleJson.DeserializeObject<SocketRequest>(postBody);
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        private Response GenerateDefaultResponse()
        {
            // A plain page for browsers or clients that do not send a SocketRequest, showing where
            // the server is listening.
            StringBuilder defaultResponse = new StringBuilder();
            defaultResponse.AppendLine("<html>");
            defaultResponse.AppendLine("<body>");
            defaultResponse.AppendLine("<h1>Hello Server</h1>");
            defaultResponse.AppendLine(string.Format("<h2>{0}:{1}</h2>", GetIpAddress(), ListeningPort));
            defaultResponse.AppendLine("</body>");
            defaultResponse.AppendLine("</html>");
            return Response.NewFixedLengthResponse(defaultResponse.ToString());
        }

        public string GetIpAddress()
        {
            WifiManager wifi = Application.Context.GetSystemService(Context.WifiService) as WifiManager;
            if (wifi != null)
            {
                int ip = wifi.ConnectionInfo.IpAddress;
                if (ip == 0) return NetworkUtility.GetLanIpAddress();

                return string.Concat(
                    (ip & 0xFF), ".",
                    ((ip >> 8) & 0xFF), ".",
                    ((ip >> 16) & 0xFF), ".",
                    ((ip >> 24) & 0xFF)
                );
            }
            else
                return NetworkUtility.GetLanIpAddress();
        }
    }
}
