/*
 * Returns the maximum upload file size for a section and key; only a type value of "50" is
 * answered, and any other or absent type leaves the text response empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Services.Preference.Interface;

namespace VALRELIO.Services.Preference.Web.ajax
{
    /// <summary>
    /// GetAttachmentPreference 的摘要说明。
    /// </summary>
    public class GetAttachmentPreference : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            if (context.Request["type"] != null && context.Request["type"] == "50")
            {
                string sectionID = context.Request.Form["sectionID"];
                string key = context.Request.Form["key"];

                AttachmentPreference iap = new AttachmentPreference();
                Int64 val = iap.GetFileLimitMaxSize(sectionID, key);
                // The result is a JavaScript object literal rather than strict JSON, e.g. a limit
                // of 1048576 is written as {UploadFileMaxSize:'1048576'}.
                context.Response.Write("{UploadFileMaxSize:'" + val + "'}");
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
