/*
 * Builds and reshapes SectionInfo objects over the shared m_display_symbols list. GetSectionInfo
 * scans an inclusive index range and skips skip lines. It counts symbols, collects level-1 and
 * level-2 start and end markers, and classifies the range as continuous and as a bit or word
 * series. The four edge searches move a cursor state to the nearest matching group marker before
 * or after it. The inner searches treat LEVEL2_1 as level 1 and the outer ones treat it as level
 * 2. A failed search logs and returns the state unmoved.
 */
using System;
using System.Collections;
using System.Windows.Forms;


using APSTLw;
using APSTEnv;


namespace ObsaTia.Class.Symbol
{
	public class SymbolSectionInfoAnalyzer : SymbolConditionAnalyzer
	{

		Lw lw = new Lw("SymbolSectionInfoAnalyzer");

		public SymbolSectionInfoAnalyzer( ArrayList display_symbols ) : base( display_symbols )
		{
		}


		// カーソルAの内側の状態のSectionInfoを取得
		public SectionInfo GetInnerSectionInfo( SectionInfo current_info )
		{

			// UNGROUP ends stay put, LEVEL2 ends move to level-2 markers, and LEVEL1 or LEVEL2_1
			// ends move to level-1 markers.
			CursorStateInfo start_info = GetInnerStartEdge( current_info.start_info );
			CursorStateInfo end_info = GetInnerEndEdge( current_info.end_info );

			return GetSectionInfo( start_info, end_info);

		}

		// カーソルAの外側の状態のSectionInfoを取得
		public SectionInfo GetOuterSectionInfo( SectionInfo current_info )
		{

			// Differs from GetInnerSectionInfo only for LEVEL2_1 ends, which go out to the
			// enclosing level-2 markers.
			CursorStateInfo start_info = GetStartEdge( current_info.start_info );
			CursorStateInfo end_info = GetEndEdge( current_info.end_info );

			return GetSectionInfo( start_info, end_info);

		}



		// 真のワード連続条件かどうかチェックする
		public bool IsTrueWordSeriesCondtion( SectionInfo sec_info )
		{

			// そもそもワード連続条件ではない場合
			if( !sec_info.IsWordSeriesCondtion )
				return false;

			// グループはビットが含まれるか？
			foreach( T_Symbol level1_start in sec_info.LevelOneStartArray )
			{
				// For each level-1 start, the scan stops at the first entry after it that is not a
				// skip line. A bit symbol with an offset there makes the section not a true word
				// series. Any other entry moves on to the next group.
				for( int i = level1_start.GetDisplayIndex() + 1; i <= sec_info.end_info.Index; ++i )
				{

					T_Symbol t_sym = (T_Symbol)m_display_symbols[ i ];

					// 改行、コメント情報の時はスキップ
					if( t_sym.IsSkipLine )
						continue;

					// シンボル以外の場合
					if( !t_sym.IsBitSymbol || !t_sym.IsOffSet )
						break;	// ステップを抜ける

					return false;
				}
			}

			return true;

		}

		// SectionInfoの生成
		public SectionInfo GetSectionInfo( CursorStateInfo start_info, CursorStateInfo end_info )
		{

			SectionInfo sec_info = new SectionInfo();

			// start_infoがnullの場合は nullで返す
			if( start_info == null )
				return null;

			// The start is tested before anything is read, so a null start returns null. A
			// non-null start needs a non-null end.
			sec_info.start_info = start_info.ToCopy();
			sec_info.end_info = end_info.ToCopy();


			// 連続状態Index取得
			sec_info.IsContinuation = true;

			// これがBIT連続条件or WORD連続条件の条件判定用のループ
			for( int i = start_info.Index; i <= end_info.Index; ++i )
			{

				// SymbolCount is incremented before classification, so SymbolCount == 1 below
				// marks the first symbol. The else-if chain puts each marker in at most one list.
				// Counting continues after IsContinuation turns false; only classification stops.
				T_Symbol t_sym = (T_Symbol)m_display_symbols[ i ];

				// 改行、コメント情報の時はスキップ
				if( t_sym.IsSkipLine )
					continue;

				// シンボル個数カウント
				if( t_sym.IsSymbol )
					sec_info.SymbolCount += 1;


				// カウント
				if( t_sym.IsLevel1Start )
					sec_info.LevelOneStartArray.Add( t_sym );

				else if( t_sym.IsLevel1End )
					sec_info.LevelOneEndArray.Add( t_sym );

				else if( t_sym.IsLevel2Start )
					sec_info.LevelTwoStartArray.Add( t_sym );

				else if( t_sym.IsLevel2End )
					sec_info.LevelTwoEndArray.Add( t_sym );

				//====================================================
				// 連続条件のWORD、BIT判定
				//====================================================
				if( !sec_info.IsContinuation )	// 連続条件なしならスキップ
					continue;


				// グループの配列添え字トップ
				if( t_sym.IsLevel1Start || t_sym.IsLevel2Start )
				{
					// Only array-start group markers narrow the series: a bit-type start rules out
					// a word series, and any other type rules out a bit series.
					if( t_sym.IsLevel1DimentionArrayStart || t_sym.IsLevel2DimentionArrayStart )
					{
						if( t_sym.IsBitType )
						{
							// ２TFT　　ＢＩＴ
							sec_info.IsWordSeriesCondtion = false;
						}
						else
						{
							// ２TFT　　ＷＯＲＤ
							sec_info.IsBitSeriesCondition = false;
						}
					}
				}
				else if( t_sym.IsSymbol ) // シンボル
				{

					// For the first symbol, a non-bit symbol rules out a bit series, and a bit
					// symbol rules out a word series. The exception is a bit offset without plus,
					// which clears IsContinuation and ends classification for the rest of the
					// range.
					if( sec_info.SymbolCount == 1 )
					{

						if( t_sym.IsBitSymbol )
						{
							if( t_sym.IsPlus )
								sec_info.IsWordSeriesCondtion = false;
							else if( t_sym.IsOffSet )
								sec_info.IsContinuation = false;
							else
								sec_info.IsWordSeriesCondtion = false;
						}
						else
							sec_info.IsBitSeriesCondition = false;

					}
					else
					{

						// A later bit offset rules out a bit series. Another bit symbol rules out
						// a word series, and a bit series too when it has no plus. A non-bit
						// symbol rules out a bit series, and a word series too when it has no
						// plus.
						if( t_sym.IsBitSymbol )
						{

							//不連続条件のオフセットはBIT連続条件を外す。
							if( t_sym.IsOffSet )
								sec_info.IsBitSeriesCondition = false;

							else
							{
								sec_info.IsWordSeriesCondtion = false;

								if( !t_sym.IsPlus )
									sec_info.IsBitSeriesCondition = false;
							}

						}
						else
						{
							sec_info.IsBitSeriesCondition = false;

							if( !t_sym.IsPlus )
								sec_info.IsWordSeriesCondtion = false;
						}
					}
				}
			}

			// 途中にシンボルが無くてオフセットだけだった場合は連続性にしない
			if( sec_info.SymbolCount == 0 && sec_info.IsContinuation )
			{
				// A range with no symbols, only markers and skip lines, is never reported as
				// continuous.
				sec_info.IsContinuation = false;
			}


			return sec_info;

		}

		// カーソルAの内側のグループの先頭要素のStateinfoを取得
		public CursorStateInfo GetInnerStartEdge( CursorStateInfo currentstate_info )
		{

			currentstate_info = currentstate_info.ToCopy();

			switch( currentstate_info.State )
			{
				case CursorState.UNGROUP:	// グループなしは自分を返す
					return currentstate_info;
			}

			// The scan includes the cursor's own index, so a matching marker under the cursor is
			// returned. States other than LEVEL1, LEVEL2 and LEVEL2_1 match nothing and end in the
			// failure path.
			for( int i = currentstate_info.Index; i >= 0; --i )
			{

				T_Symbol t_symbol = (T_Symbol)m_display_symbols[ i ];

				if( CursorState.LEVEL2 == currentstate_info.State )
				{
					if( t_symbol.IsLevel2Start )
						return GetCursorState( t_symbol );
				}
				else if( CursorState.LEVEL1 == currentstate_info.State
					||  CursorState.LEVEL2_1 == currentstate_info.State )
				{
					if( t_symbol.IsLevel1Start )
						return GetCursorState( t_symbol );
				}
			}


			lw.Add( "GetInnerStartEdgeの探索に失敗しました。シンボルシートないの状態が不正です" );

			return currentstate_info;
		}


		// カーソルAの外側のグループの先頭要素のStateinfoを取得
		public CursorStateInfo GetStartEdge( CursorStateInfo currentstate_info )
		{

			currentstate_info = currentstate_info.ToCopy();

			switch( currentstate_info.State )
			{
				case CursorState.UNGROUP:
					return currentstate_info;
			}

			for( int i = currentstate_info.Index; i >= 0; --i )
			{

				T_Symbol t_symbol = (T_Symbol)m_display_symbols[ i ];

				// Unlike GetInnerStartEdge, LEVEL2_1 looks for a level-2 start here.
				if( CursorState.LEVEL2 == currentstate_info.State || CursorState.LEVEL2_1 == currentstate_info.State )
				{
					if( t_symbol.IsLevel2Start )
						return GetCursorState( t_symbol );
				}
				else if( CursorState.LEVEL1 == currentstate_info.State )
				{
					if( t_symbol.IsLevel1Start ) 
						return GetCursorState( t_symbol );
				}
			}


			lw.Add( "GetOuterGroupStartIndexの探索に失敗しました。シンボルシートないの状態が不正です" );

			return currentstate_info;
		} 


		// カーソルAの内側のグループの終端のStateinfoを取得
		public CursorStateInfo GetInnerEndEdge( CursorStateInfo currentstate_info )
		{

			currentstate_info = currentstate_info.ToCopy();

			switch( currentstate_info.State )
			{
				case CursorState.UNGROUP:	// グループなしは自分を返す
					return currentstate_info;
			}

			for( int i = currentstate_info.Index; i < m_display_symbols.Count; ++i )
			{

				T_Symbol t_symbol = (T_Symbol)m_display_symbols[ i ];

				if( CursorState.LEVEL2 == currentstate_info.State )
				{
					if( t_symbol.IsLevel2End )
						return GetCursorState( t_symbol );
				}
				else if( CursorState.LEVEL1 == currentstate_info.State
					||  CursorState.LEVEL2_1 == currentstate_info.State )
				{
					if( t_symbol.IsLevel1End )
						return GetCursorState( t_symbol );
				}
			}


			lw.Add( "GetInnerEndEdgeの探索に失敗しました。シンボルシートないの状態が不正です" );

			return currentstate_info;
		}

		public T_Symbol GetPairGroupEnd( T_Symbol ds )
		{
			// For an UNGROUP state or a failed search, csi keeps the index of ds's own cursor
			// state, so the symbol at that position is returned.
			CursorStateInfo csi = GetInnerEndEdge( GetCursorState( ds ) );

			return( (T_Symbol)m_display_symbols[ csi.Index ] );
		}


		// カーソルAの外側のグループの終端のStateinfoを取得
		public CursorStateInfo GetEndEdge( CursorStateInfo currentstate_info )
		{
			currentstate_info = currentstate_info.ToCopy();

			switch( currentstate_info.State )
			{
				case CursorState.UNGROUP:	// グループなしは自分を返す
					return currentstate_info;
			}

			for( int i = currentstate_info.Index; i < m_display_symbols.Count; ++i )
			{

				T_Symbol t_symbol = (T_Symbol)m_display_symbols[ i ];

				if( CursorState.LEVEL2 == currentstate_info.State
					||  CursorState.LEVEL2_1 == currentstate_info.State )
				{
					if( t_symbol.IsLevel2End )
						return GetCursorState( t_symbol );
				}
				else if( CursorState.LEVEL1 == currentstate_info.State )
				{
					if( t_symbol.IsLevel1End )
						return GetCursorState( t_symbol );
				}
			}


			lw.Add( "GetOuterGroupStartIndexの探索に失敗しました。シンボルシートないの状態が不正です" );

			return currentstate_info;
		}

	}
}
