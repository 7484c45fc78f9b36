/*
 * Holds one allowed value of a preference and that value's own guid.
 */
namespace VALRELIO.Services.Preference.Model
{
    /// <summary>
    /// 参数可选值
    /// </summary>
    public class PreferenceValueSelectInfo
    {
        public string PreferenceSelectGuid { get; set; }
        public string PreferenceSelectValue { get; set; }
    }
}
