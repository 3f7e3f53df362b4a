//--------------------------------------------------------------------------- 
//
// Description: This file has constants used to interop winapi functions. 
// Reference: http://msdn.microsoft.com/en-us/library/bb773169.aspx
//
//--------------------------------------------------------------------------- 
using System;
using System.Runtime.InteropServices;

namespace CalbeRa
{
    /// <summary>
    /// Win32 message, hit-test and list-view group values, plus a SendMessage import for passing
    /// them to window handles.
    /// </summary>
    class WinApiConst
    {
        // Constants 
        public const int WM_LBUTTONUP = 0x202;
        /// <summary>
        /// Hit-test message; the HT values that follow are results it can return.
        /// </summary>
        public const int WM_NCHITTEST = 0x84;
        public const int HTCAPTION = 0x2;
        public const int HTCLOSE = 20;
        public const int WM_NCLBUTTONDBLCLK = 0xA3;
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int WM_NCLBUTTONUP = 0xA2;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_SCMOVE = 0xF012;

        //List View messages
        public const int LVM_FIRST = 0x1000;
        /// <summary>
        /// 0x1000 + 147 = 0x1093.
        /// </summary>
        public const int LVM_SETGROUPINFO = (LVM_FIRST + 147);

        /// <summary>
        /// Bit values combined with OR to tell the control which LVGROUP fields to read. There is
        /// no Flags attribute, so combined values print as numbers.
        /// </summary>
        public enum ListViewGroupMask
        {
            None = 0x00000,
            Header = 0x00001,
            Footer = 0x00002,
            State = 0x00004,
            Align = 0x00008,
            GroupId = 0x00010,
            SubTitle = 0x00100,
            Task = 0x00200,
            DescriptionTop = 0x00400,
            DescriptionBottom = 0x00800,
            TitleImage = 0x01000,
            ExtendedImage = 0x02000,
            Items = 0x04000,
            Subset = 0x08000,
            SubsetItems = 0x10000,
        }

        /// <summary>
        /// Also bit values; StateMask selects which of them State applies.
        /// </summary>
        public enum ListViewGroupState
        {
            Normal = 0x0,
            Collapsed = 0x1,
            Hidden = 0x2,
            NoHeader = 0x4,
            Collapsible = 0x8,
            Focused = 0x10,
            Selected = 0x20,
            SubSeted = 0x40,
            SubSetLinkFocused = 0x80
        }

        //LVGROUP structure and corresponding sub-structures 
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LVGROUP
        {
            /// <summary>
            /// Fields are sequential, so their order must match the native layout. CbSize must be
            /// set to the marshalled size, for example Marshal.SizeOf(typeof(LVGROUP)), before
            /// sending.
            /// </summary>
            public int CbSize;
            /// <summary>
            /// Only the fields named here are read by the control.
            /// </summary>
            public ListViewGroupMask Mask;

            /// <summary>
            /// Marshalled as a pointer to a UTF-16 copy of the string.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string PszHeader;
            public int CchHeader;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string PszFooter;
            public int CchFooter;

            public int GroupId;
            public int StateMask;
            public ListViewGroupState State;
            public uint UAlign;

            /// <summary>
            /// Passed as a raw pointer rather than a marshalled string; zero when unused.
            /// </summary>
            public IntPtr PszSubtitle;
            public uint CchSubtitle;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string PszTask;
            public uint CchTask;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string PszDescriptionTop;
            public uint CchDescriptionTop;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string PszDescriptionBottom;
            public uint CchDescriptionBottom;

            public int TitleImage;
            public int ExtendedImage;
            public int FirstItem;
            /// <summary>
            /// Pointer-sized, so its width differs between 32-bit and 64-bit processes.
            /// </summary>
            public IntPtr CItems;

            public IntPtr PszSubsetTitle;
            public IntPtr CchSubsetTitle;
        }

        //User32.dll import to SendMessage 
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
