/*
 * Exercises narrow and wide string copy and release, and vector copy and release, on structures
 * laid out by hand in stack memory. Make and Text work on the string layout directly: characters
 * inline or at the address in the first word, length at offset 16, capacity at 20, with inPlace
 * the longest length kept inline.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class NativeTests
{
    /// <summary>
    /// Narrow strings keep up to 15 one-byte characters inline, wide strings up to 7 two-byte ones.
    /// </summary>
    [Theory]
    [InlineData(1, 15)]
    [InlineData(2, 7)]
    public unsafe void StringCopiesInPlaceOrToABlockAndReleasesOnce(int width, int inPlace)
    {
        byte* source = stackalloc byte[28];
        byte* target = stackalloc byte[28];
        Make(source, "short", width, inPlace);
        Copy(target, source, width);
        Assert.Equal(inPlace, *(int*)(target + 20));
        Assert.Equal("short", Text(target, width, inPlace));

        Release(target, width);
        // Thirty characters exceed both inline limits, so the copy must get a block of its own, at
        // a different address from the source's.
        Make(source, "longer than fifteen characters", width, inPlace);
        Copy(target, source, width);
        Assert.NotEqual(*(int*)source, *(int*)target);
        Release(source, width);
        // Once released, the source is an empty inline string: capacity inPlace, length zero,
        // first byte zero.
        Assert.Equal(new[] { inPlace, 0, 0 }, new[] { *(int*)(source + 20), *(int*)(source + 16), (int)*source });
        Assert.Equal("longer than fifteen characters", Text(target, width, inPlace));

        Release(target, width);
        // A second release must leave the same empty string rather than free a block again.
        Release(target, width);
        Assert.Equal("", Text(target, width, inPlace));
    }

    [Fact]
    public unsafe void VectorCopiesToABlockOfItsOwnAndReleases()
    {
        int* source = stackalloc int[3];
        int* target = stackalloc int[3];
        source[0] = Module1.@new(12);
        // Twelve bytes hold three ints, and the end and capacity words both point just past them.
        source[1] = source[2] = source[0] + 12;
        int* items = (int*)Module1.Memory(source[0]);
        items[0] = 1;
        items[1] = 2;
        items[2] = 3;
        RawVector.CopyFrom((RawVector*)target, (RawVector*)source);
        Assert.NotEqual(source[0], target[0]);
        Assert.Equal(new[] { 12, 12 }, new[] { target[1] - target[0], target[2] - target[0] });
        // Freeing the source before reading the copy shows that the copy owns its elements.
        RawVector.Release((RawVector*)source);
        items = (int*)Module1.Memory(target[0]);
        Assert.Equal(new[] { 1, 2, 3 }, new[] { items[0], items[1], items[2] });

        int first = target[0];
        RawVector.Release((RawVector*)target);
        // Module1 drops a freed address from its table, so looking it up throws.
        Assert.Throws<KeyNotFoundException>(() => { Module1.Memory(first); });
        Assert.Equal(new[] { 0, 0, 0 }, new[] { target[0], target[1], target[2] });
        RawVector.CopyFrom((RawVector*)target, (RawVector*)source);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { target[0], target[1], target[2] });
    }

    private static unsafe void Copy(byte* target, byte* source, int width)
    {
        if (width == 1)
            std.NarrowString.CopyFrom((std.NarrowString*)target, (std.NarrowString*)source);
        else
            std.WideString.CopyFrom((std.WideString*)target, (std.WideString*)source);
    }

    private static unsafe void Release(byte* text, int width)
    {
        if (width == 1)
            std.NarrowString.ReleaseBuffer((std.NarrowString*)text);
        else
            std.WideString.ReleaseBuffer((std.WideString*)text);
    }

    private static unsafe void Make(byte* text, string value, int width, int inPlace)
    {
        *(int*)(text + 16) = value.Length;
        *(int*)(text + 20) = Math.Max(value.Length, inPlace);
        // Capacity is max(length, inPlace): "short" stays inline with capacity inPlace, while
        // thirty characters get a block of 31 times width bytes, whose address goes in the first
        // word.
        byte* chars = value.Length > inPlace ? Module1.Memory(*(int*)text = Module1.@new((uint)((value.Length + 1) * width))) : text;
        for (int i = 0; i <= value.Length; i++)
        {
            char c = i < value.Length ? value[i] : '\0';
            if (width == 1) chars[i] = (byte)c; else ((char*)chars)[i] = c;
        }
    }

    private static unsafe string Text(byte* text, int width, int inPlace)
    {
        byte* chars = *(int*)(text + 20) > inPlace ? Module1.Memory(*(int*)text) : text;
        int length = *(int*)(text + 16);
        Assert.Equal(0, width == 1 ? chars[length] : (int)((char*)chars)[length]);
        return width == 1 ? new string((sbyte*)chars, 0, length) : new string((char*)chars, 0, length);
    }
}
