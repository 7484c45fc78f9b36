// Stand-in for the sign-in service: the signed-in user is the one that the request's cookie UserID names.
using System.Web;

namespace VALRELIO.Services.Identification
{
    public class SessionContext
    {
        public string UserID { get; private set; }

        /// <summary>
        /// 当前登录用户，未登录时为 null
        /// </summary>
        public static SessionContext Current
        {
            get
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies["UserID"];
                return cookie == null || cookie.Value == "" ? null : new SessionContext { UserID = cookie.Value };
            }
        }
    }
}
