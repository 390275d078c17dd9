/*
 * Static helpers that register, fetch, remove and check tag files through LibTagPLCAPIWrapper. The
 * overloads without a caller byte pass caller byte 0. Most helpers return the native result
 * unchanged. GetNodePropertyTagFileImage instead copies the image the native side points to into a
 * managed array, without its 32-byte header.
 */
using System;
using System.Runtime.InteropServices;
using APSTLw;

namespace NPJDb.UnManaged
{
    /// <summary>
    /// タグプログラムのデータベースプログラム。
    /// </summary>
    public class TagPLCCache
    {
        private static APSTLw.Lw lw = new APSTLw.Lw("TagPLCCache");

        //NodePropertyに付帯するタグ登録関数群
        //list operation
        private const Byte btCalledByStudio = 0;
        public const int TAGFILE_LIST_INVALID_ID = 0;
        public static int RegistNodePropertyTagData(byte[] bTagData)
        {
            // The array length is passed as a uint; Convert.ToUInt32 cannot fail here, because an
            // array length is never negative.
            return LibTagPLCAPIWrapper.TAG_RegistTagFile(btCalledByStudio, bTagData, Convert.ToUInt32(bTagData.Length));
        }
        public static int GetNodePropertyTagFileImage(int lExtFileID, out byte[] btExtFileImage)
        {
            return GetNodePropertyTagFileImage(btCalledByStudio, lExtFileID, out btExtFileImage);
        }
        public static int GetNodePropertyTagFileImage(byte btCalledBy, int lExtFileID, out byte[] btExtFileImage)
        {
            IntPtr ip;
            var ReturnValue = LibTagPLCAPIWrapper.TAG_GetTagFileImage(btCalledBy, lExtFileID, out ip);
            // Success needs both a zero result and a non-null pointer. Otherwise the out array is
            // null and the native result is returned.
            if (ReturnValue == 0 && ip != IntPtr.Zero)
            {
                var ptr = (ExtFileImage)Marshal.PtrToStructure(ip, typeof(ExtFileImage));
                // ul_FileSize includes the 32-byte header. For example, 1056 gives a 1024-byte
                // array copied from offset 32.
                uint uFileSize = ptr.m_CfgHeader.ul_FileSize - 32;
                btExtFileImage = new byte[uFileSize];
                Marshal.Copy(IntPtr.Add(ip, 32), btExtFileImage, 0, (int)uFileSize);//header部分を消す
                return 0;
            }
            else
            {
                btExtFileImage = null;
                return ReturnValue;
            }
        }

        public static int RemoveNodePropertyTagFile(int lExtFileID)
        {
            return LibTagPLCAPIWrapper.TAG_RemoveTagFile(btCalledByStudio, lExtFileID);
        }

        public static int RemoveAllNodePropertyTagFile()
        {
            return LibTagPLCAPIWrapper.TAG_RemoveAllTagFile(btCalledByStudio);
        }
        public static int IsExistNodePropertyTagFile(int lExtFileID)
        {
            return LibTagPLCAPIWrapper.TAG_IsExistTagFile(btCalledByStudio, lExtFileID);
        }
    }
}
