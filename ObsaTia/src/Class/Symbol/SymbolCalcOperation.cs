/*
 * Computes PLC device addresses for the symbols of one symbol sheet, which are held as an ordered
 * list of T_Symbol records. To place a symbol, the code walks the list backward to find the record
 * whose device it follows. When that record closes a word or bit array group, recursive walkers
 * step through the group and any nested groups using the external DLL's next-device and end-device
 * calls. Each step's count is multiplied by the enclosing group's DeviceCount. The resulting
 * parent property, device and count feed GetNextDeviceList, while the *CalcOperation methods scan
 * forward and call CalcDevice on plain symbols with this instance. The model, file IDs and DLL
 * handle are read once from the sheet at construction and shared by every later call.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
// 共通DLLインポート
using ObsaTia.Class;

using APSTLw;
using APSTEnv;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// An instance works on one display list, and all navigation treats each symbol's own
	/// GetDisplayIndex() as its position in m_display_symbols, so the list order must agree with
	/// those indexes.
	/// </summary>
	public class SymbolCalcOperation
	{
		/// <summary>
		/// Symbols in display order, reached both through T_Symbol.GetDisplayIndex() and through
		/// the Index of cursor states returned by m_ssia.
		/// </summary>
		private System.Collections.ArrayList m_display_symbols;
		/// <summary>
		/// Built over the same list as m_display_symbols; it maps a symbol to a cursor state and
		/// finds the inner start and end edges of the group that state belongs to.
		/// </summary>
		SymbolSectionInfoAnalyzer m_ssia;
		/// <summary>
		/// These four values stay 0 unless SetInitModel finds the sheet row; m_InternalModel goes
		/// to every next-device and end-device call, the others only to the read-size query.
		/// </summary>
		int m_Model = 0;
		int m_InternalModel = 0;
		/// <summary>
		/// Handle resolved from the sheet's DLLName; it stays 0 when the row is missing or the list
		/// is empty, and it is used only for the read-size query.
		/// </summary>
		uint mDllHandle = 0;
		int m_iExtFileID = 0;
		int m_iTagFileID = 0;

		private Lw lw = new Lw("SymbolCalcOperation");

		#region コンストラクタ
		//最初に使うコンストラクタ
		public SymbolCalcOperation( int symbol_sheet_id )
		{
			// Loads the sheet's display symbols first, because the analyzer must be built over
			// that same list before any cursor states are looked up.
			this.m_display_symbols = SymbolSheetDataManager.GetDisplay_T_SymbolArray( symbol_sheet_id );
			m_ssia = new SymbolSectionInfoAnalyzer( m_display_symbols );
			this.SetInitModel(symbol_sheet_id);
			this.SetSymbolDllHandle(symbol_sheet_id);
		}
		//２回目以降はこちらから
		public SymbolCalcOperation( System.Collections.ArrayList display_symbols )
		{
			this.m_display_symbols = display_symbols;
			m_ssia = new SymbolSectionInfoAnalyzer( m_display_symbols );
			// With an empty list there is no sheet ID, so the model fields and the DLL handle keep
			// their zero defaults. Otherwise the settings of the first symbol's sheet apply to the
			// whole list.
			if ( display_symbols.Count > 0 )
			{
				this.SetInitModel(((T_Symbol)display_symbols[0]).SymbolSheetID);
				this.SetSymbolDllHandle(((T_Symbol)display_symbols[0]).SymbolSheetID);
			}
		}
		#endregion

		/*  SetInitModel以下の修正内容
		 *  DLL伝送のコマンド実行の為モデル情報をT_SymbolSheetから取得
		 *  内接を使用したチップタイプのドライバの場合は
		 *  ドライバDB内のモデル情報ではモデル判定に失敗している為T_SymbolSheetから取得
		 */

		private void SetInitModel(int iSymbolSheetID)
		{
			T_SymbolSheet Sheet = new T_SymbolSheet();
			Sheet.SetRow(iSymbolSheetID);

			// A missing row leaves every model field unchanged, which means 0 after construction.
			if(Sheet.Row != null)
			{
				// The model and both file IDs come from the driver connect point, while the
				// internal model is a separate sheet value; only m_InternalModel reaches the
				// device-stepping calls.
				PDrvConPoint Point = Sheet.DriverConnectPoint;
				m_Model = Point.m_wModel;
				m_InternalModel  = Sheet.InternalModel;
				this.m_iExtFileID = Point.m_iExtFileID;
				this.m_iTagFileID = Point.m_iTagFileID;
				//ここで取得したモデル情報は未接続時にも使われるので
				//接続状態のチェック処理を入れる必要はありません。
			}
		}

		/*  DLLの記号番号設定処理
		 */
		private void SetSymbolDllHandle(int symbol_sheet_id)
		{
			T_SymbolSheet Sheet = new T_SymbolSheet();
			Sheet.SetRow(symbol_sheet_id);

			if(Sheet.Row != null)
			{
				// Turns the sheet's DLL name into the handle that DeviceAddressDataSizeInfo passes
				// to GetTdaAT_ReadSizeW.
				mDllHandle = LibWrap.DllNameToPLCHandleExW(Sheet.DLLName);
			}
		}

		/*  デバイス取込対象の先頭ブロック判定処理
		 */
		private TdaAT_ReadSize DeviceAddressDataSizeInfo(string dev_address){
			// eSize starts at the 16-bit size and is passed by ref, so it holds the DLL's answer
			// only when the call succeeds.
			TdaAT_ReadSize eSize = TdaAT_ReadSize.TdaAT_ReadSize_16;
			uint result = 0;
			result = UnManageDLLCaller.GetTdaAT_ReadSizeW( this.mDllHandle,
														this.m_Model,
														this.m_iExtFileID,
														this.m_iTagFileID,
														dev_address,
														ref eSize);
			// Any non-zero return code falls back to the 16-bit read size instead of failing, so
			// GetDeviceCount then pads a string to an even count.
			if ( result != 0 )
			{
				return TdaAT_ReadSize.TdaAT_ReadSize_16;
			}else{
				return eSize;
			}
		}

		#region GetWordTypeArrayGroup_LastSymbolInfo（ビット配列）
		/// <summary>
		/// parent_deviceの値を一巡全部設定する。ビット配列です。
		/// </summary>
		/// <param name="gr_start">記号群の先頭記号</param>
		/// <param name="parent_dimention">親記号の次元数<BR></BR>親の記号群以下の各記号にかかる乗算係数
		/// <BR></BR>最上位記号群の場合は1をセットする<BR></BR>この乗数で計算結果が1以上の場合は、
		/// 親記号の参照デバイスを循環する。<BR></BR>parnet_deviceに返される結果は、参照終了デバイスではなく内容の終了デバイスになる。
		/// </param>
		/// <param name="last_symbol_in_group">この記号がparent_deviceを計算し参照済みにする</param>
		/// <param name="parent_device">記号の終了デバイスか参照終了デバイス</param>
		protected void GetBitTypeArrayGroup_LastSymbolInfo( T_Symbol group_start, int parent_dimention,
			T_Symbol last_symbol_in_group, ref string parent_device )
		{
			// Walks the members of one bit array group, from the symbol after group_start up to
			// the first level end, and advances parent_device through each member in turn.
			bool child_loop = true;
			T_Symbol scaning = Next_T_Symbol( group_start );
			while ( child_loop == true )
			{
				// A nested group is handled by recursion with group_start.DeviceCount as its
				// multiplier. The scan then resumes after the nested group's inner end edge, so
				// the nested members are not visited twice.
				if ( scaning.IsLevel1Start == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( scaning );
					CursorStateInfo tmp_gr_end = m_ssia.GetInnerEndEdge( tmp_gr_start );
					this.GetBitTypeArrayGroup_LastSymbolInfo( scaning, group_start.DeviceCount,
						last_symbol_in_group, ref parent_device );
					scaning = (T_Symbol)m_display_symbols[tmp_gr_end.Index];
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				// Either level end closes this group. Next_T_Symbol returns null past the last
				// element and scaning is dereferenced without a check, so every group must be
				// closed by a level end before the list ends.
				if ( scaning.IsLevel2End == true )
				{
					child_loop = false;
					break;
				}
				else if ( scaning.IsLevel1End == true )
				{
					child_loop = false;
					break;
				}
				// Skip lines and offset symbols are stepped over and add nothing to parent_device.
				if ( scaning.IsSkipLine == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//202Ver以降では行オフセットの効果を加算する。2004.1.5
				if ( scaning.IsOffSet == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//ここで、parent_deviceは参照終了デバイス
				if ( parent_device == "" )
				{
					// An empty parent_device seeds the walk with the first real member's own
					// device; a non-empty one continues from whatever the caller or an outer level
					// has already computed.
					parent_device = scaning.Device;
				}
				//コマンド実行
				uint iRetCode = 0;
				// The symbol matching last_symbol_in_group gets an end-device call and every other
				// member gets a next-device call. Both use the span per-element count × group
				// DeviceCount × parent_dimention; for example, 2 × 3 × 1 = 6 devices.
				if ( last_symbol_in_group.NumberInSheet == scaning.NumberInSheet )
				{
					string buff_parent_device = new string( parent_device.ToCharArray() );
					iRetCode = UnManageDLLCaller.GetEndDevice( scaning.GetDLLName(),
						scaning.NodeType, scaning.MachineID,//v0.9.0pで MachinIDを追加
						scaning.Property, 
						buff_parent_device, 
						(GetDeviceCount(scaning)) * (group_start.DeviceCount) * parent_dimention,
						this.m_InternalModel, out parent_device );
				}
				else
				{
					string buff_parent_device = new string( parent_device.ToCharArray() );
					iRetCode = UnManageDLLCaller.GetNextDevice( scaning.GetDLLName(),
						scaning.NodeType, scaning.MachineID,//v0.9.0pで MachinIDを追加
						scaning.Property, 
						buff_parent_device, 
						GetDeviceCount(scaning) * (group_start.DeviceCount) * parent_dimention,
						this.m_InternalModel, out parent_device );
				}
				// A failing call replaces the running device with the unknown-address mark, and
				// the following members keep stepping from that mark.
				if ( iRetCode != 0 )
				{
					//設計書参照：未解決デバイスに設定
					parent_device = StringManager.GetString( APSTEnv.SMK.UnknownAddressMark );
				}
				scaning = Next_T_Symbol( scaning );
			}
		}
		#endregion

		/// <summary>
		/// parent_deviceの値を全部設定する。ワード配列です。
		/// </summary>
		/// <param name="gr_start">記号群の先頭記号</param>
		/// <param name="parent_dimention">親記号の次元数<BR></BR>親の記号群以下の各記号にかかる乗算係数
		/// <BR></BR>最上位記号群の場合は1をセットする<BR></BR>
		/// parnet_deviceに返される結果は、参照終了デバイスではない。内容の終了デバイスになる。
		/// </param>
		/// <param name="last_symbol_in_group">この記号がparent_deviceを計算し参照済みにする</param>
		/// <param name="parent_device">記号の終了デバイスか参照終了デバイス</param>
		public void GetWordTypeArrayGroup_LastSymbolInfo( T_Symbol gr_start, int parent_dimention,
			T_Symbol last_symbol_in_group, ref string parent_device)
		{
			int group_device_count = gr_start.DeviceCount;
			bool child_loop = true;
			T_Symbol scaning = Next_T_Symbol( gr_start );
			while ( child_loop == true )
			{
				if ( scaning.IsLevel1Start == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( scaning );
					CursorStateInfo tmp_gr_end = m_ssia.GetInnerEndEdge( tmp_gr_start );
					GetWordTypeArrayGroup_LastSymbolInfo( scaning, gr_start.DeviceCount,
						last_symbol_in_group, ref parent_device );
					scaning = (T_Symbol)m_display_symbols[tmp_gr_end.Index];
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				if ( scaning.IsLevel2End == true )
				{
					child_loop = false;
					break;
				}
				else if ( scaning.IsLevel1End == true )
				{
					child_loop = false;
					break;
				}
				if ( scaning.IsSkipLine == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//202Ver以降では行オフセットの効果を加算する。2004.1.7
				if ( scaning.IsOffSet == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//ここで、parent_deviceは参照終了デバイス
				if ( parent_device == "" )
				{
					parent_device = scaning.Device;
				}
				//コマンド実行
				uint iResult = 0;
				// This is the same walk for word arrays, but for the target symbol the span leaves
				// out one group element. With a per-element count of 2, a group count of 3 and
				// dimension 1, the span is 2 × (3 − 1) = 4 devices, against 2 × 3 = 6 for the
				// other members.
				if ( last_symbol_in_group.NumberInSheet == scaning.NumberInSheet )
				{
					string scaning_device = new string( parent_device.ToCharArray() );
					iResult = UnManageDLLCaller.GetNextDevice(
						scaning.GetDLLName(),
						scaning.NodeType, scaning.MachineID,//v0.9.0pで MachinIDを追加
						scaning.Property, 
						scaning_device, 
						(GetDeviceCount(scaning)) * ( group_device_count * parent_dimention - 1 ),
						this.m_InternalModel, out parent_device );
					// The return leaves only the current level. When this call is nested, the
					// outer loop resumes after the nested group and keeps stepping parent_device
					// until its own level end.
					return;
				}
				else
				{
					string next_device = parent_device.ToString();
					iResult = UnManageDLLCaller.GetNextDevice(
						scaning.GetDLLName(), 
						scaning.NodeType, scaning.MachineID,//v0.9.0pで MachinIDを追加
						scaning.Property, 
						next_device, 
						GetDeviceCount(scaning) * ( group_device_count * parent_dimention ),
						this.m_InternalModel, out parent_device );
				}
				if ( iResult != 0 )
				{
					//設計書参照　未解決デバイスに設定
					parent_device = StringManager.GetString( APSTEnv.SMK.UnknownAddressMark );
				}
				scaning = Next_T_Symbol( scaning );
			}
		}


		/// <summary>
		///   必要になる親の情報を取得する記号コード
		/// </summary>
		/// <param name="target"></param>
		/// <param name="parent_property">目的の記号の計算に必要な親の属性を取得する</param>
		/// <param name="parent_device">目的の記号の計算に必要な親の計算済デバイスを取得する</param>
		/// <param name="parent_count">目的の記号の計算に必要な親の参照デバイス数を取得する</param>
		public void GetParentInfo( T_Symbol target,
			out short parent_property, ref string parent_device, ref int parent_count )
		{
			// The parent is the nearest preceding symbol that is not a level start, skip line or
			// offset. The target must have such a predecessor, because a null parent is
			// dereferenced on the next line.
			T_Symbol parent = Parent_T_SymbolExceptGrandSkipLine( target );
			// When that symbol closes a word array, the device comes from walking the whole group
			// from its inner start. The property and count come from the last ordinary symbol
			// before the target, found with GetParentT_Symbol.
			if ( ( parent.IsLevel1End == true || parent.IsLevel2End == true )
				&& parent.IsWordType == true )
			{
				CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( parent );
				CursorStateInfo tmp_inner_start = m_ssia.GetInnerStartEdge( tmp_gr_start );
				T_Symbol gr_start = (T_Symbol)m_display_symbols[tmp_inner_start.Index];
				T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
				parent_property = last_symbol_in_group.Property;
				parent_count = last_symbol_in_group.DeviceCount;
				// parent_device is passed through as the walk's seed, so a caller that passes an
				// empty string starts the walk from the group's first member device.
				GetWordTypeArrayGroup_LastSymbolInfo( gr_start, 1, last_symbol_in_group, ref parent_device );
				return;
			}
			if ( ( parent.IsLevel1End == true || parent.IsLevel2End == true )
				&& parent.IsBitType == true )
			{
				CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( parent );
				CursorStateInfo tmp_inner_start = m_ssia.GetInnerStartEdge( tmp_gr_start );
				T_Symbol gr_start = (T_Symbol)m_display_symbols[tmp_inner_start.Index];
				T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
				parent_property = last_symbol_in_group.Property;
				// A closing bit array reports a count of 1, whatever the DeviceCount of the last
				// symbol.
				parent_count = 1;
				GetBitTypeArrayGroup_LastSymbolInfo( gr_start, 1, last_symbol_in_group, ref parent_device );
				return;
			}
			// A level-2 end that is not itself an array is looked through once. If the symbol
			// before it closes a level-1 word or bit array, that array is walked instead.
			if ( parent.IsLevel2End == true )
			{
				T_Symbol first_level1_group_end = Parent_T_SymbolExceptGrandSkipLine( parent );
				if ( first_level1_group_end.IsLevel1End == true && first_level1_group_end.IsWordType == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( first_level1_group_end );
					CursorStateInfo tmp_gr_start_inner = m_ssia.GetInnerStartEdge( tmp_gr_start );
					T_Symbol gr_level1_start = (T_Symbol)m_display_symbols[tmp_gr_start_inner.Index];
					T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
					parent_property = last_symbol_in_group.Property;
					parent_count = last_symbol_in_group.DeviceCount;
					GetWordTypeArrayGroup_LastSymbolInfo( gr_level1_start, 1, last_symbol_in_group, ref parent_device );
					return;
				}
				if ( first_level1_group_end.IsLevel1End == true && first_level1_group_end.IsBitType == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( first_level1_group_end );
					CursorStateInfo tmp_gr_start_inner = m_ssia.GetInnerStartEdge( tmp_gr_start );
					T_Symbol gr_level1_start = (T_Symbol)m_display_symbols[tmp_gr_start_inner.Index];
					T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
					parent_property = last_symbol_in_group.Property;
					parent_count = 1;
					GetBitTypeArrayGroup_LastSymbolInfo( gr_level1_start, 1, last_symbol_in_group, ref parent_device );
					return;
				}
			}
				//編集トランジション処理
			T_Symbol parent_of_target = GetParentT_Symbol( target );
			// In every other case, the nearest preceding ordinary symbol supplies all three values
			// directly, and the caller's parent_device is overwritten with its stored Device.
			parent_property = parent_of_target.Property;
			parent_device = parent_of_target.Device;
			parent_count = parent_of_target.DeviceCount;
		}

		public uint GetDeviceList(T_Symbol target, out string NextDevice, out string BitOffset)
		{
			// Seeds parent_device with an empty string so that an array walk inside GetParentInfo
			// starts from the first member's own device.
			short parent_property = 0;
			string parent_device = "";
			int parent_count = 0;
			this.GetParentInfo(
				target,
				out parent_property,
				ref parent_device,
				ref parent_count);
			// The parent count is sent as text, for example "1" when the parent closes a bit
			// array. The DLL's return code is passed back unchanged.
			uint iRetCode = 
				UnManageDLLCaller.GetNextDeviceList(
				target.GetDLLName(),
				target.NodeType,
				target.MachineID,
				parent_property,
				parent_device,
				parent_count.ToString(),
				target.DriverConnectPoint,
				out NextDevice,
				out BitOffset);

			return iRetCode;
		}
		public uint GetDeviceListOld(T_Symbol target, out string NextDevice, out string BitOffset)
		{
			// Gathers the same three inputs through separate helpers, each of which walks the list
			// again. They differ from GetParentInfo in two ways: a bit array parent reports
			// property 1, and any word or bit array end reports the count "1".
			string parent_end_device = this.ParentEndDeviceStr( target );
			string parent_dev_cnt = this.ParentDeviceCount( target );
			uint iRetCode = 
				UnManageDLLCaller.GetNextDeviceList(
				target.GetDLLName(),
				target.NodeType,
				target.MachineID,
				this.ParentPropertyForCalcNextDevice( target ),
				parent_end_device,
				parent_dev_cnt,
				target.DriverConnectPoint,
				out NextDevice,
				out BitOffset);
			return iRetCode;
		}

		#region ParentEndDeviceStrメソッド
		/// <summary>
		///   必要になる親のデバイス情報を取得する記号コード
		///   計算済みの親デバイスをstringのまま返す
		/// </summary>
		/// <param name="target">子</param>
		/// <returns>親デバイス(DeviceInfoHexは所有しないのでstringのまま返す)</returns>
		public string ParentEndDeviceStr( T_Symbol target )
		{
			// Uses the same dispatch as GetParentInfo but goes through the EndAddress walkers with
			// an empty seed, so an array result is always computed from the group's first member
			// device. A plain parent returns its stored Device without any stepping.
			T_Symbol parent = Parent_T_SymbolExceptGrandSkipLine( target );
			if ( parent.IsLevel1End == true || parent.IsLevel2End == true )
			{
				if ( parent.IsWordType == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( parent );
					CursorStateInfo tmp_inner_start = m_ssia.GetInnerStartEdge( tmp_gr_start );
					T_Symbol gr_start = (T_Symbol)m_display_symbols[tmp_inner_start.Index];
					T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
					string end_end_device = GetWordTypeArrayGroupEndAddress( gr_start, 1,
						last_symbol_in_group, "" );
					return end_end_device;
				}
			}
			if ( parent.IsLevel1End == true || parent.IsLevel2End == true )
			{
				if ( parent.IsBitType == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( parent );
					CursorStateInfo tmp_inner_start = m_ssia.GetInnerStartEdge( tmp_gr_start );
					T_Symbol gr_start = (T_Symbol)m_display_symbols[tmp_inner_start.Index];
					T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
					string end_end_device = GetBitTypeArrayGroupEndAddress( gr_start, 1,
						last_symbol_in_group, "" );
					return end_end_device;
				}
			}
			// Looks through a level-2 end once to a level-1 array end, in the same way as
			// GetParentInfo.
			if ( parent.IsLevel2End == true )
			{
				T_Symbol first_level1_group_end = Parent_T_SymbolExceptGrandSkipLine( parent );
				if ( first_level1_group_end.IsLevel1End == true )
				{
					if ( first_level1_group_end.IsWordType == true )
					{
						CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( first_level1_group_end );
						CursorStateInfo tmp_gr_start_inner = m_ssia.GetInnerStartEdge( tmp_gr_start );
						T_Symbol gr_level1_start = (T_Symbol)m_display_symbols[tmp_gr_start_inner.Index];
						T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
						string end_end_device = GetWordTypeArrayGroupEndAddress( gr_level1_start, 1,
							last_symbol_in_group, "" );
						return end_end_device;
					}
					if ( first_level1_group_end.IsBitType == true )
					{
						CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( first_level1_group_end );
						CursorStateInfo tmp_gr_start_inner = m_ssia.GetInnerStartEdge( tmp_gr_start );
						T_Symbol gr_level1_start = (T_Symbol)m_display_symbols[tmp_gr_start_inner.Index];
						T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
						string end_end_device = GetBitTypeArrayGroupEndAddress( gr_level1_start, 1,
							last_symbol_in_group, "" );
						return end_end_device;
					}
				}
			}
				//編集トランジション処理
			return this.GetParentT_Symbol( target ).Device;
		}
		#endregion

		#region ParentPropertyForCalcNextDeviceメソッド
		/// <summary>
		///   必要になる親の属性情報を取得する記号コード
		/// </summary>
		/// <param name="target">子</param>
		/// <returns>親属性</returns>
		public short ParentPropertyForCalcNextDevice( T_Symbol target )
		{
			// Uses the same parent lookup as GetParentInfo, but a level-2 end of a plain group is
			// not looked through here and falls to the last branch.
			T_Symbol parent = Parent_T_SymbolExceptGrandSkipLine( target );
			if ( parent.IsLevel1End == true || parent.IsLevel2End == true )
			{
				if ( parent.IsWordType == true )
				{
					T_Symbol last_symbol_in_group = GetParentT_Symbol( target );
					return last_symbol_in_group.Property;
				}
			}

			if ( parent.IsLevel1End == true || parent.IsLevel2End == true )
			{
				if ( parent.IsBitType == true )
				{
					return 1; //ビット属性
				}
			}

			{
				// Otherwise the last ordinary symbol before the target, with every group edge
				// skipped, supplies the property.
				return GetParentT_Symbol( target ).Property;
			}
		}
		#endregion

		#region ParentPropertyメソッド
		/// <summary>
		///   必要になる親の属性情報を取得する記号コード
		/// </summary>
		/// <param name="target">子</param>
		/// <returns>親属性</returns>
		public short ParentProperty( T_Symbol target )
		{
			// Unlike the other parent lookups, this one accepts a target with no preceding
			// ordinary symbol and returns 0.
			T_Symbol parent = GetParentT_Symbol( target );
			if ( parent == null )
			{
				return 0;
			}
			else
			{
				return parent.Property;
			}
		}
		#endregion

		#region ParentDeviceCountメソッド
		/// <summary>
		///   必要になる親の参照デバイス数を取得する記号コード
		/// </summary>
		/// <param name="target">子</param>
		/// <returns>親の参照デバイス数</returns>
		public string ParentDeviceCount( T_Symbol target )
		{
			// This lookup also steps over level ends that are neither word nor bit type, so plain
			// group boundaries do not stop it. Any array end it finds yields "1"; otherwise the
			// symbol's DeviceCount is returned as text.
			T_Symbol parent = Parent_T_SymbolExceptGrandSkipLineAndNormalGroupEdge( target );
			if ( parent.IsLevel1End == true || parent.IsLevel2End == true )
			{
				if ( parent.IsWordType == true || parent.IsBitType == true )
				{
					return "1";
				}
			}
			return parent.DeviceCount.ToString();
		}
		#endregion

		/// <summary>
		/// ビット配列記号の終了デバイスを取得する。<BR></BR>
		/// group_startは、ビット配列記号の先頭要素。
		/// ビット配列記号の終了記号コードを返す
		/// </summary>
		/// <param name="group_start">ビット配列記号の先頭要素</param>
		/// <returns>終了デバイス</returns>
		public string GetBitTypeArrayGroupEndAddress( T_Symbol group_start )
		{
			// The display index of the group end is computed but dropped here.
			int group_end_display_index;
			return GetBitTypeArrayGroupEndAddress( group_start, out group_end_display_index );
		}

		/// <summary>
		/// ビット配列記号の終了デバイスを取得する。<BR></BR>
		/// group_startは、ビット配列記号の先頭要素。
		/// ビット配列記号の終了記号コードを返す
		/// </summary>
		/// <param name="group_start">ビット配列記号の先頭要素</param>
		/// <param name="group_end_display_index">ビット配列記号の終了記号のindex</param>
		/// <returns>終了デバイス</returns>
		public string GetBitTypeArrayGroupEndAddress( T_Symbol group_start, out int group_end_display_index )
		{
			// Finds the group's inner end edge and takes the nearest symbol before it that is not
			// a level start, skip line or offset as the end symbol. It then walks the group with
			// multiplier 1 from an empty seed.
			CursorStateInfo tmp_group_start = m_ssia.GetCursorState( group_start );
			CursorStateInfo tmp_group_end = m_ssia.GetInnerEndEdge( tmp_group_start );
			group_end_display_index = tmp_group_end.Index;
			T_Symbol tmp_group_end_info = Parent_T_SymbolExceptGrandSkipLine( (T_Symbol)m_display_symbols[tmp_group_end.Index] );
			return GetBitTypeArrayGroupEndAddress( group_start, 1, tmp_group_end_info, "" );
		}

		#region GetBitTypeArrayGroupEndAddress（ビット配列）
		/// <summary>
		/// parent_deviceの値を一巡全部設定する。ビット配列です。
		/// 配列記号の終了デバイスを返す。
		/// </summary>
		/// <param name="gr_start">記号群の先頭記号</param>
		/// <param name="parent_dimention">親記号の次元数。親の記号群以下の各記号にかかる乗算係数
		/// 最上位記号群の場合は1をセットする。
		/// この乗数で計算結果が１以上の場合は、親記号の参照デバイスを循環する。
		/// </param>
		/// <param name="last_symbol_in_group">記号群を抜けた後の１つの記号情報
		/// </param>
		protected string GetBitTypeArrayGroupEndAddress( T_Symbol group_start, int parent_dimention, T_Symbol end_symbol, string EndAddress )
		{
			// A bit-array walker that carries EndAddress through the recursion as its return
			// value. It uses the same scan as GetBitTypeArrayGroup_LastSymbolInfo, including
			// seeding from the first member's device.
			int group_device_count = group_start.DeviceCount;
			bool child_loop = true;
			T_Symbol scaning = Next_T_Symbol( group_start );
			while ( child_loop == true )
			{
				if ( scaning.IsLevel1Start == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( scaning );
					CursorStateInfo tmp_gr_end = m_ssia.GetInnerEndEdge( tmp_gr_start );
					// The nested walk continues from the current EndAddress, and its result
					// replaces that address before the scan jumps past the nested group.
					EndAddress = this.GetBitTypeArrayGroupEndAddress( scaning, group_start.DeviceCount,
						end_symbol, EndAddress );
					scaning = (T_Symbol)m_display_symbols[tmp_gr_end.Index];
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				if ( scaning.IsLevel2End == true )
				{
					child_loop = false;
					break;
				}
				else if ( scaning.IsLevel1End == true )
				{
					child_loop = false;
					break;
				}
				if ( scaning.IsSkipLine == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//202Ver以降では行オフセットの効果を加算する。2004.1.5
				if ( scaning.IsOffSet == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//ここで、parent_deviceは参照終了デバイス
				if ( EndAddress == "" )
				{
					EndAddress = scaning.Device;
				}
				//コマンド実行
				uint iResult = 0;
				// The end symbol gets an end-device call and every other member gets a next-device
				// call, over GetDeviceCount × group DeviceCount × parent_dimention. For example, a
				// 3-device string with 16-bit reads counts 4, and a group count of 2 gives 8.
				if ( end_symbol.NumberInSheet == scaning.NumberInSheet )
				{
					iResult = UnManageDLLCaller.GetEndDevice( scaning.GetDLLName(),
						scaning.NodeType, scaning.MachineID,//v0.9.0pで MachinIDを追加
						scaning.Property,
						EndAddress,
						GetDeviceCount( scaning ) * group_start.DeviceCount * parent_dimention,
						this.m_InternalModel, out EndAddress );
				}
				else
				{

					iResult = UnManageDLLCaller.GetNextDevice( scaning.GetDLLName(),
						scaning.NodeType, scaning.MachineID,//v0.9.0pで MachinIDを追加
						scaning.Property,
						EndAddress,
						GetDeviceCount( scaning ) * group_start.DeviceCount * parent_dimention,
						this.m_InternalModel, out EndAddress );
				}
				// On a non-zero code the running address becomes the unknown-address mark, and
				// later members step from that mark.
				if ( iResult != 0 )
				{
					EndAddress = StringManager.GetString( APSTEnv.SMK.UnknownAddressMark );
				}
				scaning = Next_T_Symbol( scaning );
			}
			//end_device は返り値
			return EndAddress;
		}
		#endregion

		#region GetWordTypeArrayGroupStartAddress()
		/// <summary>
		/// ワード配列記号の先頭デバイスを取得する。<BR></BR>
		/// group_startは、ワード配列制御記号の先頭要素。
		/// </summary>
		/// <param name="group_start">ワード配列制御記号の先頭要素</param>
		/// <returns>先頭デバイス</returns>
		public string GetWordTypeArrayGroupStartAddress( T_Symbol group_start )
		{
			// Scans forward from the group start itself, passing over level starts and skip lines.
			// The first other symbol supplies the device, unless it is a level end, in which case
			// the group is empty and "" is returned. Offset symbols are not passed over here.
			for ( int display_index = group_start.GetDisplayIndex() ; display_index < m_display_symbols.Count ; display_index++ )
			{
				T_Symbol symbol_info = (T_Symbol)m_display_symbols[display_index];
				if ( ( symbol_info.IsLevel1Start || symbol_info.IsLevel2Start || symbol_info.IsSkipLine ) == false )
				{
					if ( symbol_info.IsLevel1End == true || symbol_info.IsLevel2End == true )
					{
						break;
					}
					return symbol_info.Device;
				}
			}
			return "";
		}
		#endregion

		#region GetBitTypeArrayGroupStartAddress（ビット配列）
		/// <summary>
		/// ビット配列記号の先頭デバイスを取得する。<BR></BR>
		/// group_startは、ビット配列制御記号の先頭要素。
		/// </summary>
		/// <param name="group_start">ビット配列制御記号の先頭要素</param>
		/// <returns>先頭デバイス</returns>
		public string GetBitTypeArrayGroupStartAddress( T_Symbol group_start )
		{
			// Same scan as GetWordTypeArrayGroupStartAddress; an empty group or the end of the
			// list yields "".
			for ( int display_index = group_start.GetDisplayIndex() ; display_index < m_display_symbols.Count ; display_index++ )
			{
				T_Symbol symbol_info = (T_Symbol)m_display_symbols[display_index];
				if ( ( symbol_info.IsLevel1Start || symbol_info.IsLevel2Start || symbol_info.IsSkipLine ) == false )
				{
					if ( symbol_info.IsLevel1End == true || symbol_info.IsLevel2End == true )
					{
						break;
					}
					return symbol_info.Device;
				}
			}
			return "";
		}
		#endregion

		/// <summary>
		/// ワード配列記号の終了デバイスを取得する。<BR></BR>
		/// group_startは、ワード配列制御記号の先頭要素。
		/// ワード配列終了记号コードを返す
		/// </summary>
		/// <param name="group_start">ワード配列制御記号の先頭要素</param>
		/// <returns>終了デバイス</returns>
		public string GetWordTypeArrayGroupEndAddress( T_Symbol group_start )
		{
			// The display index of the group end is computed but dropped here.
			int group_end_display_index;
			return GetWordTypeArrayGroupEndAddress( group_start, out group_end_display_index );
		}

		/// <summary>
		/// ワード配列記号の終了ワード制御記号情報を取得する。<BR></BR>
		/// group_startは、ワード配列制御記号の先頭要素。
		/// ワード配列終了記号コードを返す
		/// </summary>
		/// <param name="group_start">ワード配列制御記号の先頭要素</param>
		/// <param name="group_end_display_index">ワード配列記号の終了記号のindex</param>
		/// <returns>終了デバイス</returns>
		public string GetWordTypeArrayGroupEndAddress( T_Symbol group_start, out int group_end_display_index )
		{
			// Works like the bit version, except that the end symbol is found with
			// GetParentT_Symbol, which also skips group edges. When the group ends with a nested
			// group, the end symbol is therefore that nested group's last ordinary member.
			CursorStateInfo tmp_group_start = m_ssia.GetCursorState( group_start );
			CursorStateInfo tmp_group_end = m_ssia.GetInnerEndEdge( tmp_group_start );
			group_end_display_index = tmp_group_end.Index;
			T_Symbol tmp_group_end_info = GetParentT_Symbol( (T_Symbol)m_display_symbols[tmp_group_end.Index] );
			return GetWordTypeArrayGroupEndAddress( group_start, 1, tmp_group_end_info, "" );
		}

		#region GetDeviceCount()
		/// <summary>
		/// デバイスの属性から１要素あたりに必要なデバイス数を取得する
		/// </summary>
		/// <param name="target">ワード配列要素の記号</param>
		/// <returns>１要素あたりに必要なデバイス数を返す</returns>
		protected int GetDeviceCount( T_Symbol target )
		{
			// Non-string symbols use DeviceCount unchanged. Strings are padded to whole read
			// units: the 16-bit size adds DeviceCount % 2 (5 becomes 6), and the 32-bit size
			// rounds up to a multiple of 4 (5 becomes 8, 8 stays 8). Any other size leaves the
			// count unchanged.
			int result = target.DeviceCount;
			if ( target.DataType == DataTypeNumber.STRING )
			{
				// The read size is requested on every call, so each string member adds one DLL
				// query per walk.
				TdaAT_ReadSize eSize = this.DeviceAddressDataSizeInfo(target.Device);
				if(eSize == TdaAT_ReadSize.TdaAT_ReadSize_16){
					result += target.DeviceCount % 2;
				}else if(eSize == TdaAT_ReadSize.TdaAT_ReadSize_32){
					if(target.DeviceCount % 4 != 0){
						result += 4 - (target.DeviceCount % 4);
					}
				}
			}
			return result;
		}
		#endregion

		#region GetWordTypeArrayGroupEndAddress（ワード配列）
		/// <summary>
		/// parent_deviceの値を一巡全部設定する。ワード配列です。<BR></BR>
		/// 配列記号の終了デバイスを返す。
		/// </summary>
		/// <param name="gr_start">記号群の先頭記号</param>
		/// <param name="parent_dimention">親記号の次元数。親の記号群以下の各記号にかかる乗算係数
		/// 最上位記号群の場合は1をセットする。
		/// この乗数で計算結果が１以上の場合は、親記号の参照デバイスを循環する。
		/// </param>
		/// <param name="last_symbol_in_group">記号群を抜けた後の１つの記号情報
		/// </param>
		/// <param name="EndAddress">終了デバイスコード</param>
		/// <returns>終了アドレス</returns>
		protected string GetWordTypeArrayGroupEndAddress( T_Symbol group_start, int parent_dimention,
			T_Symbol last_symbol_in_group, string EndAddress )
		{
			int group_device_count = group_start.DeviceCount;
			bool child_loop = true;
			// Uses the same scan as the bit walker. Unlike GetWordTypeArrayGroup_LastSymbolInfo,
			// it does not return at the last symbol and keeps scanning to the group end.
			T_Symbol scaning = Next_T_Symbol( group_start );
			while ( child_loop == true )
			{
				if ( scaning.IsLevel1Start == true )
				{
					CursorStateInfo tmp_gr_start = m_ssia.GetCursorState( scaning );
					CursorStateInfo tmp_gr_end = m_ssia.GetInnerEndEdge( tmp_gr_start );
					EndAddress = GetWordTypeArrayGroupEndAddress( scaning, group_start.DeviceCount,
						last_symbol_in_group, EndAddress );
					scaning = (T_Symbol)m_display_symbols[tmp_gr_end.Index];
					scaning = Next_T_Symbol( scaning );
					continue;
				}

				if ( scaning.IsLevel2End == true )
				{
					child_loop = false;
					break;
				}
				else if ( scaning.IsLevel1End == true )
				{
					child_loop = false;
					break;
				}

				if ( scaning.IsSkipLine == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//202Ver以降では行オフセットの効果を加算する。2004.1.5
				if ( scaning.IsOffSet == true )
				{
					scaning = Next_T_Symbol( scaning );
					continue;
				}
				//ここで、parent_deviceは参照終了デバイス
				if ( EndAddress == "" )
				{
					EndAddress = scaning.Device;
				}
				//コマンド実行
				uint iResult = 0;
				// For the last symbol, a single device is subtracted from the total span: 2 × 3 ×
				// 1 − 1 = 5, while other members step 6.
				if ( last_symbol_in_group.NumberInSheet == scaning.NumberInSheet )
				{
					string dev = new string( EndAddress.ToCharArray() );
					iResult = UnManageDLLCaller.GetNextDevice( scaning.GetDLLName(), 
						scaning.NodeType, scaning.MachineID, 
						scaning.Property,
						dev,
						GetDeviceCount( scaning ) * group_start.DeviceCount * parent_dimention - 1,
						this.m_InternalModel, out EndAddress );
				}
				else
				{
					string dev = EndAddress.ToString();
					iResult = UnManageDLLCaller.GetNextDevice( scaning.GetDLLName(),
						scaning.NodeType, scaning.MachineID, 
						scaning.Property,
						dev,
						GetDeviceCount( scaning ) * ( group_start.DeviceCount * parent_dimention ),
						this.m_InternalModel, out EndAddress );
				}
				// A failed step records the unknown-address mark, and scanning continues from it.
				if ( iResult != 0 )
				{
					EndAddress = StringManager.GetString( APSTEnv.SMK.UnknownAddressMark );
				}
				scaning = Next_T_Symbol( scaning );
			}
			return EndAddress;
		}
		#endregion

		#region GetParentT_Symbol()
		/// <summary>
		/// 目的の記号が親とする記号を取得する
		/// </summary>
		/// <param name="target">子の記号情報</param>
		/// <returns>親の記号情報</returns>
		public T_Symbol GetParentT_Symbol( T_Symbol target )
		{
			//gr_edge_info が GroupEnd records なら、記号記録として取得する。
			T_Symbol parent = target;
			// Walks backward over every group edge, skip line and offset. It returns null when it
			// reaches the first element without finding an ordinary symbol.
			do
			{
				parent = Pre_T_Symbol( parent );
				if ( parent == null )
				{
					return null;
				}
			}
			while ( parent.IsGroupEdge || parent.IsSkipLine || parent.IsOffSet );
			return parent;
		}
		#endregion

		#region （Private）Parent_T_SymbolExceptGrandSkipLineAndNormalGroupEdge()
		/// <summary>
		/// 目的の記号に一番近い、ビットまたは、ワードの配列記号終端を取得する
		/// </summary>
		/// <param name="target">目的の記号</param>
		/// <returns>見つかった記号</returns>
		private T_Symbol Parent_T_SymbolExceptGrandSkipLineAndNormalGroupEdge( T_Symbol target )
		{
			//gr_edge_info が GroupEnd records なら、記号記録として取得する。
			T_Symbol parent = target;
			// Level starts, skip lines and offsets continue the walk, while array ends and
			// ordinary symbols stop it. A plain level end matches neither break test, so the walk
			// keeps going.
			while ( true )
			{
				parent = Pre_T_Symbol( parent );
				if ( parent == null )
				{
					return null;
				}
				else if ( parent.IsLevel1Start )
				{
					continue;
				}
				else if ( parent.IsLevel2Start )
				{
					continue;
				}
				else if ( parent.IsSkipLine )
				{
					continue;
				}
				//202Ver以降では行オフセットの効果を加算する。2004.1.5
				else if ( parent.IsOffSet )
				{
					continue;
				}
				else if ( ( parent.IsLevel1End || parent.IsLevel2End ) && ( parent.IsWordType || parent.IsBitType ) )
				{
					break;
				}
				else if ( ( parent.IsLevel1End || parent.IsLevel2End ) == false )
				{
					break;
				}
			}
			return parent;
		}
		#endregion

		#region （Private）Parent_T_SymbolExceptGrandSkipLine()
		/// <summary>
		/// 目的の記号の親の記号。階層制御記号・ブロック転送記号・行オフセット記号をスキップする。
		/// </summary>
		/// <param name="target">目的の記号</param>
		/// <returns>見つかった記号</returns>
		private T_Symbol Parent_T_SymbolExceptGrandSkipLine( T_Symbol target )
		{
			//gr_edge_info が GroupEnd records なら、記号記録として取得する。
			T_Symbol parent = target;
			// Unlike GetParentT_Symbol, this does not skip level ends, so a closing group edge can
			// be returned; the callers use this to detect array parents.
			do
			{
				parent = Pre_T_Symbol( parent );
				if ( parent == null )
				{
					return null;
				}
			} while ( parent.IsLevel1Start || parent.IsLevel2Start || parent.IsSkipLine || parent.IsOffSet );
			return parent;
		}
		#endregion

		#region （Private）Pre_T_Symbol()
		/// <summary>
		/// 目的の記号より１つ前の記号を取得する
		/// </summary>
		/// <param name="target">目的の記号</param>
		/// <returns>１つ前の記号</returns>
		private T_Symbol Pre_T_Symbol( T_Symbol target )
		{
			// The element at index 0 has no predecessor and yields null.
			if ( target.GetDisplayIndex() > 0 )
			{
				return (T_Symbol)m_display_symbols[target.GetDisplayIndex() - 1];
			}
			return null;
		}
		#endregion

		#region （Private）Next_T_Symbol()
		/// <summary>
		/// 目的の記号より１つ後の記号を取得する
		/// </summary>
		/// <param name="target">目的の記号</param>
		/// <returns>１つ後の記号</returns>
		private T_Symbol Next_T_Symbol( T_Symbol target )
		{
			int display_index = target.GetDisplayIndex();
			// The last element has no successor and yields null.
			if ( display_index == m_display_symbols.Count - 1 )
			{
				return null;
			}
			return (T_Symbol)m_display_symbols[display_index + 1];
		}
		#endregion

		#region （Private）GetDisplayIndex()
		/// <summary>
		///   記号内番号から表示記号配列のindexを取得する
		/// </summary>
		/// <param name="number_in_sheet"></param>
		/// <returns>表示記号配列index</returns>
		private int GetDisplayIndex( int number_in_sheet )
		{
			// Converts a sheet number to a display index by subtracting 2, so number 5 maps to
			// index 3. Numbers below 2 clamp to index 0.
			if ( number_in_sheet >= 2 )
			{
				return ( number_in_sheet - 2 );
			}
			return 0;
		}
		#endregion

		//＝以下の記号かつ処理内容「演算」の記号をすべて演算する
		public void EqUnderCalcOperation( T_Symbol target )
		{
			// A null target does nothing.
			if ( target == null )
			{
				return;
			}
			this.EqUnderCalcOperation( target.NumberInSheet );
		}

		/// <summary>
		///   Number_in_sheetの記号コード以下の記号を計算する
		/// </summary>
		/// <param name="number_in_sheet"></param>
		public void EqUnderCalcOperation( int number_in_sheet )
		{
			int DebugCount = 0;
			// The scan includes the starting symbol and runs in display order, so each symbol is
			// reached after the predecessors that the parent lookups read.
			for ( int scan=GetDisplayIndex( number_in_sheet ) ; scan < m_display_symbols.Count ; scan ++ )
			{
				T_Symbol workConstSymbol = (T_Symbol)m_display_symbols[scan];
				if ( ( workConstSymbol.IsGroupEdge
					|| workConstSymbol.IsSkipLine
					|| ( workConstSymbol.IsSymbol == false ) ) == true )
				{
					continue;
				}
				// The first array member after the start stops the scan. If the start symbol
				// itself is an array member, it is skipped and scanning continues.
				if ( workConstSymbol.IsStraight == false )
				{
					//配列は計算しない
					if ( scan != this.GetDisplayIndex( number_in_sheet ) )
					{
						break;
					}
				}
				else
				{
					// Passes this instance, together with its display list and DLL settings, to
					// CalcDevice.
					workConstSymbol.CalcDevice( this );
					DebugCount++;
				}
			}
		}
		public void AllCalcOperation( int number_in_sheet )
		{
			int DebugCount = 0;
			for ( int scan=GetDisplayIndex( number_in_sheet ) ; scan < m_display_symbols.Count ; scan ++ )
			{
				T_Symbol workConstSymbol = (T_Symbol)m_display_symbols[scan];
				if ( ( workConstSymbol.IsGroupEdge
					|| workConstSymbol.IsSkipLine
					|| ( workConstSymbol.IsSymbol == false ) ) == true )
				{
					continue;
				}
				// Array members are skipped rather than ending the scan, so every plain symbol
				// from the start to the end of the list is recalculated.
				if ( workConstSymbol.IsStraight == false )
				{
					continue;
				}
				else
				{
					workConstSymbol.CalcDevice( this );
					DebugCount++;
				}
			}
		}

		//以下の記号で処理内容「演算」の記号をすべて演算する
		public void UnderCalcOperation( T_Symbol target )
		{
			if ( target == null )
			{
				return;
			}
			this.UnderCalcOperation( target.NumberInSheet );
		}

		/// <summary>
		///   Number_in_sheetの記号コード以下の配列要素外の記号を計算する
		/// </summary>
		/// <param name="number_in_sheet"></param>
		public void UnderCalcOperation( int number_in_sheet )
		{
			int DebugCount = 0;
			// Starts one past the given symbol, so that symbol itself is not recalculated.
			for ( int scan=GetDisplayIndex( number_in_sheet ) + 1; scan < m_display_symbols.Count ; scan ++ )
			{
				T_Symbol workConstSymbol = (T_Symbol)m_display_symbols[scan];
				if ( ( workConstSymbol.IsGroupEdge
					|| workConstSymbol.IsSkipLine
					|| ( workConstSymbol.IsSymbol == false ) ) == true )
				{
					continue;
				}
				if ( workConstSymbol.IsStraight == false )
				{
					// A non-straight symbol inside a dimension is skipped and the scan continues.
					// The first one outside a dimension ends the scan.
					CursorStateInfo gr_info = m_ssia.GetCursorState( workConstSymbol );
					//配列要素の中なら計算しない
					if ( gr_info.IsInDimention == false )
					{
						break;
					}
				}
				else
				{
					workConstSymbol.CalcDevice( this );
					DebugCount++;
				}
			}
		}

	}
}
