using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace WebViewGM
{
    /// <summary>
    /// Windows messages that the form handles.
    /// </summary>
    public static class WinMsg
    {
        public const int WM_COPYDATA = 0x004A;
    }

    /// <summary>
    /// The commands of the protocol with the host, sent as the dwData of a WM_COPYDATA message.
    /// </summary>
    public static class SendMessage
    {
        /// <summary>
        /// "lat;lon[;process]": the map centre.
        /// </summary>
        public const int CMD_LATLON = 1;

        /// <summary>
        /// "path;type[;process]": a GeoJSON file to add.
        /// </summary>
        public const int CMD_JSON = 2;
    }

    /// <summary>
    /// The COPYDATASTRUCT that a WM_COPYDATA message points to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CopyData
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;

        /// <summary>
        /// The ANSI text that lpData holds, cbData bytes long.
        /// </summary>
        public string AsAnsiString => Marshal.PtrToStringAnsi(lpData, cbData);

        /// <summary>
        /// Sends the map centre to the window hWnd as CMD_LATLON with the text "lat;lng;name",
        /// numbers written with a decimal point.
        /// </summary>
        public static void SendLatLng(IntPtr hWnd, double lat, double lng, string name)
        {
            string text = string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", lat, lng, name);
            var cd = new CopyData { dwData = (IntPtr)SendMessage.CMD_LATLON, cbData = text.Length + 1, lpData = Marshal.StringToHGlobalAnsi(text) };
            try
            {
                SendCopyData(hWnd, WinMsg.WM_COPYDATA, IntPtr.Zero, ref cd);
            }
            finally
            {
                Marshal.FreeHGlobal(cd.lpData);
            }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern IntPtr SendCopyData(IntPtr hWnd, int msg, IntPtr wParam, ref CopyData lParam);
    }
}
