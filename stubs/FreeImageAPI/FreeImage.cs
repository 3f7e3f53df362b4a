// A small replacement for FreeImage's .NET wrapper, which no package registry serves here: only the
// calls the editor makes, with the decoding handed on to Debian's libfreeimage3.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    public struct FIBITMAP
    {
        private IntPtr data;

        internal FIBITMAP(IntPtr data)
        {
            this.data = data;
        }

        internal IntPtr Data
        {
            get { return data; }
        }

        public bool IsNull
        {
            get { return data == IntPtr.Zero; }
        }
    }

    public static class FreeImage
    {
        private const string Library = "libfreeimage.so.3";
        private const int FIF_UNKNOWN = -1;

        [DllImport(Library)]
        private static extern IntPtr FreeImage_OpenMemory(IntPtr data, uint size);

        [DllImport(Library)]
        private static extern void FreeImage_CloseMemory(IntPtr stream);

        [DllImport(Library)]
        private static extern int FreeImage_GetFileTypeFromMemory(IntPtr stream, int size);

        [DllImport(Library)]
        private static extern IntPtr FreeImage_LoadFromMemory(int format, IntPtr stream, int flags);

        [DllImport(Library)]
        private static extern IntPtr FreeImage_ConvertTo32Bits(IntPtr dib);

        [DllImport(Library)]
        private static extern void FreeImage_ConvertToRawBits(IntPtr bits, IntPtr dib, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, bool topDown);

        [DllImport(Library)]
        private static extern uint FreeImage_GetWidth(IntPtr dib);

        [DllImport(Library)]
        private static extern uint FreeImage_GetHeight(IntPtr dib);

        [DllImport(Library)]
        private static extern void FreeImage_Unload(IntPtr dib);

        /// <summary>Decodes the rest of the stream; a null bitmap when it is no image FreeImage knows.</summary>
        public static FIBITMAP LoadFromStream(Stream stream)
        {
            // A null stream fails here with a NullReferenceException, unlike the FreeImage .NET
            // wrapper, which checks the argument and throws ArgumentNullException.
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            byte[] bytes = buffer.ToArray();
            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            IntPtr memory = FreeImage_OpenMemory(pin.AddrOfPinnedObject(), (uint)bytes.Length);
            IntPtr dib = IntPtr.Zero;
            int format = FreeImage_GetFileTypeFromMemory(memory, 0);
            if (format != FIF_UNKNOWN)
            {
                dib = FreeImage_LoadFromMemory(format, memory, 0);
            }
            FreeImage_CloseMemory(memory);
            pin.Free();
            return new FIBITMAP(dib);
        }

        /// <summary>A 32-bit copy of the image, top row first.</summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            // Every image comes back as a 32-bit ARGB bitmap in this stub, whereas the wrapper
            // keeps the image's own bit depth and palette where a matching GDI+ pixel format
            // exists.
            IntPtr converted = FreeImage_ConvertTo32Bits(dib.Data);
            Bitmap bitmap = new Bitmap((int)FreeImage_GetWidth(converted), (int)FreeImage_GetHeight(converted), PixelFormat.Format32bppArgb);
            BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            FreeImage_ConvertToRawBits(bits.Scan0, converted, bits.Stride, 32, 0x00FF0000, 0x0000FF00, 0x000000FF, true);
            bitmap.UnlockBits(bits);
            FreeImage_Unload(converted);
            return bitmap;
        }

        public static void Unload(FIBITMAP dib)
        {
            FreeImage_Unload(dib.Data);
        }
    }
}
