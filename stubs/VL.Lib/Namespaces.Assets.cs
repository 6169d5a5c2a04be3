// Stand-in for the host's libraries (VL.Lib, VL.Core, VL.Stride): namespaces the asset documents import without using anything from them.
namespace VL.Lib.Collections { public static partial class NamespaceDoc { } }
namespace VL.Lib.Animation { public static partial class NamespaceDoc { } }
namespace VL.Lib.Basics.Imaging { public static partial class NamespaceDoc { } }
namespace VL.Core.Diagnostics { public static partial class NamespaceDoc { } }
namespace VL.Core.Reactive { public static partial class NamespaceDoc { } }
namespace VL.Stride { public static partial class NamespaceDoc { } }
namespace VL.Stride.Input { public static partial class NamespaceDoc { } }
namespace VL.Stride.Rendering { public static partial class NamespaceDoc { } }
namespace VL.Stride.Rendering.Compositing { public static partial class NamespaceDoc { } }
