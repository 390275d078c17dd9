/*
 * Stacks MultiSymbolSelector child controls vertically as rows of a receive list. The constructor
 * adds the first row, and a new row is appended when the bottom row gains a symbol. Every add or
 * delete restacks the rows through SetLocation, which also resizes this control to fit them. Add
 * routes a command row to the selector whose node and machine IDs match its destination, or else
 * to the first line of the bottom selector. The indexer, SymbolCount, Add and GetConnectorEnd cast
 * children to MultiSymbolSelector, so no other control type should be added.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DradeVia.Action.Controls
{
	/// <summary>
	///	Distribute共通受信リストコントロール
	///		
	///		★引数　なし
	///		★コンストラクタ
	///		★戻り値
	///		　  なし
	/// </summary>
	public class DistributeRecieveList : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;

		public DistributeRecieveList()
		{
			InitializeComponent();
			// Creates the first row, so Add and the last-row check in the symbol-added handler
			// have at least one child to read.
			InitializeControls();
		}

		/// <summary> 
		/// 使用されているリソースに対してクリーンアップを実行します。
		/// →MultiSymbolSelectorのDispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}

				//MultiSymbolSelectorのDisposeを呼ぶ
				int cnt	= this.Controls.Count;
				// Runs backwards because disposing a child control removes it from this.Controls,
				// which would shift the indexes of the children after it.
				for (int i = cnt-1; i >= 0; i--)
				{
					MultiSymbolSelector ctlT = this.Controls[i] as MultiSymbolSelector;
					if (ctlT != null)
					{
						ctlT.Dispose();
					}
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DistributeRecieveList));
			// 
			// DistributeRecieveList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DistributeRecieveList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		/// <summary>
		///	シンボル追加時処理
		///		
		///		☆引数　なし
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		private void ucMultiSymbolSelector_SymbolAdded(object sender, EventArgs e)
		{
			// Only a symbol added to the bottom row appends a new row. Rows above it only change
			// height, so they are restacked.
			if (sender.Equals(this.Controls[this.Controls.Count-1]))
			{
				//最後の文字列が追加された場合は次の行を作成
				AddRecieveSelector();
			}
			else
			{
				SetLocation();
			}
		}

		/// <summary>
		///	シンボル削除時処理
		///		
		///		☆引数　なし
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		private void ucMultiSymbolSelector_SymbolDeleted(object sender, EventArgs e)
		{
			SetLocation();
		}

		/// <summary>
		///	RecieveSelectorへのインデックスアクセサー
		///		
		///		☆引数	index	：	配列上のインデックス
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		public MultiSymbolSelector this[int index]
		{
			get
			{
				// An index outside 0 to Count-1 returns null instead of throwing.
				return index>=0 && index<this.Controls.Count ? (MultiSymbolSelector)(this.Controls[index]) : null;
			}
		}


		/// <summary>
		///	MultiSymbolSelectorの数のプロパティ
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		public int Count
		{
			get
			{
				return this.Controls.Count;
			}
		}

		/// <summary>
		///	RecieveSelectorのシンボルの数のプロパティ
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		public int SymbolCount
		{
			get
			{
				int count = 0;
				for (int i=0; i<this.Controls.Count; i++)
				{
					// Totals the symbols of all rows. GetConnectorEnd uses this total to size its
					// result array.
					count += ((MultiSymbolSelector)(this.Controls[i])).SymbolCount;
				}
				return count;
			}
		}

		/// <summary>
		///	行を追加
		///		
		///		☆引数	row				：	Command
		///	
		///		☆戻り値
		///		　  なし
		/// </summary>
		public void Add(System.Data.DataRow row)
		{
			if (row != null)
			{
				ObsaTia.Class.T_CommandList cmdData = new ObsaTia.Class.T_CommandList();
				cmdData.Row	= row;

				// The first selector whose NodeID and MachineID both equal the command's
				// destination gets the row on its last line, and the method returns.
				foreach(MultiSymbolSelector ctlMulti in this.Controls)
				{
					//宛先と入力したコマンドの入力系統が同一であれば
					if (cmdData.DestNodeID.Equals(ctlMulti.NodeID))
					{
						if (cmdData.DestMachineID.Equals(ctlMulti.MachineID))
						{
							//状態を設定
							DradeVia.Symbol.Controls.SymbolEditLine line = ctlMulti[ctlMulti.Count - 1];

							line.NodeID			= cmdData.DestNodeID;
							line.MachineID		= cmdData.DestMachineID;
							line.Initialise		= true;

							line.DataType		= cmdData.DestDeviceType;
							line.DeviceString	= cmdData.DestDeviceName;
							line.RefID			= cmdData.ID;

							line.Initialise		= false;
							return;
						}
					}
				}

				// No match was found, so the bottom selector takes its node and machine IDs from
				// columns 11 and 12 of the row, and its first line is filled.
				MultiSymbolSelector ctl		= (MultiSymbolSelector)(this.Controls[this.Controls.Count-1]);
				ctl.NodeID		= ObsaTia.Class.TableManager.GetIntValue(row[11]);
				ctl.MachineID	= ObsaTia.Class.TableManager.GetIntValue(row[12]);

				DradeVia.Symbol.Controls.SymbolEditLine ctlLine	= ctl[0];
				ctlLine.NodeID			= ObsaTia.Class.TableManager.GetIntValue(row[11]);
				ctlLine.MachineID		= ObsaTia.Class.TableManager.GetIntValue(row[12]);
				ctlLine.Initialise		= true;

				ctlLine.DataType		= cmdData.DestDeviceType;
				ctlLine.DeviceString	= cmdData.DestDeviceName;
				ctlLine.RefID			= cmdData.ID;

				ctlLine.Initialise		= false;
			}
		}

		public Point[] GetConnectorEnd()
		{
			// If the rows return more points in total than SymbolCount, CopyTo throws. If they
			// return fewer, the trailing entries stay as default points.
			Point[] ret	= new Point[SymbolCount];
			int count	= 0;
			for (int i=0; i<this.Controls.Count; i++)
			{
				Point[] pos	= ((MultiSymbolSelector)(this.Controls[i])).GetConnectorEnd();
				if (pos.Length > 0)
				{
					for (int j=0; j<pos.Length; j++)
					{
						// Adds the row's Top so each point is in this control's coordinates rather
						// than the row's own.
						pos[j].Y	+= this.Controls[i].Top;
					}

					pos.CopyTo(ret, count);
					count	+= pos.Length;
				}
			}
			return ret;
		}
		#region 独自メソッドー＞

		/// <summary>
		///	初期化
		///		
		///		☆引数　なし
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		private void InitializeControls()
		{
			AddRecieveSelector();
		}

		/// <summary>
		///	MultiSymbolSelectorを追加
		///		
		///		☆引数　なし
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		private void AddRecieveSelector()
		{
			this.Controls.Add(new MultiSymbolSelector());
			// The new row starts at this control's width, and the anchor then keeps it stretching
			// with later resizes.
			this.Controls[this.Controls.Count - 1].Width	= this.Width;
			this.Controls[this.Controls.Count - 1].Anchor	= AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			((MultiSymbolSelector)(this.Controls[this.Controls.Count - 1])).SymbolAdded		+= new EventHandler(ucMultiSymbolSelector_SymbolAdded);
			((MultiSymbolSelector)(this.Controls[this.Controls.Count - 1])).SymbolDeleted	+= new EventHandler(ucMultiSymbolSelector_SymbolDeleted);

			// Restacks the rows so the new row sits below the existing ones and the control grows
			// to show it.
			SetLocation();
		}

		/// <summary>
		///	位置を設定
		///		
		///		☆引数　なし
		///		
		///		☆戻り値
		///		　  なし
		/// </summary>
		private void SetLocation()
		{
			// Each row starts where the one above ends. For example, heights 40 and 60 give Tops 0
			// and 40 and a total Height of 100.
			int pos	= 0;
			for (int i=0; i<this.Controls.Count; i++)
			{
				this[i].Top		= pos;
				pos				+= this[i].Height;
			}

			this.Height				= pos;
		}
		#endregion		
	}
}
