#pragma warning disable 1591

namespace NRControlViewerLib
{
    /// <summary>
    /// Runtime-callable wrapper for the viewer's COM class. ClassInterfaceType.None exposes no
    /// generated class interface, so callers reach the object only through the interfaces listed on
    /// the class. ComSourceInterfaces names _IRViewerEvents as the event source, which is what
    /// connects the events of _IRViewerEvents_Event to the component. The name list in that string
    /// must end with a double null.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("8E8E1A5A-E132-426B-B0CE-422E266F27DB")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("NRControlViewerLib._IRViewerEvents\0\0")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class RViewerClass : NRControlViewerLib.IRViewer, NRControlViewerLib.RViewer, NRControlViewerLib._IRViewerEvents_Event, NRControlViewerLib.IFileQueue, NRControlViewerLib.IFileInfo
    {
        /// <summary>
        /// Every extern here is an InternalCall with no managed body, so the runtime forwards each
        /// call to the COM object. The DispId must stay equal to the ID in the component's type
        /// library. Renumbering one would route a late-bound call to a different method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool Connect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrIP, [global::System.Runtime.InteropServices.InAttribute()] int lPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrExtraData);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Break();
        
        /// <summary>
        /// lID travels with the text and reappears as the lID of OnReceiveData. The component does
        /// not check it on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void SendMessage([global::System.Runtime.InteropServices.InAttribute()] int lID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMessageText);
        
        /// <summary>
        /// The region is given as origin plus size, in the same order as OnRefreshRegion. A handler
        /// can pass the four values of that event straight through to fetch the changed area. The
        /// result is an OLE picture interface, not a managed image.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.IPictureDisp")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern stdole.IPictureDisp GetPicture([global::System.Runtime.InteropServices.InAttribute()] int xPosition, [global::System.Runtime.InteropServices.InAttribute()] int yPosition, [global::System.Runtime.InteropServices.InAttribute()] int lWidth, [global::System.Runtime.InteropServices.InAttribute()] int lHeight);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void SendFiles();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern bool StartListening([global::System.Runtime.InteropServices.InAttribute()] int lPort);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void StopListening();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern bool ConnectViaServer([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrGateServer, [global::System.Runtime.InteropServices.InAttribute()] int lPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrQuerHost, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrExtraData);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void SendCAD();
        
        /// <summary>
        /// FHidden hides this method from type-library browsers but not from callers. The buffer
        /// address is passed as an int alongside its length in bytes. The caller must keep that
        /// memory valid and unmoved, for example by pinning it, until the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern bool SendRawData([global::System.Runtime.InteropServices.InAttribute()] int lPointer, [global::System.Runtime.InteropServices.InAttribute()] int lSize);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern bool StartRecording([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFileName);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void StopRecording();
        
        /// <summary>
        /// Queues one transfer between bstrFrom and bstrTo in the direction given by enumDIRECTION.
        /// This method and DeleteAll carry no DispId, unlike the dispatch methods above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Add([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFrom, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTo, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.ComAliasNameAttribute("NRControlViewerLib.enumDIRECTION")] NRControlViewerLib.enumDIRECTION enumDIRECTION, [global::System.Runtime.InteropServices.InAttribute()] bool bDeleteExisting);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();
        
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool Connected
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern bool Stretch
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int RemoteScreenWidth
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int RemoteScreenHeight
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern bool Operable
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern NRControlViewerLib.IFileQueue FileQueue
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool InListeningMode
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        [global::System.Runtime.InteropServices.ComAliasNameAttribute("NRControlViewerLib.enumSTYLE")]
        public virtual extern NRControlViewerLib.enumSTYLE Style
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern bool SupportDropFiles
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern string LoginUserName
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern string LoginPassword
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern string License
        {
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern bool RefreshRegionNotify
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern int Frames
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern int ReceivedBytes
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern bool InRecordingMode
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern bool Tracked
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern bool NeverShowScrollBar
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The events of _IRViewerEvents_Event. The runtime routes their add and remove through
        /// _IRViewerEvents_EventProvider, which the ComEventInterface attribute on that interface names.
        /// </summary>
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnReceiveRawDataEventHandler OnReceiveRawData;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnPassthroughRouteFailedEventHandler OnPassthroughRouteFailed;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnConnectViaServerFailedEventHandler OnConnectViaServerFailed;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnQueryHostFailedEventHandler OnQueryHostFailed;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnTransferFileFailedEventHandler OnTransferFileFailed;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnTransferFileEventHandler OnTransferFile;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnRefreshRegionEventHandler OnRefreshRegion;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnBreakEventHandler OnBreak;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnReceiveDataEventHandler OnReceiveData;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnResolutionChangeEventHandler OnResolutionChange;
        
        public virtual extern event NRControlViewerLib._IRViewerEvents_OnConnectedEventHandler OnConnected;
    }
    
    /// <summary>
    /// Coclass interface: it carries IRViewer's IID, and CoClass lets new RViewer() create an
    /// RViewerClass. Its events come from _IRViewerEvents_Event.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("32572094-4459-438D-B7FF-4D5CD8C27089")]
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(NRControlViewerLib.RViewerClass))]
    public interface RViewer : NRControlViewerLib.IRViewer, NRControlViewerLib._IRViewerEvents_Event
    {
    }
    
    /// <summary>
    /// Managed face of the _IRViewerEvents source interface. ComEventInterface tells the runtime to
    /// route each add and remove to _IRViewerEvents_EventProvider, which advises a sink helper on
    /// the component's connection point.
    /// </summary>
    [global::System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(NRControlViewerLib._IRViewerEvents), typeof(NRControlViewerLib._IRViewerEvents_EventProvider))]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _IRViewerEvents_Event
    {
        event NRControlViewerLib._IRViewerEvents_OnReceiveRawDataEventHandler OnReceiveRawData;
        
        event NRControlViewerLib._IRViewerEvents_OnPassthroughRouteFailedEventHandler OnPassthroughRouteFailed;
        
        event NRControlViewerLib._IRViewerEvents_OnConnectViaServerFailedEventHandler OnConnectViaServerFailed;
        
        event NRControlViewerLib._IRViewerEvents_OnQueryHostFailedEventHandler OnQueryHostFailed;
        
        event NRControlViewerLib._IRViewerEvents_OnTransferFileFailedEventHandler OnTransferFileFailed;
        
        event NRControlViewerLib._IRViewerEvents_OnTransferFileEventHandler OnTransferFile;
        
        event NRControlViewerLib._IRViewerEvents_OnRefreshRegionEventHandler OnRefreshRegion;
        
        event NRControlViewerLib._IRViewerEvents_OnBreakEventHandler OnBreak;
        
        event NRControlViewerLib._IRViewerEvents_OnReceiveDataEventHandler OnReceiveData;
        
        event NRControlViewerLib._IRViewerEvents_OnResolutionChangeEventHandler OnResolutionChange;
        
        event NRControlViewerLib._IRViewerEvents_OnConnectedEventHandler OnConnected;
    }
    
    /// <summary>
    /// The file a queued transfer describes, as passed to OnTransferFile and OnTransferFileFailed.
    /// None of its members is called here, and its IID is not given in these files, so it is
    /// declared as a plain dispatch interface with no members.
    /// </summary>
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFileInfo
    {
    }
    
    /// <summary>
    /// Outgoing event interface. InterfaceIsIDispatch means the component raises each event by
    /// DispId only. Method names may change, but each ID must keep matching the event the component
    /// fires.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("35FE9E3A-FC38-46E9-8DD7-CB62EE78C155")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IRViewerEvents
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnConnected();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnResolutionChange();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnReceiveData([global::System.Runtime.InteropServices.InAttribute()] int lID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMessage);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnBreak();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnRefreshRegion([global::System.Runtime.InteropServices.InAttribute()] int xPosition, [global::System.Runtime.InteropServices.InAttribute()] int yPosition, [global::System.Runtime.InteropServices.InAttribute()] int lWidth, [global::System.Runtime.InteropServices.InAttribute()] int lHeight);
        
        /// <summary>
        /// bContinue is in/out. Whatever the handler leaves in it is copied back to the component
        /// when the call returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnTransferFile([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.InAttribute()] NRControlViewerLib.IFileInfo pInfo, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool bContinue);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        void OnTransferFileFailed([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.InAttribute()] NRControlViewerLib.IFileInfo pInfo);
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        void OnQueryHostFailed();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        void OnConnectViaServerFailed();
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        void OnPassthroughRouteFailed();
        
        /// <summary>
        /// lPointer is a raw address passed as an int, and lSize is its length. Read the data
        /// inside the handler, for example with Marshal.Copy from new IntPtr(lPointer). The call
        /// gives no sign that the address stays readable afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        void OnReceiveRawData([global::System.Runtime.InteropServices.InAttribute()] int lPointer, [global::System.Runtime.InteropServices.InAttribute()] int lSize);
    }
    
    /// <summary>
    /// The value is marshaled as a plain integer. 0 and 1 must stay equal to the component's
    /// GETFILE and PUTFILE, and to __MIDL___MIDL_itf_NRControlViewer_0000_0001, which has the same
    /// members.
    /// </summary>
    public enum enumDIRECTION
    {
        
        GETFILE = 0,
        
        PUTFILE = 1,
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library. Each delegate's
    /// parameters must match the _IRViewerEvents method of the same name, including the MarshalAs
    /// and In/Out attributes.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnBreakEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnConnectViaServerFailedEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnConnectedEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnPassthroughRouteFailedEventHandler();
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnQueryHostFailedEventHandler();
    
    /// <summary>
    /// Same lID and bstrMessage shape as SendMessage, so message IDs can be matched in both
    /// directions.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnReceiveDataEventHandler([global::System.Runtime.InteropServices.InAttribute()] int lID, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMessage);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnReceiveRawDataEventHandler([global::System.Runtime.InteropServices.InAttribute()] int lPointer, [global::System.Runtime.InteropServices.InAttribute()] int lSize);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnRefreshRegionEventHandler([global::System.Runtime.InteropServices.InAttribute()] int xPosition, [global::System.Runtime.InteropServices.InAttribute()] int yPosition, [global::System.Runtime.InteropServices.InAttribute()] int lWidth, [global::System.Runtime.InteropServices.InAttribute()] int lHeight);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnResolutionChangeEventHandler();
    
    /// <summary>
    /// Because bContinue is passed by ref, a handler attached here writes its value back to the
    /// component.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnTransferFileEventHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.InAttribute()] NRControlViewerLib.IFileInfo pInfo, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref bool bContinue);
    
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IRViewerEvents_OnTransferFileFailedEventHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.InAttribute()] NRControlViewerLib.IFileInfo pInfo);
    
    /// <summary>
    /// The type of the Style property. Its values must stay equal to
    /// __MIDL___MIDL_itf_NRControlViewer_0000_0002.
    /// </summary>
    public enum enumSTYLE
    {
        
        BREAKCURRENTCONNECTION = 0,
        
        KEEPCURRENTCONNECTION = 1,
    }
    
    /// <summary>
    /// Same names and values as enumDIRECTION. If either enum changes, keep both equal so a cast
    /// between them preserves the meaning.
    /// </summary>
    public enum __MIDL___MIDL_itf_NRControlViewer_0000_0001
    {
        
        GETFILE = 0,
        
        PUTFILE = 1,
    }
    
    public enum __MIDL___MIDL_itf_NRControlViewer_0000_0002
    {
        
        BREAKCURRENTCONNECTION = 0,
        
        KEEPCURRENTCONNECTION = 1,
    }
}
