// Stand-in for the program's licence check, which is not part of the source.
// It reads the licence file it is given and refuses it: no licence is ever valid here.
using System.IO;

namespace LiveMixApplication
{
    internal static class License
    {
        internal static void LoadLicenseFile(string FileName)
        {
            File.ReadAllText(FileName);
        }

        internal static bool IsValid()
        {
            return false;
        }
    }
}
