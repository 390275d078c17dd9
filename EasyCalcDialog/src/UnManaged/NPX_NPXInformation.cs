/*
 * Marshaled summary of an NPX file: path, title, three version bytes, compile time, build number,
 * and node and global-constant counts.
 */
using System;
using System.Runtime.InteropServices;

namespace EasyCalcDialog.UnManaged {
    /// <summary>
    /// Fields marshal in declaration order; the path holds 260 * 2 + 2 = 522 characters, the title
    /// 512.
    /// </summary>
    public struct NPX_NPXInformation {
        // NPXファイルのパス名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260 * 2 + 2)]
        public String m_sNPXFilePath;
        // タイトル
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255 * 2 + 2)]
        public String m_sTitle;
        // バージョンのメジャー番号
        public byte m_bMajor;
        // バージョンのマイナー番号
        public byte m_bMinor;
        // バージョンのブランチ番号
        public byte m_bProvisional;
        // 更新日時
        public uint m_tCompileTime; // winの時刻型
        // プログラムのビルド番号
        public uint m_dwNPJBuildNumber;
        // ノード数
        public uint m_dwNodeCount;
        // グローバル定数セットの数
        public uint m_dwGlobalConstCount;
    };
}
