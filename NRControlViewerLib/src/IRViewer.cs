using System;
using System.Runtime.InteropServices;

namespace NRControlViewerLib
{
    /// <summary>
    /// Calls are bound by these dispatch IDs, gaps included. Renumbering a method makes it call a
    /// different member of the component.
    /// </summary>
    [Guid("32572094-4459-438D-B7FF-4D5CD8C27089")]
    [TypeLibType((System.Int16)0x10C0)]
    [ComImport]
    public interface IRViewer
    {
        [DispId(1)]
        bool Connect([In, MarshalAs(UnmanagedType.BStr)] string bstrIP
                        , [In] int lPort
                        , [In, MarshalAs(UnmanagedType.BStr)] string bstrExtraData);
        [DispId(2)]
        bool Connected { get; }
        [DispId(3)]
        void Break();
        [DispId(4)]
        bool Stretch { get; set; }
        [DispId(5)]
        int RemoteScreenWidth { get; }
        [DispId(6)]
        int RemoteScreenHeight { get; }
        [DispId(7)]
        void SendMessage([In] int lID
                        , [In, MarshalAs(UnmanagedType.BStr)] string bstrMessageText);
        [DispId(8)]
        bool Operable { get; set; }
        /// <summary>
        /// This returns the area of size lWidth by lHeight at xPosition, yPosition as a stdole
        /// picture.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        stdole.IPictureDisp GetPicture([In] int xPosition
                                        , [In] int yPosition
                                        , [In] int lWidth
                                        , [In] int lHeight);
        [DispId(10)]
        IFileQueue FileQueue { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        void SendFiles();
        [DispId(12)]
        bool StartListening([In] int lPort);
        [DispId(13)]
        void StopListening();
        [DispId(14)]
        bool InListeningMode { get; }
        [DispId(15)]
        [ComAliasName("NRControlViewerLib.enumSTYLE")]
        enumSTYLE Style { get; set; }
        [DispId(16)]
        bool SupportDropFiles { get; set; }
        /// <summary>
        /// Unlike Connect, the port here goes with bstrGateServer, and bstrQuerHost names the host
        /// to reach through it.
        /// </summary>
        [DispId(17)]
        bool ConnectViaServer([In, MarshalAs(UnmanagedType.BStr)] string bstrGateServer
                                , [In] int lPort
                                , [In, MarshalAs(UnmanagedType.BStr)] string bstrQuerHost
                                , [In, MarshalAs(UnmanagedType.BStr)] string bstrExtraData);
        [DispId(18)]
        string LoginUserName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(19)]
        string LoginPassword { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(20)]
        string License { [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(21)]
        bool RefreshRegionNotify { get; set; }
        [DispId(22)]
        void SendCAD();

        [DispId(23)]
        int Frames { get; set; }
        [DispId(24)]
        int ReceivedBytes { get; set; }
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(25)]
        bool SendRawData([In] int lPointer
                            , [In] int lSize);
        /// <summary>
        /// Recording goes to bstrFileName until StopRecording is called.
        /// </summary>
        [DispId(26)]
        bool StartRecording([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);
        [DispId(27)]
        void StopRecording();
        [DispId(28)]
        bool InRecordingMode { get; }
        [DispId(29)]
        bool Tracked { get; set; }
        [DispId(30)]
        bool NeverShowScrollBar { get; set; }
    }
}
