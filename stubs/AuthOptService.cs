// Small working replacement for the permission service: Web.config's appSettings "AuthOpt.<name>"
// holds the grants as "user:module" pairs separated by ';'.
using System.Configuration;
using System.Linq;

namespace VALRELIO.Auth.Service
{
    public class AuthOptService
    {
        private readonly string grants;

        public AuthOptService(string name)
        {
            grants = ConfigurationManager.AppSettings["AuthOpt." + name] ?? "";
        }

        /// <summary>
        /// 用户是否拥有该模块的操作权限
        /// </summary>
        public bool GetUserOptPermission(string userID, string module)
        {
            return grants.Split(';').Contains(userID + ":" + module);
        }
    }
}
