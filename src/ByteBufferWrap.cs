/// <summary>
/// Exposes the ByteBuffer class to Lua scripts. Register binds each Lua-visible name to a static
/// callback, and "New" is bound to the constructor. Every callback reads its arguments from the Lua
/// stack through the native state pointer L, checks that argument 1 is a ByteBuffer, forwards the
/// call, and returns how many results it pushed back. Write calls convert Lua numbers or byte
/// strings into C# values first, and Read calls push the C# result back. Any exception is caught
/// and handed to toluaL_exception, so no managed exception crosses into native Lua code.
/// </summary>
public class ByteBufferWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction call belongs between BeginClass and EndClass, because they add entries
		// to the class table that BeginClass opens; a name registered after EndClass would not
		// land on ByteBuffer.
		L.BeginClass(typeof(ByteBuffer), typeof(object), null);
		L.RegFunction("Close", Close);
		L.RegFunction("ReadSocketBuffer", ReadSocketBuffer);
		L.RegFunction("WriteSocketBuffer", WriteSocketBuffer);
		L.RegFunction("WriteByte", WriteByte);
		L.RegFunction("WriteInt", WriteInt);
		L.RegFunction("WriteShort", WriteShort);
		L.RegFunction("WriteLong", WriteLong);
		L.RegFunction("WriteFloat", WriteFloat);
		L.RegFunction("WriteDouble", WriteDouble);
		L.RegFunction("WriteString", WriteString);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("WriteBuffer", WriteBuffer);
		L.RegFunction("ReadByte", ReadByte);
		L.RegFunction("ReadInt", ReadInt);
		L.RegFunction("ReadShort", ReadShort);
		L.RegFunction("ReadLong", ReadLong);
		L.RegFunction("ReadFloat", ReadFloat);
		L.RegFunction("ReadDouble", ReadDouble);
		L.RegFunction("ReadString", ReadString);
		L.RegFunction("ReadBytes", ReadBytes);
		L.RegFunction("ReadBuffer", ReadBuffer);
		L.RegFunction("ToBytes", ToBytes);
		L.RegFunction("Flush", Flush);
		L.RegFunction("GetBytes", GetBytes);
		// Lua scripts construct with ByteBuffer.New(...), using a dot and not a colon, so the
		// argument count seen by the constructor does not include a self value.
		L.RegFunction("New", _CreateByteBuffer);
		// __tostring lets Lua's tostring(buf) and print(buf) produce text through the library's
		// shared op_ToString callback.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native-callable Lua C function for ahead-of-time
	/// compiled runtimes; the return value is the number of results left on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateByteBuffer(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, which picks the overload below:
			// ByteBuffer.New() makes an empty buffer, and ByteBuffer.New(bytes) builds one from a
			// byte string.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ByteBuffer obj = new ByteBuffer();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				ByteBuffer obj = new ByteBuffer(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Two or more arguments match neither constructor and raise a Lua error instead of
				// silently ignoring the extras.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ByteBuffer.New");
			}
		}
		catch (System.Exception e)
		{
			// Converting the exception here keeps it from unwinding through native Lua frames; the
			// return value is passed straight back as this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			// One argument means only the instance, so Lua must call buf:Close() with a colon;
			// buf.Close() gives a count of zero and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			obj.Close();

			// Returning 0 tells Lua the call produced no results, so local r = buf:Close() gives
			// nil.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadSocketBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			byte[] o = obj.ReadSocketBuffer();
			LuaInterface.ToLua.Push(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteSocketBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// The Lua byte string comes back as a byte[], which is wrapped in a LuaByteBuffer to
			// match the parameter type of ByteBuffer.WriteSocketBuffer.
			LuaByteBuffer buff = new LuaByteBuffer(LuaInterface.ToLua.CheckByteBuffer(L, 2));
			obj.WriteSocketBuffer(buff);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// luaL_checknumber yields a double, and the cast drops any fraction toward zero, so
			// buf:WriteByte(65.9) writes 65.
			byte v = (byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteByte(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// A fractional Lua number loses its fraction here, so 7.8 is written as 7 and -7.8 as
			// -7.
			int v = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// The value is cast to unsigned 16 bits, and ReadShort also returns an unsigned value,
			// so 65535 written here reads back as 65535.
			ushort v = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteShort(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteLong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// tolua_checkint64 reads the argument as a 64-bit integer and does not go through
			// luaL_checknumber, so integers above 2^53 are not rounded by a double conversion.
			long v = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.WriteLong(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// Narrowing to float rounds to single precision: writing 0.1 and reading it back with
			// ReadFloat gives about 0.100000001490116.
			float v = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteFloat(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			double v = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteDouble(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// CheckString raises a Lua error if argument 2 is not a string; how the text is
			// encoded into the buffer is left to ByteBuffer.WriteString.
			string v = LuaInterface.ToLua.CheckString(L, 2);
			obj.WriteString(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// The byte string goes to WriteBytes as a plain byte[], while WriteBuffer below wraps
			// the same kind of argument in a LuaByteBuffer first.
			byte[] v = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			obj.WriteBytes(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			LuaByteBuffer v = new LuaByteBuffer(LuaInterface.ToLua.CheckByteBuffer(L, 2));
			obj.WriteBuffer(v);

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			byte o = obj.ReadByte();
			// The byte is pushed as a Lua number from 0 to 255.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			int o = obj.ReadInt();
			// This reader uses lua_pushinteger, while the byte, short, float and double readers
			// use lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			ushort o = obj.ReadShort();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadLong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			long o = obj.ReadLong();
			// tolua_pushint64 hands Lua the full 64-bit value, which pairs with tolua_checkint64
			// in WriteLong so a long survives a write and read round trip.
			LuaInterface.LuaDLL.tolua_pushint64(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			float o = obj.ReadFloat();
			// The float widens to double when pushed, so its single-precision rounding shows up in
			// Lua, as described for WriteFloat.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			double o = obj.ReadDouble();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			string o = obj.ReadString();
			// Reads must follow the same order and types as the writes that filled the buffer; for
			// example WriteInt then WriteString must be read back as ReadInt then ReadString.
			LuaInterface.LuaDLL.lua_pushstring(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			byte[] o = obj.ReadBytes();
			LuaInterface.ToLua.Push(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			LuaByteBuffer o = obj.ReadBuffer();
			// The LuaByteBuffer result is pushed through the ToLua.Push overload for that type,
			// the counterpart of how WriteBuffer takes its input.
			LuaInterface.ToLua.Push(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// ToBytes and GetBytes below both return a byte[] pushed the same way; the difference
			// between them lies in ByteBuffer itself.
			byte[] o = obj.ToBytes();
			LuaInterface.ToLua.Push(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Flush(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			// Flush pushes nothing, so like Close it gives Lua no result.
			obj.Flush();

			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			ByteBuffer obj = (ByteBuffer)LuaInterface.ToLua.CheckObject<ByteBuffer>(L, 1);
			byte[] o = obj.GetBytes();
			LuaInterface.ToLua.Push(L, o);

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
