/*
 * Part of the stand-ins (see RViewerStandIn): the control is 32-bit and passes raw data as int
 * pointers, so raw data must sit below 2 GB. libc's mmap, given a low address as a hint, places
 * memory there on x86-64 and Arm alike.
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
        /// PROT_READ | PROT_WRITE and MAP_PRIVATE | MAP_ANONYMOUS at a low address given as a hint (no
        /// MAP_FIXED); where the kernel places the mapping elsewhere, it is unmapped and the next hint,
        /// 16 MB on, is tried, until the mapping would no longer end below 2 GB.
        /// </summary>
        public static System.IntPtr Allocate(int size)
        {
            int bytes = System.Math.Max(size, 1);
            System.UIntPtr length = new System.UIntPtr((uint)bytes);
            for (long hint = 0x10000000; hint + bytes <= 0x80000000L; hint += 0x1000000)
            {
                System.IntPtr p = mmap(new System.IntPtr(hint), length, 3, 0x22, -1, System.IntPtr.Zero);
                if (p == new System.IntPtr(-1))
                    throw new System.OutOfMemoryException("mmap failed: " + System.Runtime.InteropServices.Marshal.GetLastWin32Error());
                if (p.ToInt64() + bytes <= 0x80000000L)
                    return p;
                munmap(p, length);
            }
            throw new System.OutOfMemoryException("no memory below 2 GB");
        }

        public static void Free(System.IntPtr p, int size)
        {
            munmap(p, new System.UIntPtr((uint)System.Math.Max(size, 1)));
        }
    }
}
