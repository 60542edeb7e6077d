// Engine stand-in (Unity): Animation, whose enabled the scripts switch; nothing is animated.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
    }
}
