/*
 * Stand-in for the gate server that ConnectViaServer goes through, which is not on these machines.
 * It knows hosts by name (Register), and for each viewer's query answers 'N' when it does not know
 * the name, 'P' when it cannot reach the host, and 'O' when it can; then it relays the link both
 * ways until either side closes it.
 */
namespace NRControlViewerStubs
{
    public class GateServerStandIn : System.IDisposable
    {
        private readonly System.Net.Sockets.TcpListener listener;
        private readonly System.Collections.Generic.Dictionary<string, System.Net.IPEndPoint> hosts = new System.Collections.Generic.Dictionary<string, System.Net.IPEndPoint>();

        public GateServerStandIn(System.Net.IPAddress address, int port)
        {
            listener = new System.Net.Sockets.TcpListener(address, port);
            listener.Start();
            new System.Threading.Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get { return ((System.Net.IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Register(string name, System.Net.IPAddress address, int port)
        {
            lock (hosts)
                hosts[name] = new System.Net.IPEndPoint(address, port);
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    System.Net.Sockets.TcpClient c = listener.AcceptTcpClient();
                    new System.Threading.Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is System.ObjectDisposedException || e is System.InvalidOperationException)
            {
            }
        }

        private void Serve(System.Net.Sockets.TcpClient viewer)
        {
            System.Net.Sockets.TcpClient host = new System.Net.Sockets.TcpClient();
            try
            {
                byte type;
                string name = Wire.Reader(Wire.Read(viewer.GetStream(), out type)).ReadString();
                System.Net.IPEndPoint target;
                lock (hosts)
                    hosts.TryGetValue(name, out target);
                if (target == null)
                {
                    Wire.Write(viewer.GetStream(), (byte)'N', new byte[0]);
                    viewer.Close();
                    return;
                }
                try
                {
                    host.Connect(target);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Wire.Write(viewer.GetStream(), (byte)'P', new byte[0]);
                    viewer.Close();
                    return;
                }
                Wire.Write(viewer.GetStream(), (byte)'O', new byte[0]);
                new System.Threading.Thread(() => Relay(host, viewer)) { IsBackground = true }.Start();
                Relay(viewer, host);
            }
            catch (System.IO.IOException)
            {
                viewer.Close();
                host.Close();
            }
        }

        private static void Relay(System.Net.Sockets.TcpClient from, System.Net.Sockets.TcpClient to)
        {
            try
            {
                from.GetStream().CopyTo(to.GetStream());
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException || e is System.InvalidOperationException)
            {
            }
            from.Close();
            to.Close();
        }
    }
}
