/*
 * Reads categories together with their section's name, either every category of one section or the
 * direct children of one category.
 */
using System.Collections.Generic;
using VALRELIO.Services.Preference.Model;

namespace VALRELIO.Services.Preference.Bll
{
    public static class Category
    {
        private const string Select = "SELECT c.CatgGuid, c.CatgName, c.ParentCatgGuid, c.CatgHint, s.SectionName FROM Category c JOIN Section s ON s.SectionID = c.SectionID WHERE ";

        /// <summary>
        /// 取得命名空间下的所有分类
        /// </summary>
        public static IList<CategoryInfo> GetChildrenSectionID(string sectionID)
        {
            return DbHelper.Query<CategoryInfo>(Select + "c.SectionID = @p0", sectionID);
        }

        /// <summary>
        /// 取得分类的子分类
        /// </summary>
        public static IList<CategoryInfo> GetChildrenByParentCatGuid(string catgGuid)
        {
            return DbHelper.Query<CategoryInfo>(Select + "c.ParentCatgGuid = @p0", catgGuid);
        }
    }
}
