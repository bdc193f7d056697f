/*
 * Test helper: two AxRViewer controls on a form, each joined by ControlHost to a control stand-in,
 * the way a user's program puts them on a form. The host side gets a free port to listen on.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NRControlViewerTests
{
    internal sealed class Link : System.IDisposable
    {
        public readonly AxNRControlViewerLib.AxRViewer Host = new AxNRControlViewerLib.AxRViewer();
        public readonly AxNRControlViewerLib.AxRViewer Viewer = new AxNRControlViewerLib.AxRViewer();
        public readonly NRControlViewerStubs.RViewerStandIn HostControl = new NRControlViewerStubs.RViewerStandIn();
        public readonly NRControlViewerStubs.RViewerStandIn ViewerControl = new NRControlViewerStubs.RViewerStandIn();
        public readonly int Port = FreePort();
        public readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nrcontrolviewer-tests-" + System.Guid.NewGuid().ToString("N"));
        private readonly System.Windows.Forms.Form form = new System.Windows.Forms.Form();

        public Link()
        {
            form.Controls.Add(Host);
            form.Controls.Add(Viewer);
            NRControlViewerStubs.ControlHost.Attach(Host, HostControl);
            NRControlViewerStubs.ControlHost.Attach(Viewer, ViewerControl);
            System.IO.Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// The host listens, the viewer connects, and both ends see the link.
        /// </summary>
        public void Connect()
        {
            Xunit.Assert.True(Host.StartListening(Port));
            Xunit.Assert.True(Viewer.Connect("localhost", Port, ""));
            Xunit.Assert.True(Wait(() => Host.Connected));
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(Dir, name);
        }

        /// <summary>
        /// A file's text, or null while it is missing or still being written.
        /// </summary>
        public static string ReadOrNull(string path)
        {
            try
            {
                return System.IO.File.ReadAllText(path);
            }
            catch (System.IO.IOException)
            {
                return null;
            }
        }

        public static bool Wait(System.Func<bool> done)
        {
            System.DateTime end = System.DateTime.Now.AddSeconds(10);
            while (!done() && System.DateTime.Now < end)
                System.Threading.Thread.Sleep(20);
            return done();
        }

        public static int FreePort()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The host breaks first, so its screen sender has stopped before the runner unloads the
        /// test domain (Mono aborts a thread inside GDI+ there with a fatal error).
        /// </summary>
        public void Dispose()
        {
            Host.Break();
            Viewer.Break();
            Host.StopListening();
            Host.StopRecording();
            System.IO.Directory.Delete(Dir, true);
        }
    }
}
