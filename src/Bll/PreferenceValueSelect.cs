/*
 * Reads the allowed values of one preference. Only the guid and value columns are selected, so
 * each item holds just those two.
 */
using System.Collections.Generic;
using VALRELIO.Services.Preference.Model;

namespace VALRELIO.Services.Preference.Bll
{
    public static class PreferenceValueSelect
    {
        /// <summary>
        /// 取得参数的可选值
        /// </summary>
        public static IList<PreferenceValueSelectInfo> GetPreferenceSelectValue(string preferenceGuid)
        {
            return DbHelper.Query<PreferenceValueSelectInfo>("SELECT PreferenceSelectGuid, PreferenceSelectValue FROM PreferenceValueSelect WHERE PreferenceGuid = @p0", preferenceGuid);
        }
    }
}
