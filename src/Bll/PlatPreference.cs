/*
 * Lists the preferences of one category and saves one preference row, both through DbHelper with
 * positional parameters.
 */
using System.Collections.Generic;
using VALRELIO.Services.Preference.Model;

namespace VALRELIO.Services.Preference.Bll
{
    public static class PlatPreference
    {
        /// <summary>
        /// 取得分类下的所有参数
        /// </summary>
        public static IList<PlatPreferenceInfo> GetListPlatPreferenceByCatgGuid(string catgGuid)
        {
            return DbHelper.Query<PlatPreferenceInfo>("SELECT * FROM PlatPreference WHERE CatgGuid = @p0", catgGuid);
        }

        /// <summary>
        /// 按 PreferenceGuid 保存参数，没有该行时返回 false
        /// </summary>
        public static bool Update(PlatPreferenceInfo info)
        {
            // Arguments follow @p0 to @p4 order, so PreferenceGuid comes last. A count above zero
            // means the row existed; an unknown guid updates 0 rows and returns false.
            return DbHelper.Execute("UPDATE PlatPreference SET SectionID = @p0, CatgGuid = @p1, PreferenceKey = @p2, PreferenceValue = @p3 WHERE PreferenceGuid = @p4",
                info.SectionID, info.CatgGuid, info.PreferenceKey, info.PreferenceValue, info.PreferenceGuid) > 0;
        }
    }
}
