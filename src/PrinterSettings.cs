/*
 * Thin wrappers over winspool.drv that connect a printer by path, disconnect it, or make it the
 * default. AddPrinter and SetDefaultPrinter return the native success flag, and after a false the
 * caller reads the reason with LastError. DeletePrinter throws a Win32Exception itself.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ConfiguradorImpressoras
{
    class PrinterSettings
    {
        [DllImport("winspool.drv", EntryPoint = "AddPrinterConnection", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool AddPrinterConnection(string pName);

        [DllImport("winspool.drv", EntryPoint = "DeletePrinterConnection", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool DeletePrinterConnection(string pName);

        [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinter", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDefaultPrinterWinspool(string pszPrinter);

        public static bool AddPrinter(string caminho)
        {
            return AddPrinterConnection(caminho);
        }

        public static void DeletePrinter(string caminho)
        {
            if (!DeletePrinterConnection(caminho))
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        public static bool SetDefaultPrinter(string caminho)
        {
            return SetDefaultPrinterWinspool(caminho);
        }

        /// <summary>
        /// Reads the thread's last Win32 error, so it must be called right after the failed call,
        /// before any other call that sets that error.
        /// </summary>
        public static string LastError()
        {
            return new Win32Exception(Marshal.GetLastWin32Error()).Message;
        }
    }
}
