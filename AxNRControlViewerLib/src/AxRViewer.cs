/*
 * Hosts a COM viewer control inside Windows Forms and passes calls and events between it and .NET
 * code. AxRViewer forwards every property and method call to the IRViewer interface held in ocx,
 * and throws InvalidActiveXStateException whenever that interface has not been obtained. In the
 * other direction, AxRViewerEventMulticaster is registered with the control as its event sink.
 * Each COM callback is wrapped in an argument object and handed to an internal RaiseOn method,
 * which fires the matching .NET event with the AxRViewer as sender. AttachInterfaces must store
 * ocx before CreateSink can connect the sink, and DetachSink later breaks that connection through
 * the stored cookie.
 */
namespace AxNRControlViewerLib
{
    /// <summary>
    /// DefaultEvent makes the designer wire up OnConnected when the control is double-clicked. The
    /// ClsidAttribute value must stay identical to the class id string passed to the base
    /// constructor below, since both name the same COM class.
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("OnConnected")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{8e8e1a5a-e132-426b-b0ce-422e266f27db}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxRViewer : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed interface to the live COM control, assigned only in AttachInterfaces. It stays
        /// null before the control exists or if the cast there failed, which is why every member
        /// checks it first.
        /// </summary>
        private NRControlViewerLib.IRViewer ocx;
        /// <summary>
        /// Keeps the sink object referenced for as long as this wrapper lives, so the control's
        /// callbacks keep reaching a live object after CreateSink returns.
        /// </summary>
        private AxRViewerEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the sink's connection to the control's event interface; DetachSink needs it
        /// to disconnect. It remains null if CreateSink failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Events are fired only from the RaiseOn methods further down, which the multicaster calls
        /// when the control invokes its sink. Events carrying no data use EventHandler with a
        /// fresh, empty EventArgs.
        /// </summary>
        public event _IRViewerEvents_OnReceiveRawDataEventHandler OnReceiveRawData;
        
        public event System.EventHandler OnPassthroughRouteFailed;
        
        public event System.EventHandler OnConnectViaServerFailed;
        
        public event System.EventHandler OnQueryHostFailed;
        
        public event _IRViewerEvents_OnTransferFileFailedEventHandler OnTransferFileFailed;
        
        /// <summary>
        /// Handlers can change e.bContinue, and that value is handed back to the control when the
        /// callback returns. No other event passes anything back.
        /// </summary>
        public event _IRViewerEvents_OnTransferFileEventHandler OnTransferFile;
        
        public event _IRViewerEvents_OnRefreshRegionEventHandler OnRefreshRegion;
        
        public event System.EventHandler OnBreak;
        
        public event _IRViewerEvents_OnReceiveDataEventHandler OnReceiveData;
        
        public event System.EventHandler OnResolutionChange;
        
        /// <summary>
        /// Default designer event, as set by the DefaultEvent attribute on the class.
        /// </summary>
        public event System.EventHandler OnConnected;
        
        /// <summary>
        /// AxHost uses this class id string to create the underlying COM control; it must match the
        /// ClsidAttribute on the class.
        /// </summary>
        public AxRViewer() : 
                base("8e8e1a5a-e132-426b-b0ce-422e266f27db")
        {
        }
        
        /// <summary>
        /// DispId ties the property to its dispatch id on the COM interface. Hidden keeps the
        /// designer from writing its value into generated form code. This property has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Connected
        {
            get
            {
                if ((this.ocx == null))
                {
                    // Thrown when ocx is null, meaning the control has not been created yet or its
                    // interface could not be obtained. The exception carries the member name and
                    // the kind of access, so the failing early call can be identified. Every
                    // member of this class follows the same pattern.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Connected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Connected;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual bool Stretch
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stretch", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Stretch;
            }
            // The value is passed straight to the control, and nothing is cached here. A later get
            // returns whatever the control reports, not necessarily what was set.
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stretch", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Stretch = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual int RemoteScreenWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoteScreenWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RemoteScreenWidth;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int RemoteScreenHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoteScreenHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RemoteScreenHeight;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Operable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Operable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Operable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Operable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Operable = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides it from the property grid. The getter returns the control's own
        /// queue interface object, so any changes made through it act on the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual NRControlViewerLib.IFileQueue FileQueue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileQueue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileQueue;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool InListeningMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InListeningMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InListeningMode;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual NRControlViewerLib.enumSTYLE Style
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Style;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Style = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual bool SupportDropFiles
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SupportDropFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SupportDropFiles;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SupportDropFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SupportDropFiles = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string LoginUserName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginUserName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoginUserName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginUserName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoginUserName = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual string LoginPassword
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginPassword", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoginPassword;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginPassword", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoginPassword = value;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual string License
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("License", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.License = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual bool RefreshRegionNotify
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshRegionNotify", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RefreshRegionNotify;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshRegionNotify", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RefreshRegionNotify = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual int Frames
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Frames", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Frames;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Frames", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Frames = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual int ReceivedBytes
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReceivedBytes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReceivedBytes;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReceivedBytes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReceivedBytes = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual bool InRecordingMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InRecordingMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InRecordingMode;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual bool Tracked
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Tracked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Tracked;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Tracked", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Tracked = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual bool NeverShowScrollBar
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NeverShowScrollBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NeverShowScrollBar;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NeverShowScrollBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NeverShowScrollBar = value;
            }
        }
        
        /// <summary>
        /// Methods from here on follow the same pattern as the properties: check ocx, then forward
        /// the arguments unchanged and return the control's result as is.
        /// </summary>
        public virtual void StopRecording()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopRecording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopRecording();
        }
        
        /// <summary>
        /// The control's bool result is returned without interpretation, and the file name is not
        /// validated here.
        /// </summary>
        public virtual bool StartRecording(string bstrFileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartRecording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartRecording(bstrFileName);
        }
        
        /// <summary>
        /// Both ints go to the control exactly as given. The wrapper neither reads nor checks the
        /// memory or size they describe.
        /// </summary>
        public virtual bool SendRawData(int lPointer, int lSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendRawData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SendRawData(lPointer, lSize);
        }
        
        public virtual void SendCAD()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCAD", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendCAD();
        }
        
        /// <summary>
        /// All four arguments are forwarded unchanged. The bool comes straight from the control,
        /// and any failure after the call returns reaches the caller only through events.
        /// </summary>
        public virtual bool ConnectViaServer(string bstrGateServer, int lPort, string bstrQuerHost, string bstrExtraData)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConnectViaServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConnectViaServer(bstrGateServer, lPort, bstrQuerHost, bstrExtraData);
        }
        
        public virtual void StopListening()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopListening", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopListening();
        }
        
        /// <summary>
        /// The port is forwarded with no range check here, and the control's bool result is
        /// returned as is.
        /// </summary>
        public virtual bool StartListening(int lPort)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartListening", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartListening(lPort);
        }
        
        public virtual void SendFiles()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendFiles();
        }
        
        /// <summary>
        /// The control returns a COM picture object, which AxHost.GetPictureFromIPicture converts
        /// into a .NET Image.
        /// </summary>
        public virtual System.Drawing.Image GetPicture(int xPosition, int yPosition, int lWidth, int lHeight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four ints select the area passed to the control unchanged; the wrapper does not
            // clamp them to RemoteScreenWidth or RemoteScreenHeight.
            return System.Windows.Forms.AxHost.GetPictureFromIPicture(this.ocx.GetPicture(xPosition, yPosition, lWidth, lHeight));
        }
        
        /// <summary>
        /// Sends an id and text pair to the control. The OnReceiveData arguments have the same id
        /// and text shape.
        /// </summary>
        public virtual void SendMessage(int lID, string bstrMessageText)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendMessage(lID, bstrMessageText);
        }
        
        public virtual void Break()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Break", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Break();
        }
        
        /// <summary>
        /// The control's bool result is returned unchanged, and OnConnected is raised separately
        /// when the control calls its sink.
        /// </summary>
        public virtual bool Connect(string bstrIP, int lPort, string bstrExtraData)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Connect(bstrIP, lPort, bstrExtraData);
        }
        
        /// <summary>
        /// AxHost hook that builds the multicaster with this wrapper as its parent and advises it
        /// on the control's _IRViewerEvents connection point. Any exception is discarded, leaving
        /// no sink, in which case none of this class's events fire while property and method calls
        /// still work.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxRViewerEventMulticaster(this);
                // The multicaster must exist before this line because the cookie registers that
                // object with the control. This line reads ocx, so AttachInterfaces has to have
                // set it already.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(NRControlViewerLib._IRViewerEvents));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost hook that stops callbacks by disconnecting the cookie. If CreateSink never
        /// assigned the cookie, the resulting exception is caught and discarded, so teardown
        /// continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// AxHost hook that obtains the control object and casts it to IRViewer. If the cast
        /// throws, the exception is discarded and ocx stays null, so every later member access
        /// throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NRControlViewerLib.IRViewer)(this.GetOcx()));
            }
            catch (System.Exception )
            {
            }
        }
        
        /// <summary>
        /// Each RaiseOn method checks for subscribers first. With no handlers attached, the
        /// callback from the control is simply dropped and nothing is passed back.
        /// </summary>
        internal void RaiseOnOnReceiveRawData(object sender, _IRViewerEvents_OnReceiveRawDataEvent e)
        {
            if ((this.OnReceiveRawData != null))
            {
                this.OnReceiveRawData(sender, e);
            }
        }
        
        internal void RaiseOnOnPassthroughRouteFailed(object sender, System.EventArgs e)
        {
            if ((this.OnPassthroughRouteFailed != null))
            {
                this.OnPassthroughRouteFailed(sender, e);
            }
        }
        
        internal void RaiseOnOnConnectViaServerFailed(object sender, System.EventArgs e)
        {
            if ((this.OnConnectViaServerFailed != null))
            {
                this.OnConnectViaServerFailed(sender, e);
            }
        }
        
        internal void RaiseOnOnQueryHostFailed(object sender, System.EventArgs e)
        {
            if ((this.OnQueryHostFailed != null))
            {
                this.OnQueryHostFailed(sender, e);
            }
        }
        
        internal void RaiseOnOnTransferFileFailed(object sender, _IRViewerEvents_OnTransferFileFailedEvent e)
        {
            if ((this.OnTransferFileFailed != null))
            {
                this.OnTransferFileFailed(sender, e);
            }
        }
        
        /// <summary>
        /// Runs the handlers on the same event object the multicaster created, which lets the
        /// multicaster read back any change to bContinue afterwards.
        /// </summary>
        internal void RaiseOnOnTransferFile(object sender, _IRViewerEvents_OnTransferFileEvent e)
        {
            if ((this.OnTransferFile != null))
            {
                this.OnTransferFile(sender, e);
            }
        }
        
        internal void RaiseOnOnRefreshRegion(object sender, _IRViewerEvents_OnRefreshRegionEvent e)
        {
            if ((this.OnRefreshRegion != null))
            {
                this.OnRefreshRegion(sender, e);
            }
        }
        
        internal void RaiseOnOnBreak(object sender, System.EventArgs e)
        {
            if ((this.OnBreak != null))
            {
                this.OnBreak(sender, e);
            }
        }
        
        internal void RaiseOnOnReceiveData(object sender, _IRViewerEvents_OnReceiveDataEvent e)
        {
            if ((this.OnReceiveData != null))
            {
                this.OnReceiveData(sender, e);
            }
        }
        
        internal void RaiseOnOnResolutionChange(object sender, System.EventArgs e)
        {
            if ((this.OnResolutionChange != null))
            {
                this.OnResolutionChange(sender, e);
            }
        }
        
        internal void RaiseOnOnConnected(object sender, System.EventArgs e)
        {
            if ((this.OnConnected != null))
            {
                this.OnConnected(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Holds the two ints exactly as the control passed them. The multicaster reads nothing back
    /// from this object, so handler changes to its fields have no effect on the control.
    /// </summary>
    public class _IRViewerEvents_OnReceiveRawDataEvent
    {
        
        public System.Int32 lPointer;
        
        public System.Int32 lSize;
        
        public _IRViewerEvents_OnReceiveRawDataEvent(System.Int32 lPointer, System.Int32 lSize)
        {
            this.lPointer = lPointer;
            this.lSize = lSize;
        }
    }
    
    /// <summary>
    /// Holds the file info object the control passed with a failed transfer. Only the object
    /// reference is stored here, not a copy of its data.
    /// </summary>
    public class _IRViewerEvents_OnTransferFileFailedEvent
    {
        
        public NRControlViewerLib.IFileInfo pInfo;
        
        public _IRViewerEvents_OnTransferFileFailedEvent(NRControlViewerLib.IFileInfo pInfo)
        {
            this.pInfo = pInfo;
        }
    }
    
    /// <summary>
    /// The only event argument type whose field changes flow back to the control: after the
    /// handlers run, the multicaster copies bContinue back into the COM callback's ref parameter.
    /// </summary>
    public class _IRViewerEvents_OnTransferFileEvent
    {
        
        public NRControlViewerLib.IFileInfo pInfo;
        
        /// <summary>
        /// Starts with the value the control supplied. The value left here after all handlers run
        /// is what the control receives.
        /// </summary>
        public System.Boolean bContinue;
        
        public _IRViewerEvents_OnTransferFileEvent(NRControlViewerLib.IFileInfo pInfo, System.Boolean bContinue)
        {
            this.pInfo = pInfo;
            this.bContinue = bContinue;
        }
    }
    
    /// <summary>
    /// Four ints copied unchanged from the control's callback. Handlers see exactly the area the
    /// control reported, and changes to these fields are not sent back.
    /// </summary>
    public class _IRViewerEvents_OnRefreshRegionEvent
    {
        
        public System.Int32 xPosition;
        
        public System.Int32 yPosition;
        
        public System.Int32 lWidth;
        
        public System.Int32 lHeight;
        
        public _IRViewerEvents_OnRefreshRegionEvent(System.Int32 xPosition, System.Int32 yPosition, System.Int32 lWidth, System.Int32 lHeight)
        {
            this.xPosition = xPosition;
            this.yPosition = yPosition;
            this.lWidth = lWidth;
            this.lHeight = lHeight;
        }
    }
    
    /// <summary>
    /// Id and text from the control, stored unchanged. As with the other event types except the
    /// transfer event, nothing is returned to the control from here.
    /// </summary>
    public class _IRViewerEvents_OnReceiveDataEvent
    {
        
        public System.Int32 lID;
        
        public string bstrMessage;
        
        public _IRViewerEvents_OnReceiveDataEvent(System.Int32 lID, string bstrMessage)
        {
            this.lID = lID;
            this.bstrMessage = bstrMessage;
        }
    }
    
    /// <summary>
    /// COM event sink registered by CreateSink. Each method wraps its arguments in a new event
    /// object and calls the parent's RaiseOn method, passing the parent as sender, so handlers
    /// receive the AxRViewer rather than the COM object.
    /// </summary>
    public class AxRViewerEventMulticaster : NRControlViewerLib._IRViewerEvents
    {
        
        /// <summary>
        /// Set once in the constructor and used on every callback; the multicaster does no null
        /// check before calling it.
        /// </summary>
        private AxRViewer parent;
        
        public AxRViewerEventMulticaster(AxRViewer parent)
        {
            this.parent = parent;
        }
        
        public virtual void OnReceiveRawData(int lPointer, int lSize)
        {
            _IRViewerEvents_OnReceiveRawDataEvent e = new _IRViewerEvents_OnReceiveRawDataEvent(lPointer, lSize);
            parent.RaiseOnOnReceiveRawData(parent, e);
        }
        
        public virtual void OnPassthroughRouteFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPassthroughRouteFailed(parent, e); 
        }
        
        public virtual void OnConnectViaServerFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnectViaServerFailed(parent, e); 
        }
        
        public virtual void OnQueryHostFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnQueryHostFailed(parent, e); 
        }
        
        public virtual void OnTransferFileFailed(NRControlViewerLib.IFileInfo pInfo)
        {
            _IRViewerEvents_OnTransferFileFailedEvent e = new _IRViewerEvents_OnTransferFileFailedEvent(pInfo);
            parent.RaiseOnOnTransferFileFailed(parent, e); 
        }
        
        /// <summary>
        /// The only callback with a ref parameter. For example, if the control passes true and a
        /// handler sets e.bContinue to false, the control gets false back. With no handlers, the
        /// original value is returned unchanged.
        /// </summary>
        public virtual void OnTransferFile(NRControlViewerLib.IFileInfo pInfo, ref bool bContinue)
        {
            _IRViewerEvents_OnTransferFileEvent e = new _IRViewerEvents_OnTransferFileEvent(pInfo, bContinue);
            parent.RaiseOnOnTransferFile(parent, e); 
            // Copies the possibly changed value back into the control's ref argument. Without this
            // line, handler decisions would never reach the control.
            bContinue = e.bContinue;
        }
        
        public virtual void OnRefreshRegion(int xPosition, int yPosition, int lWidth, int lHeight)
        {
            _IRViewerEvents_OnRefreshRegionEvent e = new _IRViewerEvents_OnRefreshRegionEvent(xPosition, yPosition, lWidth, lHeight);
            parent.RaiseOnOnRefreshRegion(parent, e); 
        }
        
        public virtual void OnBreak()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnBreak(parent, e); 
        }
        
        public virtual void OnReceiveData(int lID, string bstrMessage)
        {
            _IRViewerEvents_OnReceiveDataEvent e = new _IRViewerEvents_OnReceiveDataEvent(lID, bstrMessage);
            parent.RaiseOnOnReceiveData(parent, e); 
        }
        
        public virtual void OnResolutionChange()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnResolutionChange(parent, e); 
        }
        
        public virtual void OnConnected()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnected(parent, e); 
        }
    }
    
    /// <summary>
    /// Delegates for the events that carry data. Events with no data use System.EventHandler
    /// instead.
    /// </summary>
    public delegate void _IRViewerEvents_OnReceiveRawDataEventHandler(object sender, _IRViewerEvents_OnReceiveRawDataEvent e);
    
    public delegate void _IRViewerEvents_OnReceiveDataEventHandler(object sender, _IRViewerEvents_OnReceiveDataEvent e);
    
    public delegate void _IRViewerEvents_OnRefreshRegionEventHandler(object sender, _IRViewerEvents_OnRefreshRegionEvent e);
    
    public delegate void _IRViewerEvents_OnTransferFileEventHandler(object sender, _IRViewerEvents_OnTransferFileEvent e);
    
    public delegate void _IRViewerEvents_OnTransferFileFailedEventHandler(object sender, _IRViewerEvents_OnTransferFileFailedEvent e);
}
