// Stand-in for the sign-in service of the ASP.NET client application services
// (ClientFormsAuthenticationMembershipProvider and ClientRoleProvider), which can't be reached here.
// It accepts the users listed in its config entry, users="name:password:role,role;name:password:role",
// and, as the client provider does, sets Thread.CurrentPrincipal to the user with those roles.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web.Security;

namespace iServerExpressStubs
{
    public class SignInStandIn : MembershipProvider
    {
        private string[][] users;

        public override void Initialize(string name, NameValueCollection config)
        {
            users = config["users"].Split(';').Select(u => u.Trim().Split(':')).ToArray();
            config.Remove("users");
            base.Initialize(name, config);
        }

        public override bool ValidateUser(string username, string password)
        {
            // The stub finds a user only by an exact match of name and password in its config
            // list; the client provider asks the remote authentication service instead.
            string[] user = users.FirstOrDefault(u => u[0] == username && u[1] == password);
            if (user == null)
                return false;

            // Roles are fixed here at sign-in in a GenericPrincipal; the client provider sets a
            // ClientRolePrincipal, whose roles come from ClientRoleProvider.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(username), user[2].Split(','));
            return true;
        }

        #region Not used by the setting program

        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { return 0; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 0; } }
        public override int PasswordAttemptWindow { get { return 0; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Clear; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string question, string answer) { throw new NotSupportedException(); }
        public override MembershipUser CreateUser(string username, string password, string email, string question, string answer, bool isApproved, object providerUserKey, out MembershipCreateStatus status) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(string username, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }

        #endregion
    }
}
