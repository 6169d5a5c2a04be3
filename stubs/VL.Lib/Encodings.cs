// Stand-in for the host runtime (VL.Lib.Text): the text encodings a node can pick.
namespace VL.Lib.Text
{
    public enum Encodings
    {
        ASCII,
    }
}
