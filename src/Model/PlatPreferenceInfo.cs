/*
 * Holds one preference row, all as text; PreferenceGuid identifies the row that Update writes.
 */
namespace VALRELIO.Services.Preference.Model
{
    /// <summary>
    /// 平台参数
    /// </summary>
    public class PlatPreferenceInfo
    {
        public string PreferenceGuid { get; set; }
        public string SectionID { get; set; }
        public string CatgGuid { get; set; }
        public string PreferenceKey { get; set; }
        public string PreferenceValue { get; set; }
    }
}
