/*
 * Tests that a NanoHTTPD server hands each connection to the async runner it is given and opens
 * its socket through its configured server socket factory. The runner subclasses and the factory
 * wrapper only count calls before deferring to the base or wrapped behaviour, so the tests can
 * compare those counts with the number of requests sent.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Java.Util.Concurrent;
using Org.Nanohttpd.Protocols.Http;
using Org.Nanohttpd.Protocols.Http.Response;
using Org.Nanohttpd.Protocols.Http.Threading;
using Org.Nanohttpd.Util;
using Xunit;
using static BackEnd.Tests.Support;

namespace BackEnd.Tests
{
    /// <summary>
    /// Counts the threads the default runner creates; Interlocked keeps the increment atomic while
    /// the test thread reads the count.
    /// </summary>
    class CountingRunner : DefaultAsyncRunner
    {
        public int ThreadsMade;

        public long Requests => RequestCount;

        protected override Java.Lang.Thread CreateThread(ClientHandler p0)
        {
            Interlocked.Increment(ref ThreadsMade);
            return base.CreateThread(p0);
        }
    }

    /// <summary>
    /// Counts Exec calls on a runner that hands client handlers to the executor service passed to
    /// its constructor.
    /// </summary>
    class CountingPoolRunner : NanoHTTPDRunner
    {
        public int Executed;

        public CountingPoolRunner(IExecutorService executorService) : base(executorService)
        {
        }

        public override void Exec(ClientHandler p0)
        {
            Interlocked.Increment(ref Executed);
            base.Exec(p0);
        }
    }

    /// <summary>
    /// Counts Create calls and returns whatever the wrapped factory returns.
    /// </summary>
    class CountingSocketFactory : Java.Lang.Object, IFactoryThrowing
    {
        readonly IFactoryThrowing inner;
        public int Calls;

        public CountingSocketFactory(IFactoryThrowing inner)
        {
            this.inner = inner;
        }

        public Java.Lang.Object Create()
        {
            Calls++;
            return inner.Create();
        }
    }

    public class RunnerTests
    {
        /// <summary>
        /// Uses ListeningPort, the port the started server actually bound.
        /// </summary>
        static async Task<string> Get(NanoHTTPD server) => await Http.GetStringAsync($"http://127.0.0.1:{server.ListeningPort}/");

        [Fact]
        public async Task DefaultRunnerCountsRequestsAndEmptiesWhenDone()
        {
            var runner = new CountingRunner();
            var server = new SessionServer(s => Response.NewFixedLengthResponse("ok"));
            server.SetAsyncRunner(runner);
            server.Start();
            try
            {
                // The requests are sent one after another, and the asserts below expect one
                // counted request and one created thread per request.
                for (int i = 0; i < 3; i++)
                    Assert.Equal("ok", await Get(server));
                Assert.Equal(3, runner.Requests);
                Assert.Equal(3, runner.ThreadsMade);
                // A handler may leave Running after its client already has the response, so this
                // waits up to five seconds; if the wait times out, Assert.Empty fails.
                SpinWait.SpinUntil(() => runner.Running.Count == 0, 5000);
                Assert.Empty(runner.Running);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public async Task NanoHttpdRunnerServesOverAFixedPool()
        {
            var server = new SessionServer(s => Response.NewFixedLengthResponse("pooled"));
            // Two pool threads serve three concurrent requests, so a request can find both threads
            // busy; all three must still be answered, each through one Exec call.
            var runner = new CountingPoolRunner(Executors.NewFixedThreadPool(2));
            server.SetAsyncRunner(runner);
            server.Start();
            try
            {
                var answers = await Task.WhenAll(Get(server), Get(server), Get(server));
                Assert.All(answers, a => Assert.Equal("pooled", a));
                Assert.Equal(3, runner.Executed);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public async Task ServerSocketFactoryHandedInIsUsedToStart()
        {
            var server = new SessionServer(s => Response.NewFixedLengthResponse("ok"));
            Assert.NotNull(server.TempFileManagerFactory);
            // Wrapping the existing factory keeps a working socket while counting; Start is
            // expected to call Create exactly once.
            var factory = new CountingSocketFactory(server.ServerSocketFactory);
            server.ServerSocketFactory = factory;
            server.Start();
            try
            {
                Assert.Equal(1, factory.Calls);
                Assert.Equal("ok", await Get(server));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
