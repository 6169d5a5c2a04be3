/*
 * Creates the three application nodes, updates each once and prints the name from the Name
 * attribute on each result's type. Each result is disposed right after its name prints, in the
 * order assets, graphics, windows.
 */
using System;
using System.IO;
using System.Reflection;
using VL.Core;

namespace Example
{
    /// <summary>Starts the three application nodes as the host starts a document.</summary>
    public static class Start
    {
        public static int Run(TextWriter output)
        {
            var context = NodeContext.CurrentRoot;
            var assets = _VL_Stride_Assets_Windows_.Stride.VL_Stride_Assets_WindowsApplication_P.Create(context);
            var graphics = _VL_Stride_Graphics_Windows_.Stride.VL_Stride_Graphics_WindowsApplication_P.Create(context);
            var windows = _VL_Stride_Windows_.Stride.VL_Stride_WindowsApplication_P.Create(context);
            foreach (var node in new IDisposable[] { assets.Update(), graphics.Update(), windows.Update() })
            {
                // GetCustomAttribute returns null for a type without the attribute, so every
                // result type must carry it.
                output.WriteLine(node.GetType().GetCustomAttribute<VL.Core.CompilerServices.NameAttribute>().Name);
                node.Dispose();
            }
            return 0;
        }
    }
}
