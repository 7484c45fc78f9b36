/*
 * Holds one category row; its property names match the columns that Category selects and DbHelper
 * maps by name.
 */
namespace VALRELIO.Services.Preference.Model
{
    /// <summary>
    /// 分类
    /// </summary>
    public class CategoryInfo
    {
        public string CatgGuid { get; set; }
        public string CatgName { get; set; }
        public string SectionName { get; set; }
        public string ParentCatgGuid { get; set; }
        public string CatgHint { get; set; }
    }
}
