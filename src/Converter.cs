/*
 * Converts numbers between the machine's byte order and a fixed big-endian or little-endian order,
 * as used when reading or writing binary data. Each GetBigEndian or GetLittleEndian overload
 * checks BitConverter.IsLittleEndian. It then either returns the value unchanged or passes it to
 * the matching private swapByteOrder overload. A swap is its own inverse, so the same call
 * converts both into and out of the fixed order.
 */
using System;

public class Converter
{
    public static int GetBigEndian(int value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);

        return value;
    }

    public static UInt16 GetBigEndian(UInt16 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);

        return value;
    }

    public static UInt32 GetBigEndian(UInt32 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);

        return value;
    }

    public static Int64 GetBigEndian(Int64 value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);

        return value;
    }

    public static double GetBigEndian(double value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);

        return value;
    }
    public static float GetBigEndian(float value)
    {
        if (BitConverter.IsLittleEndian)
            return swapByteOrder(value);

        return value;
    }

    public static int GetLittleEndian(int value)
    {
        if (BitConverter.IsLittleEndian)
            return value;

        return swapByteOrder(value);
    }

    public static UInt32 GetLittleEndian(UInt32 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;

        return swapByteOrder(value);
    }

    public static UInt16 GetLittleEndian(UInt16 value)
    {
        if (BitConverter.IsLittleEndian)
            return value;

        return swapByteOrder(value);
    }

    public static double GetLittleEndian(double value)
    {
        if (BitConverter.IsLittleEndian)
            return value;

        return swapByteOrder(value);
    }

    private static int swapByteOrder(int value)
    {
        // Moves each of the four bytes to the mirrored position, e.g. 0x12345678 becomes
        // 0x78563412. The 0xFF000000 mask is a uint, so the expression is computed as long and
        // then cast back to int.
        return (int)(((value >> 24) & 0xFF)
            | ((value >> 8) & 0xFF00)
            | ((value << 8) & 0xFF0000)
            | ((value << 24) & 0xFF000000));
    }

    private static Int64 swapByteOrder(Int64 value)
    {
        // Shifting the unsigned copy fills with zero bits. Each term picks one of the eight bytes
        // and moves it to its mirrored place; the last mask exceeds Int64.MaxValue, so it needs
        // unchecked.
        UInt64 uvalue = (UInt64)value;

        return (((Int64)(uvalue >> 56) & 0xFF)
            | ((Int64)(uvalue >> 40) & 0xFF00)
            | ((Int64)(uvalue >> 24) & 0xFF0000)
            | ((Int64)(uvalue >> 8) & 0xFF000000)
            | ((Int64)(uvalue << 8) & 0xFF00000000)
            | ((Int64)(uvalue << 24) & 0xFF0000000000)
            | ((Int64)(uvalue << 40) & 0xFF000000000000)
            | ((Int64)(uvalue << 56) & unchecked((Int64)0xFF00000000000000)));
    }

    private static UInt16 swapByteOrder(UInt16 value)
    {
        // Swaps the two bytes, e.g. 0x1234 becomes 0x3412.
        return (UInt16)(((value >> 8) & 0xFF) | ((value << 8) & 0xFF00));
    }

    private static UInt32 swapByteOrder(UInt32 value)
    {
        return ((value >> 24) & 0xFF) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | ((value << 24) & 0xFF000000);
    }

    private static double swapByteOrder(double value)
    {
        // Floating-point values are swapped through their raw bytes, because the shift operators
        // do not apply to double or float.
        byte[] bytes = BitConverter.GetBytes(value);
        Array.Reverse(bytes, 0, bytes.Length);
        return BitConverter.ToDouble(bytes, 0);
    }

    private static float swapByteOrder(float value)
    {
        byte[] bytes = BitConverter.GetBytes(value);
        Array.Reverse(bytes, 0, bytes.Length);
        return BitConverter.ToSingle(bytes, 0);
    }
}
