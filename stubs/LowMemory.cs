/*
 * Part of the stand-ins (see RViewerStandIn): the control is 32-bit and passes raw data as int
 * pointers, so raw data must sit below 2 GB. On x86-64 Linux, libc's mmap with MAP_32BIT places
 * memory there.
 */
namespace NRControlViewerStubs
{
    public static class LowMemory
    {
        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern System.IntPtr mmap(System.IntPtr addr, System.UIntPtr length, int prot, int flags, int fd, System.IntPtr offset);

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int munmap(System.IntPtr addr, System.UIntPtr length);

        /// <summary>
        /// PROT_READ | PROT_WRITE, and MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT.
        /// </summary>
        public static System.IntPtr Allocate(int size)
        {
            System.IntPtr p = mmap(System.IntPtr.Zero, new System.UIntPtr((uint)System.Math.Max(size, 1)), 3, 0x62, -1, System.IntPtr.Zero);
            if (p == new System.IntPtr(-1))
                throw new System.OutOfMemoryException("mmap failed: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
            return p;
        }

        public static void Free(System.IntPtr p, int size)
        {
            munmap(p, new System.UIntPtr((uint)System.Math.Max(size, 1)));
        }
    }
}
