using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Stand-in for the native C++ runtime that the original module linked in (string assignment,
/// operator new and delete, vector copy and release), which no machine here can run. The native
/// layouts keep an address in four bytes, so it hands out 32-bit addresses of its own, each
/// standing for a real block of unmanaged memory that is allocated and freed for real.
/// </summary>
internal static class Module1
{
    private static readonly Dictionary<int, IntPtr> blocks = new Dictionary<int, IntPtr>();

    private static int next = 0x10000;

    /// <summary>
    /// Allocates a block of size bytes and returns its address.
    /// </summary>
    public static int @new(uint size)
    {
        lock (blocks)
        {
            int address = next;
            next += (int)(size | 7) + 1;
            blocks.Add(address, Marshal.AllocHGlobal((int)size));
            return address;
        }
    }

    /// <summary>
    /// Frees a block handed out by new; an address that is not one, or is freed already, throws.
    /// </summary>
    public static void delete(int address)
    {
        lock (blocks)
        {
            Marshal.FreeHGlobal(blocks[address]);
            blocks.Remove(address);
        }
    }

    /// <summary>
    /// The memory behind an address handed out by new and not yet freed.
    /// </summary>
    public unsafe static byte* Memory(int address)
    {
        lock (blocks)
        {
            return (byte*)blocks[address];
        }
    }

    public unsafe static void AssignNarrow(std.NarrowString* target, std.NarrowString* source, uint pos, uint count)
    {
        Assign((byte*)target, (byte*)source, pos, count, 1, 15);
    }

    public unsafe static void AssignWide(std.WideString* target, std.WideString* source, uint pos, uint count)
    {
        Assign((byte*)target, (byte*)source, pos, count, 2, 7);
    }

    /// <summary>
    /// Gives target count characters of source from pos, or all of them to its end. Both strings
    /// hold their characters in place up to inPlace, else at the address in their first word;
    /// the length is at offset 16, the capacity at 20.
    /// </summary>
    private unsafe static void Assign(byte* target, byte* source, uint pos, uint count, int width, int inPlace)
    {
        int length = (int)Math.Min((uint)*(int*)(source + 16) - pos, count);
        int capacity = *(int*)(target + 20);
        int block = length > capacity ? @new((uint)((length + 1) * width)) : 0;
        byte* chars = block != 0 ? Memory(block) : Chars(target, inPlace);
        Buffer.MemoryCopy(Chars(source, inPlace) + pos * width, chars, length * width, length * width);
        for (int i = 0; i < width; i++)
        {
            chars[length * width + i] = 0;
        }
        if (block != 0)
        {
            if (capacity > inPlace)
            {
                delete(*(int*)target);
            }
            *(int*)target = block;
            *(int*)(target + 20) = length;
        }
        *(int*)(target + 16) = length;
    }

    private unsafe static byte* Chars(byte* text, int inPlace)
    {
        return *(int*)(text + 20) > inPlace ? Memory(*(int*)text) : text;
    }

    /// <summary>
    /// RawVector's words are the addresses of its first element, past its last, and past its
    /// storage; the target gets a block of its own holding the source's elements.
    /// </summary>
    public unsafe static void CopyVector(RawVector* target, RawVector* source)
    {
        int* to = (int*)target;
        int* from = (int*)source;
        int size = from[1] - from[0];
        to[0] = to[1] = to[2] = 0;
        if (size != 0)
        {
            to[0] = @new((uint)size);
            to[1] = to[2] = to[0] + size;
            Buffer.MemoryCopy(Memory(from[0]), Memory(to[0]), size, size);
        }
    }

    /// <summary>
    /// Frees the vector's block, if it has one, and clears its three words.
    /// </summary>
    public unsafe static void ReleaseVector(RawVector* target)
    {
        int* words = (int*)target;
        if (words[0] != 0)
        {
            delete(words[0]);
        }
        words[0] = words[1] = words[2] = 0;
    }
}
