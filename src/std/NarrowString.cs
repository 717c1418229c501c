/*
 * Manages a 28-byte native string through raw byte offsets: CopyFrom empties the target and then
 * fills it from the source with Module1.AssignNarrow, while ReleaseBuffer frees the buffer and
 * empties the value.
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
    internal struct NarrowString
    {
        [SpecialName]
        public unsafe static void CopyFrom(NarrowString* target, NarrowString* source)
        {
            *(int*)((byte*)target + 20) = 15;
            *(int*)((byte*)target + 16) = 0;
            *(sbyte*)target = 0;
            Module1.AssignNarrow(target, source, 0U, uint.MaxValue);
        }

        [SpecialName]
        public unsafe static void ReleaseBuffer(NarrowString* target)
        {
            // The limit is one above the 15 written on reset, so a value that has just been
            // emptied never reaches the delete.
            if (*(int*)((byte*)target + 20) >= 16)
            {
                Module1.delete(*(int*)target);
            }
            *(int*)((byte*)target + 20) = 15;
            *(int*)((byte*)target + 16) = 0;
            *(sbyte*)target = 0;
        }
    }
}
