/*
 * Platform invoke declarations for the tag-file functions of the same native library: register a
 * file from a byte array, remove one or all, test existence, and fetch an image pointer by ID.
 * TagPLCCache wraps these calls. The byte[] argument is passed as a pointer to the array's data.
 */
using System;
using System.Runtime.InteropServices;
using APSTLw;

namespace NPJDb.UnManaged
{
    /// <summary>
    /// タグプログラムのデータベースプログラム。
    /// </summary>
    public class LibTagPLCAPIWrapper
    {
        [DllImport("ProEasy.dll", CharSet = CharSet.Unicode)]
        public static extern int TAG_RegistTagFile(byte bCalledByXXX, Byte[] pExtFile, uint dwFileLen);
        [DllImport("ProEasy.dll", CharSet = CharSet.Unicode)]
        public static extern int TAG_RemoveTagFile(byte bCalledByXXX, int iExtFileID);
        [DllImport("ProEasy.dll", CharSet = CharSet.Unicode)]
        public static extern int TAG_RemoveAllTagFile(byte bCalledByXXX);
        [DllImport("ProEasy.dll", CharSet = CharSet.Unicode)]
        public static extern int TAG_IsExistTagFile(byte bCalledByXXX, int iExtFileID);
        [DllImport("ProEasy.dll", CharSet = CharSet.Unicode)]
        public static extern int TAG_GetTagFileImage(byte bCalledByXXX, int iExtFileID, out IntPtr opExtFileImage);
    }
}
