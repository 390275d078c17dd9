/*
 * Forwards extension-file registration, removal, lookup and cache retrieval to
 * LibSoftPLCAPIWrapper, always passing btCalledByStudio as the first argument. It also computes
 * CRC-32 values over byte arrays through the same wrapper. GetConnectDriverExtFileImage is the
 * only method that does more than forward: it turns the unmanaged pointer returned by the wrapper
 * into a managed byte array.
 */
using System;
using System.Runtime.InteropServices;

namespace NPJDb.UnManaged
{
	/// <summary>
	/// SoftPLC(CPU)のキャッシュを扱うクラスです。
	/// </summary>
	public class SoftPLCCache
	{
        private static APSTLw.Lw lw = new APSTLw.Lw("SoftPLCCache");

        // Studio（NPJDbDll)から呼ばれた場合としてLibSoftPLCAPIWrapperにつなぐ
        private const byte btCalledByStudio = 0;

        public const int EXTFILE_LIST_INVALID_ID = (0);

        /// <summary>
        /// 指定された拡張ファイルをパソコンと通信対象プログラマブルコントローラ、及び、パソコンと通信モジュールの間を専用ケーブルで接続が確立できるように登録します。
        /// </summary>
        /// <param name="swStringData">拡張ファイルのフルパス</param>
        /// <returns>登録した拡張ファイルのリストに対応したデバイスID</returns>
        public static int RegistConnectDriverExtFileW(string swStringData)
        {
            return LibSoftPLCAPIWrapper.RegistConnectDriverExtFileW(btCalledByStudio, swStringData);
        }

        /// <summary>
        ///指定された拡張ファイルをパソコンと通信対象プログラマブルコントローラ、及び、パソコンと通信モジュールの間を専用ケーブルで接続が確立できるように登録を解除します。
        /// </summary>
        /// <param name="lExtFileID">拡張ファイルのデバイスID</param>
        /// <returns>0:成功、0以外:エラーコード</returns>
        public static int RemoveConnectDriverExtFile(int lExtFileID)
        {
            return LibSoftPLCAPIWrapper.RemoveConnectDriverExtFile(btCalledByStudio, lExtFileID);
        }

        /// <summary>
        ///指定された全ての拡張ファイルをパソコンと通信対象プログラマブルコントローラ、及び、パソコンと通信モジュールの間を専用ケーブルで接続が確立できるように登録を一括で解除します。
        /// </summary>
        /// <returns>0</returns>
        public static int RemoveAllConnectDriverExtFile()
        {
            return LibSoftPLCAPIWrapper.RemoveAllConnectDriverExtFile(btCalledByStudio);
        }

        /// <summary>
        ///指定された拡張ファイルをパソコンと通信対象プログラマブルコントローラ、及び、パソコンと通信モジュールの間を専用ケーブルで接続が既に登録されているか判定します。
        /// </summary>
        /// <param name="lExtFileID">拡張ファイルのデバイスID</param>
        /// <returns>1:登録済み 0:未登録</returns>
        public static int IsExistConnectDriverExtFile(int lExtFileID)
        {
            return LibSoftPLCAPIWrapper.IsExistConnectDriverExtFile(btCalledByStudio, lExtFileID);
        }

        /// <summary>
        /// 指定された拡張ファイルの情報をキャッシュから取得します。(C#用)
        /// </summary>
        /// <param name="lExtFileID">拡張ファイルのデバイスID</param>
        /// <param name="btExtFileImage">取得した拡張ファイルのキャッシュ情報</param>
        /// <returns>0:成功、0以外:エラーコード</returns>
        public static int GetConnectDriverExtFileImage(int lExtFileID, out byte[] btExtFileImage)
        {
            // The memory behind this pointer is not freed anywhere in this class.
            IntPtr pExtFileImage;
            // 戻り値が int型で
            // pExtFileImage がポインタを渡して
            int ret = LibSoftPLCAPIWrapper.GetConnectDriverExtFileImage(btCalledByStudio, lExtFileID, out pExtFileImage);
            // On a nonzero code the out array is null and the code is returned unchanged, so
            // callers must check the return value before using the array.
            if (ret != 0)
            {
                btExtFileImage = null;
                return ret;
            }

            // 構造体に型変換
            ExtFileImage stExtFileImage = (ExtFileImage)Marshal.PtrToStructure(pExtFileImage, typeof(ExtFileImage));
            // 取得したファイル情報から配列のサイズを決め
            uint size = stExtFileImage.m_CfgHeader.ul_FileSize - 32u;
            btExtFileImage = new byte[size];

            // マーシャリング
            Marshal.Copy(pExtFileImage + 32, btExtFileImage, 0, (int)size);

            return ret;
        }

        /// <summary>
        /// 指定された範囲の指定されたデータからCRC-32/AUTOSAR (an) を計算します。
        /// </summary>
        /// <param name="CalcData"> CRC-32計算するデータ</param>
        /// <param name="Offset"> CRC-32を計算データAの開始位置</param>
        /// <param name="CalcLength"> CRC-32を計算する長さ</param>
        /// <returns>CRC-32/AUTOSAR (an)</returns>
        public static uint CalculateCRC32(byte[] CalcData, Int32 Offset, Int32 CalcLength)
        {
            // Passing CalcData[Offset] by ref gives the wrapper the address of that element, and
            // CalcLength bytes are read from there. Offset must lie inside the array or the
            // indexing throws IndexOutOfRangeException, and Offset plus CalcLength must not exceed
            // the array length.
            return LibSoftPLCAPIWrapper.CalculateCRC32(ref CalcData[Offset], (uint)CalcLength);
        }

        /// <summary>
        /// 指定された範囲の指定されたデータからCRC-32/AUTOSAR (an) を計算します。
        /// </summary>
        /// <param name="CalcData"> CRC-32計算するデータ</param>
        /// <returns>CRC-32/AUTOSAR (an)</returns>
        public static uint CalculateCRC32(byte[] CalcData)
        {
            // An empty array throws IndexOutOfRangeException on CalcData[0] before the wrapper is
            // called.
            return LibSoftPLCAPIWrapper.CalculateCRC32(ref CalcData[0], (uint)CalcData.Length);
        }
	}
}
