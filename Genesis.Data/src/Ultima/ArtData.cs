/*
 * Declares the art kinds and two plain entry records; Entry5D adds file and index to the lookup,
 * length and extra fields of Entry3D.
 */
using System;

namespace Genesis.Ultima
{
    /// <summary>
    /// Alpha's Obsolete attribute passes true as its error flag, so any code that uses it fails to
    /// compile.
    /// </summary>
    public enum ArtType { Land, Static, [Obsolete("Original Ultima Online, No Longer Used (Will throw error if used)", true)] Alpha }

    public struct Entry3D
    {
        public int lookup;
        public int length;
        public int extra;
    }

    public struct Entry5D
    {
        public int file;
        public int index;
        public int lookup;
        public int length;
        public int extra;
    }
}
