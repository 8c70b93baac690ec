using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Globalization;

namespace iServerExpressUI
{
    /// <summary>
    ///   <c>LsaWrapper</c> exposes a wrapper around LSA API calls to use when granting/revoking 
    ///     Log On As A Service privileges.
    ///   </summary>
    public class LsaWrapper
    {
        #region Public Methods

        /// <summary>
        ///   <c>SetRight</c>.
        ///   Grants log on as a service privileges to a user account.
        /// </summary>
        /// <param name="accountName"> The name of the user.</param>
        /// <param name="privilegeName"> The name of the privilege.</param>
        public long SetRight(string accountName, string privilegeName)
        {
            // Returns 0 on success, otherwise the Win32 error of the step that failed. Every
            // failure is also appended to the event log file, and later steps are skipped.
            long winErrorCode = 0;  //contains the last error

            //pointer an size for the SID
            IntPtr sid = IntPtr.Zero;
            // sidSize and nameSize start at zero, so the first LookupAccountName call only reports
            // the buffer sizes it needs. Its false return is expected there and not checked.
            int sidSize = 0;

            //StringBuilder and size for the domain name
            StringBuilder domainName = new StringBuilder();
            int nameSize = 0;

            //account-type variable for lookup 
            int accountType = 0;

            //get required buffer size
            LookupAccountName(String.Empty, accountName, sid, ref sidSize, domainName, ref nameSize, ref accountType);

            //allocate buffers
            domainName = new System.Text.StringBuilder(nameSize);
            // Sized from the first call's output. sidSize counts bytes and nameSize counts
            // characters. A SID with 5 subauthorities needs 8 + 4 × 5 = 28 bytes.
            sid = Marshal.AllocHGlobal(sidSize);

            // lookup the SID for the account
            bool result = LookupAccountName(String.Empty, accountName, sid, ref sidSize, domainName, ref nameSize, ref accountType);

            //say what you're doing
            if (result == false)
            {
                // Read straight after the failed lookup, before any other native call can replace
                // the thread's last error.
                winErrorCode = GetLastError();
                WriteEvent("LookupAccountName failed: " + winErrorCode);
            }
            else
            {
                //initialize a pointer for the policy handle
                IntPtr policyHandle = IntPtr.Zero;
                // A zeroed name with a null buffer makes LsaOpenPolicy open the local system's
                // policy.
                LSA_UNICODE_STRING systemName = new LSA_UNICODE_STRING();

                // these attributes are not used, but LsaOpenPolicy wants them to exists
                LSA_OBJECT_ATTRIBUTES objectAttributes = new LSA_OBJECT_ATTRIBUTES();
                // LsaOpenPolicy expects every member of this structure to be zero. new already
                // zeroes them, including ObjectName.
                objectAttributes.Length = 0;
                objectAttributes.RootDirectory = IntPtr.Zero;
                objectAttributes.Attributes = 0;
                objectAttributes.SecurityDescriptor = IntPtr.Zero;
                objectAttributes.SecurityQualityOfService = IntPtr.Zero;

                //get a policy handle
                uint resultPolicy = LsaOpenPolicy(ref systemName, ref objectAttributes, 0x1FFF, out policyHandle);
                // 0x1FFF is the OR of every LSA_AccessPolicy value, from 0x1 through 0x1000, and
                // normally needs administrator rights. LSA calls return NTSTATUS, so it is
                // converted to a Win32 code before testing against 0.
                winErrorCode = LsaNtStatusToWinError(resultPolicy);

                // Non-zero means no policy handle was opened, so LsaClose is not called on this
                // path.
                if (winErrorCode != 0)
                {
                    WriteEvent("OpenPolicy failed: " + winErrorCode);
                }
                else
                {
                    //Now that we have the SID an the policy, 
                    //we can add rights to the account.

                    //initialize an unicode-string for the privilege name
                    LSA_UNICODE_STRING[] userRights = new LSA_UNICODE_STRING[1];
                    userRights[0] = new LSA_UNICODE_STRING();
                    userRights[0].Buffer = Marshal.StringToHGlobalUni(privilegeName);
                    // Length counts bytes without a terminator, and MaximumLength adds room for
                    // one. For "SeServiceLogonRight" (19 chars) that is 38 and 40. The UInt16
                    // casts wrap for names over 32767 characters.
                    userRights[0].Length = (UInt16)(privilegeName.Length * UnicodeEncoding.CharSize);
                    userRights[0].MaximumLength = (UInt16)((privilegeName.Length + 1) * UnicodeEncoding.CharSize);

                    //add the right to the account
                    uint res = LsaAddAccountRights(policyHandle, sid, userRights, 1);
                    // The last argument passed above is the entry count of userRights and must
                    // match the array length.
                    winErrorCode = LsaNtStatusToWinError(res);
                    if (winErrorCode != 0)
                    {
                        WriteEvent("LsaAddAccountRights failed: " + winErrorCode);
                    }

                    // Runs whether or not adding the right failed, but only on the path where the
                    // handle was opened.
                    LsaClose(policyHandle);
                }

                // Reached whenever the lookup succeeded, after either policy branch.
                FreeSid(sid);
            }

            // 0 means the right was added. For example, an unknown account name gives 1332
            // (ERROR_NONE_MAPPED) from the lookup step.
            return winErrorCode;
        }

        /// <summary>
        /// Appends one timestamped line to the event log file under iServerExpressUI.currentDir,
        /// creating the file if it is missing.
        /// </summary>
        public void WriteEvent(string s)
        {
            DateTime d = DateTime.Now;
            string fullPath = iServerExpressUI.currentDir + "\\" + iServerExpressUI.eventlog;
            // Each call opens and closes the file, so no handle is kept between events.
            using (StreamWriter sw = new StreamWriter(fullPath, true))
            {
                // The "/" in the format is the culture's date separator. en-US pins it to "/"
                // whatever the regional settings are. HH gives zero-padded 24-hour time.
                sw.WriteLine(d.ToString("yyyy/MM/dd HH:mm:ss",
                new CultureInfo("en-US")) + " - " + s);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        ///   <c>LsaOpenPolicy</c> .
        ///   The LsaOpenPolicy function opens a handle to the Policy object of the Local Security Authority (LSA) on a local system or a remote system. 
        /// </summary>
        /// <param name="SystemName">
        ///   A pointer to an LSA_UNICODE_STRING structure that specifies the name of the target system. If SystemName is NULL, then the local system is used.
        ///   </param>
        /// <param name="ObjectAttributes">
        ///   A pointer to an LSA_OBJECT_ATTRIBUTES structure that specifies the connection attribute. The InitializeObjectAttribute macro initializes this structure.
        ///   </param>
        /// <param name="DesiredAccess">
        ///   An ACCESS_MASK that specifies the requested access mask LSA_UNICODE_STRING for the policy object handle. For a list of values, see what is an access token.
        /// </param>
        /// <param name="PolicyHandle">
        /// 
        /// A pointer to an LSA_HANDLE variable that receives the policy object handle. 
        /// </param>
        [DllImport("advapi32.dll", PreserveSig = true)]
        private static extern uint LsaOpenPolicy(
            ref LSA_UNICODE_STRING SystemName,
            ref LSA_OBJECT_ATTRIBUTES ObjectAttributes,
            Int32 DesiredAccess,
            out IntPtr PolicyHandle);

        /// <summary>
        ///   <c>LsaAddAccountRights</c> .
        ///   Adds a privilege to an account.
        /// </summary>
        /// <param name="PolicyHandle"> A LSA_HANDLE obtained by a call to LsaOpenPolicy or LsaOpenPolicy that has the POLICY_LOOKUP_NAMES access right.</param>
        /// <param name="AccountSid"> A pointer to a SID structure that identifies the account. The LookupAccountName function can be used to obtain a SID for an account name.</param>
        /// <param name="UserRights"> An array of LSA_UNICODE_STRING structures that specifies the privileges to grant to the account.</param>
        /// <param name="CountOfRights"> The number of items in the UserRights array.</param>
        [DllImport("advapi32.dll", PreserveSig = true, SetLastError = true)]
        private static extern uint LsaAddAccountRights(
            IntPtr PolicyHandle,
            IntPtr AccountSid,
            LSA_UNICODE_STRING[] UserRights,
            uint CountOfRights);

        [DllImport("advapi32")]
        public static extern void FreeSid(IntPtr pSid);

        /// <summary>
        ///   <c>LookupAccountName</c> .
        ///   Accepts the name of a system and an account as input. It retrieves a security identifier (SID) for the account and the name of the domain on which the account was found.
        /// </summary>
        /// <param name="lpSystemName"> A pointer to a null-terminated character string that specifies the target computer.To specify the local computer, set this parameter to NULL.</param>
        /// <param name="lpAccountName"> A pointer to a null-terminated character string that specifies the account name to look up.</param>
        /// <param name="psid"> A pointer to a buffer that receives a SID structure that matches the account name. This parameter can be NULL if cbSid is zero.</param>
        /// <param name="cbsid"> A pointer to a variable that specifies the size, in bytes, of the Sid buffer</param>
        /// <param name="domainName"> A pointer to a buffer that receives the name of the domain where the account name was found.</param>
        /// <param name="cbdomainLength"> A pointer to a variable that specifies the size, in characters, of the ReferencedDomainName buffer.</param>
        /// <param name="use"> A pointer to a SID_NAME_USE enumerated type that indicates the type of the account.</param>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool LookupAccountName(
            string lpSystemName,
            string lpAccountName,
            IntPtr psid,
            ref int cbsid,
            StringBuilder domainName,
            ref int cbdomainLength,
            ref int use);

        [DllImport("advapi32.dll")]
        private static extern bool IsValidSid(IntPtr pSid);

        /// <summary>
        ///   <c>LsaClose</c> .
        ///   Close an LSA handle.
        /// </summary>
        /// <param name="ObjectHandle"></param>
        [DllImport("advapi32.dll")]
        private static extern long LsaClose(IntPtr ObjectHandle);


        /// <summary>
        ///   <c>GetLastError</c> .
        ///   Retrieves the calling thread's last-error code value. The last-error code is maintained on a per-thread basis. Multiple threads do not overwrite each other's last-error code.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetLastError();

        /// <summary>
        ///   <c>LsaNtStatusToWinError</c> .
        ///   Converts an LSA error code into a Win32 error code.
        /// </summary>
        /// <param name="status"></param>
        [DllImport("advapi32.dll")]
        private static extern uint LsaNtStatusToWinError(uint status);

        /// <summary>
        ///   <c>LSA_AccessPolicy</c> .
        ///   <para>https://msdn.microsoft.com/en-us/library/windows/desktop/ms721916.aspx</para>
        ///   Specifies requested access mask LSA_UNICODE_STRING for the policy object handle.
        /// </summary>
        private enum LSA_AccessPolicy : long
        {
            /// <summary>
            /// Required to query the non-sensitive state of the Policy object. For more information.
            /// </summary>
            POLICY_VIEW_LOCAL_INFORMATION = 0x00000001L,
            /// <summary>
            /// Required to query the sensitive configuration parameters of the Policy object. For more information.
            /// </summary>
            POLICY_VIEW_AUDIT_INFORMATION = 0x00000002L,
            /// <summary>
            /// Reserved for system use.
            /// </summary>
            POLICY_GET_PRIVATE_INFORMATION = 0x00000004L,
            /// <summary>
            /// Required to set the domain name of the Policy object. For more information.
            /// </summary>
            POLICY_TRUST_ADMIN = 0x00000008L,
            /// <summary>
            /// Required to create a local account object (user, group, or alias) using the LsaCreateAccount function.
            /// </summary>
            POLICY_CREATE_ACCOUNT = 0x00000010L,
            /// <summary>
            /// Required to create a Secret object using the LsaCreateSecret function.
            /// </summary>
            POLICY_CREATE_SECRET = 0x00000020L,
            /// <summary>
            /// Required to create a Privilege object using the LsaCreatePrivilege function.
            /// </summary>
            POLICY_CREATE_PRIVILEGE = 0x00000040L,
            /// <summary>
            /// Required to set quota limits for a new user logon session. For more information.
            /// </summary>
            POLICY_SET_DEFAULT_QUOTA_LIMITS = 0x00000080L,
            /// <summary>
            /// Required to set audit requirements for the Policy object. For more information.
            /// </summary>
            POLICY_SET_AUDIT_REQUIREMENTS = 0x00000100L,
            /// <summary>
            /// Required to control auditing. For more information.
            /// </summary>
            POLICY_AUDIT_LOG_ADMIN = 0x00000200L,
            /// <summary>
            /// Required to enable or disable auditing . For more information.
            /// </summary>
            POLICY_SERVER_ADMIN = 0x00000400L,
            /// <summary>
            /// Required to look up names for Windows accounts.
            /// </summary>
            POLICY_LOOKUP_NAMES = 0x00000800L,
            /// <summary>
            /// Reserved for future use.
            /// </summary>
            POLICY_NOTIFICATION = 0x00001000L
        }

        /// <summary>
        ///   <c>LSA_OBJECT_ATTRIBUTES</c> .
        ///   <para>https://msdn.microsoft.com/zh-tw/library/windows/desktop/aa378864%28v=vs.85%29.aspx</para>
        ///   The LSA_OBJECT_ATTRIBUTES structure specifies the attributes to use when opening a handle to an LSA policy object. 
        /// </summary>
        private struct LSA_OBJECT_ATTRIBUTES
        {
            /// <summary>
            /// The field order and types must match the native layout, because LsaOpenPolicy reads
            /// this struct by reference.
            /// </summary>
            public int Length;
            public IntPtr RootDirectory;
            public LSA_UNICODE_STRING ObjectName;
            public uint Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        /// <summary>
        ///   <c>LSA_UNICODE_STRING</c>.
        ///   <para>https://msdn.microsoft.com/en-us/library/windows/desktop/ms721599.aspx</para>
        ///   Represents a Unicode string. This structure is an input string that is used in the Local Security Authority functions. The buffer need not be NULL-terminated.
        /// </summary>
        private struct LSA_UNICODE_STRING
        {
            /// <summary>
            /// Length and MaximumLength count bytes, not characters. The three fields stay in this
            /// order because C# structs lay out sequentially by default.
            /// </summary>
            public UInt16 Length;
            public UInt16 MaximumLength;
            public IntPtr Buffer;
        }
        #endregion
    }
}
