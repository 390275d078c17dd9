/*
 * Tracks each node's transfer status for display: an enum of states, and a class that holds the
 * state plus the active NPJ file's name, version, build number and date. Setter methods move a
 * node between states, and every state except NpjLoaded clears those file details. SetNodeStatus
 * and SetGPNodeStatus derive the state from attributes the node reports, while SetTransferSuccess
 * fills it from the local project tables. The caption and color getters read the state back;
 * several re-read the node type from T_NodeProperty by NodeID, so NodeID must be set before they
 * run.
 */
using System;
using System.Drawing;

using System.Data.OleDb;
using System.IO;
using System.Text;
using ObsaTia.Class;
using APSTEnv;
using APSTLw;
using DradeVia;

namespace CALLEVO.Transfer
{
	/// <summary>
	/// UnConfirm is 0, the value the constructor starts from; GetStateColor shows Interrupted,
	/// InvalidNodeType and Aborted in red and the rest in window text.
	/// </summary>
	internal enum Node_StateOrFileName
	{
		UnConfirm = 0,
		NotNpjLoaded,
		NpjLoaded,                // 転送済み
		Interrupted,
		InvalidNodeType,
		Aborted
	}

	internal class NodeStateInfo
	{
		internal Node_StateOrFileName StateOrFile;				//Nodeの状態（最後に確認ボタンを押した結果以外は、基本的にリストの右のペインで変更する。確認ボタンを押したら更新）
		internal int NodeID;
		internal int BuildNum;									//アクティブＮＰＪファイル保存のビルド番号
		internal string LastUpDate;								//アクティブＮＰＪのビルド日
		internal bool Check = false;							//Nodeをチェックすれば、転送距リクエストを出すようになるので、それで使っている
		internal string NpjFileName = "";						//アクティブＮＰＪのファイル名
		internal string VerNPJ = "";							//アクティブＮＰＪのバージョン情報

		private Lw lw = new Lw("NodeStateInfo");
		
		internal NodeStateInfo()								//基本はオフライン
		{
			StateOrFile = Node_StateOrFileName.UnConfirm;
		}

		/// <summary>
		/// Shows the build number only for a loaded node of type 1; for example, BuildNum 12 gives
		/// "12" on type 1 and "" on type 2 or when not loaded.
		/// </summary>
		internal string GetBuildNumCaption()
		{
			if (StateOrFile == Node_StateOrFileName.NpjLoaded)
			{
				T_NodeProperty table = new T_NodeProperty();
				table.SetRow(NodeID);
				if (table.NodeType == 1)
				{
					return BuildNum.ToString();
				}
				else
				{
					return "";
				}
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Clears every file detail, so no caption shows data left over from an earlier load.
		/// </summary>
		internal void SetNodeTypeInvalid()
		{
			NpjFileName = "";
			VerNPJ = "";
			BuildNum = 0;
			LastUpDate = "";

			StateOrFile = Node_StateOrFileName.InvalidNodeType;
		}

		internal void SetInterrupted()
		{
			NpjFileName = "";
			VerNPJ = "";
			BuildNum = 0;
			LastUpDate = "";

			StateOrFile = Node_StateOrFileName.Interrupted;
		}

		internal void SetAborted()
		{
			NpjFileName = "";
			VerNPJ = "";
			BuildNum = 0;
			LastUpDate = "";

			StateOrFile = Node_StateOrFileName.Aborted;
		}

		/// <summary>
		/// Compares the node type stored for NodeID with the type the node reports. On a mismatch
		/// it sets InvalidNodeType but, unlike SetNodeTypeInvalid, leaves the file fields
		/// unchanged. It shows a message only for stored types 1 and 2, and returns false so the
		/// caller skips this node.
		/// </summary>
		internal bool CheckNodePropertyError(SGetNodePropertyEXW node_property)
		{
			T_NodeProperty node_table = new T_NodeProperty();
			node_table.SetRow(NodeID);
			if (node_table.NodeType != node_property.m_bNodeType)
			{
				StateOrFile = Node_StateOrFileName.InvalidNodeType;
				if (node_table.NodeType == 1)
				{
					MessageManager.ErrorMessage(
						APSTEnv.SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text,
						APSTEnv.MMK.NODE_TYPE_ERROR_GP3000,
						node_table.My);		// NodeType 種類間違いエラー(MMK-45)
				}
				else if (node_table.NodeType == 2)
				{
					MessageManager.ErrorMessage(
						APSTEnv.SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text,
						APSTEnv.MMK.NODE_TYPE_ERROR_GP2000,
						node_table.My);		// NodeType 種類間違いエラー(MMK-45)
				}
				return false;				// 該当Nodeは、中断する
			}

			return true;
		}

		/// <summary>
		/// 自Node情報を転送成功状態に設定する。
		/// </summary>
		internal void SetTransferSuccess()
		{
			T_NodeProperty NodeProperty = new T_NodeProperty();
			NodeProperty.SetRow(NodeID);
			if (NodeProperty.NodeType == 1)
			{
				// Keeps only the file name of the NPJ that is open locally, not its full path.
				NpjFileName = Path.GetFileName(TableManager.NPJTables.OpenFileName());
				new T_VersionInfo();
				VerNPJ = T_NpjLog.GetLastVerNPJ();			// NPJログで、最新の転送先ビルド番号を取得

				T_ProjectCommon table = new T_ProjectCommon();
				table.SetRow();
				// The build number comes from the local project table, not from the node.
				BuildNum = table.NpjRevisionNumber;		// 転送前のPCのビルド番号を取得
				// Records the local time of the transfer, in the same format that SetNodeStatus
				// produces from the node's compile time.
				LastUpDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
			}
			else	// GP-2000
			{
				// Types other than 1 store only a fixed "file exists" caption with no version,
				// build or date.
				NpjFileName = StringManager.GetString(SMK.NodeStatus_ExistNPJFile);
				VerNPJ = "";
				BuildNum = 0;
				LastUpDate = "";
			}

			StateOrFile = Node_StateOrFileName.NpjLoaded;
		}

		/// <summary>
		/// 自Node情報を消去成功状態に設定する。
		/// </summary>
		internal void SetEraseSuccess()
		{
			NpjFileName = "";
			VerNPJ = "";
			BuildNum = 0;
			LastUpDate = "";

			StateOrFile = Node_StateOrFileName.NotNpjLoaded;
		}

		internal void SetGPNodeStatus(SGetNodePropertyEXW node_property)
		{
			// A project ID of 0 means nothing is loaded; any other value counts as loaded, but the
			// node supplies no file details.
			if (node_property.m_dwProjectID == 0)
			{
				NpjFileName = StringManager.GetString(SMK.NodeStatus_UnloadedNPJFile);
				VerNPJ = "";
				BuildNum = 0;
				LastUpDate = "";

				StateOrFile = Node_StateOrFileName.NotNpjLoaded;
			}
			else
			{
				NpjFileName = StringManager.GetString(SMK.NodeStatus_ExistNPJFile);
				VerNPJ = "";
				BuildNum = 0;
				LastUpDate = "";

				StateOrFile = Node_StateOrFileName.NpjLoaded;
			}
		}

		internal void SetNodeStatus(AttributeOfNPX attr_state)
		{
			// Only EResponse values 0, 1 and 2 are handled; any other value leaves every field and
			// the state as they were.
			if (attr_state.EResponse == 0)	// 正常
			{
				NpjFileName = attr_state.m_NPXFileName;
				VerNPJ = attr_state.m_staVerNPJ;
				BuildNum = attr_state.m_dwNPJBuildNumber;
				StringBuilder work = new StringBuilder(256);
				// Formats the node's time_t compile time into a 256-character buffer.
				LibWrap.Time_tToStingW(attr_state.m_t_CompileTime, "%Y/%m/%d %H:%M:%S", work);
				LastUpDate = work.ToString();

				// Even a normal response maps to NotNpjLoaded when the node reports an empty file
				// name.
				if (NpjFileName == "")
				{
					StateOrFile = Node_StateOrFileName.NotNpjLoaded;
				}
				else
				{
					StateOrFile = Node_StateOrFileName.NpjLoaded;
				}
			}
			else if (attr_state.EResponse == 1)	// 種類間違いエラー
			{
				NpjFileName = "";
				VerNPJ = "";
				BuildNum = 0;
				LastUpDate = "";

				StateOrFile = Node_StateOrFileName.InvalidNodeType;
			}
			else if (attr_state.EResponse == 2)			// NPXファイルなし
			{
				NpjFileName = "";
				VerNPJ = "";
				BuildNum = 0;
				LastUpDate = "";

				StateOrFile = Node_StateOrFileName.NotNpjLoaded;
			}
		}

		internal string GetLastUpdateCaption()
		{
			try
			{
				if (StateOrFile != Node_StateOrFileName.NpjLoaded)
				{
					return "";
				}

				T_NodeProperty table = new T_NodeProperty();
				table.SetRow(NodeID);
				if (table.NodeType == 1)
				{
					return LastUpDate;
				}
				else // GP-2000
				{
					return "";
				}
			}
			catch (Exception e)
			{
				// Any failure, for example while reading the node table, shows "????" in place of
				// a date.
				Lw.Dummy(e);
				return "????";
			}
		}

		internal string GetStateOrFileNameCaption()
		{
			if (StateOrFile == Node_StateOrFileName.UnConfirm)
			{
				return StringManager.GetString(SMK.NodeStatus_Unconfirmed);
			}
			else if (StateOrFile == Node_StateOrFileName.Interrupted)
			{
				return StringManager.GetString(SMK.NodeStatus_Interrupted);
			}
			else if (StateOrFile == Node_StateOrFileName.InvalidNodeType)
			{
				return StringManager.GetString(SMK.NodeStatus_WrongNodeType);
			}
			else if (StateOrFile == Node_StateOrFileName.Aborted)
			{
				return StringManager.GetString(SMK.NodeStatus_Aborted);
			}
			else if (StateOrFile == Node_StateOrFileName.NotNpjLoaded)
			{
				return StringManager.GetString(SMK.NodeStatus_UnloadedNPJFile);
			}
			else	// NpjLoaded
			{
				// Only NpjLoaded reaches this point; type 1 shows the real file name, other types
				// a fixed caption.
				T_NodeProperty table = new T_NodeProperty();
				table.SetRow(NodeID);
				if (table.NodeType == 1)
				{
					return NpjFileName;
				}
				else	// GP-2000
				{
					return StringManager.GetString(SMK.NodeStatus_ExistNPJFile);
				}
			}
		}

		internal Color GetStateColor()
		{
			if (StateOrFile == Node_StateOrFileName.UnConfirm)
			{
				return SystemColors.WindowText;
			}
			else if (StateOrFile == Node_StateOrFileName.Interrupted)
			{
				return Color.Red;
			}
			else if (StateOrFile == Node_StateOrFileName.InvalidNodeType)
			{
				return Color.Red;
			}
			else if (StateOrFile == Node_StateOrFileName.Aborted)
			{
				return Color.Red;
			}
			else if (StateOrFile == Node_StateOrFileName.NotNpjLoaded)
			{
				return SystemColors.WindowText;
			}
			else	// NpjLoaded
			{
				return SystemColors.WindowText;
			}
		}
	}
}
