/*
 * Outer class holding the Credentials message. Its static constructor, triggered from Credentials'
 * static constructor, sets Descriptor to null, and RegisterAllExtensions adds nothing to the
 * registry.
 */
namespace Pelnerix.Spin {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class SimpleAuthProtocol {
        internal static readonly object Descriptor;

        ///<summary>Initializes all constant descriptors and reflection.</summary>
            static SimpleAuthProtocol() {
                object resources = null;
                Descriptor = resources;
            }

        public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
        }
    }

}
