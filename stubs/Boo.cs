// Stand-in for the Boo.Lang library that came with the engine: the scripts only name its namespace.
namespace Boo.Lang
{
    internal class Builtins { }
}
