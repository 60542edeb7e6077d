// Stand-in for 2D Toolkit's namespace tk2dRuntime.TileMap, which a script names and uses nothing of.
namespace tk2dRuntime.TileMap
{
    static class Empty
    {
    }
}
