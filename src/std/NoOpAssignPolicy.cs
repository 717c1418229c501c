/*
 * Empty struct whose NoOpAssign accepts target and source pointers and leaves both unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
    internal struct NoOpAssignPolicy
    {
        [SpecialName]
        public unsafe static void NoOpAssign(NoOpAssignPolicy* target, NoOpAssignPolicy* source)
        {
        }
    }
}
