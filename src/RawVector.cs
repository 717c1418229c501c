/*
 * A 12-byte native-layout value whose copy and release go through Module1.CopyVector and
 * Module1.ReleaseVector, acting on raw pointers to the struct.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 12)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct RawVector
{
    [SpecialName]
    public unsafe static void CopyFrom(RawVector* target, RawVector* source)
    {
        Module1.CopyVector(target, source);
    }

    [SpecialName]
    public unsafe static void Release(RawVector* target)
    {
        Module1.ReleaseVector(target);
    }
}
