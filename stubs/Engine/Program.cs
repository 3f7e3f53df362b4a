// A plain stand-in for the game engine, which is not rebuilt here: it lets the editor's code run.
namespace EngineStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            return 0;
        }
    }
}
