/*
 * One short test for each job of the library, each through AxRViewer joined to a control
 * stand-in, or through RViewerClass's event provider for direct interop users.
 */
namespace NRControlViewerTests
{
    public class JobTests
    {
        [Xunit.Fact]
        public void ListenTakesThePortUntilStopped()
        {
            using (Link link = new Link())
            {
                Xunit.Assert.True(link.Host.StartListening(link.Port));
                Xunit.Assert.True(link.Host.InListeningMode);
                Xunit.Assert.False(link.Viewer.StartListening(link.Port));
                link.Host.StopListening();
                Xunit.Assert.False(link.Host.InListeningMode);
                Xunit.Assert.True(link.Viewer.StartListening(link.Port));
            }
        }

        [Xunit.Fact]
        public void ConnectRaisesOnConnectedOnBothSides()
        {
            using (Link link = new Link())
            {
                int connected = 0;
                link.Host.OnConnected += (s, e) => System.Threading.Interlocked.Increment(ref connected);
                link.Viewer.OnConnected += (s, e) => System.Threading.Interlocked.Increment(ref connected);
                link.Connect();
                Xunit.Assert.True(Link.Wait(() => connected == 2));
                Xunit.Assert.True(link.Viewer.Connected);
            }
        }

        [Xunit.Fact]
        public void ConnectViaServerReachesTheRegisteredHost()
        {
            using (Link link = new Link())
            using (NRControlViewerStubs.GateServerStandIn gate = new NRControlViewerStubs.GateServerStandIn(System.Net.IPAddress.Loopback, 0))
            {
                gate.Register("desk", System.Net.IPAddress.Loopback, link.Port);
                Xunit.Assert.True(link.Host.StartListening(link.Port));
                Xunit.Assert.True(link.Viewer.ConnectViaServer("localhost", gate.Port, "desk", ""));
                Xunit.Assert.True(Link.Wait(() => link.Host.Connected));
                string received = null;
                link.Host.OnReceiveData += (s, e) => received = e.bstrMessage;
                link.Viewer.SendMessage(1, "through the gate");
                Xunit.Assert.True(Link.Wait(() => received == "through the gate"));
            }
        }

        [Xunit.Fact]
        public void BreakEndsTheLinkOnBothSides()
        {
            using (Link link = new Link())
            {
                int broken = 0;
                link.Host.OnBreak += (s, e) => System.Threading.Interlocked.Increment(ref broken);
                link.Viewer.OnBreak += (s, e) => System.Threading.Interlocked.Increment(ref broken);
                link.Connect();
                link.Viewer.Break();
                Xunit.Assert.True(Link.Wait(() => broken == 2));
                Xunit.Assert.False(link.Viewer.Connected);
                Xunit.Assert.False(link.Host.Connected);
            }
        }

        [Xunit.Fact]
        public void SendMessageArrivesWithItsId()
        {
            using (Link link = new Link())
            {
                AxNRControlViewerLib._IRViewerEvents_OnReceiveDataEvent received = null;
                link.Host.OnReceiveData += (s, e) => received = e;
                link.Connect();
                link.Viewer.SendMessage(42, "hello host");
                Xunit.Assert.True(Link.Wait(() => received != null));
                Xunit.Assert.Equal(42, received.lID);
                Xunit.Assert.Equal("hello host", received.bstrMessage);
            }
        }

        [Xunit.Fact]
        public void SendRawDataArrivesInThePeersMemory()
        {
            using (Link link = new Link())
            {
                byte[] received = null;
                link.Host.OnReceiveRawData += (s, e) =>
                {
                    byte[] data = new byte[e.lSize];
                    System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(e.lPointer), data, 0, e.lSize);
                    received = data;
                };
                link.Connect();
                System.IntPtr memory = NRControlViewerStubs.LowMemory.Allocate(5);
                System.Runtime.InteropServices.Marshal.Copy(new byte[] { 9, 8, 7, 6, 5 }, 0, memory, 5);
                Xunit.Assert.True(link.Viewer.SendRawData(memory.ToInt32(), 4));
                Xunit.Assert.True(Link.Wait(() => received != null));
                Xunit.Assert.Equal(new byte[] { 9, 8, 7, 6 }, received);
                NRControlViewerStubs.LowMemory.Free(memory, 5);
            }
        }

        [Xunit.Fact]
        public void ViewerLearnsTheHostsScreenAndItsUpdates()
        {
            using (Link link = new Link())
            {
                bool resized = false;
                AxNRControlViewerLib._IRViewerEvents_OnRefreshRegionEvent region = null;
                link.Viewer.OnResolutionChange += (s, e) => resized = true;
                link.Viewer.OnRefreshRegion += (s, e) => region = region ?? e;
                link.Viewer.RefreshRegionNotify = true;
                link.Connect();
                System.Drawing.Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                Xunit.Assert.True(resized);
                Xunit.Assert.Equal(screen.Width, link.Viewer.RemoteScreenWidth);
                Xunit.Assert.Equal(screen.Height, link.Viewer.RemoteScreenHeight);
                Xunit.Assert.True(Link.Wait(() => region != null));
                Xunit.Assert.Equal(screen.Width, region.lWidth);
                Xunit.Assert.True(link.Viewer.Frames > 0);
                NRControlViewerStubs.PictureStandIn picture = (NRControlViewerStubs.PictureStandIn)((NRControlViewerLib.IRViewer)link.ViewerControl).GetPicture(10, 20, 64, 48);
                Xunit.Assert.Equal(new System.Drawing.Size(64, 48), picture.Bitmap.Size);
            }
        }

        [Xunit.Fact]
        public void SendFilesPutsAndGetsEachQueuedFile()
        {
            using (Link link = new Link())
            {
                int announced = 0;
                link.Viewer.OnTransferFile += (s, e) => announced++;
                link.Connect();
                System.IO.File.WriteAllText(link.File("put.txt"), "put");
                System.IO.File.WriteAllText(link.File("get.txt"), "get");
                link.Viewer.FileQueue.Add(link.File("put.txt"), link.File("put.copy"), NRControlViewerLib.enumDIRECTION.PUTFILE, false);
                link.Viewer.FileQueue.Add(link.File("get.txt"), link.File("get.copy"), NRControlViewerLib.enumDIRECTION.GETFILE, false);
                link.Viewer.SendFiles();
                Xunit.Assert.Equal(2, announced);
                Xunit.Assert.True(Link.Wait(() => Link.ReadOrNull(link.File("put.copy")) == "put" && Link.ReadOrNull(link.File("get.copy")) == "get"));
            }
        }

        [Xunit.Fact]
        public void SendCADReachesThePeer()
        {
            using (Link link = new Link())
            {
                link.Connect();
                int before = link.Host.ReceivedBytes;
                link.Viewer.SendCAD();
                Xunit.Assert.True(Link.Wait(() => link.Host.ReceivedBytes > before));
            }
        }

        [Xunit.Fact]
        public void RecordingWritesWhatArrives()
        {
            using (Link link = new Link())
            {
                link.Connect();
                Xunit.Assert.True(link.Host.StartRecording(link.File("record.bin")));
                Xunit.Assert.True(link.Host.InRecordingMode);
                int before = link.Host.ReceivedBytes;
                link.Viewer.SendCAD();
                Xunit.Assert.True(Link.Wait(() => link.Host.ReceivedBytes > before));
                link.Host.StopRecording();
                Xunit.Assert.False(link.Host.InRecordingMode);
                Xunit.Assert.True(new System.IO.FileInfo(link.File("record.bin")).Length > 0);
            }
        }

        [Xunit.Fact]
        public void SettingsReadBackThroughTheWrapper()
        {
            using (Link link = new Link())
            {
                AxNRControlViewerLib.AxRViewer v = link.Viewer;
                v.Stretch = v.Operable = v.SupportDropFiles = v.Tracked = v.NeverShowScrollBar = true;
                v.Style = NRControlViewerLib.enumSTYLE.KEEPCURRENTCONNECTION;
                v.LoginUserName = "operator";
                v.LoginPassword = "secret";
                v.ReceivedBytes = 3;
                v.License = "";
                Xunit.Assert.True(v.Stretch && v.Operable && v.SupportDropFiles && v.Tracked && v.NeverShowScrollBar);
                Xunit.Assert.Equal(NRControlViewerLib.enumSTYLE.KEEPCURRENTCONNECTION, v.Style);
                Xunit.Assert.Equal("operator", v.LoginUserName);
                Xunit.Assert.Equal("secret", v.LoginPassword);
                Xunit.Assert.Equal(3, v.ReceivedBytes);
            }
        }

        [Xunit.Fact]
        public void WrapperWithoutAControlThrowsOnEveryMember()
        {
            AxNRControlViewerLib.AxRViewer wrapper = new AxNRControlViewerLib.AxRViewer();
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            int checkedMembers = 0;
            foreach (System.Reflection.MethodInfo m in typeof(AxNRControlViewerLib.AxRViewer).GetMethods(own))
            {
                if (m.Name.StartsWith("add_") || m.Name.StartsWith("remove_"))
                    continue;
                object[] args = System.Array.ConvertAll(m.GetParameters(), p => p.ParameterType.IsValueType ? System.Activator.CreateInstance(p.ParameterType) : null);
                System.Reflection.TargetInvocationException thrown = Xunit.Assert.Throws<System.Reflection.TargetInvocationException>(() => m.Invoke(wrapper, args));
                Xunit.Assert.IsType<System.Windows.Forms.AxHost.InvalidActiveXStateException>(thrown.InnerException);
                checkedMembers++;
            }
            Xunit.Assert.Equal(41, checkedMembers);
        }

        [Xunit.Fact]
        public void EventProviderRunsAnAddedHandler()
        {
            using (Link link = new Link())
            {
                NRControlViewerLib._IRViewerEvents_Event provider = NRControlViewerStubs.ControlHost.CreateEventProvider(link.ViewerControl);
                string received = null;
                provider.OnReceiveData += (id, text) => received = id + " " + text;
                link.Connect();
                link.Host.SendMessage(8, "hello viewer");
                Xunit.Assert.True(Link.Wait(() => received == "8 hello viewer"));
            }
        }
    }
}
