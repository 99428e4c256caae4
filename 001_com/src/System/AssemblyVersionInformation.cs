/*
 * Internal const version string; as a const, it is inlined wherever referenced.
 */
namespace System
{
    internal static class AssemblyVersionInformation
    {
        internal const string Version = "1.4.2";
    }
}
