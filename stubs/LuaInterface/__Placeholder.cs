namespace LuaInterface { class __Placeholder { } }
