/*
 * Creates a Lua environment on start, loads the async_test module, and ticks that environment
 * every frame.
 */
using UnityEngine;
using XLua;

public class AsyncTest : MonoBehaviour
{
    LuaEnv luaenv = null;

    void Start()
    {
        luaenv = new LuaEnv();
        luaenv.DoString("require 'async_test'", "chunk");
    }

    void Update()
    {
        if (luaenv != null) luaenv.Tick();
    }
}
