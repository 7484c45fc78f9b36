namespace VALRELIO.Services.Preference.Web
{
    public partial class Index
    {
        protected global::VALRELIO.Services.Lang.ExtNet.VALRELIOResourceManager ResourceManager1;
    }
}
