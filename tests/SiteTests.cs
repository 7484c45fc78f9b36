/*
 * Checks the running site over HTTP against its seeded data: the category tree, the paged
 * preference list, allowed values, saving, the upload limit and the page's edit permission. Post
 * sends a form, and Get can add a UserID cookie to act as a signed-in user.
 */
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Xunit;

namespace VALRELIO.Services.Preference.Tests
{
    /// <summary>
    /// 通过 HTTP 测试 run.sh test 启动的站点（数据为 Preference.sql 的种子数据）
    /// </summary>
    public class SiteTests
    {
        private const string Site = "http://127.0.0.1:8080/";

        private static string Post(string path, params string[] form)
        {
            NameValueCollection values = new NameValueCollection();
            // The form array alternates names and values, so it needs an even length; ("node",
            // "root") sets node=root.
            for (int i = 0; i < form.Length; i += 2)
            {
                values[form[i]] = form[i + 1];
            }
            return Encoding.UTF8.GetString(new WebClient().UploadValues(Site + path, values));
        }

        private static string Get(string path, string user = null)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            if (user != null)
            {
                // The site reads the UserID cookie as the signed-in user, and without it the
                // request is anonymous.
                client.Headers[HttpRequestHeader.Cookie] = "UserID=" + user;
            }
            return client.DownloadString(Site + path);
        }

        [Fact]
        public void TreeGivesSectionsInOrderThenTopCategoriesThenChildren()
        {
            string root = Post("Ajax/lefttree.ashx", "node", "root", "typeID", "");
            // The top level lists sections in display order. Platform has categories, so it is not
            // a leaf, while Mail is.
            Assert.Matches("^\\[\\{id:\"Platform\".*leaf:false\\},\\{id:\"Mail\".*leaf:true\\}\\]$", root);
            Assert.Matches("^\\[\\{id:\"c1\"[^}]*domainName:\"平台\",leaf:false\\}\\]$", Post("Ajax/lefttree.ashx", "node", "Platform", "typeID", "folder"));
            Assert.Matches("^\\[\\{id:\"c2\"[^}]*leaf:true\\}\\]$", Post("Ajax/lefttree.ashx", "node", "c1", "typeID", "catg"));
        }

        [Fact]
        public void ListPagesAndFiltersByKey()
        {
            // start is a zero-based offset, so start 1 with limit 1 yields only the second row,
            // p2. total still counts all 3 rows of c1.
            string page = Post("Ajax/handler1.ashx", "id", "c1", "start", "1", "limit", "1");
            Assert.StartsWith("{total:3,root:[{\"PreferenceGuid\":\"p2\"", page);
            Assert.DoesNotContain("p3", page);
            // cond narrows the list by key, leaving only p3 with total 1.
            string filtered = Post("Ajax/handler1.ashx", "id", "c1", "cond", "Session");
            Assert.StartsWith("{total:1,root:[{\"PreferenceGuid\":\"p3\"", filtered);
        }

        [Fact]
        public void AllowedValuesArePairsOrEmpty()
        {
            // Each allowed value comes as a [value, guid] pair, and a preference without choices
            // gives [].
            Assert.Equal("[[\"10485760\",\"v4\"],[\"20971520\",\"v5\"],[\"52428800\",\"v6\"]]", Get("Ajax/getpreferencevalueselect.ashx?Guid=p4"));
            Assert.Equal("[]", Get("Ajax/getpreferencevalueselect.ashx?Guid=p1"));
        }

        [Fact]
        public void SaveWritesTheValueOrFailsForUnknownGuid()
        {
            // Saves 50 for p2, then reads the list back to confirm that the value was stored.
            string saved = Post("Ajax/platpreferenceedit.ashx", "CatgGuid", "c1", "SectionID", "Platform", "PreferenceSelectValue", "50", "key", "PageSize", "Guid", "p2");
            Assert.StartsWith("{success:true", saved);
            Assert.Contains("\"PreferenceKey\":\"PageSize\",\"PreferenceValue\":\"50\"", Post("Ajax/handler1.ashx", "id", "c1"));
            Assert.StartsWith("{success:false", Post("Ajax/platpreferenceedit.ashx", "CatgGuid", "c1", "SectionID", "Platform", "PreferenceSelectValue", "1", "key", "x", "Guid", "none"));
        }

        [Fact]
        public void UploadLimitIsTheSeededValueOrZero()
        {
            // A seeded key returns its value, and a missing key returns 0.
            Assert.Equal("{UploadFileMaxSize:'10485760'}", Post("Ajax/getattachmentpreference.ashx", "type", "50", "sectionID", "Platform", "key", "UploadFileMaxSize"));
            Assert.Equal("{UploadFileMaxSize:'0'}", Post("Ajax/getattachmentpreference.ashx", "type", "50", "sectionID", "Platform", "key", "None"));
        }

        [Fact]
        public void PageAllowsEditOnlyToGrantedUser()
        {
            // Only admin holds the grant; guest and an anonymous request both get canEdit false.
            Assert.Contains("canEdit = true", Get("index.aspx", "admin"));
            Assert.Contains("canEdit = false", Get("index.aspx", "guest"));
            Assert.Contains("canEdit = false", Get("index.aspx"));
        }
    }
}
