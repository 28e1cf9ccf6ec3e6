// Stand-in for the Unity engine's Audio and Analytics namespaces: the scripts only name them, so each
// holds one internal marker type, which makes the namespace visible to a using directive.
namespace UnityEngine.Audio
{
    internal static class Marker
    {
    }
}

namespace UnityEngine.Analytics
{
    internal static class Marker
    {
    }
}
