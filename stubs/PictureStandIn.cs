/*
 * Part of the stand-ins (see RViewerStandIn): the OLE picture GetPicture returns, holding the area
 * as a managed Bitmap. Width and Height are in HIMETRIC, as OLE pictures give them, at the screen's 96 pixels an inch. Mono has no
 * GDI handles or device contexts to hand out, so Handle, hPal and Render are not supported.
 */
namespace NRControlViewerStubs
{
    public class PictureStandIn : stdole.IPictureDisp
    {
        public readonly System.Drawing.Bitmap Bitmap;

        public PictureStandIn(System.Drawing.Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>
        /// PICTYPE_BITMAP.
        /// </summary>
        public short Type { get { return 1; } }
        public int Width { get { return (int)System.Math.Round(Bitmap.Width * 2540 / 96.0); } }
        public int Height { get { return (int)System.Math.Round(Bitmap.Height * 2540 / 96.0); } }
        public int Handle { get { throw new System.NotSupportedException(); } }
        public int hPal { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, System.IntPtr prcWBounds)
        {
            throw new System.NotSupportedException();
        }
    }
}
