using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Org.Nanohttpd.Protocols.Http;
using Org.Nanohttpd.Protocols.Http.Request;
using Org.Nanohttpd.Protocols.Http.Response;
using Xunit;
using static BackEnd.Tests.Support;

namespace BackEnd.Tests
{
    class SessionServer : NanoHTTPD
    {
        readonly Func<IHTTPSession, Response> answer;

        /// <summary>
        /// Port 0 lets the operating system pick a free port; the chosen one can only be read from
        /// ListeningPort once the server has started.
        /// </summary>
        public SessionServer(Func<IHTTPSession, Response> answer) : base("127.0.0.1", 0)
        {
            this.answer = answer;
        }

        /// <summary>
        /// Whatever the lambda returns is the whole answer, so each test decides status, type and
        /// body per request.
        /// </summary>
        public override Response Serve(IHTTPSession session) => answer(session);
    }

    /// <summary>
    /// Has no Serve override, so the 404 asserted below comes from the base class's own answer.
    /// </summary>
    class PlainServer : NanoHTTPD
    {
        public PlainServer() : base("127.0.0.1", 0)
        {
        }
    }

    public class BindingServerTests
    {
        /// <summary>
        /// Reads ListeningPort on each call, so it only gives a usable URL after Start; before that
        /// the port is -1.
        /// </summary>
        static string Url(NanoHTTPD server, string path = "/") => $"http://127.0.0.1:{server.ListeningPort}{path}";

        [Fact]
        public async Task ServeAnswersFromTheSessionUntilStopped()
        {
            var server = new SessionServer(s => Response.NewFixedLengthResponse(
                $"{s.Method}|{s.Uri}|{s.Parms["a"]}|{string.Join(",", s.Parameters["a"])}|{s.QueryParameterString}|{s.Headers["x-test"]}|{s.RemoteIpAddress}"));
            Assert.Equal(-1, server.ListeningPort);
            Assert.False(server.WasStarted());

            server.Start();
            Assert.True(server.IsAlive);
            Assert.True(server.WasStarted());
            Assert.Equal("127.0.0.1", server.Hostname);
            var request = new HttpRequestMessage(HttpMethod.Get, Url(server, "/items/x?a=1&a=2"));
            request.Headers.Add("X-Test", "yes");
            var response = await Http.SendAsync(request);
            Assert.Equal("GET|/items/x|1|1,2|a=1&a=2|yes|127.0.0.1", await response.Content.ReadAsStringAsync());

            // Kept before Stop so the last request targets the same port; once stopped, the
            // connection is refused and HttpClient throws HttpRequestException.
            int port = server.ListeningPort;
            server.Stop();
            Assert.False(server.IsAlive);
            await Assert.ThrowsAsync<HttpRequestException>(() => Http.GetAsync($"http://127.0.0.1:{port}/"));
        }

        [Fact]
        public async Task ServerThatDoesNotServeAnswersNotFound()
        {
            var server = new PlainServer();
            server.StartPool(2);
            try
            {
                var response = await Http.GetAsync(Url(server));
                Assert.Equal(404, (int)response.StatusCode);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public async Task ParseBodyReadsJsonFormsAndUploads()
        {
            // Each route writes its own key, so one dictionary records all four requests; it is
            // read only after Stop, when every handler call has finished.
            var seen = new Dictionary<string, object>();
            var server = new SessionServer(s =>
            {
                var files = new Dictionary<string, string>();
                try
                {
                    // /upload is posted twice: once with a boundary, which fills "upload", and
                    // once without, where ParseBody throws and only "error" is written.
                    if (s.Uri == "/json")
                    {
                        s.ParseBody();
                        // ParseBody without a files map still reads the JSON body, which appears
                        // in PostData under the key "postData".
                        seen["json"] = s.PostData["postData"];
                    }
                    else if (s.Uri == "/form")
                    {
                        // The form was URL-encoded by FormUrlEncodedContent, so name arrives
                        // decoded as "a b", and tag, sent twice, appears as x,y in Parameters.
                        s.ParseBody(files);
                        seen["form"] = s.Parms["name"] + "|" + string.Join(",", s.Parameters["tag"]);
                    }
                    else
                    {
                        s.ParseBody(files);
                        // files maps the field name to a path holding the uploaded part's content,
                        // so reading that path gives "file body".
                        seen["upload"] = File.ReadAllText(files["file"]) + "|" + s.Parms["note"];
                    }
                }
                catch (NanoHTTPD.ResponseException e)
                {
                    // The exception's Status is kept as the object itself; the assertion compares
                    // it to Status.BadRequest by reference.
                    seen["error"] = e.Status;
                }
                // Every branch, including the error one, answers "done", so the client side never
                // fails.
                return Response.NewFixedLengthResponse("done");
            });
            server.Start();
            try
            {
                // Each post is awaited before the next, so the server handles them one after
                // another; their responses are not checked.
                await Http.PostAsync(Url(server, "/json"), new StringContent("{\"Tag\":\"CONNECT\"}", Encoding.UTF8, "application/json"));
                await Http.PostAsync(Url(server, "/form"), new FormUrlEncodedContent(new[] {
                    KeyValuePair.Create("name", "a b"), KeyValuePair.Create("tag", "x"), KeyValuePair.Create("tag", "y") }));
                // A hand-built multipart body with boundary XYZ: a plain field note=hi, then a
                // file part named file, closed by --XYZ--.
                var multipart = "--XYZ\r\nContent-Disposition: form-data; name=\"note\"\r\n\r\nhi\r\n"
                    + "--XYZ\r\nContent-Disposition: form-data; name=\"file\"; filename=\"a.txt\"\r\nContent-Type: text/plain\r\n\r\nfile body\r\n--XYZ--\r\n";
                var upload = new StringContent(multipart);
                upload.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data; boundary=XYZ");
                await Http.PostAsync(Url(server, "/upload"), upload);
                // The same body under a content type without a boundary parameter; per the last
                // assertion, ParseBody rejects it with Bad Request.
                var noBoundary = new StringContent(multipart);
                noBoundary.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data");
                await Http.PostAsync(Url(server, "/upload"), noBoundary);
            }
            finally
            {
                server.Stop();
            }

            Assert.Equal("{\"Tag\":\"CONNECT\"}", seen["json"]);
            Assert.Equal("a b|x,y", seen["form"]);
            Assert.Equal("file body|hi", seen["upload"]);
            Assert.Same(Status.BadRequest, seen["error"]);
        }

        [Fact]
        public async Task ResponsesCarryStatusTypeTextAndGzip()
        {
            var server = new SessionServer(s => Response.NewFixedLengthResponse(Status.Created, "application/json", "{\"ok\":true}"));
            server.Start();
            try
            {
                var response = await Http.GetAsync(Url(server));
                Assert.Equal(201, (int)response.StatusCode);
                // MediaType compares only the type, so a charset parameter added by the server
                // (e.g. "application/json; charset=UTF-8") does not break the check.
                Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
                Assert.Equal("{\"ok\":true}", await response.Content.ReadAsStringAsync());

                var request = new HttpRequestMessage(HttpMethod.Get, Url(server));
                // gzip is asked for explicitly. Since the asserted Content-Encoding header stays
                // on the response, the test decompresses the body itself with GZipStream.
                request.Headers.Add("Accept-Encoding", "gzip");
                var zipped = await Http.SendAsync(request);
                Assert.Contains("gzip", zipped.Content.Headers.ContentEncoding);
                using var reader = new StreamReader(new GZipStream(await zipped.Content.ReadAsStreamAsync(), CompressionMode.Decompress));
                Assert.Equal("{\"ok\":true}", reader.ReadToEnd());
            }
            finally
            {
                server.Stop();
            }

            // These checks need no running server and run after Stop.
            Assert.Equal(404, Status.NotFound.RequestStatus);
            Assert.Equal("Not Found", Status.NotFound.Description);
            Assert.Contains(Status.NotFound, Status.Values());
        }

        [Fact]
        public void MethodsAreLookedUpByName()
        {
            // Lookup gives null for an unknown name, while ValueOf throws; both return the shared
            // instance for a known one.
            Assert.Same(Method.Get, Method.Lookup("GET"));
            Assert.Same(Method.Post, Method.ValueOf("POST"));
            Assert.Null(Method.Lookup("BREW"));
            Assert.ThrowsAny<Exception>(() => Method.ValueOf("BREW"));
            Assert.Equal(16, Method.Values().Distinct().Count());
        }

        [Fact]
        public async Task CookiesAreReadSetAndDeleted()
        {
            string read = null;
            var names = new List<string>();
            var server = new SessionServer(s =>
            {
                read = s.Cookies.Read("session");
                // Iterates the cookies from the request header in the order sent, so the names
                // come out as "session", "old".
                for (var it = s.Cookies.Iterator(); it.HasNext();)
                    names.Add(it.Next().ToString());
                s.Cookies.Set("theme", "dark", 1);
                // Deleting sends a Set-Cookie with an empty value, which the client sees as a
                // header starting "old=;".
                s.Cookies.Delete("old");
                return Response.NewFixedLengthResponse("ok");
            });
            server.Start();
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, Url(server));
                request.Headers.Add("Cookie", "session=abc; old=1");
                var response = await Http.SendAsync(request);
                // Each Set-Cookie header is a separate value, so both the set and the deleted
                // cookie can be matched in the list.
                var setCookies = response.Headers.GetValues("Set-Cookie").ToList();
                Assert.Contains(setCookies, c => c.StartsWith("theme=dark;"));
                Assert.Contains(setCookies, c => c.StartsWith("old=;"));
            }
            finally
            {
                server.Stop();
            }
            Assert.Equal("abc", read);
            Assert.Equal(new[] { "session", "old" }, names);
        }
    }
}
