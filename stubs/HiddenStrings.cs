// Stand-in for the program's hidden string table, which is not part of the source.
// It decodes nothing and holds no text: every index gives an empty string.
namespace MWoqVp5tBQNuMfx1XX
{
    internal static class LlMA8TK5AfTX6A9pRd
    {
        internal static string z4uVJvroN3(int Index)
        {
            return string.Empty;
        }
    }
}
