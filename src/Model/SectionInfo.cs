/*
 * Holds one section row; DispOrder is the int by which sections are sorted when listed.
 */
namespace VALRELIO.Services.Preference.Model
{
    /// <summary>
    /// 命名空间
    /// </summary>
    public class SectionInfo
    {
        public string SectionID { get; set; }
        public string SectionName { get; set; }
        public int DispOrder { get; set; }
        public string SectionHint { get; set; }
    }
}
