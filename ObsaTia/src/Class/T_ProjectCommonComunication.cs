/*
 * Wraps DataRow objects in typed properties, giving communication timing and retry settings
 * through T_ProjectCommonComunication, and project-wide monitoring times, ports, passwords, flags
 * and backup and history switches through T_ProjectCommon. Each property reads or writes a fixed
 * column ordinal of the row it holds. Every such access first checks that a row is held and that
 * it is neither detached nor deleted. Several communication getters build their fallback from
 * other properties, so an unset column follows FirstTimeout, SecondTimeout or RetryCount. Callers
 * must attach a row through Row, or through SetRow for T_ProjectCommon, before the values mean
 * anything. T_ProjectCommon also offers static history accessors that work directly on the first
 * ProjectCommon row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using NPJDb.Util;
using ObsaTia.Interface;
using ObsaTia;

namespace ObsaTia.Class
{
    /// <summary>
    /// T_ProjectCommonComunication の概要の説明です。
    /// </summary>
    public class T_ProjectCommonComunication : IRowAccess
    {
        /// <summary>
        /// Every property shares this row. It starts null, so until Row is assigned each getter
        /// returns its fixed fallback and each setter is dropped.
        /// </summary>
        private DataRow m_dr = null;

        public T_ProjectCommonComunication()
        {
        }
		#region IRowAccessメンバ
		/// <summary>
		/// Any row, null included, is accepted without checks. The row's state is tested again at
		/// each property access, so a row deleted after assignment makes later reads fall back and
		/// later writes vanish.
		/// </summary>
		public DataRow Row
        {
		    set
		    {
                m_dr = value;
			}
			get
			{
				return m_dr;
			}
		}
        #endregion

		#region フィールドアクセス
        //ID			    	
        public int ID
        {
		    set
		    {
				// Setters write nothing when there is no row, or when the row is detached or
				// deleted. In that case the assignment is silently lost.
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// Columns are addressed by ordinal: 0 is ID, 1 is Node1, 2 is Node2 and so on
					// up to 14 for NotCommunicationDisconnectTime. The table's column order must
					// keep this layout, because reordering columns would silently remap every
					// property.
					m_dr[0] = value;
				}
			}
			get
			{
                // Getters return the fallback value under the same conditions that make the
                // setters skip their write.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // ID, Node1 and Node2 pass no fallback to GetIntValue and return 0 without a
				    // row.
				    return TableManager.GetIntValue(m_dr[0]);
				}
				return 0;
			}
		}
        //接続元ノード番号
        public int Node1
        {
		    set
		    {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[1] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[1]);
				}
				return 0;
			}
		}
        //接続先ノード番号
        public int Node2
        {
		    set
		    {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[2] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[2]);
				}
				return 0;
			}
		}
        //1回目送信インターバル
        public int FirstTimeout
        {
		    set
		    {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[3] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // The same 100 is passed to TableManager.GetIntValue and is also the no-row
				    // result, so both paths report one number. NegotiateResponceTime builds on
				    // this value.
				    return TableManager.GetIntValue(m_dr[3], 100);
				}
				return 100;
			}
		}
        //2回目以降送信インターバル
        public int SecondTimeout
        {
		    set
		    {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[4] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // SecondTimeout is the base for PacketResendTime, HeartBeatTime,
				    // AckRequireTime and KeepAlive. Changing column 4 therefore changes every one
				    // of those whose own column is empty.
				    return TableManager.GetIntValue(m_dr[4], 100);
				}
				return 100;
			}
		}
        //リトライ回数
        public int RetryCount
        {
		    set
		    {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[5] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // RetryCount's fallback of 2 feeds NegociateRetryCount, PacketSendRetryCount,
				    // NotCommunicationDisconnectTime and the derived KeepAlive value.
				    return TableManager.GetIntValue(m_dr[5], 2);
				}
				return 2;
			}
		}
        //ネゴ応答待ち時間
        public int NegotiateResponceTime
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[6] = value;
                }
            }
            get
            {
                // The fallback argument is evaluated before the call, so FirstTimeout's getter
                // runs on every read, even when column 6 already holds a value.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty column falls back to the current FirstTimeout. Without a usable
                    // row, however, the fixed value 100 is returned instead.
                    return TableManager.GetIntValue(m_dr[6], FirstTimeout);
                }
                return 100;
            }
        }
        //ACKデレイタイム
        public int ACKDelayTime
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[7] = value;
                }
            }
            get
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // 80 is used on both paths, so an empty column and a missing row give the same
                    // result.
                    return TableManager.GetIntValue(m_dr[7], 80);
                }
                return 80;
            }
        }
        //パケット再送待ち時間
        public int PacketResendTime
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[8] = value;
                }
            }
            get
            {
                // With column 4 holding 250 and column 8 empty, the result is 250. The no-row
                // value of 100 equals SecondTimeout's own no-row value.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty column falls back to the current SecondTimeout.
                    return TableManager.GetIntValue(m_dr[8], SecondTimeout);
                }
                return 100;
            }
        }
        //ハートビート周期
        public int HeartBeatTime
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[9] = value;
                }
            }
            get
            {
                // The product is a double and the cast truncates toward zero. A SecondTimeout of
                // 101 gives 121.2 and therefore 121, while 250 gives 300.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty column falls back to SecondTimeout × 1.2, truncated; 100 gives 120.
                    // Without a usable row this getter returns 2000, which does not equal that
                    // derived value.
                    return TableManager.GetIntValue(m_dr[9], (int)(SecondTimeout*1.2));
                }
                return 2000;
            }
        }
        //ハートビート応答待ち時間
        public int AckRequireTime
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[10] = value;
                }
            }
            get
            {
                // With SecondTimeout at 250 and column 10 empty, the result is 300, the same as an
                // empty HeartBeatTime column at that setting.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // This uses the same 1.2 factor as HeartBeatTime. The no-row result of 120
                    // matches it only when the default SecondTimeout of 100 applies.
                    return TableManager.GetIntValue(m_dr[10], (int)(SecondTimeout*1.2));
                }
                return 120;
            }
        }
        //切断監視時間(キープアライブ時間)
        public int KeepAlive
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[11] = value;
                }
            }
            get
            {
                // Both SecondTimeout and RetryCount are read on each call. With 150 and 3 the
                // derived value is 150 × 4 = 600.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty column falls back to SecondTimeout × (RetryCount + 1); the defaults
                    // 100 and 2 give 300. Without a usable row the result is 5000 instead.
                    return TableManager.GetIntValue(m_dr[11], SecondTimeout*(RetryCount+1));
                }
                return 5000;
            }
        }
        //ネゴシエーション 再送回数
        public int NegociateRetryCount
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[12] = value;
                }
            }
            get
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty column follows RetryCount, so the value changes whenever RetryCount
                    // changes until this column is written.
                    return TableManager.GetIntValue(m_dr[12], RetryCount);
                }
                // The no-row value of 2 equals RetryCount's own no-row value.
                return 2;
            }
        }
        //パケット 送信の再送回数
        public int PacketSendRetryCount
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[13] = value;
                }
            }
            get
            {
                // As with NegociateRetryCount, an empty column 13 follows RetryCount, so a
                // RetryCount of 4 reads as 4 here until column 13 is written.
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[13], RetryCount);
                }
                return 2;
            }
        }
        //非通信切断時間
        public int NotCommunicationDisconnectTime
        {
            set
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    m_dr[14] = value;
                }
            }
            get
            {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty column falls back to RetryCount.
                    return TableManager.GetIntValue(m_dr[14], RetryCount);
                }
                return 2;
            }
        }
        #endregion
    }//T_ProjectCommonComunication

    /// <summary>
    /// T_ProjectCommon の概要の説明です。
    /// </summary>
    public class T_ProjectCommon : IRowAccess  
    {
        /// <summary>
        /// The instance works on one ProjectCommon row, normally the first, which SetRow attaches.
        /// All properties read and write through it.
        /// </summary>
        private DataRow m_dr = null;

        public T_ProjectCommon()
        {
        }
		#region IRowAccessメンバ
        /// <summary>
        /// Assigning here bypasses SetRow and accepts any row, null included, without checks.
        /// </summary>
        public DataRow Row
        {
            set
            {
                m_dr = value;
			}
			get
			{
				return m_dr;
			}
		}
        #endregion

		#region フィールドアクセス
        //PJ ID			    	
        public int ProjectID
        {
		    set
		    {
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// Columns are addressed by ordinal from 0 for ProjectID up to 17 for
					// ProNetPort_PC_HMI_MAIN, so the table must keep this column order.
					// UpdateProjectID also writes column 0.
					m_dr[0] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[0]);
				}
				return 0;
			}
		}
        //新規PJIDを取得
        public void UpdateProjectID()
        {
            // ProServerAPI.NewProjectID is called only when a usable row is held, so no ID is
            // requested otherwise.
            if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
			{
				// The row's key is replaced by a newly issued project ID. Nothing happens when
				// there is no usable row.
				m_dr[0] = ProServerAPI.NewProjectID();
            }
        }
        //時間監視単位
        public int CharTime
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[1] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // Each timing getter in this class passes GetIntValue the same constant it
				    // returns without a row. That is 5000 here, 20000 for KeepAliveTime and
				    // ProtoclTime, 10000 for FrameTime and TCPIPTime, and 3000 for ProtoclTime2.
				    return TableManager.GetIntValue(m_dr[1], 5000);
				}
				return 5000;
			}
		}
        //キープアライブ時間
        public int KeepAliveTime
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[2] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[2], 20000);
				}
				return 20000;
			}
		}
        //プロトコル監視時間
        public int ProtoclTime
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[3] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[3], 20000);
				}
				return 20000;
			}
		}
        //フレーム時間
        public int FrameTime
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[4] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[4], 10000);
				}
				return 10000;
			}
		}
        //TCPIP監視時間
        public int TCPIPTime
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[5] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    return TableManager.GetIntValue(m_dr[5], 10000);
				}
				return 10000;
			}
		}
        //TCPIPメインポート
        public Int16 PortNo
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// The Int16 type limits callers to -32768..32767. The value is stored as
					// given, without further range checks.
					m_dr[6] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // The port is read as Int16, so values above 32767 cannot be held here.
				    return TableManager.GetShortValue(m_dr[6], 8000);
				}
				return 8000;
			}
		}

        //NPJ リモート 読込書込パスワード
        public String NpjRemotePassword
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    // An empty string is stored as DBNull so that the column stays null rather
                    // than holding "".
                    if (value == "")
                        m_dr[7] = System.DBNull.Value;
                    else
                        m_dr[7] = value;
                }
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    return TableManager.GetStringValue(m_dr[7]);
                }
                // Without a row the result is the empty string, the same value that the setter
                // turns into DBNull.
                return "";
			}
		}

        //PJフラグ
        public int ProjectFlags
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					m_dr[8] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
				    // The no-row value of 1 has bit 0x40 clear, so NPXDiffTransferMode reads false
				    // when no row is held.
				    return TableManager.GetIntValue(m_dr[8], 1);
				}
				return 1;
			}
		}
        //NPX差分転送モード
        public bool NPXDiffTransferMode
        {
            // Both branches go through ProjectFlags, so without a usable row the read yields 1 and
            // the write is dropped. With flags at 1, setting gives 65; clearing 65 returns it to
            // 1.
            set
            {
                // Setting the flag ORs in bit 0x40. Clearing it subtracts 0x40 only when the bit
                // is already set, which leaves the other flag bits unchanged.
                if (value)
                    ProjectFlags = ProjectFlags | 0x00000040;
                else
                {
                    // This check guards the subtraction, since subtracting 0x40 when the bit is
                    // clear would corrupt the other flags.
                    if (NPXDiffTransferMode==true)
                        ProjectFlags = ProjectFlags - 0x00000040;
                }
            }
            // Only bit 0x40 is tested. Flags of 65 give 65 & 64 = 64 and thus true, while flags of
            // 1 give 0 and thus false.
            get
            {
                int val = (ProjectFlags & 0x00000040);
                if (val != 0)
                    return true;
                return false;
            }
        }
        //プロトコル監視時間2
        public int ProtoclTime2
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[9] = value;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[9], 3000);
                }
                return 3000;
            }
        }
        //NPJ アップロード保存パスワード
        public String NpjSavePassword
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // This applies the same empty-to-DBNull rule as NpjRemotePassword, but to
                    // column 10. IsExistNpjPassWord and CanNpjPassWordEdit also read column 10.
                    if (value == "")
                        m_dr[10] = System.DBNull.Value;
                    else
                        m_dr[10] = value;
                    // The project is marked changed even when the new value equals the old one.
                    APSTManager.IsChanged = true;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetStringValue(m_dr[10]);
                }
                return "";
            }
        }
        //NPJ アップロード保存パスワード存在
        public bool IsExistNpjPassWord
        {
            get
            {
                // The result is true only when column 10 reads as a non-empty string. A missing
                // row and an empty value both give false.
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    if (TableManager.GetStringValue(m_dr[10]) != "")
                        return true;        //有
                }
                return false;               //無
            }
            // Assignments to this property are ignored; the value always follows column 10.
            set
            {
            }
        }
        //NPJ アップロード保存パスワード変更可能
        public bool CanNpjPassWordEdit
        {
            get
            {
                // This makes exactly the same test on column 10 as IsExistNpjPassWord, so the two
                // always return the same value. This property has no setter at all.
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    if (TableManager.GetStringValue(m_dr[10]) != "")
                        return true;        //可
                }
                return false;               //不可
            }
        }
        //NPJ リビジョン番号
        public int NpjRevisionNumber
        {
		    set
		    {
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// Column 11 is also the source of BuildNo, which reads it through the getter
					// below.
					m_dr[11] = value;
				}
			}
			get
			{
                if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[11]);
                }
                return 0;
			}
		}
        //バックアップ設定
        public bool BackUP
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // Of the setters shown, only this one and NpjSavePassword raise
                    // APSTManager.IsChanged. History and the remaining setters leave that flag
                    // untouched.
                    m_dr[12] = value;
                    //データセット更新
                    APSTManager.IsChanged = true;      
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // true serves as the fallback on both paths: for an unset column it goes to
                    // GetBoolValue, and without a row it is returned directly.
                    return TableManager.GetBoolValue(m_dr[12], true);
                }
                return true;
            }
        }
        //履歴設定
        public bool History
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // Column 13 is the same cell that the static GetHistory and SetHistory read
                    // and write on row 0 of the table, and the default of true matches.
                    m_dr[13] = value;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetBoolValue(m_dr[13], true);
                }
                return true;
            }
        }
        //エラー発生時ブザー
        public byte ErrorBeep
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[14] = value;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // ErrorBeep defaults to 1 on both paths, while ErrorDisp passes no fallback
                    // and returns 0 without a row.
                    return TableManager.GetByteValue(m_dr[14], 1);
                }
                return 1;
            }
        }

        //エラー番号表示モード
        public byte ErrorDisp
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[15] = value;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetByteValue(m_dr[15]);
                }
                return 0;
            }
        }
        //NPJリビジョンナンバー
        public int BuildNo
        {
            get
            {
                // This property is read-only and follows column 11 through NpjRevisionNumber. A
                // revision of 7 gives 7.
                int value = NpjRevisionNumber;
                // A revision number of 0 (or no row) is reported as build 1.
                if (value != 0)
                {
                    return value;
                }
                return 1;
            }
        }
        
        //PSEX専用ネットワーク設定ポート番号
        public Int16 ProNetPort_PSEX
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[16] = value;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // No fallback argument is passed here, unlike PortNo's 8000, and the no-row
                    // result is 0. ProNetPort_PC_HMI_MAIN below follows the same pattern on column
                    // 17.
                    return TableManager.GetShortValue(m_dr[16]);
                }
                return 0;
            }
        }

        //PCHMIメイン専用ネットワーク設定ポート番号
        public Int16 ProNetPort_PC_HMI_MAIN
        {
            set
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[17] = value;
                }
            }
            get
            {
                if (m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetShortValue(m_dr[17]);
                }
                return 0;
            }
        }

        #endregion

        #region publicメソッド
        /// <summary>
        /// Call this or assign Row before using the properties. This method only ever binds row 0,
        /// so any further ProjectCommon rows cannot be reached through it.
        /// </summary>
        public void SetRow()
        {
            // The accessor binds to the first ProjectCommon row. When that table is empty, any row
            // already held is kept.
            if (TableManager.NPJTables.ProjectCommon.Rows.Count > 0)
                m_dr = TableManager.NPJTables.ProjectCommon.Rows[0];
        }
        /// <summary>
        /// プロジェクト共通履歴取得
        /// </summary>
        /// <returns></returns>
        public static Boolean GetHistory()
        {
            // Before the tables are initialised, or when the table holds no row, history counts as
            // enabled, matching the History default.
            if (TableManager.IsInitialized == false)
                return true;
            // The row-count test keeps Rows[0] from being indexed on an empty table.
            if (TableManager.NPJTables.ProjectCommon.Rows.Count <= 0)
            {
                return true;
            }
            // Row 0 is read directly rather than through an instance, so this works even if no
            // T_ProjectCommon has called SetRow.
            Boolean history = TableManager.GetBoolValue(TableManager.NPJTables.ProjectCommon.Rows[0][13], true);
            // The branch returns exactly the value read, so the result always equals history.
            if (history == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// プロジェクト共通履歴設定
        /// </summary>
        /// <param name="history"></param>
        public static void SetHistory(Boolean history)
        {
            // Before initialisation, or when the table is empty, the call returns without storing
            // the value anywhere.
            if (TableManager.IsInitialized == false)
                return;
            if (TableManager.NPJTables.ProjectCommon.Rows.Count <= 0)
                return;
            // Column 13 of the first row is written directly. APSTManager.IsChanged is not set
            // here.
            TableManager.NPJTables.ProjectCommon.Rows[0][13] = history;
        }
        #endregion
    }//T_ProjectCommon
}//namespace
