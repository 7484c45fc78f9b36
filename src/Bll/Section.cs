/*
 * Returns every section row sorted by ascending DispOrder, each mapped onto SectionInfo by
 * matching column names.
 */
using System.Collections.Generic;
using VALRELIO.Services.Preference.Model;

namespace VALRELIO.Services.Preference.Bll
{
    public static class Section
    {
        /// <summary>
        /// 按显示顺序取得所有命名空间
        /// </summary>
        public static List<SectionInfo> GetListSectionInfo()
        {
            return DbHelper.Query<SectionInfo>("SELECT * FROM Section ORDER BY DispOrder");
        }
    }
}
