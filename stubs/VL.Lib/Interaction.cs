// Stand-in for the host library (VL.Lib.Basics.Interaction): key and mouse button types that documents alias.
namespace VL.Lib.Basics.Interaction
{
    public enum VirtualKeys { None = 0 }
    public enum MouseButtons { None = 0, Left = 1, Right = 2, Middle = 4 }
}
