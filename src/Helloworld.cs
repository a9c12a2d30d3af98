/*
 * Creates a Lua environment, runs one line that logs through Unity's Debug, then disposes it.
 */
using UnityEngine;
using XLua;

public class Helloworld : MonoBehaviour
{
    void Start()
    {
        LuaEnv luaenv = new LuaEnv();
        luaenv.DoString("CS.UnityEngine.Debug.Log('hello world')", "chunk");
        luaenv.Dispose();
    }

    void Update()
    {
    }
}
