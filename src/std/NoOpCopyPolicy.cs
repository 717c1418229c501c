/*
 * Empty struct whose NoOpCopy accepts target and source pointers and leaves both unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct NoOpCopyPolicy
    {
        [SpecialName]
        public unsafe static void NoOpCopy(NoOpCopyPolicy* target, NoOpCopyPolicy* source)
        {
        }
    }
}
