// Engine stand-in (Unity): Time; every frame of the stand-in lasts 0.02 s.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.FrameTime; }
        }
    }
}
