// Stand-in for xLua (XLua.CSharpCallLua): marks delegates and interfaces that C# uses to call Lua.
using System;

namespace XLua
{
    /// <summary>Named without the Attribute suffix because the generated glue (tolua.cs) names
    /// it so in typeof and casts; [CSharpCallLua] finds it by this name.</summary>
    public class CSharpCallLua : Attribute
    {
    }
}
