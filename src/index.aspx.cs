/*
 * On first load, asks AuthOptService whether the signed-in user holds the preference management
 * module permission and stores the answer in the public isPermission field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Services.Identification;
using VALRELIO.Auth.Service;

namespace VALRELIO.Services.Preference.Web
{
    public partial class Index : System.Web.UI.Page
    {
        /// <summary>
        /// A new page object is made for each request, so on postbacks the field keeps its default
        /// false; a missing session or any exception from the permission check also leaves it
        /// false.
        /// </summary>
        public bool isPermission = false;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //请求用户编辑所有权限
                string f_auth_module = "VALRELIO.Services.Preference.Manage";
                SessionContext ident = SessionContext.Current;
                if (ident != null)
                {
                    try
                    {
                        AuthOptService authOpt = new AuthOptService("default");
                        isPermission = authOpt.GetUserOptPermission(ident.UserID, f_auth_module);
                    }
                    catch
                    {
                        isPermission = false;
                    }
                }
            }
        }
    }
}
