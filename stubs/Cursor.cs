// Engine stand-in (Unity): Cursor.
namespace UnityEngine
{
    public static class Cursor
    {
        public static bool visible = true;
    }
}
