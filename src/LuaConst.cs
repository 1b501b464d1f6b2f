/// <summary>
/// lua常量
/// </summary>
public static class LuaConst
{
    /// <summary>
    /// Source paths built from the project's Assets folder.
    /// </summary>
    public static string luaDir = UnityEngine.Application.dataPath + "/Scripts/LuaFramework/Lua";
    public static string toluaDir = UnityEngine.Application.dataPath + "/Scripts/LuaFramework/ToLua/Lua";
    public static string osDir = "Android";
    /// <summary>
    /// Static fields initialize in text order, so osDir must stay above this line. Because osDir is
    /// fixed, the folder is named Android on every platform.
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", UnityEngine.Application.persistentDataPath, osDir);

    public static string zbsDir = luaResDir + "/mobdebug/"; //ZeroBraneStudio目录
    public static bool openLuaSocket = true;                    //是否打开Lua端口，用于Lua调试
    public static bool openLuaDebugger = false;                 //是否调试Lua
}
