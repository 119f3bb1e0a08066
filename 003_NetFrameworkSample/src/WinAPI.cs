using System.Runtime.InteropServices;

namespace NetFrameworkSample
{
    /// <summary>
    /// Win32 returns the same id for the same string in every process, so devChangeMsg identifies
    /// the notification WndProc watches for.
    /// </summary>
    class WinAPI
    {
        /// <summary>
        /// The WParam of the device-change message when a key is plugged in.
        /// </summary>
        public const uint DBT_DEVICEARRIVAL = 0x8000;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint RegisterWindowMessage(string lpString);
    }
}
