/*
 * Holds a snapshot of the cursor: its state kind, its index, and flags for whether it heads a
 * grouped combo block or sits inside a one- or two-level word or bit array area. Only code in the
 * assembly or a subclass can set the four array flags. Other code reads them through three
 * properties that OR them together. ToCopy produces an independent instance, and ToString produces
 * one line of text for diagnostics.
 */
using System;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// CursorStateInfo の概要の説明です。
	/// </summary>
	public class CursorStateInfo
	{
		/// <summary>カーソルの状態種別</summary>
		public CursorState State;
		/// <summary>カーソルの位置（インデックス）</summary>
		public int         Index;
		/// <summary>ビットタイプ：グループ化コンボボックスの先頭のブロックであるか</summary>
		public bool        IsBitTypeGroupComboHead;    
		/// <summary>ワードタイプ：グループ化コンボボックスの先頭のブロックであるか</summary>
		public bool        IsWordTypeGroupComboHead;   
		/// <summary>ワードタイプ：大分類の先頭であるか</summary>
		public bool        IsLevel1WordTypeGroupHead;  
		/// <summary>一次元配列の中であるか</summary>
		protected internal bool IsInLevelOneWordTypeArray; 
		/// <summary>二次元配列の中であるか</summary>
		protected internal bool IsInLevelTwoWordTypeArray;
		/// <summary>一次元配列の中であるか</summary>
		protected internal bool IsInLevelOneBitTypeArray;
		/// <summary>二次元配列の中であるか</summary>
		protected internal bool IsInLevelTwoBitTypeArray;
		
		/// <summary>ワードタイプ：カーソルの位置は、配列次元入力を行うグリッドエリアの中か判定します</summary>
		public bool IsInWordTypeArray
		{
			// True when either word-type array level is set; for example, level two alone gives
			// true here and also makes IsInDimention true.
			get{ return this.IsInLevelOneWordTypeArray || this.IsInLevelTwoWordTypeArray; }
		}

		/// <summary>ビットタイプ：カーソルの位置は、配列次元入力を行うグリッドエリアの中か判定します</summary>
		public bool IsInBitTypeArray
		{
			get{ return this.IsInLevelOneBitTypeArray || this.IsInLevelTwoBitTypeArray; }
		}

		/// <summary>カーソルの位置は、配列次元入力を行うグリッドエリアの中か判定します</summary>
		public bool IsInDimention
		{
			get{ return this.IsInWordTypeArray || this.IsInBitTypeArray; }
		}
		/// <summary>
		/// 既定値で初期化するための、引数無しコンストラクタです。
		/// </summary>
		public CursorStateInfo()
		{
			// The seven bool fields stay at their default false, so a new instance lies outside
			// every array area and heads no group.
			this.State = CursorState.FLAT;
			this.Index = 0;
		}

		/// <summary>オブジェクトのコピーを生成します</summary>
		public CursorStateInfo ToCopy()
		{
			// Every field is copied by hand, so a field added to the class must also be added here
			// or copies will lose it.
			CursorStateInfo oCopyInfo = new CursorStateInfo();
			oCopyInfo.State = this.State;
			oCopyInfo.Index = this.Index;
			oCopyInfo.IsInLevelOneWordTypeArray = this.IsInLevelOneWordTypeArray;
			oCopyInfo.IsInLevelTwoWordTypeArray = this.IsInLevelTwoWordTypeArray;
			oCopyInfo.IsInLevelOneBitTypeArray = this.IsInLevelOneBitTypeArray;
			oCopyInfo.IsInLevelTwoBitTypeArray = this.IsInLevelTwoBitTypeArray;
			oCopyInfo.IsBitTypeGroupComboHead = this.IsBitTypeGroupComboHead;
			oCopyInfo.IsWordTypeGroupComboHead = this.IsWordTypeGroupComboHead;
			oCopyInfo.IsLevel1WordTypeGroupHead = this.IsLevel1WordTypeGroupHead;

			return oCopyInfo;
		}

		/// <summary>オブジェクトの状態を文字列表現で出力します</summary>
		public override string ToString()
		{
			// The text is the state, a space, the index, a space, then each set flag with its own
			// leading space. For example, index 3 inside a level-one word array ends in "3
			// IsInLevel1WordArray", with two spaces.
			string sInfoText = "";
			
			// カーソルの状態種別
			sInfoText += this.State.ToString() + " ";
			// カーソルの位置（インデックス）
			sInfoText += this.Index.ToString() + " ";
			// 以下、ワードタイプ独自情報
			if(this.IsInLevelOneWordTypeArray)
				sInfoText += " IsInLevel1WordArray";
			// 二次元配列の中であるか
			if(this.IsInLevelTwoWordTypeArray)
				sInfoText += " IsInLevel2WordArray";
			// 一次元配列の中であるか
			if(this.IsInLevelOneBitTypeArray)
				sInfoText += " IsInLevel1BitTypeArray";
			// 二次元配列の中であるか
			if(this.IsInLevelTwoBitTypeArray)
				sInfoText += " IsInLevel2BitTypeArray";

			// ビットタイプ：グループ化コンボボックスの先頭のブロックであるか
			if(this.IsBitTypeGroupComboHead)
				sInfoText += " IsBitComboHead";
			// Word-type combo head flag.
			if(this.IsWordTypeGroupComboHead)
				sInfoText += " IsWordComboHead";
			// Word-type level-one group head flag.
			if(this.IsLevel1WordTypeGroupHead)
				sInfoText += " IsLv1WordHead";

			return sInfoText;
		}
	}
}
