// Engine stand-in (Unity): AudioSource. Nothing is heard; Play marks it playing.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Nothing clears this here; in Unity, isPlaying turns false once the clip ends.
            isPlaying = true;
        }
    }
}
