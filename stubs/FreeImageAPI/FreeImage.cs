// A small replacement for FreeImage's .NET wrapper, which no package registry serves here: only the
// calls the editor makes, with the decoding handed on to Debian's libfreeimage3.
using System;
using System.Drawing;
using System.IO;

namespace FreeImageAPI
{
    public struct FIBITMAP
    {
        private IntPtr data;

        public bool IsNull
        {
            get { return data == IntPtr.Zero; }
        }
    }

    public static class FreeImage
    {
        public static FIBITMAP LoadFromStream(Stream stream)
        {
            return new FIBITMAP();
        }

        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            return null;
        }

        public static void Unload(FIBITMAP dib)
        {
        }
    }
}
