/*
 * The rules, branches and error paths that the jobs rest on, through the same joins as JobTests.
 */
namespace NRControlViewerTests
{
    public class ErrorPathTests
    {
        [Xunit.Fact]
        public void ConnectFailsWhenNothingListensOrTheLoginDiffers()
        {
            using (Link link = new Link())
            {
                Xunit.Assert.False(link.Viewer.Connect("localhost", link.Port, ""));
                Xunit.Assert.True(link.Host.StartListening(link.Port));
                link.Host.LoginUserName = "operator";
                link.Viewer.LoginUserName = "stranger";
                Xunit.Assert.False(link.Viewer.Connect("localhost", link.Port, ""));
                Xunit.Assert.False(link.Viewer.Connected);
                link.Viewer.LoginUserName = "operator";
                Xunit.Assert.True(link.Viewer.Connect("localhost", link.Port, ""));
            }
        }

        [Xunit.Fact]
        public void ConnectViaServerRaisesTheFailureThatHappened()
        {
            using (Link link = new Link())
            {
                System.Collections.Concurrent.ConcurrentQueue<string> failures = new System.Collections.Concurrent.ConcurrentQueue<string>();
                link.Viewer.OnConnectViaServerFailed += (s, e) => failures.Enqueue("gate");
                link.Viewer.OnQueryHostFailed += (s, e) => failures.Enqueue("query");
                link.Viewer.OnPassthroughRouteFailed += (s, e) => failures.Enqueue("route");
                int gatePort;
                using (NRControlViewerStubs.GateServerStandIn gate = new NRControlViewerStubs.GateServerStandIn(System.Net.IPAddress.Loopback, 0))
                {
                    gatePort = gate.Port;
                    gate.Register("gone", System.Net.IPAddress.Loopback, link.Port);
                    Xunit.Assert.False(link.Viewer.ConnectViaServer("localhost", gatePort, "nobody", ""));
                    Xunit.Assert.False(link.Viewer.ConnectViaServer("localhost", gatePort, "gone", ""));
                }
                Xunit.Assert.False(link.Viewer.ConnectViaServer("localhost", gatePort, "gone", ""));
                Xunit.Assert.Equal(new[] { "query", "route", "gate" }, failures.ToArray());
            }
        }

        [Xunit.Fact]
        public void TransferSkipsAndFailsByTheRules()
        {
            using (Link link = new Link())
            {
                System.Collections.Concurrent.ConcurrentQueue<string> failed = new System.Collections.Concurrent.ConcurrentQueue<string>();
                link.Viewer.OnTransferFile += (s, e) => e.bContinue = !((NRControlViewerStubs.QueuedFile)e.pInfo).From.EndsWith(".skip");
                link.Viewer.OnTransferFileFailed += (s, e) => failed.Enqueue(System.IO.Path.GetFileName(((NRControlViewerStubs.QueuedFile)e.pInfo).From));
                link.Connect();
                System.IO.File.WriteAllText(link.File("a.skip"), "skipped");
                System.IO.File.WriteAllText(link.File("b.txt"), "new");
                System.IO.File.WriteAllText(link.File("b.old"), "old");
                System.IO.File.WriteAllText(link.File("c.txt"), "replaces");
                System.IO.File.WriteAllText(link.File("c.old"), "old");
                link.Viewer.FileQueue.Add(link.File("a.skip"), link.File("a.copy"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
                link.Viewer.FileQueue.Add(link.File("missing.txt"), link.File("missing.copy"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
                link.Viewer.FileQueue.Add(link.File("b.txt"), link.File("b.old"), NRControlViewerLib.enumDIRECTION.PUTFILE, false);
                link.Viewer.FileQueue.Add(link.File("c.txt"), link.File("c.old"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
                link.Viewer.FileQueue.Add(link.File("missing.get"), link.File("missing.got"), NRControlViewerLib.enumDIRECTION.GETFILE, true);
                link.Viewer.SendFiles();
                Xunit.Assert.True(Link.Wait(() => failed.Count == 3 && Link.ReadOrNull(link.File("c.old")) == "replaces"));
                Xunit.Assert.Equal(new[] { "b.txt", "missing.get", "missing.txt" }, System.Linq.Enumerable.OrderBy(failed, f => f));
                Xunit.Assert.False(System.IO.File.Exists(link.File("a.copy")));
                Xunit.Assert.Equal("old", System.IO.File.ReadAllText(link.File("b.old")));
            }
        }

        [Xunit.Fact]
        public void DeleteAllEmptiesTheQueue()
        {
            using (Link link = new Link())
            {
                int announced = 0;
                link.Viewer.OnTransferFile += (s, e) => announced++;
                link.Connect();
                link.Viewer.FileQueue.Add(link.File("a.txt"), link.File("b.txt"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
                link.Viewer.FileQueue.DeleteAll();
                link.Viewer.SendFiles();
                Xunit.Assert.Equal(0, announced);
            }
        }

        [Xunit.Fact]
        public void StartRecordingFailsOnAPathThatCannotBeCreated()
        {
            using (Link link = new Link())
            {
                Xunit.Assert.False(link.Host.StartRecording(link.File(System.IO.Path.Combine("no-such-dir", "record.bin"))));
                Xunit.Assert.False(link.Host.InRecordingMode);
            }
        }

        [Xunit.Fact]
        public void EventProviderRemovesOnlyTheGivenHandler()
        {
            using (Link link = new Link())
            {
                NRControlViewerLib._IRViewerEvents_Event provider = NRControlViewerStubs.ControlHost.CreateEventProvider(link.ViewerControl);
                int first = 0, second = 0;
                NRControlViewerLib._IRViewerEvents_OnReceiveDataEventHandler one = (id, text) => first++;
                provider.OnReceiveData -= one;
                provider.OnReceiveData += one;
                provider.OnReceiveData += (id, text) => second++;
                provider.OnReceiveData -= one;
                link.Connect();
                link.Host.SendMessage(1, "");
                link.Host.SendMessage(2, "");
                Xunit.Assert.True(Link.Wait(() => second == 2));
                Xunit.Assert.Equal(0, first);
            }
        }
    }
}
