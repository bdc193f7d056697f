/*
 * Example: a form with two AxRViewer controls, each joined by ControlHost to a control stand-in.
 * The host listens, the viewer connects, and the two go through the jobs of the library: listen,
 * connect, message, raw data, remote screen, file transfer, Ctrl+Alt+Del, recording, settings,
 * break, connect via a gate, and RViewerClass-style events through the event provider. Each event
 * is printed with its arguments as it arrives.
 * Usage: Example [host [port [gatePort]]]; the host defaults to localhost, the ports to free ones.
 */
namespace Example
{
    public static class Program
    {
        private static System.IO.TextWriter output = System.Console.Out;

        public static int Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "localhost";
            int port = args.Length > 1 ? int.Parse(args[1]) : FreePort();
            int gatePort = args.Length > 2 ? int.Parse(args[2]) : FreePort();
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nrcontrolviewer-example");
            if (System.IO.Directory.Exists(dir))
                System.IO.Directory.Delete(dir, true);
            System.IO.Directory.CreateDirectory(dir);
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            AxNRControlViewerLib.AxRViewer hostViewer = Join(form, "host");
            AxNRControlViewerLib.AxRViewer viewer = Join(form, "viewer");
            NRControlViewerStubs.RViewerStandIn viewerControl = new NRControlViewerStubs.RViewerStandIn();
            NRControlViewerStubs.ControlHost.Attach(viewer, viewerControl);
            Join(viewer, "viewer");

            Print("no control: " + Try(() => new AxNRControlViewerLib.AxRViewer().Connected));
            Print("StartListening(" + port + ") = " + hostViewer.StartListening(port) + ", InListeningMode = " + hostViewer.InListeningMode);
            Print("StartListening(" + port + ") again, port in use = " + viewer.StartListening(port));
            Print("Connect to a port where nothing listens = " + viewer.Connect(host, FreePort(), ""));

            hostViewer.LoginUserName = viewer.LoginUserName = "operator";
            hostViewer.LoginPassword = viewer.LoginPassword = "secret";
            viewer.RefreshRegionNotify = true;
            Print("Connect(" + host + ", " + port + ") = " + viewer.Connect(host, port, "example") + ", Connected = " + viewer.Connected + "/" + hostViewer.Connected);
            Wait(() => viewer.Frames > 0);
            Print("RemoteScreen = " + viewer.RemoteScreenWidth + "x" + viewer.RemoteScreenHeight + ", Frames = " + viewer.Frames);
            NRControlViewerStubs.PictureStandIn picture = (NRControlViewerStubs.PictureStandIn)((NRControlViewerLib.IRViewer)viewerControl).GetPicture(10, 20, 64, 48);
            Print("GetPicture(10, 20, 64, 48) = " + picture.Bitmap.Width + "x" + picture.Bitmap.Height + " pixels, " + picture.Width + "x" + picture.Height + " HIMETRIC");

            viewer.SendMessage(7, "hello host");
            System.IntPtr memory = NRControlViewerStubs.LowMemory.Allocate(4);
            System.Runtime.InteropServices.Marshal.Copy(new byte[] { 1, 2, 3, 4 }, 0, memory, 4);
            Print("SendRawData(0x" + memory.ToInt32().ToString("x") + ", 4) = " + viewer.SendRawData(memory.ToInt32(), 4));

            string[] files = { "put.txt", "put.skip", "get.txt" };
            foreach (string f in files)
                System.IO.File.WriteAllText(System.IO.Path.Combine(dir, f), "content of " + f);
            viewer.FileQueue.Add(System.IO.Path.Combine(dir, "put.txt"), System.IO.Path.Combine(dir, "put.copy"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
            viewer.FileQueue.Add(System.IO.Path.Combine(dir, "put.skip"), System.IO.Path.Combine(dir, "skip.copy"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
            viewer.FileQueue.Add(System.IO.Path.Combine(dir, "missing.txt"), System.IO.Path.Combine(dir, "missing.copy"), NRControlViewerLib.enumDIRECTION.PUTFILE, true);
            viewer.FileQueue.Add(System.IO.Path.Combine(dir, "get.txt"), System.IO.Path.Combine(dir, "put.txt"), NRControlViewerLib.enumDIRECTION.GETFILE, false);
            viewer.SendFiles();
            Wait(() => System.IO.File.Exists(System.IO.Path.Combine(dir, "put.copy")));
            Print("put.copy holds \"" + System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "put.copy")) + "\", skip.copy exists = " + System.IO.File.Exists(System.IO.Path.Combine(dir, "skip.copy")));
            viewer.FileQueue.Add(System.IO.Path.Combine(dir, "get.txt"), System.IO.Path.Combine(dir, "got.txt"), NRControlViewerLib.enumDIRECTION.GETFILE, true);
            viewer.FileQueue.DeleteAll();
            viewer.SendFiles();

            string record = System.IO.Path.Combine(dir, "record.bin");
            Print("StartRecording(" + record + ") = " + hostViewer.StartRecording(record) + ", InRecordingMode = " + hostViewer.InRecordingMode);
            int before = hostViewer.ReceivedBytes;
            viewer.SendCAD();
            Wait(() => hostViewer.ReceivedBytes > before);
            hostViewer.StopRecording();
            Print("SendCAD: host ReceivedBytes " + before + " -> " + hostViewer.ReceivedBytes + ", recorded " + new System.IO.FileInfo(record).Length + " bytes");
            Print("StartRecording on a path that cannot be created = " + hostViewer.StartRecording(System.IO.Path.Combine(dir, "no-such-dir", "record.bin")));

            viewer.Stretch = viewer.Operable = viewer.SupportDropFiles = viewer.Tracked = viewer.NeverShowScrollBar = true;
            viewer.Style = NRControlViewerLib.enumSTYLE.KEEPCURRENTCONNECTION;
            viewer.License = "";
            Print("settings: Stretch " + viewer.Stretch + ", Operable " + viewer.Operable + ", Style " + viewer.Style + ", SupportDropFiles " + viewer.SupportDropFiles + ", Tracked " + viewer.Tracked + ", NeverShowScrollBar " + viewer.NeverShowScrollBar + ", LoginUserName " + viewer.LoginUserName);

            NRControlViewerLib._IRViewerEvents_Event provider = NRControlViewerStubs.ControlHost.CreateEventProvider(viewerControl);
            provider.OnReceiveData += (id, text) => Print("[provider] OnReceiveData(" + id + ", " + text + ")");
            hostViewer.SendMessage(8, "hello viewer");
            Wait(() => false, 500);

            viewer.Break();
            Wait(() => !hostViewer.Connected);
            Print("Break: Connected = " + viewer.Connected + "/" + hostViewer.Connected);

            using (NRControlViewerStubs.GateServerStandIn gate = new NRControlViewerStubs.GateServerStandIn(System.Net.IPAddress.Any, gatePort))
            {
                System.Net.IPAddress hostAddress = System.Net.Dns.GetHostAddresses(host)[0];
                gate.Register("desk", hostAddress, port);
                gate.Register("gone", hostAddress, FreePort());
                Print("ConnectViaServer(desk) = " + viewer.ConnectViaServer(host, gatePort, "desk", "") + ", Connected = " + viewer.Connected);
                viewer.Break();
                Wait(() => !hostViewer.Connected);
                Print("ConnectViaServer(nobody) = " + viewer.ConnectViaServer(host, gatePort, "nobody", ""));
                Print("ConnectViaServer(gone) = " + viewer.ConnectViaServer(host, gatePort, "gone", ""));
            }
            Print("ConnectViaServer with no gate = " + viewer.ConnectViaServer(host, gatePort, "desk", ""));
            hostViewer.StopListening();
            Print("StopListening: InListeningMode = " + hostViewer.InListeningMode);
            return 0;
        }

        private static AxNRControlViewerLib.AxRViewer Join(System.Windows.Forms.Form form, string name)
        {
            AxNRControlViewerLib.AxRViewer wrapper = new AxNRControlViewerLib.AxRViewer();
            form.Controls.Add(wrapper);
            if (name == "host")
            {
                NRControlViewerStubs.ControlHost.Attach(wrapper, new NRControlViewerStubs.RViewerStandIn());
                Join(wrapper, name);
            }
            return wrapper;
        }

        private static void Join(AxNRControlViewerLib.AxRViewer w, string name)
        {
            w.OnConnected += (s, e) => Print("[" + name + "] OnConnected");
            w.OnResolutionChange += (s, e) => Print("[" + name + "] OnResolutionChange");
            w.OnBreak += (s, e) => Print("[" + name + "] OnBreak");
            w.OnConnectViaServerFailed += (s, e) => Print("[" + name + "] OnConnectViaServerFailed");
            w.OnQueryHostFailed += (s, e) => Print("[" + name + "] OnQueryHostFailed");
            w.OnPassthroughRouteFailed += (s, e) => Print("[" + name + "] OnPassthroughRouteFailed");
            w.OnReceiveData += (s, e) => Print("[" + name + "] OnReceiveData(" + e.lID + ", " + e.bstrMessage + ")");
            w.OnRefreshRegion += (s, e) => Print("[" + name + "] OnRefreshRegion(" + e.xPosition + ", " + e.yPosition + ", " + e.lWidth + ", " + e.lHeight + ")");
            w.OnReceiveRawData += (s, e) =>
            {
                byte[] data = new byte[e.lSize];
                System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(e.lPointer), data, 0, e.lSize);
                Print("[" + name + "] OnReceiveRawData(0x" + e.lPointer.ToString("x") + ", " + e.lSize + ") holds " + System.BitConverter.ToString(data));
            };
            w.OnTransferFile += (s, e) =>
            {
                NRControlViewerStubs.QueuedFile f = (NRControlViewerStubs.QueuedFile)e.pInfo;
                e.bContinue = !f.From.EndsWith(".skip");
                Print("[" + name + "] OnTransferFile(" + f.Direction + " " + f.From + " -> " + f.To + ", bContinue " + e.bContinue + ")");
            };
            w.OnTransferFileFailed += (s, e) =>
            {
                NRControlViewerStubs.QueuedFile f = (NRControlViewerStubs.QueuedFile)e.pInfo;
                Print("[" + name + "] OnTransferFileFailed(" + f.Direction + " " + f.From + " -> " + f.To + ")");
            };
        }

        private static void Print(string line)
        {
            lock (output)
                output.WriteLine(line);
        }

        private static string Try(System.Func<object> call)
        {
            try
            {
                return call().ToString();
            }
            catch (System.Exception e)
            {
                return e.GetType().Name + ": " + e.Message;
            }
        }

        private static void Wait(System.Func<bool> done, int milliseconds = 5000)
        {
            System.DateTime end = System.DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && System.DateTime.Now < end)
                System.Threading.Thread.Sleep(20);
        }

        private static int FreePort()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
