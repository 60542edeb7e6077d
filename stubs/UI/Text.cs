// Engine stand-in (Unity UI): Text, a label whose text the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
