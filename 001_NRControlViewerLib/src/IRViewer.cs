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
        [DispId(3)]
        void Break();
        [DispId(7)]
        void SendMessage([In] int lID
                        , [In, MarshalAs(UnmanagedType.BStr)] string bstrMessageText);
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
        [DispId(11)]
        void SendFiles();
        [DispId(12)]
        bool StartListening([In] int lPort);
        [DispId(13)]
        void StopListening();
        /// <summary>
        /// Unlike Connect, the port here goes with bstrGateServer, and bstrQuerHost names the host
        /// to reach through it.
        /// </summary>
        [DispId(17)]
        bool ConnectViaServer([In, MarshalAs(UnmanagedType.BStr)] string bstrGateServer
                                , [In] int lPort
                                , [In, MarshalAs(UnmanagedType.BStr)] string bstrQuerHost
                                , [In, MarshalAs(UnmanagedType.BStr)] string bstrExtraData);
        [DispId(22)]
        void SendCAD();

        [TypeLibFunc((System.Int16)0x0040)]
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
    }
}
