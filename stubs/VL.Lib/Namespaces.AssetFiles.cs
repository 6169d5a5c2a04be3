// Stand-in for the host's libraries (VL.Lib, VL.Core): namespaces the asset-file documents import without using anything from them.
namespace VL.Lib.Basics.Resources { public static partial class NamespaceDoc { } }
namespace VL.Core.Commands { public static partial class NamespaceDoc { } }
