/*
 * Opens a connection to a network share under given credentials through NetUseAdd. It keeps the
 * path only on success, so Dispose cancels only a connection this object made. LastError holds the
 * status of the latest attempt.
 */
using System;
using System.Runtime.InteropServices;

namespace iServerExpressUI.Common
{
    /// <summary>
    /// Connects to a network path with a user's credentials (NetUseAdd);
    /// disposing cancels the connection (NetUseDel).
    /// </summary>
    public class UNCAccessWithCredentials : IDisposable
    {
        #region Data Member

        private string connectedPath;

        public int LastError { get; private set; }

        #endregion

        #region Public Methods

        public bool NetUseWithCredentials(string UNCPath, string User, string Domain, string Password)
        {
            // ui2_local stays null, so no drive letter is mapped; the wildcard type accepts
            // whatever kind of resource the remote path is.
            USE_INFO_2 useInfo = new USE_INFO_2();
            useInfo.ui2_remote = UNCPath;
            useInfo.ui2_username = User;
            useInfo.ui2_domainname = Domain;
            useInfo.ui2_password = Password;
            useInfo.ui2_asg_type = USE_WILDCARD;
            useInfo.ui2_usecount = 1;

            uint paramError;
            // Level 2 tells NetUseAdd the buffer is a USE_INFO_2, and a null server name means the
            // local computer; the call returns 0 on success, otherwise a Win32 or network error
            // code.
            LastError = (int)NetUseAdd(null, 2, ref useInfo, out paramError);
            if (LastError == 0)
                connectedPath = UNCPath;

            return LastError == 0;
        }

        public void Dispose()
        {
            if (connectedPath != null)
            {
                // USE_LOTS_OF_FORCE closes the connection even while files are open; clearing the
                // path makes a second Dispose do nothing.
                NetUseDel(null, connectedPath, USE_LOTS_OF_FORCE);
                connectedPath = null;
            }
        }

        #endregion

        #region Private Methods

        private const uint USE_WILDCARD = 0xFFFFFFFF;
        private const uint USE_LOTS_OF_FORCE = 2;

        /// <summary>
        /// Field order and Unicode strings must match the native USE_INFO_2 structure, because the
        /// marshaller lays fields out in declaration order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct USE_INFO_2
        {
            public string ui2_local;
            public string ui2_remote;
            public string ui2_password;
            public uint ui2_status;
            public uint ui2_asg_type;
            public uint ui2_refcount;
            public uint ui2_usecount;
            public string ui2_username;
            public string ui2_domainname;
        }

        [DllImport("NetApi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint NetUseAdd(string UncServerName, uint Level, ref USE_INFO_2 Buf, out uint ParmError);

        [DllImport("NetApi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint NetUseDel(string UncServerName, string UseName, uint ForceCond);

        #endregion
    }
}
