// Stand-in for the calteFen sign-in service (STS), see Program.cs: checks the user, password and
// digest, hands out session tokens, renews and cancels them and tells whose they are.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using RalnoTo.STS;

namespace CalteFenService
{
    public class StsService : STScontract
    {
        public string Issue(string Username, string Password, string Digest, Guid ApplicationID)
        {
            lock (Store.Lock)
            {
                User user = Store.Users.FirstOrDefault(u => u.Name == Username);
                if (user == null || user.Password != Password || Digest != Signature(Username, Password))
                    return "Authentication failed: unknown user name, wrong password or bad digest.";

                string token = Guid.NewGuid().ToString("N");
                Store.Sessions[token] = user;
                return token;
            }
        }

        /// <summary>HMAC-SHA1 with an empty key over "calteFen" + user name + password (UTF-8), in Base64.</summary>
        static string Signature(string userName, string password)
        {
            using (var hmac = new HMACSHA1(new byte[0]))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes("calteFen" + userName + password)));
        }

        public bool Validate(string STSToken)
        {
            lock (Store.Lock)
                return Store.SessionUser(STSToken) != null;
        }

        public void Renew(string STSToken)
        {
            lock (Store.Lock)
                Store.Check<FaultInfo>(STSToken);
        }

        public void Cancel(string STSToken)
        {
            lock (Store.Lock)
            {
                Store.Check<FaultInfo>(STSToken);
                Store.Sessions.Remove(STSToken);
            }
        }

        public UserInfo RetrieveUserProfileInfo(string STSToken)
        {
            lock (Store.Lock)
            {
                User user = Store.Check<FaultInfo>(STSToken);
                return new UserInfo { ID = user.ID, Name = user.Name, ProfileName = user.ProfileName };
            }
        }
    }
}
