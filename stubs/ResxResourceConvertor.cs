// Small working replacement for the language library: writes each .resx of App_GlobalResources
// as a JavaScript object of its name/value pairs into the site's lang/ folder.
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace VALRELIO.Services.Lang
{
    public static class ResxResourceConvertor
    {
        public static void ConvertResxContentToJsFile()
        {
            string resx = HostingEnvironment.MapPath("~/App_GlobalResources");
            string lang = HostingEnvironment.MapPath("~/lang");
            if (!Directory.Exists(resx) || !Directory.Exists(lang))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(resx, "*.resx"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                var pairs = XDocument.Load(file).Root.Elements("data")
                    .ToDictionary(d => (string)d.Attribute("name"), d => (string)d.Element("value"));
                File.WriteAllText(Path.Combine(lang, name + ".js"),
                    "window[\"" + name + "\"] = " + new JavaScriptSerializer().Serialize(pairs) + ";");
            }
        }
    }
}
