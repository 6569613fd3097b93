/*
 * Orders strings with the shell's logical comparison, where runs of digits compare by numeric
 * value, so "file2" sorts before "file10", with an optional descending order.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DeviceControls
{
    public class FileNameComparer:IComparer<string>
    {
        public FileNameComparer() : this(false){}

        readonly int modifier = 1;
        public FileNameComparer(bool descending)
        {
            if (descending)
            {
                modifier = -1;
            }
        }

        public int Compare(string a, string b)
        {
            // Nulls compare as empty strings; multiplying by -1 flips the sign of the result and
            // so reverses the order.
            return NativeMethods.StrCmpLogicalW(a ?? "", b ?? "")*modifier;
        }

        internal static class NativeMethods
        {
            [DllImport("shlwapi.dll", EntryPoint = "StrCmpLogicalW", CharSet = CharSet.Unicode)]
            public static extern int StrCmpLogicalW(string psz1, string psz2);
        }
    }
}
