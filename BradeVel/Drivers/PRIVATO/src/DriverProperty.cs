/*
 * Supplies this driver's edit-time properties to the host. It builds a settings control for a
 * requested group name, and reports summary text plus the driver and maker names from the
 * assembly's string resources. It also keeps a per-model reference count in the EXTFile store as
 * nodes are added and removed. NodeAdded and NodeDeleted each load a fresh EXTFile, read the
 * model's counter and file name, move the count by one and save. NodeDeleted also resets the
 * model's block when the count reaches zero and editing is allowed. The two static helpers read
 * optional host flags and fall back to a fixed default when reading or converting them throws.
 */
using System;
using System.Security;

namespace BradeVel.Drivers.PRIVATO
{
	using BradeVel.BaseClasses.EditDriver;

	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public const int PRIVATO_MAX_PLC_MODEL_MIN_VAR = 1;
		/// <summary>
		/// Highest model number: LoadEXTFile allocates entries 0 through this value (33 slots), and
		/// NodeAdded rejects any larger model.
		/// </summary>
		public const int PRIVATO_MAX_PLC_MODEL = 32;

		/// <summary>
		/// Returned to the host cast to uint, so SUCCESS is 0 and each later member counts up from
		/// 1.
		/// </summary>
		public enum NODE_MODIFY_RESULT
		{
			SUCCESS,
			OUT_OF_MODEL_RANGE,
			UNKNOWN_DRIVER_ID,
			FAILURE_LOAD_EXT_FILE,
			FAILURE_GET_EXT_FILE_INFO,
			OUT_OF_REF_COUNT_RANGE,
			FAILURE_SET_EXT_FILE_INFO,
		};
		public DriverProperty()
			: base()
		{
		}		//  コントロールを返す
		/// <summary>
		/// The three device groups share DeviceControl, which is told which group it serves. An
		/// unrecognised group returns null before any driver API lookup happens.
		/// </summary>
		public override IDriverControl NewGUI(uint DriverID, String Group)
		{
			DriverControl control = null;
			if ("guiportsio" == Group)
			{	//	SIOﾎﾟｰﾄ設定
				control = new PortSIOControl();
			}
			else if ("guimachinesio" == Group)
			{	//	SIOﾏｼﾝ設定
				control = new MachineSIOControl();
			}
			else if ("guibitdevice" == Group)
			{	//	ﾃﾞﾊﾞｲｽ設定
				control = new DeviceControl(Group);
			}
			else if ("guiworddevice" == Group)
			{	//	ﾃﾞﾊﾞｲｽ設定
				control = new DeviceControl(Group);
			}
			else if ("guidsystemdevice" == Group)
			{	//	ﾃﾞﾊﾞｲｽ設定
				control = new DeviceControl(Group);
			}

			if (null == control)
			{
				return null;
			}

			// The control talks to the host through the API set belonging to this driver ID.
			control.DriverAPIs = DriverAPIs(DriverID);

			//
			// 単一管理対象外グローバル変数にグループ名を記録
			//
			control.Group = Group;

			return (control);
		}

		//  コントロールを返すと言っておきながら
		//  問い合わせて来ません。Read Only属性のPropertyImportです。
		public override uint InQuiry(uint DriverID, String Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		//  要約情報を返す関数
		public override Object GetPropertySummary(uint DriverID, String strKey)
		{
			DriverControl pControl = null;
			switch (strKey)
			{
				case "[node,summary]":
					// Summaries reuse NewGUI: the node key gets the machine SIO control's summary
					// and the sio key the port SIO control's. Any other key returns null.
					pControl = NewGUI(DriverID, "guimachinesio") as DriverControl;
					break;
				case "[sio,summary]":
					pControl = NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
			}
			if (null == pControl)
			{
				return null;
			}
			return (pControl.GetSummary());
		}

		//  ドライバ名を返す関数
		public override Object GetPropertyName(uint DriverID)
		{
			// Strings come from the resource set named after this namespace plus ".String" in the
			// executing assembly; a new ResourceManager is built on every call.
			string strResNameSpace = System.String.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager rmString = new System.Resources.ResourceManager(strResNameSpace, System.Reflection.Assembly.GetExecutingAssembly());
			return rmString.GetString("Name");
		}

		//  開発元の名前を返す関数
		public override Object GetPropertyMakerName(uint DriverID)
		{
			string strResNameSpace = System.String.Format("{0}.String", this.GetType().Namespace);
			System.Resources.ResourceManager rmString = new System.Resources.ResourceManager(strResNameSpace, System.Reflection.Assembly.GetExecutingAssembly());
			return rmString.GetString("MakerName");
		}

		//  デバイス文字列の長さを返す関数
		public override ushort DeviceStringSize()
		{
			return 255;
		}

		//  ノードが削除されたことを記録
		public override uint NodeDeleted(uint DriverID, UInt16 Model)
		{
			// Model 0 skips the store and reports SUCCESS.
			IDriverAPIs pAPI = DriverAPIs(DriverID);

			//  IDの指し示す先をアンロード
			if (Model >= 1)
			{
				// 参照カウンタデクリメント
				EXTFile extFile = new EXTFile();
				// Load or lookup failures still report SUCCESS, so from the caller's side a
				// deletion never fails.
				if (!extFile.LoadEXTFile(pAPI, PRIVATO_MAX_PLC_MODEL))
				{
					return (uint)DriverProperty.NODE_MODIFY_RESULT.SUCCESS;
				}
				String strName;
				Int32 iCounter;
				if (!(extFile.GetEXTModelInfo(Model, out strName, out iCounter)))
				{
					return (uint)DriverProperty.NODE_MODIFY_RESULT.SUCCESS;
				}
				if (iCounter <= 0)
				{
					return 0;
				}
				iCounter--;
				// For example, a counter of 2 is written back as 1; a counter of 1 becomes 0 and
				// triggers the cleanup below.
				extFile.SetEXTModelInfo(Model, strName, iCounter);
				// Only when the last reference is gone and the host allows editing: the user is
				// warned with the file name, then the model's block is reset to an empty header.
				if ((0 == iCounter) && IsEditableExtFile(pAPI))
				{	//	オブジェクト独自ポート設定ファイルを削除する。
					string strResNameSpace = System.String.Format("{0}.String", this.GetType().Namespace);
					System.Resources.ResourceManager rmString = new System.Resources.ResourceManager(strResNameSpace, System.Reflection.Assembly.GetExecutingAssembly());
					string strMsg = rmString.GetString("VAR_MSG_DELETE_FILE") + strName;
					System.Windows.Forms.MessageBox.Show(strMsg, rmString.GetString("VAR_TITLE_DELETE_FILE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					extFile.DeleteExtFileData(Model);
				}
				// Writes changed entries back to the host; SaveEXTFile does nothing when editing
				// is disabled.
				extFile.SaveEXTFile();
			}
			return (uint)DriverProperty.NODE_MODIFY_RESULT.SUCCESS;
		}

		/// <summary>
		/// オブジェクト独自設定ファイルが編集可能かを返します。
		/// 本メソッドは、オブジェクト独自設定ファイルを作成するエディタに対して、編集可否状態を通知するための手段である。
		/// 現在の実装では、FPWIN GRなら編集可能、それ以外は、編集不可能となる。IPStudio対応で実装している。
		/// </summary>
		/// <param name="api">IDriverAPIs</param>
		/// <returns>オブジェクト独自設定ファイルの編集可能ならtrue</returns>
		static public bool IsEditableExtFile(IDriverAPIs api)
		{
			bool bEditFlag = true;	///< オブジェクト独自設定ファイルが編集可能ならtrue
			try
			{
				// Convert.ToBoolean accepts "True" or "False" in any case. A missing property or
				// any other text throws, so the flag stays true.
				bEditFlag = Convert.ToBoolean(api["@bool@editextfile"].ToString());
			}
			catch
			{
				// 編集可能判定フラグがサポートされていない場合は、従来どおり、編集可能とする。
				bEditFlag = true;
			}
			return bEditFlag;
		}
		/// <summary>
		/// 変数名称変更対応であるか？
		/// </summary>
		/// <param name="api"></param>
		/// <returns></returns>
		static public bool IsSupportRenameVariable(IDriverAPIs api)
		{
			bool bRtn = false;
			try
			{
				// Only bit 0 of the value matters: 3 gives true, 2 gives false; a missing or
				// non-numeric value gives false.
				uint uRtn = Convert.ToUInt32(api["supportexpansion"].ToString());
				if ((uRtn & 1u) == 1u)
				{
					bRtn = true;
				}
			}
			catch
			{
				// IPStudioでサポートされていない場合は変数名称変更機能を有効としない。
				bRtn = false;
			}
			return bRtn;
		}

		//  ノードが新規登録されたことを記録
		public override uint NodeAdded(uint DriverID, UInt16 Model)
		{
			//  新規登録の場合 Model が 0 で戻ってくることに注意する
			if (Model == 0)
			{
				return 0;
			}

			//  モデルの範囲チェック
			if (DriverProperty.PRIVATO_MAX_PLC_MODEL < Model)
			{
				// The range check runs before the driver lookup, so model 33 returns
				// OUT_OF_MODEL_RANGE even for an unknown driver ID.
				return (uint)DriverProperty.NODE_MODIFY_RESULT.OUT_OF_MODEL_RANGE;
			}

			//  API 切り替え
			IDriverAPIs pAPI = DriverAPIs(DriverID);
			if (null == pAPI)
			{
				return (uint)DriverProperty.NODE_MODIFY_RESULT.UNKNOWN_DRIVER_ID;
			}

			// 参照カウンタインクリメントの前にCounterが正しい値か確認する
			EXTFile extFile = new EXTFile();
			if (!extFile.LoadEXTFile(pAPI, PRIVATO_MAX_PLC_MODEL))
			{
				return (uint)DriverProperty.NODE_MODIFY_RESULT.FAILURE_LOAD_EXT_FILE;
			}
			string strName = string.Empty;
			int iCounter = 0;
			// GetEXTModelInfo returns false for a counter of zero or less, so only a model already
			// counted at least once can be incremented here.
			if (!(extFile.GetEXTModelInfo(Model, out strName, out iCounter)))
			{
				return (uint)DriverProperty.NODE_MODIFY_RESULT.FAILURE_GET_EXT_FILE_INFO;
			}
			// SetEXTModelInfo stores the counter as a UInt16, so 65535 is the last value accepted;
			// a counter already at 65535 is refused.
			if (UInt16.MaxValue < iCounter + 1)
			{ //	カウンタがUInt16の最大値を超える場合、追加不可能とする。
				return (uint)DriverProperty.NODE_MODIFY_RESULT.OUT_OF_REF_COUNT_RANGE;
			}
			// 使用カウンタのインクリメント
			iCounter++;
			// SetEXTModelInfo fails only when the store is not loaded.
			if (!(extFile.SetEXTModelInfo(Model, strName, iCounter)))
			{
				return (uint)DriverProperty.NODE_MODIFY_RESULT.FAILURE_SET_EXT_FILE_INFO;
			}
			extFile.SaveEXTFile();
			return (uint)DriverProperty.NODE_MODIFY_RESULT.SUCCESS;
		}
	}
}
