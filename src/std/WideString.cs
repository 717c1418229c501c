/*
 * Wide-character form of the same 28-byte handling: a reset writes 7 at offset 20 and a zero
 * 16-bit first unit, and copying goes through Module1.AssignWide.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    [UnsafeValueType]
    internal struct WideString
    {
        [SpecialName]
        public unsafe static void CopyFrom(WideString* target, WideString* source)
        {
            *(int*)((byte*)target + 20) = 7;
            *(int*)((byte*)target + 16) = 0;
            *(short*)target = 0;
            Module1.AssignWide(target, source, 0U, uint.MaxValue);
        }

        [SpecialName]
        public unsafe static void ReleaseBuffer(WideString* target)
        {
            // The threshold is 8, one above the 7 stored on reset, so a value that has just been
            // emptied skips Module1.delete.
            if (*(int*)((byte*)target + 20) >= 8)
            {
                Module1.delete(*(int*)target);
            }
            *(int*)((byte*)target + 20) = 7;
            *(int*)((byte*)target + 16) = 0;
            *(short*)target = 0;
        }
    }
}
