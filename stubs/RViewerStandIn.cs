/*
 * Stand-in for the NRControlViewer ActiveX control, which needs COM on Windows and is not on these
 * machines. It is not the control: it implements IRViewer, the IFileQueue behind FileQueue and the
 * _IRViewerEvents connection point in plain managed code, so that the library's own code can run
 * under Mono. Two instances talk over TCP, one listening and one connecting (directly or through
 * GateServerStandIn); every result and event comes from what happened on the socket, the files or
 * the memory. The listening side is the host: it sends its screen, and the viewer keeps a copy.
 */
namespace NRControlViewerStubs
{
    public class RViewerStandIn : NRControlViewerLib.IRViewer, System.Runtime.InteropServices.UCOMIConnectionPointContainer, System.Runtime.InteropServices.UCOMIConnectionPoint
    {
        private readonly System.Collections.Generic.Dictionary<int, NRControlViewerLib._IRViewerEvents> sinks = new System.Collections.Generic.Dictionary<int, NRControlViewerLib._IRViewerEvents>();
        private readonly System.Collections.Generic.Dictionary<int, QueuedFile> pending = new System.Collections.Generic.Dictionary<int, QueuedFile>();
        private readonly FileQueueStandIn queue = new FileQueueStandIn();
        private readonly object sendLock = new object();
        private readonly object screenLock = new object();
        private int lastCookie;
        private int lastTransfer;
        private string license;
        private System.Net.Sockets.TcpListener listener;
        /// <summary>
        /// The link to the peer; null when not connected. Drop nulls it once per link.
        /// </summary>
        private System.IO.Stream stream;
        /// <summary>
        /// The host's screen sender of the latest link; Drop waits for it to end.
        /// </summary>
        private System.Threading.Thread sharing;
        private System.IO.FileStream recording;
        /// <summary>
        /// The viewer's copy of the host's screen, filled by the regions the host sends.
        /// </summary>
        private System.Drawing.Bitmap screen;
        private int remoteScreenWidth;
        private int remoteScreenHeight;

        public bool Stretch { get; set; }
        public bool Operable { get; set; }
        public NRControlViewerLib.enumSTYLE Style { get; set; }
        public bool SupportDropFiles { get; set; }
        public string LoginUserName { get; set; }
        public string LoginPassword { get; set; }
        public bool RefreshRegionNotify { get; set; }
        public int Frames { get; set; }
        public int ReceivedBytes { get; set; }
        public bool Tracked { get; set; }
        public bool NeverShowScrollBar { get; set; }

        /// <summary>
        /// The key is kept as given; no licence key is made or checked here.
        /// </summary>
        public string License { set { license = value; } }

        public bool Connected { get { return stream != null; } }
        public int RemoteScreenWidth { get { return remoteScreenWidth; } }
        public int RemoteScreenHeight { get { return remoteScreenHeight; } }
        public bool InListeningMode { get { return listener != null; } }
        public bool InRecordingMode { get { return recording != null; } }
        public NRControlViewerLib.IFileQueue FileQueue { get { return queue; } }

        public bool StartListening(int lPort)
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Any, lPort);
            try
            {
                l.Start();
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
            listener = l;
            Run(() => Accept(l));
            return true;
        }

        public void StopListening()
        {
            System.Net.Sockets.TcpListener l = listener;
            listener = null;
            if (l != null)
                l.Stop();
        }

        public bool Connect(string bstrIP, int lPort, string bstrExtraData)
        {
            System.Net.Sockets.TcpClient c = new System.Net.Sockets.TcpClient();
            try
            {
                c.Connect(bstrIP, lPort);
            }
            catch (System.Net.Sockets.SocketException)
            {
                c.Close();
                return false;
            }
            return Join(c, bstrExtraData);
        }

        /// <summary>
        /// Asks the gate at bstrGateServer:lPort for bstrQuerHost. The gate answers 'N' when it does
        /// not know the host, 'P' when its route to the host fails, and 'O' when the route is open;
        /// from then on it relays the link both ways.
        /// </summary>
        public bool ConnectViaServer(string bstrGateServer, int lPort, string bstrQuerHost, string bstrExtraData)
        {
            System.Net.Sockets.TcpClient c = new System.Net.Sockets.TcpClient();
            byte answer;
            try
            {
                c.Connect(bstrGateServer, lPort);
                c.ReceiveTimeout = 5000;
                Wire.Write(c.GetStream(), (byte)'Q', Wire.Payload(w => w.Write(bstrQuerHost ?? "")));
                Wire.Read(c.GetStream(), out answer);
            }
            catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is System.IO.IOException)
            {
                c.Close();
                Raise(k => k.OnConnectViaServerFailed());
                return false;
            }
            if (answer == 'O')
                return Join(c, bstrExtraData);
            c.Close();
            if (answer == 'N')
                Raise(k => k.OnQueryHostFailed());
            else
                Raise(k => k.OnPassthroughRouteFailed());
            return false;
        }

        public void Break()
        {
            System.IO.Stream s = stream;
            if (s == null)
                return;
            Send((byte)'B', new byte[0]);
            Drop(s);
        }

        public void SendMessage(int lID, string bstrMessageText)
        {
            Send((byte)'M', Wire.Payload(w => { w.Write(lID); w.Write(bstrMessageText ?? ""); }));
        }

        public bool SendRawData(int lPointer, int lSize)
        {
            byte[] data = new byte[lSize];
            System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(lPointer), data, 0, lSize);
            return Send((byte)'R', data);
        }

        public void SendCAD()
        {
            Send((byte)'A', new byte[0]);
        }

        public stdole.IPictureDisp GetPicture(int xPosition, int yPosition, int lWidth, int lHeight)
        {
            lock (screenLock)
            {
                if (screen == null)
                    return null;
                return new PictureStandIn(screen.Clone(new System.Drawing.Rectangle(xPosition, yPosition, lWidth, lHeight), screen.PixelFormat));
            }
        }

        /// <summary>
        /// Takes every queued file. OnTransferFile may clear bContinue to skip one; a put whose
        /// source is missing or a get whose target exists without bDeleteExisting fails here, the
        /// rest fail when the peer answers 'X'.
        /// </summary>
        public void SendFiles()
        {
            foreach (QueuedFile f in queue.Take())
            {
                bool go = true;
                Raise(k => k.OnTransferFile(f, ref go));
                if (!go)
                    continue;
                int id = System.Threading.Interlocked.Increment(ref lastTransfer);
                lock (pending)
                    pending[id] = f;
                bool sent;
                if (f.Direction == NRControlViewerLib.enumDIRECTION.PUTFILE)
                    sent = System.IO.File.Exists(f.From) && Send((byte)'F', Wire.Payload(w => { w.Write(id); w.Write(f.To); w.Write(f.DeleteExisting); Wire.Bytes(w, System.IO.File.ReadAllBytes(f.From)); }));
                else
                    sent = (f.DeleteExisting || !System.IO.File.Exists(f.To)) && Send((byte)'G', Wire.Payload(w => { w.Write(id); w.Write(f.From); }));
                if (!sent)
                    Fail(id);
            }
        }

        public bool StartRecording(string bstrFileName)
        {
            try
            {
                recording = new System.IO.FileStream(bstrFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                return true;
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException || e is System.ArgumentException)
            {
                return false;
            }
        }

        public void StopRecording()
        {
            lock (sendLock)
            {
                if (recording != null)
                    recording.Close();
                recording = null;
            }
        }

        public void EnumConnectionPoints(out System.Runtime.InteropServices.UCOMIEnumConnectionPoints ppEnum)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The only connection point is the one for _IRViewerEvents; any other interface gets
        /// CONNECT_E_NOCONNECTION, as from a COM control.
        /// </summary>
        public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(NRControlViewerLib._IRViewerEvents).GUID)
                throw new System.Runtime.InteropServices.COMException("No connection point for this interface.", unchecked((int)0x80040200));
            ppCP = this;
        }

        public void GetConnectionInterface(out System.Guid pIID)
        {
            pIID = typeof(NRControlViewerLib._IRViewerEvents).GUID;
        }

        public void GetConnectionPointContainer(out System.Runtime.InteropServices.UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, (NRControlViewerLib._IRViewerEvents)pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
                sinks.Remove(dwCookie);
        }

        public void EnumConnections(out System.Runtime.InteropServices.UCOMIEnumConnections ppEnum)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Calls every advised sink. As with a COM sink's failing HRESULT, a sink's exception does
        /// not reach the link.
        /// </summary>
        private void Raise(System.Action<NRControlViewerLib._IRViewerEvents> call)
        {
            NRControlViewerLib._IRViewerEvents[] now;
            lock (sinks)
                now = new System.Collections.Generic.List<NRControlViewerLib._IRViewerEvents>(sinks.Values).ToArray();
            foreach (NRControlViewerLib._IRViewerEvents k in now)
            {
                try
                {
                    call(k);
                }
                catch (System.Exception)
                {
                }
            }
        }

        private static System.Threading.Thread Run(System.Threading.ThreadStart start)
        {
            System.Threading.Thread t = new System.Threading.Thread(start) { IsBackground = true };
            t.Start();
            return t;
        }

        private void Accept(System.Net.Sockets.TcpListener l)
        {
            try
            {
                while (true)
                    Welcome(l.AcceptTcpClient());
            }
            catch (System.Exception e) when (e is System.Net.Sockets.SocketException || e is System.ObjectDisposedException || e is System.InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// The host's half of the greeting: a viewer whose login names differ from the ones set
        /// here is refused.
        /// </summary>
        private void Welcome(System.Net.Sockets.TcpClient c)
        {
            try
            {
                c.ReceiveTimeout = 5000;
                byte type;
                byte[] hello = Receive(c.GetStream(), out type);
                System.IO.BinaryReader r = Wire.Reader(hello);
                r.ReadInt32();
                r.ReadInt32();
                if (type != 'H' || !Matches(LoginUserName, r.ReadString()) || !Matches(LoginPassword, r.ReadString()))
                {
                    c.Close();
                    return;
                }
                Wire.Write(c.GetStream(), (byte)'H', Hello(""));
                Begin(c, hello, true);
            }
            catch (System.IO.IOException)
            {
                c.Close();
            }
        }

        private static bool Matches(string mine, string theirs)
        {
            return string.IsNullOrEmpty(mine) || mine == theirs;
        }

        /// <summary>
        /// The viewer's half of the greeting: it sends its login names and waits for the host's.
        /// </summary>
        private bool Join(System.Net.Sockets.TcpClient c, string extra)
        {
            try
            {
                c.ReceiveTimeout = 5000;
                Wire.Write(c.GetStream(), (byte)'H', Hello(extra));
                byte type;
                byte[] hello = Receive(c.GetStream(), out type);
                if (type == 'H')
                {
                    Begin(c, hello, false);
                    return true;
                }
            }
            catch (System.IO.IOException)
            {
            }
            c.Close();
            return false;
        }

        private byte[] Hello(string extra)
        {
            System.Drawing.Rectangle b = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            return Wire.Payload(w => { w.Write(b.Width); w.Write(b.Height); w.Write(LoginUserName ?? ""); w.Write(LoginPassword ?? ""); w.Write(extra ?? ""); });
        }

        private void Begin(System.Net.Sockets.TcpClient c, byte[] hello, bool host)
        {
            System.IO.BinaryReader r = Wire.Reader(hello);
            remoteScreenWidth = r.ReadInt32();
            remoteScreenHeight = r.ReadInt32();
            lock (screenLock)
                screen = new System.Drawing.Bitmap(remoteScreenWidth, remoteScreenHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            c.ReceiveTimeout = 0;
            System.IO.Stream s = c.GetStream();
            stream = s;
            Raise(k => k.OnConnected());
            Raise(k => k.OnResolutionChange());
            Run(() => Listen(s));
            if (host)
                sharing = Run(() => Share(s));
        }

        /// <summary>
        /// Ends the link s once, whether Break, the peer's 'B' or a closed socket ends it; the
        /// screen sender has stopped before OnBreak is raised.
        /// </summary>
        private void Drop(System.IO.Stream s)
        {
            if (System.Threading.Interlocked.CompareExchange(ref stream, null, s) != s)
                return;
            s.Close();
            System.Threading.Thread t = sharing;
            if (t != null)
                t.Join();
            Raise(k => k.OnBreak());
        }

        private bool Send(byte type, byte[] payload)
        {
            lock (sendLock)
            {
                System.IO.Stream s = stream;
                if (s == null)
                    return false;
                try
                {
                    Wire.Write(s, type, payload);
                    return true;
                }
                catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads one frame, counts it in ReceivedBytes and writes it to the recording, if any.
        /// </summary>
        private byte[] Receive(System.IO.Stream s, out byte type)
        {
            byte[] payload = Wire.Read(s, out type);
            ReceivedBytes += payload.Length + 5;
            lock (sendLock)
            {
                if (recording != null)
                {
                    Wire.Write(recording, type, payload);
                    recording.Flush();
                }
            }
            return payload;
        }

        private void Listen(System.IO.Stream s)
        {
            try
            {
                byte type = 0;
                while (type != 'B')
                {
                    byte[] payload = Receive(s, out type);
                    Handle(type, Wire.Reader(payload));
                }
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
            {
            }
            Drop(s);
        }

        private void Handle(byte type, System.IO.BinaryReader r)
        {
            int id;
            switch ((char)type)
            {
                case 'M':
                    id = r.ReadInt32();
                    string text = r.ReadString();
                    Raise(k => k.OnReceiveData(id, text));
                    break;
                case 'R':
                    byte[] data = r.ReadBytes((int)r.BaseStream.Length);
                    System.IntPtr p = LowMemory.Allocate(data.Length);
                    System.Runtime.InteropServices.Marshal.Copy(data, 0, p, data.Length);
                    Raise(k => k.OnReceiveRawData(p.ToInt32(), data.Length));
                    LowMemory.Free(p, data.Length);
                    break;
                case 'S':
                    int x = r.ReadInt32(), y = r.ReadInt32(), w = r.ReadInt32(), h = r.ReadInt32();
                    using (System.Drawing.Bitmap part = new System.Drawing.Bitmap(new System.IO.MemoryStream(Wire.Bytes(r))))
                    lock (screenLock)
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(screen))
                        g.DrawImageUnscaled(part, x, y);
                    Frames++;
                    if (RefreshRegionNotify)
                        Raise(k => k.OnRefreshRegion(x, y, w, h));
                    break;
                case 'F':
                    id = r.ReadInt32();
                    string to = r.ReadString();
                    bool deleteExisting = r.ReadBoolean();
                    Send(WriteFile(to, deleteExisting, Wire.Bytes(r)) ? (byte)'K' : (byte)'X', Wire.Payload(o => o.Write(id)));
                    break;
                case 'G':
                    id = r.ReadInt32();
                    string from = r.ReadString();
                    if (System.IO.File.Exists(from))
                        Send((byte)'D', Wire.Payload(o => { o.Write(id); Wire.Bytes(o, System.IO.File.ReadAllBytes(from)); }));
                    else
                        Send((byte)'X', Wire.Payload(o => o.Write(id)));
                    break;
                case 'D':
                    id = r.ReadInt32();
                    QueuedFile f;
                    lock (pending)
                        f = pending[id];
                    if (WriteFile(f.To, f.DeleteExisting, Wire.Bytes(r)))
                        lock (pending)
                            pending.Remove(id);
                    else
                        Fail(id);
                    break;
                case 'K':
                    lock (pending)
                        pending.Remove(r.ReadInt32());
                    break;
                case 'X':
                    Fail(r.ReadInt32());
                    break;
            }
        }

        private void Fail(int id)
        {
            QueuedFile f;
            lock (pending)
            {
                if (!pending.TryGetValue(id, out f))
                    return;
                pending.Remove(id);
            }
            Raise(k => k.OnTransferFileFailed(f));
        }

        private static bool WriteFile(string path, bool deleteExisting, byte[] data)
        {
            try
            {
                if (System.IO.File.Exists(path))
                {
                    if (!deleteExisting)
                        return false;
                    System.IO.File.Delete(path);
                }
                System.IO.File.WriteAllBytes(path, data);
                return true;
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The host's screen sender: the whole screen first, then every 200 ms the smallest
        /// rectangle holding the pixels that changed. It stops with the link, or when there is no
        /// screen to capture.
        /// </summary>
        private void Share(System.IO.Stream s)
        {
            System.Drawing.Rectangle all = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            int[] last = null;
            try
            {
                while (stream == s)
                {
                    using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(all.Width, all.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(shot))
                            g.CopyFromScreen(all.X, all.Y, 0, 0, all.Size);
                        int[] now = new int[all.Width * all.Height];
                        System.Drawing.Imaging.BitmapData bits = shot.LockBits(new System.Drawing.Rectangle(0, 0, all.Width, all.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, shot.PixelFormat);
                        System.Runtime.InteropServices.Marshal.Copy(bits.Scan0, now, 0, now.Length);
                        shot.UnlockBits(bits);
                        System.Drawing.Rectangle changed = last == null ? new System.Drawing.Rectangle(0, 0, all.Width, all.Height) : Changed(last, now, all.Width);
                        if (!changed.IsEmpty)
                        {
                            System.IO.MemoryStream png = new System.IO.MemoryStream();
                            using (System.Drawing.Bitmap part = shot.Clone(changed, shot.PixelFormat))
                                part.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                            Send((byte)'S', Wire.Payload(w => { w.Write(changed.X); w.Write(changed.Y); w.Write(changed.Width); w.Write(changed.Height); Wire.Bytes(w, png.ToArray()); }));
                        }
                        last = now;
                    }
                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (System.Exception)
            {
            }
        }

        private static System.Drawing.Rectangle Changed(int[] before, int[] after, int width)
        {
            int left = width, top = int.MaxValue, right = -1, bottom = -1;
            for (int i = 0; i < after.Length; i++)
            {
                if (before[i] == after[i])
                    continue;
                int x = i % width, y = i / width;
                left = System.Math.Min(left, x);
                right = System.Math.Max(right, x);
                top = System.Math.Min(top, y);
                bottom = y;
            }
            return right < 0 ? System.Drawing.Rectangle.Empty : System.Drawing.Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }
    }

    /// <summary>
    /// The control's file queue: files wait here until SendFiles takes them all.
    /// </summary>
    public class FileQueueStandIn : NRControlViewerLib.IFileQueue
    {
        private readonly System.Collections.Generic.List<QueuedFile> files = new System.Collections.Generic.List<QueuedFile>();

        public void Add(string bstrFrom, string bstrTo, NRControlViewerLib.enumDIRECTION enumDIRECTION, bool bDeleteExisting)
        {
            lock (files)
                files.Add(new QueuedFile(bstrFrom, bstrTo, enumDIRECTION, bDeleteExisting));
        }

        public void DeleteAll()
        {
            lock (files)
                files.Clear();
        }

        internal QueuedFile[] Take()
        {
            lock (files)
            {
                QueuedFile[] all = files.ToArray();
                files.Clear();
                return all;
            }
        }
    }

    /// <summary>
    /// The IFileInfo the control passes with OnTransferFile and OnTransferFileFailed: one queued
    /// transfer. From is on this side for PUTFILE and on the peer for GETFILE.
    /// </summary>
    public class QueuedFile : NRControlViewerLib.IFileInfo
    {
        public readonly string From;
        public readonly string To;
        public readonly NRControlViewerLib.enumDIRECTION Direction;
        public readonly bool DeleteExisting;

        public QueuedFile(string from, string to, NRControlViewerLib.enumDIRECTION direction, bool deleteExisting)
        {
            From = from;
            To = to;
            Direction = direction;
            DeleteExisting = deleteExisting;
        }
    }
}
