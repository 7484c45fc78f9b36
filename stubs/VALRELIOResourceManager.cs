// Plain stand-in for the UI framework's resource manager, which no registry serves: a control that renders nothing.
using System.Web.UI;

namespace VALRELIO.Services.Lang.ExtNet
{
    public class VALRELIOResourceManager : Control
    {
    }
}
