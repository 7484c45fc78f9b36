/*
 * Saves an edited platform preference posted from a form: it reads the category, section, key,
 * GUID and chosen value, hands them to PlatPreference.Update and answers with a JavaScript object
 * literal whose success flag mirrors the update result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Services.Preference.Model;
using VALRELIO.Services.Preference.Bll;

namespace VALRELIO.Services.Preference.Web.Ajax
{
    /// <summary>
    /// PlatPreferenceEdit 的摘要说明
    /// </summary>
    public class PlatPreferenceEdit : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            string catgGuid = context.Request.Form["CatgGuid"];
            string sectionID = context.Request.Form["SectionID"];
            string preferenceSelectValue = context.Request.Form["PreferenceSelectValue"];
            string key = context.Request.Form["key"];
            string prefGuid = context.Request.Form["Guid"];
            // The posted PreferenceSelectValue becomes the model's PreferenceValue, and any field
            // missing from the form is passed on as null.
            bool isSuccess = PlatPreference.Update(new PlatPreferenceInfo() { PreferenceGuid = prefGuid, SectionID = sectionID, CatgGuid = catgGuid, PreferenceKey = key, PreferenceValue = preferenceSelectValue });

            if (isSuccess)
            {
                // Both replies use unquoted keys and single-quoted text, so the client must read
                // them as JavaScript rather than strict JSON.
                context.Response.Write("{success:true,msg:'成功'}");
            }
            else
            {
                context.Response.Write("{success:false,msg:'失败'}");
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
