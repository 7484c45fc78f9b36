/*
 * Gives other sites an upload size limit that is stored as a preference value and looked up by
 * section and key.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Services.Preference.Bll;
using VALRELIO.Services.Preference.Model;

namespace VALRELIO.Services.Preference.Interface
{
    /// <summary>
    /// 供其他站点读取附件参数
    /// </summary>
    public class AttachmentPreference
    {
        /// <summary>
        /// 上传文件大小上限，没有该参数时为 0
        /// </summary>
        public Int64 GetFileLimitMaxSize(string sectionID, string key)
        {
            List<PlatPreferenceInfo> prefs = DbHelper.Query<PlatPreferenceInfo>("SELECT PreferenceValue FROM PlatPreference WHERE SectionID = @p0 AND PreferenceKey = @p1", sectionID, key);
            // Only the first matching row is used, and its text must parse as a 64-bit integer. No
            // match gives 0.
            return prefs.Count == 0 ? 0 : Int64.Parse(prefs[0].PreferenceValue);
        }
    }
}
