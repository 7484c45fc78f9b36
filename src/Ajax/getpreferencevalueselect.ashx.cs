/*
 * Returns the selectable values of one preference as a JSON array of two-element arrays, each
 * holding the display value and its own GUID. The preference is picked by the Guid request value,
 * the list comes from PreferenceValueSelect, and the array text is assembled by hand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using VALRELIO.Services.Preference.Bll;
using VALRELIO.Services.Preference.Model;
using System.Text;

namespace VALRELIO.Services.Preference.Web.Ajax
{
    /// <summary>
    /// getpreferencevalueselect 的摘要说明
    /// </summary>
    public class GetPreferenceValueSelect : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";         

            string guid = context.Request["Guid"];

            IList<PreferenceValueSelectInfo> prefSelectInfo = PreferenceValueSelect.GetPreferenceSelectValue(guid);

            StringBuilder sb = new StringBuilder();

            sb.Append("[");
            foreach (PreferenceValueSelectInfo preferenceSelectvalue in prefSelectInfo)
            {
                sb.AppendFormat("[\"{0}\",\"{1}\"],", HttpUtility.JavaScriptStringEncode(preferenceSelectvalue.PreferenceSelectValue), preferenceSelectvalue.PreferenceSelectGuid);
            }

            string json = "[";
            // With no items the builder holds only "[", so the result is the initial "[" plus "]",
            // giving []; otherwise the trailing comma is trimmed, e.g. two items become
            // [["a","g1"],["b","g2"]].
            if (prefSelectInfo.Count > 0)
            {
                json = sb.ToString().TrimEnd(',');
            }
            json += "]";

            context.Response.Write(json);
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
