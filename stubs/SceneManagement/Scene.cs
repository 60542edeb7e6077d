// Engine stand-in (Unity): Scene. There is no build list: a scene loaded by name has build index -1,
// one loaded by index has no name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }
}
