/*
 * Stores a domain-password credential in the Windows Credential Manager through advapi32's
 * CredWrite. WriteCredential fills a CREDENTIAL record, copies the secret into unmanaged memory,
 * and writes the record persisted for the local machine. It frees that memory whether or not the
 * write succeeded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ConfiguradorImpressoras
{
    class CredentialManager
    {
        private const int CRED_TYPE_DOMAIN_PASSWORD = 2;
        private const int CRED_PERSIST_LOCAL_MACHINE = 2;

        /// <summary>
        /// The fields follow the native record's order, and strings are marshalled as wide
        /// characters, so reordering or dropping a field would misplace every field after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct CREDENTIAL
        {
            public int Flags;
            public int Type;
            public string TargetName;
            public string Comment;
            public System.Runtime.InteropServices.ComTypes.FILETIME LastWritten;
            public int CredentialBlobSize;
            public IntPtr CredentialBlob;
            public int Persist;
            public int AttributeCount;
            public IntPtr Attributes;
            public string TargetAlias;
            public string UserName;
        }

        [DllImport("advapi32.dll", EntryPoint = "CredWrite", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredWrite(ref CREDENTIAL credential, int flags);

        public static void WriteCredential(string target, string user, string secret)
        {
            CREDENTIAL credencial = new CREDENTIAL();
            credencial.Type = CRED_TYPE_DOMAIN_PASSWORD;
            credencial.TargetName = target;
            credencial.UserName = user;
            // The size is in bytes and the string is UTF-16, two bytes a character: an 8-character
            // secret gives 16.
            credencial.CredentialBlobSize = secret.Length * 2;
            credencial.CredentialBlob = Marshal.StringToCoTaskMemUni(secret);
            credencial.Persist = CRED_PERSIST_LOCAL_MACHINE;
            try
            {
                // A false return becomes a Win32Exception that carries the error code left by
                // CredWrite.
                if (!CredWrite(ref credencial, 0))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            finally
            {
                Marshal.FreeCoTaskMem(credencial.CredentialBlob);
            }
        }
    }
}
