// Engine stand-in (Unity): Animator, whose enabled the scripts switch; nothing is animated.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
    }
}
