// Stand-in for xLua (XLua.LuaEnv): a Lua state, handing the Lua work to MoonSharp.
using System.Linq;
using MoonSharp.Interpreter;

namespace XLua
{
    public class LuaEnv
    {
        readonly Script script = new Script();

        public LuaEnv()
        {
            Global = new LuaTable(script.Globals);
        }

        public LuaTable Global { get; }

        /// <summary>Runs a chunk and returns its results (none for a chunk without a return).</summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            DynValue result = script.DoString(chunk, env?.table, chunkName);
            if (result.Type == DataType.Tuple)
                return result.Tuple.Select(LuaTable.ToObject).ToArray();
            return result.IsVoid() ? new object[0] : new[] { LuaTable.ToObject(result) };
        }

        /// <summary>xLua frees the references that C# released here; MoonSharp's objects are
        /// managed and the garbage collector frees them, so there is nothing to do.</summary>
        public void Tick()
        {
        }

        /// <summary>Nothing to release: the MoonSharp state is managed memory.</summary>
        public void Dispose()
        {
        }
    }
}
