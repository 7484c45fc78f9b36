/*
 * Serves one page of platform preferences for a category to a paging grid. It loads every
 * preference of the category from PlatPreference, optionally narrows them to keys containing the
 * cond text, counts what remains, then skips and takes the requested page and writes
 * {total:n,root:[...]} using JavaScriptSerializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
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
    /// GetPlatPreference 的摘要说明
    /// </summary>
    public class GetPlatPreference : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";

            //取得分类GUID
            string catgGuid = context.Request.Form["id"];
            // Without start and limit the first ten rows are returned; int.Parse throws
            // FormatException if either is posted but not numeric.
            int startIndex = 0;//分页使用

            int pageSize = 10;//分页使用
            string str_start = context.Request.Form["start"];
            if (!string.IsNullOrEmpty(str_start))
            {
                startIndex = int.Parse(str_start);
            }

            string str_limit = context.Request.Form["limit"];
            if (!string.IsNullOrEmpty(str_limit))
            {
                pageSize = int.Parse(str_limit);
            }

            IList<PlatPreferenceInfo> platPrefs = PlatPreference.GetListPlatPreferenceByCatgGuid(catgGuid);
            int totalCount = platPrefs.Count;
            if (!string.IsNullOrEmpty(context.Request.Form["cond"]))
            {
                platPrefs = (platPrefs.Where(p => p.PreferenceKey.Contains(context.Request["cond"]))).ToList();
                // The total is taken after filtering but before paging, so the grid knows how many
                // matching rows exist; with 25 matches, start=20 and limit=10 returns 5 rows and
                // total:25.
                totalCount = platPrefs.Count;
            }
            platPrefs = (platPrefs.Skip(startIndex).Take(pageSize)).ToList();

            var serializer = new JavaScriptSerializer();
            string jsonStr = serializer.Serialize(platPrefs);
            context.Response.Write(string.Format("{{total:{0},root:{1}}}", totalCount, jsonStr));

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
