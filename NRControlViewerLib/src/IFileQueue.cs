using System;
using System.Runtime.InteropServices;

namespace NRControlViewerLib
{
    /// <summary>
    /// The dispatch IDs must match the component. DeleteAll is 4, not 2, so do not renumber.
    /// </summary>
    [Guid("32572094-3459-438D-B7FF-5D5CD8C27137")]
    [TypeLibType((System.Int16)0x10C0)]
    [ComImport]
    public interface IFileQueue
    {
        [DispId(1)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrFrom
                , [In, MarshalAs(UnmanagedType.BStr)] string bstrTo
                , [In, ComAliasName("NRControlViewerLib.enumDIRECTION")] enumDIRECTION enumDIRECTION
                , [In] bool bDeleteExisting);
        [DispId(4)]
        void DeleteAll();
    }
}
