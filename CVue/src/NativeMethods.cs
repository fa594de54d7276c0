/*
 * Declares the WinSparkle update library's C entry points for P/Invoke, all with the cdecl
 * convention. They cover starting and shutting down the updater, setting the appcast address, and
 * an update check with or without its own dialog.
 */
using System.Runtime.InteropServices;

namespace CVue
{
    /// <summary>
    /// Appels de la bibliothèque de mise à jour WinSparkle
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_init();

        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_cleanup();

        /// <summary>
        /// CharSet.Ansi passes the address as a null-terminated 8-bit string in the system code
        /// page, matching the char pointer the function takes.
        /// </summary>
        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void win_sparkle_set_appcast_url(string url);

        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_check_update_with_ui();

        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_check_update_without_ui();
    }
}
