/*
 * Feeds a lazily loaded tree with the children of one node, as a JavaScript array of node objects.
 * The node value "root" lists every section as a folder; a node of typeID "folder" is a section ID
 * and lists its top-level categories; a node of typeID "catg" is a category GUID and lists its
 * direct subcategories. Each node's leaf flag is found by querying for its children, so every
 * listed node costs one more lookup. The client sends back the id and typeID of the node it
 * expands, which ties the three branches together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
    /// lefttree 的摘要说明
    /// </summary>
    public class lefttree : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";           
            string node = context.Request.Form["node"].ToString();
            string typeID = context.Request.Form["typeID"].ToString();
           
            // The root check comes first, so typeID is ignored for the root request.
            if (node == "root")
            {
                List<SectionInfo> lists = Section.GetListSectionInfo(); //获取到命名空间的集合

                StringBuilder arrSb = new StringBuilder();
                foreach (SectionInfo info in lists)
                {
                    IList<CategoryInfo> listCategories = Category.GetChildrenSectionID(info.SectionID);
                    // A section with no categories at all is marked leaf:true so the tree shows no
                    // expand arrow.
                    string isLeaf = "false";
                    if (listCategories.Count == 0)
                    {
                       isLeaf = "true";
                    }

                    // Each entry is prefixed with a comma and the first one is cut off afterwards;
                    // names and hints go through JavaScriptStringEncode so quotes in them do not
                    // end the string early.
                    arrSb.Append(string.Format(",{{id:\"{0}\",typeID:\"folder\",qtip:\"{4}\",text:\"{1}\",order:{2},leaf:{3}}}"
                                                    , info.SectionID, HttpUtility.JavaScriptStringEncode(info.SectionName), info.DispOrder, isLeaf, HttpUtility.JavaScriptStringEncode(info.SectionHint)));

                }

                string str_nodes = "";

                //去掉第一个逗号
                if (!string.IsNullOrEmpty(arrSb.ToString()))
                {
                    // With no sections the builder is empty and the result is [].
                    str_nodes = arrSb.ToString().Substring(1);
                }

                string result = string.Format("[{0}]", str_nodes);

                context.Response.Write(result);
            }
            else if (typeID == "folder")
            {   
                StringBuilder arrSb = new StringBuilder();

                IList<CategoryInfo> listCategories = Category.GetChildrenSectionID(node);
                // If the section has no categories nothing is written, leaving an empty response
                // rather than [].
                if (listCategories.Count > 0)
                {
                    foreach (CategoryInfo info in listCategories)
                    {
                        // Only categories with no parent category are listed under the section;
                        // the rest are reached through the catg branch when their parent is
                        // expanded.
                        if (string.IsNullOrEmpty(info.ParentCatgGuid)) 
                        {
                            IList<CategoryInfo> listCat = Category.GetChildrenByParentCatGuid(info.CatgGuid);
                            string isLeaf = listCat.Count > 0 ? "false" : "true";
                            arrSb.Append(string.Format(",{{id:\"{0}\",typeID:\"catg\",qtip:\"{4}\",text:\"{1}\",domainName:\"{2}\",leaf:{3}}}"
                                                        , info.CatgGuid, HttpUtility.JavaScriptStringEncode(info.CatgName), HttpUtility.JavaScriptStringEncode(info.SectionName), isLeaf, HttpUtility.JavaScriptStringEncode(info.CatgHint)));
                        }
                    }
                    string str_nodes = "";

                    //去掉第一个逗号
                    if (!string.IsNullOrEmpty(arrSb.ToString()))
                    {
                        str_nodes = arrSb.ToString().Substring(1);
                    }

                    string result = string.Format("[{0}]", str_nodes);

                    context.Response.Write(result);
                }
            }
            else if (typeID == "catg")
            {
                StringBuilder arrSb = new StringBuilder();

                IList<CategoryInfo> listCategories = Category.GetChildrenByParentCatGuid(node);
                // As in the folder branch, a category without subcategories produces no output at
                // all.
                if (listCategories.Count > 0)
                {
                    foreach (CategoryInfo info in listCategories)
                    {
                        IList<CategoryInfo> listCat = Category.GetChildrenByParentCatGuid(info.CatgGuid);
                        // Subcategories keep typeID catg, so expanding one re-enters this branch
                        // one level deeper.
                        string isLeaf = listCat.Count > 0 ? "false" : "true";
                        arrSb.Append(string.Format(",{{id:\"{0}\",typeID:\"catg\",qtip:\"{4}\",text:\"{1}\",domainName:\"{2}\",leaf:{3}}}"
                                                    , info.CatgGuid, HttpUtility.JavaScriptStringEncode(info.CatgName), HttpUtility.JavaScriptStringEncode(info.SectionName), isLeaf, HttpUtility.JavaScriptStringEncode(info.CatgHint)));
                    }

                    string str_nodes = "";

                    //去掉第一个逗号
                    if (!string.IsNullOrEmpty(arrSb.ToString()))
                    {
                        str_nodes = arrSb.ToString().Substring(1);
                    }

                    string result = string.Format("[{0}]", str_nodes);

                    context.Response.Write(result);
                }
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
