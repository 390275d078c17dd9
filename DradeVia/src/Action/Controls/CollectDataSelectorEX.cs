/*
 * Edits the data-source fields of one command-list row (collecting node, machine, device or symbol
 * name, data type and count) through a WinForms user control. Setting Row loads the DataRow into
 * the m_db wrapper, rebuilds the machine list for the node and fills missing defaults.
 * ResumeBinding then pushes m_db into the controls, and SetControlProperty enables or locks the
 * inputs according to the symbol state that the text box reports. Each user event handler writes
 * its control's value into m_db, reruns SetControlProperty and ResumeBinding, and raises
 * InputValueChanged. m_initializing_flag is held true during these steps so that the control
 * updates they cause do not re-enter the handlers.
 */
using System;
using System.Data;
using DradeVia.Symbol;
using DradeVia.Symbol.Controls;
using Lw = APSTLw.Lw;
using CommandList = ObsaTia.Class.T_CommandList;
using ConstString = APSTEnv.ConstStrings.T_CommandList;
using ConnectPLC = ObsaTia.Class.T_ConnectPLC;
using ConstPLC = APSTEnv.ConstStrings.T_ConnectPLC;


namespace DradeVia.Action.Controls
{
	using Symbol = ObsaTia.Class.T_Symbol;

	/// <summary>
	/// CollectDataSelectorEX の概要の説明です。
	/// </summary>
	public class CollectDataSelectorEX : System.Windows.Forms.UserControl
	{
		private Lw log = new Lw( "CollectDataSelector" );
		/// <summary>
		/// Re-entrancy guard: while true, every event handler returns at once, so control changes
		/// made by ResumeBinding, MakeMachineList or SetControlProperty neither write back into
		/// m_db nor raise InputValueChanged. Handlers set it and reset it to false in finally;
		/// InitializeControls and SetDefaultValue save and restore the previous value instead.
		/// </summary>
		private bool m_initializing_flag = false;
		/// <summary>
		/// Makes OnPaint push m_db into the controls only on the first paint.
		/// </summary>
		private bool m_bFirstPainted = false;
		/// <summary>
		/// Set by the text-change handlers when the typed name differs from m_db; SymbolValidated
		/// then adopts the text box's ContinuousCount once and clears it, so the count is only
		/// replaced after a real edit.
		/// </summary>
		private bool m_bEditDevice = false;
		/// <summary>
		/// Typed wrapper over the row being edited; the Row property and every handler read and
		/// write the source fields through it.
		/// </summary>
		private CommandList m_db = new CommandList();
		/// <summary>
		/// Two-column table (ID int, Name string) whose columns are added in InitializeControls; it
		/// is bound to cbMachine and refilled by MakeMachineList for the current node.
		/// </summary>
		private DataTable m_dtTmpMachine = new DataTable();
		/// <summary>
		/// Raised after a user edit has been stored in m_db; the Row setter does not raise it.
		/// </summary>
		public event EventHandler InputValueChanged;
		private System.Windows.Forms.ComboBox cbNode;
		private System.Windows.Forms.ComboBox cbMachine;
		private System.Windows.Forms.Label lblMachine;
		private System.Windows.Forms.Label lblNode;
		private DradeVia.Symbol.Controls.SymbolEditTextBoxWithDataTypeSet ucSymbolEditTextBox;
		private System.Windows.Forms.Label lbDevice;
		private DradeVia.Symbol.Controls.DataTypeSelectorPanel ucDataTypeSelector;
		private System.Windows.Forms.NumericUpDown nudDeviceNumber;
		private System.Windows.Forms.Label lbNum;
		private System.Windows.Forms.GroupBox gbSource;
		/// <summary> 必要なデザイナ変数です。</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Order matters: the controls must exist before InitializeString sets their texts and
		/// InitializeControls binds the combos. If TableManager is not initialized, the combos stay
		/// unbound and MakeMachineList later does nothing.
		/// </summary>
		public CollectDataSelectorEX()
		{
			InitializeComponent();
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					//データを解放する。
					if( cbNode != null && cbNode.DataSource != null )
					{
						// Raised so that clearing the binding and the DataSource does not run the
						// node handler. The DataSource is a copy made in InitializeControls, so
						// this control owns and disposes it.
						this.m_initializing_flag = true;
						cbNode.DataBindings.Clear();
						( (DataTable)cbNode.DataSource ).Dispose();
						cbNode.DataSource = null;
						this.m_initializing_flag = false;
					}

					if( m_dtTmpMachine != null )
					{
						m_dtTmpMachine.Dispose();
					}
				}
				catch( Exception ex )
				{
					// A failure while releasing the tables is only written to debug output, so
					// components and the base class are still disposed.
					System.Diagnostics.Debug.WriteLine( ex.ToString() );
				}

				if( components != null )
				{
					components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectDataSelectorEX));
            this.cbNode = new System.Windows.Forms.ComboBox();
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.lblMachine = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.lbNum = new System.Windows.Forms.Label();
            this.ucDataTypeSelector = new DradeVia.Symbol.Controls.DataTypeSelectorPanel();
            this.nudDeviceNumber = new System.Windows.Forms.NumericUpDown();
            this.lbDevice = new System.Windows.Forms.Label();
            this.ucSymbolEditTextBox = new DradeVia.Symbol.Controls.SymbolEditTextBoxWithDataTypeSet();
            this.gbSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.cbNode, "cbNode");
            this.cbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNode.Name = "cbNode";
            this.cbNode.SelectedValueChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
            resources.ApplyResources(this.cbMachine, "cbMachine");
            this.cbMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
            resources.ApplyResources(this.lblMachine, "lblMachine");
            this.lblMachine.Name = "lblMachine";
            resources.ApplyResources(this.lblNode, "lblNode");
            this.lblNode.Name = "lblNode";
            this.gbSource.Controls.Add(this.lbNum);
            this.gbSource.Controls.Add(this.ucDataTypeSelector);
            this.gbSource.Controls.Add(this.nudDeviceNumber);
            this.gbSource.Controls.Add(this.lbDevice);
            this.gbSource.Controls.Add(this.ucSymbolEditTextBox);
            this.gbSource.Controls.Add(this.cbNode);
            this.gbSource.Controls.Add(this.lblNode);
            this.gbSource.Controls.Add(this.lblMachine);
            this.gbSource.Controls.Add(this.cbMachine);
            resources.ApplyResources(this.gbSource, "gbSource");
            this.gbSource.Name = "gbSource";
            this.gbSource.TabStop = false;
            resources.ApplyResources(this.lbNum, "lbNum");
            this.lbNum.Name = "lbNum";
            resources.ApplyResources(this.ucDataTypeSelector, "ucDataTypeSelector");
            this.ucDataTypeSelector.DataType = ((short)(0));
            this.ucDataTypeSelector.Name = "ucDataTypeSelector";
            this.ucDataTypeSelector.ShortChangeRequest += new SymbolEventHandler(this.ucDataTypeSelector_ShortChangeRequest);
            resources.ApplyResources(this.nudDeviceNumber, "nudDeviceNumber");
            this.nudDeviceNumber.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nudDeviceNumber.Name = "nudDeviceNumber";
            this.nudDeviceNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDeviceNumber.Validated += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
            this.nudDeviceNumber.ValueChanged += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
            resources.ApplyResources(this.lbDevice, "lbDevice");
            this.lbDevice.Name = "lbDevice";
            resources.ApplyResources(this.ucSymbolEditTextBox, "ucSymbolEditTextBox");
            this.ucSymbolEditTextBox.AutoRegularAddress = true;
            this.ucSymbolEditTextBox.DataType = ((short)(2));
            this.ucSymbolEditTextBox.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.None;
            this.ucSymbolEditTextBox.MachineID = -2;
            this.ucSymbolEditTextBox.Name = "ucSymbolEditTextBox";
            this.ucSymbolEditTextBox.NodeID = -1;
            this.ucSymbolEditTextBox.ToolTipActive = true;
            this.ucSymbolEditTextBox.SymbolTextChanged += new System.EventHandler(this.ucSymbolEditTextBox_SymbolTextChanged);
            this.ucSymbolEditTextBox.SymbolValidated += new System.EventHandler(this.ucSymbolEditTextBox_SymbolValidated);
            this.ucSymbolEditTextBox.TextEdited += new System.EventHandler(this.ucSymbolEditTextBox_TextEdited);
            this.ucSymbolEditTextBox.AddressButtonClicked += new System.EventHandler(this.ucSymbolEditTextBox_AddressButtonClicked);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbSource);
            this.Name = "CollectDataSelectorEX";
            this.Validated += new System.EventHandler(this.nudDeviceNumber_ValueChanged);
            this.gbSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// A new node is stored, then the machine list is rebuilt, which may move the machine ID to
		/// the first entry of the new list. The symbol box gets the node, and the controls are
		/// resynced. Unlike the other handlers, it does not raise InputValueChanged.
		/// </summary>
		private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if( m_initializing_flag )
			{
				return;
			}

			try
			{
				this.m_initializing_flag = true;

				// ValueMember is empty until InitializeControls has bound the table, so an unbound
				// combo leaves the node ID unchanged.
				if( cbNode.ValueMember != "" && cbNode.SelectedValue != null )
				{
					m_db.SrcCollectNodeID = ObsaTia.Class.TableManager.GetIntValue( cbNode.SelectedValue );
				}
				// Must run before ResumeBinding so that cbMachine.SelectedValue is matched against
				// the list for the new node.
				MakeMachineList( m_db.SrcCollectNodeID );//機種リストを更新する。
				this.ucSymbolEditTextBox.NodeID = m_db.SrcCollectNodeID;
				// The typed name is kept across the node change and re-read from the text box.
				this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
				SetControlProperty();
				ResumeBinding();
			}
			finally
			{
				m_initializing_flag = false;
			}
		}

		#region ComboBox.SelectedIndexChangedイベントを捉えて、値をデータベースに格納する。
		private void cbMachine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( !m_initializing_flag )
			{
				if( cbMachine.ValueMember != "" && cbMachine.SelectedValue != null )
				{
					m_db.SrcDeviceMachineID = ObsaTia.Class.TableManager.GetIntValue( cbMachine.SelectedValue );
					this.ucSymbolEditTextBox.MachineID = m_db.SrcDeviceMachineID;
					this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
				}
				SetControlProperty();
				ResumeBinding();
				if( InputValueChanged != null )
				{
					InputValueChanged( this, e );
				}
			}
		}
		/// <summary>
		/// Forwards any event as InputValueChanged with this control as sender.
		/// </summary>
		private void InputValueCheck( object sender, System.EventArgs e )
		{
			if( InputValueChanged != null )
			{
				InputValueChanged( this, e );
			}
		}

		private void nudNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			((System.Windows.Forms.NumericUpDown)sender).Value.Equals(0m);
		}
		#endregion
		#region Row - プロパティ
		/// <summary>
		/// Hidden from the designer and the property grid because it holds runtime data only.
		/// </summary>
		[
			System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
			System.ComponentModel.Browsable(false)
		]
		public DataRow Row
		{
			get { return m_db.Row; }
			set
			{
				// Held for the whole load so the control updates below do not write back into the
				// row.
				this.m_initializing_flag = true;
				m_db.Row = value;
				// A null row empties the machine list and skips defaults, binding and state
				// evaluation.
				if( m_db.Row == null )
				{
					m_dtTmpMachine.Rows.Clear();
					return;
				}
				//入力可能な機種リストを作る。
				MakeMachineList( m_db.SrcCollectNodeID );//機種リストを更新する。

				//機種リスト作成後、デフォルトのソースデータを設定する。
				bool set_default_new = false;
				// An empty source name marks a new row; only then may SetDefaultValue replace
				// DestNodeID.
				if( m_db.SrcDeviceName == "" )
				{
					set_default_new = true;
				}
				SetDefaultValue( set_default_new );
				// Controls get the row values first; SetControlProperty then evaluates the text
				// box's current text and may adjust type, size type and count.
				ResumeBinding();
				SetControlProperty();
				m_initializing_flag = false;
			}
		}
		#endregion
		#region 選択されたデバイスによって、定数入力時の規制をかける。
		/// <summary>
		/// True only for a non-empty name that ConnectPLC.IsDeviceString accepts for the current
		/// node, machine and device type.
		/// </summary>
		private bool SrcDeviceIsDevice
		{
			get
			{
				if( m_db.SrcDeviceName != "" &&
					ConnectPLC.IsDeviceString( 
						m_db.SrcCollectNodeID, m_db.SrcDeviceMachineID, 
						m_db.SrcDeviceType, m_db.SrcDeviceName ) )
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// True when the text box finds an original symbol row for the current node, machine and
		/// name; an empty name is false without a lookup.
		/// </summary>
		private bool SrcDeviceIsSymbol
		{
			get
			{
				if( m_db.SrcDeviceName != "" )
				{
					Symbol symbol = new Symbol();
					symbol.Row = this.ucSymbolEditTextBox.GetOriginalSymbolRow(
						m_db.SrcCollectNodeID, m_db.SrcDeviceMachineID, m_db.SrcDeviceName );
					if( symbol.Row != null )
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Same lookup as SrcDeviceIsSymbol, but true only when a row is found and its Attribute is
		/// not 2.
		/// </summary>
		private bool SrcDeviceIsGroup
		{
			get
			{
				if( m_db.SrcDeviceName != "" )
				{
					Symbol symbol = new Symbol();
					symbol.Row = this.ucSymbolEditTextBox.GetOriginalSymbolRow(
						m_db.SrcCollectNodeID, m_db.SrcDeviceMachineID, m_db.SrcDeviceName );
					if( symbol.Row != null && symbol.Attribute != 2 )
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// Resolves a name by node type: PS nodes give "&gt;PS". PLC nodes give "&gt;AGP" for
		/// machine ID -1, or else the DLL name of that machine's ConnectPLC row. Driver nodes give
		/// the protocol driver DLL of the primary channel. A missing row or any other type gives
		/// "".
		/// </summary>
		private string SrcDLLName
		{
			get
			{
				ObsaTia.Class.T_NodeProperty nodeProperty = new ObsaTia.Class.T_NodeProperty();
				nodeProperty.SetRow( m_db.SrcCollectNodeID );
				if( nodeProperty.Row != null )
				{
					switch( nodeProperty.NodeType )
					{
						case (byte)APSTEnv.ConstStrings.T_NodeProperty.NodeType.PS:
						{
							return ">PS";
						}
						case (byte)APSTEnv.ConstStrings.T_NodeProperty.NodeType.PLC:
						{
							if( m_db.SrcDeviceMachineID == -1 )
							{
								return ">AGP";
							}
							else
							{
								ObsaTia.Class.T_ConnectPLC connectPLC = new ObsaTia.Class.T_ConnectPLC();
								connectPLC.SetRow( m_db.SrcDeviceMachineID );
								if( connectPLC.Row != null )
								{
									return connectPLC.DLLName;
								}
							}
							break;
						}
						case (byte)APSTEnv.ConstStrings.T_NodeProperty.NodeType.Driver:
						{
							ObsaTia.Class.T_ConnectDriver connectDriver = new ObsaTia.Class.T_ConnectDriver();
							connectDriver.SetRow( m_db.SrcCollectNodeID, APSTEnv.ConstStrings.T_ConnectDriver.ChannelNo.Primary );
							if( connectDriver.Row != null )
							{
								return connectDriver.ProtoclDriverDLLName;
							}
							break;
						}
					}
				}
				
				return "";
			}
		}

		#endregion

		/// <summary>
		/// Copies every m_db field into the controls. Each assignment can fire a control's change
		/// event, so most callers raise m_initializing_flag first.
		/// </summary>
		public void ResumeBinding()
		{
			cbNode.SelectedValue = m_db.SrcCollectNodeID;
			cbMachine.SelectedValue = m_db.SrcDeviceMachineID;
			this.ucSymbolEditTextBox.NodeID = m_db.SrcCollectNodeID;
			this.ucSymbolEditTextBox.MachineID = m_db.SrcDeviceMachineID;
			this.ucSymbolEditTextBox.Text = m_db.SrcDeviceName;
			this.ucSymbolEditTextBox.DataType = m_db.SrcDeviceType;
			this.ucSymbolEditTextBox.ContinuousCount = (int)m_db.SrcDataCount;
			// The selector takes its type from the text box after the text box has been given the
			// stored type.
			this.ucDataTypeSelector.DataType = this.ucSymbolEditTextBox.DataType;
			this.ucDataTypeSelector.SetCharColor( ucSymbolEditTextBox.DirectDeviceString, cbMachine.SelectedValue );

			// A Group source always shows a count of 1, matching the Group branch of
			// SetControlProperty; other sources show SrcDataCount.
			if( m_db.SrcSizeType == (short)ConstString.SizeType.Group )
			{
				this.nudDeviceNumber.Value = 1;
			}
			else
			{
				this.nudDeviceNumber.Value = m_db.SrcDataCount;
			}
		}

		/// <summary>
		/// The group box caption comes from this control's own key through GetLocalString; the
		/// labels use shared string keys.
		/// </summary>
		private void InitializeString()
		{
			this.gbSource.Text = GetLocalString( "gbSource.Text" );
			this.lblNode.Text = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.STATION );
			this.lblMachine.Text = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.MACHINE_NAME );
			this.lbNum.Text = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.DradeVia_Action_Controls_DataSelector_lblConstNumber_Text );
			this.lbDevice.Text = ObsaTia.Class.StringManager.GetString( APSTEnv.SMK.Device );
		}

		private string GetLocalString( string keyword )
		{
			// Keys are looked up under the "DradeVia.Action.Controls.CollectDataSelector."
			// prefix, so "gbSource.Text" reads
			// "DradeVia.Action.Controls.CollectDataSelector.gbSource.Text".
			return ObsaTia.Class.StringManager.GetString( "DradeVia.Action.Controls.CollectDataSelector." + keyword );
		}

		/// <summary>
		/// The flag is saved and restored because assigning a DataSource selects the first item and
		/// fires SelectedValueChanged. The machine table gets its columns only here, and
		/// MakeMachineList tests for those columns.
		/// </summary>
		private void InitializeControls()
		{
			bool tmp = m_initializing_flag;
			m_initializing_flag = true;

			if( ObsaTia.Class.TableManager.IsInitialized )
			{
				//ＰＬＣ名
				cbNode.DataSource =
					ObsaTia.Class.TableManager.NPJTables.NodeProperty.Copy();
				cbNode.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();
				cbNode.ValueMember = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();

				m_dtTmpMachine.Columns.Add( "ID", typeof( int ) );
				m_dtTmpMachine.Columns.Add( "Name", typeof( string ) );
				cbMachine.DataSource = m_dtTmpMachine;
				cbMachine.DisplayMember = "Name";
				cbMachine.ValueMember = "ID";
			}
			m_initializing_flag = tmp;
		}

		private void InitializeDataBindings()
		{

		}

		//ＰＬＣに一致する機種リストを作る。
		//TmpMachineに格納。
		//注意！！必ず初期化が終了してから呼ぶ。
		private void MakeMachineList( object NodeID )
		{
			// Does nothing until the tables are initialized and InitializeControls has bound both
			// combos.
			if( ObsaTia.Class.TableManager.IsInitialized && cbNode.ValueMember != "" &&
				m_dtTmpMachine.Columns.Count > 0 )
			{

				// Refills the table for the node; cbMachine is bound to it, so its items follow.
				ConnectPLC.MakeMachineRecordForSymbolSheet( m_dtTmpMachine, NodeID );

				// If the stored machine ID is not in column 0 (ID) of the new list, the first
				// entry is selected and adopted. Example: the list holds IDs 5 and 7 and the
				// stored ID is 3, so SelectedIndex becomes 0 and SrcDeviceMachineID becomes 5.
				if( !ObsaTia.Class.TableManager.IsContainValue( m_dtTmpMachine, 0, m_db.SrcDeviceMachineID ) &&
					cbMachine.Items.Count > 0 )
				{
					cbMachine.SelectedIndex = 0;
					m_db.SrcDeviceMachineID = (int)cbMachine.SelectedValue;
				}
			}
			return;
		}

		//===============================================================
		//デフォルト値を設定する
		//
		//	MACHINEのソースデフォルト値作成
		//	DLLのソースデフォルト値は無い
		//===============================================================
		private void SetDefaultValue( bool set_default_new )
		{
			// Fills in missing source values on a loaded row. Exceptions go only to debug output,
			// so any values set before the failure remain.
			if( m_db.Row != null )
			{
				bool tmp = m_initializing_flag;
				try
				{
					m_initializing_flag = true;
					// For new rows only: if DestNodeID is not found in column 1 of NodeProperty
					// and that table has rows, it takes column 1 of the first node row.
					if( set_default_new &&
						!ObsaTia.Class.TableManager.IsContainValue(
							ObsaTia.Class.TableManager.NPJTables.NodeProperty, 1, m_db.Row[ (int)ObsaTia.Class.CommandListColumn.DestNodeID ]
						) &&
						ObsaTia.Class.TableManager.NPJTables.NodeProperty.Rows.Count > 0 )
					{
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.DestNodeID ] =
							(int)(ObsaTia.Class.TableManager.NPJTables.NodeProperty.Rows[0][ 1 ]);
					}

					short plc_id = m_db.SrcDeviceType;

					// The list must be current before the machine ID below is checked against it.
					MakeMachineList( m_db.SrcCollectNodeID );//機種リストを更新する。

					// An unlisted SrcDevMachineID falls back to the first ID in the list; an empty
					// list leaves it unchanged.
					if( !ObsaTia.Class.TableManager.IsContainValue(
							m_dtTmpMachine, 0, m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcDevMachineID ] ) &&
						m_dtTmpMachine.Rows.Count > 0 )
					{
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcDevMachineID ] =
							(int) m_dtTmpMachine.Rows[ 0 ][ "ID" ];
					}

					// After this block ConstFlag is always DeviceKind.Data, whether it was null,
					// DBNull or any other value.
					if( m_db.Row[ (int)ObsaTia.Class.CommandListColumn.ConstFlag ] == System.DBNull.Value ||
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.ConstFlag ] == null )
					{
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.ConstFlag ] = (byte)(ConstString.DeviceKind.Data);
					}
					else
					{
						if( !m_db.Row[ (int)ObsaTia.Class.CommandListColumn.ConstFlag ].Equals( (byte)(ConstString.DeviceKind.Data) ) )
						{
							m_db.Row[ (int)ObsaTia.Class.CommandListColumn.ConstFlag ] = (byte)(ConstString.DeviceKind.Data);
						}
					}

					// A device type equal to EmptyNumber becomes WORD.
					if( m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcDeviceType ].Equals( ConstPLC.EmptyNumber) )
					{
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcDeviceType ] = (ObsaTia.Class.DataTypeNumber)( ConstPLC.DeviceType.WORD );
					}

					// A missing size type defaults to Symbol, and a missing size defaults to 1.
					if( m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcSizeType ] == System.DBNull.Value ||
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcSizeType ] == null )
					{
						this.m_db.SrcSizeType = (byte)( ConstString.SizeType.Symbol );
					}
					if( m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcSize ] == System.DBNull.Value ||
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcSize ] == null)
					{
						m_db.Row[ (int)ObsaTia.Class.CommandListColumn.SrcSize ] = 1;
					}
				}
				catch( Exception ex )
				{
					System.Diagnostics.Debug.WriteLine( ex.ToString() );
				}
				finally
				{
					this.m_initializing_flag = tmp;
				}
			}
		}

		/// <summary>
		/// Used by every caller except SymbolTextChanged, so the UnknownTypeSymbol and
		/// GP200GLCSymbol branches keep the stored type and count.
		/// </summary>
		private void SetControlProperty()
		{
			SetControlProperty(false);
		}


		/// <summary>
		/// Maps the state reported by the symbol text box onto the text colour, the enabled state
		/// of the type selector and the count, and SrcSizeType, SrcDeviceType and SrcDataCount in
		/// m_db. A state matching no branch changes nothing beyond the reset below. Callers follow
		/// with ResumeBinding to show the updated m_db.
		/// </summary>
		private void SetControlProperty( bool select_chagne_symbol )
		{
			// Reset on every call; only the Group branch sets it again.
			this.ucDataTypeSelector.IsSelectedGroup = false;
			Symbol symbol = new Symbol();
			ObsaTia.Class.ManageDLLCaller.TagInfo arrayInfo;
			eDeviceSymbolState_WithGP200GLCSymbol state = this.ucSymbolEditTextBox.GetDeviceSymbolState_WithGP2000GLCSymbol( ref symbol, out arrayInfo );

            // Invalid text is shown in red but stays editable as a device; an empty type defaults
            // to WORD and the size type becomes Device.
            if (state == eDeviceSymbolState_WithGP200GLCSymbol.InvalidString)
            {
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.Color.Red;

                if (this.ucDataTypeSelector.DataType == ConstPLC.EmptyNumber)
                {
                    this.m_db.SrcDeviceType = (short)ConstPLC.DataType.WORD;
                    this.ucDataTypeSelector.DataType = (short)ConstPLC.DataType.WORD;
                }
                this.ucDataTypeSelector.Enabled = true;
                this.nudDeviceNumber.Enabled = true;

                this.m_db.SrcSizeType = (byte)ConstString.SizeType.Device;
            }
            else if (state == eDeviceSymbolState_WithGP200GLCSymbol.ValidString)
            {
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;

                if (this.ucDataTypeSelector.DataType == ConstPLC.EmptyNumber)
                {
                    this.m_db.SrcDeviceType = (short)ConstPLC.DataType.WORD;
                    this.ucDataTypeSelector.DataType = (short)ConstPLC.DataType.WORD;
                }
                // With tag info present, the type is locked, and the count stays editable only for
                // an array element.
                this.ucDataTypeSelector.Enabled = (arrayInfo == null);
                this.nudDeviceNumber.Enabled = (arrayInfo == null) || (arrayInfo.IsArrayElement);

                this.m_db.SrcSizeType = (byte)ConstString.SizeType.Device;
            }
            else if (state == eDeviceSymbolState_WithGP200GLCSymbol.Group)
            {
                // A group locks both inputs, forces the count to 1 and stores size type Group.
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;

                this.ucDataTypeSelector.Enabled = false;
                this.nudDeviceNumber.Enabled = false;

                this.m_db.SrcSizeType = (byte)ConstString.SizeType.Group;
                this.nudDeviceNumber.Value = 1;
                this.ucDataTypeSelector.IsSelectedGroup = true;
            }
            else if (state == eDeviceSymbolState_WithGP200GLCSymbol.Symbol)
            {
                // The stored type is the symbol's DataType while the selector shows its
                // TagDataType; the count comes from DeviceCount and both inputs are locked.
                this.m_db.SrcDeviceType = (short)symbol.DataType;
                this.ucDataTypeSelector.DataType = (short)symbol.TagDataType;
                if (this.nudDeviceNumber.Maximum >= (decimal)symbol.DeviceCount)
                {
                    this.nudDeviceNumber.Value = (decimal)symbol.DeviceCount;
                }
                else
                {
                    this.nudDeviceNumber.Value = Symbol.GetDataTypeNumber(this.m_db.SrcDeviceType);
                }
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;

                this.ucDataTypeSelector.Enabled = false;
                this.nudDeviceNumber.Enabled = false;

                this.m_db.SrcSizeType = (byte)ConstString.SizeType.Symbol;
                this.m_db.SrcDataCount = (short)symbol.DeviceCount;
                this.nudDeviceNumber.Value = (decimal)symbol.DeviceCount;
            }
            else if (state == eDeviceSymbolState_WithGP200GLCSymbol.UnknownTypeSymbol)
            {
                // The tag's type is adopted only on a text change. The selector stays enabled
                // unless the symbol is a tag device. When IsTagDeviceExceptArray is true, the
                // count is locked to TagDeviceCount.
                if (select_chagne_symbol)
                {
                    this.m_db.SrcDeviceType = (short)symbol.TagDataType;
                    this.ucDataTypeSelector.DataType = (short)symbol.TagDataType;
                }
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;

                this.ucDataTypeSelector.Enabled = !symbol.IsTagDevice;

                bool enable = !symbol.IsTagDeviceExceptArray;
                this.nudDeviceNumber.Enabled = enable;
                if (!enable)
                {
                    this.m_db.SrcDataCount = (short)symbol.TagDeviceCount;
                    this.nudDeviceNumber.Value = (decimal)symbol.TagDeviceCount;
                }
            }
            else if (state == eDeviceSymbolState_WithGP200GLCSymbol.UnknownNumberSymbol)
            {
                // Type is fixed from the symbol. A Group size type left from an earlier entry is
                // demoted to Device.
                this.m_db.SrcDeviceType = (short)symbol.DataType;
                this.ucDataTypeSelector.DataType = (short)symbol.DataType;
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;

                this.ucDataTypeSelector.Enabled = false;
                bool enable = !symbol.IsTagDeviceExceptArray;
                this.nudDeviceNumber.Enabled = enable;
                if (!enable)
                {
                    this.m_db.SrcDataCount = (short)symbol.TagDeviceCount;
                    this.nudDeviceNumber.Value = (decimal)symbol.TagDeviceCount;
                }

                if (this.m_db.SrcSizeType == (short)ConstString.SizeType.Group)
                {
                    this.m_db.SrcSizeType = (byte)ConstString.SizeType.Device;
                }
            }
            else if (state == eDeviceSymbolState_WithGP200GLCSymbol.GP200GLCSymbol)
            {
                // Type is fixed from the symbol but the count stays editable; it is reset to
                // DeviceCount only when the text changed.
                this.m_db.SrcDeviceType = (short)symbol.DataType;
                this.ucDataTypeSelector.DataType = (short)symbol.DataType;
                this.ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;

                this.ucDataTypeSelector.Enabled = false;
                this.nudDeviceNumber.Enabled = true;

                if (select_chagne_symbol)
                {
                    this.m_db.SrcDataCount = (short)symbol.DeviceCount;
                    this.nudDeviceNumber.Value = (decimal)symbol.DeviceCount;
                }
            }
            return;
		}

		/// <summary>
		/// After an address is picked through the button, the text box carries the type, name and
		/// continuous count; all three go into m_db and the type goes to the selector.
		/// </summary>
		private void ucSymbolEditTextBox_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if( this.m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;
					this.m_db.SrcDeviceType = this.ucSymbolEditTextBox.DataType;
					this.ucDataTypeSelector.DataType = this.ucSymbolEditTextBox.DataType;
					this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
					this.m_db.SrcDataCount = (short)(this.ucSymbolEditTextBox.ContinuousCount);
					SetControlProperty();
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}
		/// <summary>
		/// Stores the typed name and marks a real edit. Passing true lets the symbol's type or
		/// count replace the stored ones. The text box's continuous count is not taken here;
		/// SymbolValidated takes it.
		/// </summary>
		private void ucSymbolEditTextBox_SymbolTextChanged(object sender, System.EventArgs e)
		{
			if( this.m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;
					if( this.m_db.SrcDeviceName != this.ucSymbolEditTextBox.Text )
					{
						this.m_bEditDevice = true;
					}
					this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
					SetControlProperty( true );
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}
		/// <summary>
		/// Example: the user types a new name, so TextChanged sets m_bEditDevice, and on validation
		/// ContinuousCount becomes SrcDataCount and the mark is cleared. A later validation without
		/// an edit keeps the count entered in nudDeviceNumber.
		/// </summary>
		private void ucSymbolEditTextBox_SymbolValidated(object sender, System.EventArgs e)
		{
			if( this.m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;
					this.m_db.SrcDeviceType = this.ucSymbolEditTextBox.DataType;
					this.ucDataTypeSelector.DataType = this.ucSymbolEditTextBox.DataType;
					this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
					if( this.m_bEditDevice )
					{
						this.m_bEditDevice = false;
						this.m_db.SrcDataCount = (short)(this.ucSymbolEditTextBox.ContinuousCount);
					}
					SetControlProperty();
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}

		/// <summary>
		/// Same as SymbolTextChanged, except that the symbol's type and count are not adopted.
		/// </summary>
		private void ucSymbolEditTextBox_TextEdited(object sender, System.EventArgs e)
		{
			if( this.m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;
					if( this.m_db.SrcDeviceName != this.ucSymbolEditTextBox.Text )
					{
						this.m_bEditDevice = true;
					}
					this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
					SetControlProperty();
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}

		/// <summary>
		/// Same check with messages shown and focus moved.
		/// </summary>
		public bool ErrorCheckAndFocus( APSTEnv.KeyString CaptionKey )
		{
			return ErrorCheckAndFocus(CaptionKey, true);
		}

		/// <summary>
		/// エラーチェックして、エラーがある場合、フォーカスを移動する
		/// </summary>
		/// <param name="CaptionKey"></param>
		/// <param name="bShowErrorMessage"></param>
		/// <returns></returns>
		public bool ErrorCheckAndFocus( APSTEnv.KeyString CaptionKey, bool bShowErrorMessage )
		{
			// The checks run in order and the first failure returns false; an empty name fails
			// first.
			if( this.ucSymbolEditTextBox.Text == "" )
			{
				if( bShowErrorMessage )
				{
					ObsaTia.Class.MessageManager.InformationMessage(
						CaptionKey, APSTEnv.MMK.NOT_INPUT, ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.SYMBOL_OR_DEVICE) );

					this.ucSymbolEditTextBox.Focus();
				}
				return false;
			}
			//取得ノードが入力されているか？
			if( cbNode.SelectedValue == null || cbNode.SelectedIndex == -1)
			{
				// This check shows its message and moves focus whatever bShowErrorMessage is.
				ObsaTia.Class.MessageManager.InformationMessage(
					CaptionKey, APSTEnv.MMK.NOT_INPUT, lblNode.Text );
				cbNode.Focus();
				return false;
			}
			//転送先ドライバが未知のデータタイプではないか
			if (this.ucDataTypeSelector.DataType == (int)ConstPLC.DataType.UNKNOWN)
			{
				// UNKNOWN data type must be replaced by a real type before saving.
				if (bShowErrorMessage)
				{
					ObsaTia.Class.MessageManager.InformationMessage(CaptionKey, APSTEnv.MMK.REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN);
					this.ucDataTypeSelector.Focus();
				}
				return false;
			}
			else if (nudDeviceNumber.Enabled && nudDeviceNumber.Value == 0.0m)
			//取得数が入力されているか？
			{
				// Zero count is rejected only while the count is editable.
				if( bShowErrorMessage )
				{
					ObsaTia.Class.MessageManager.InformationMessage(
						CaptionKey, APSTEnv.MMK.NOT_INPUT, lbNum.Text );
					nudDeviceNumber.Focus();
				}
				return false;
			}
			else
			//取得数が取得ノードのデータタイプ範囲以内か？
			{
				// This range check runs only when messages are shown, and it compares the stored
				// SrcDataCount. Example: if GetDataTypeNumber gave 100 and SrcDataCount were 150,
				// the message would report the range 1 to 100.
				if( bShowErrorMessage )
				{
					int max_number = Symbol.GetDataTypeNumber( m_db.SrcDeviceType );
					if ( nudDeviceNumber.Enabled && ( m_db.SrcDataCount > max_number ) )
					{
						ObsaTia.Class.MessageManager.InformationMessage(
							CaptionKey, APSTEnv.MMK.DATA_SOURCE_INVALID_DATA_NUMBER,
							SymbolManager.GetDataTypeName( m_db.SrcDeviceType ), "1", max_number );
						nudDeviceNumber.Focus();
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Wired to the NumericUpDown's ValueChanged and Validated events and to this control's
		/// Validated event, so leaving the control re-applies the count. The maximum of 32767 keeps
		/// the short cast in range.
		/// </summary>
		private void nudDeviceNumber_ValueChanged(object sender, System.EventArgs e)
		{
			if( this.m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;
					this.m_db.SrcDataCount = (short)(nudDeviceNumber.Value);
					SetControlProperty();
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}

		/// <summary>
		/// The text box receives the new type before SetControlProperty re-reads the state.
		/// Example: if the count is 50 and the type allows 16, SrcDataCount becomes 16 and
		/// ResumeBinding shows 16.
		/// </summary>
		private void ucDataTypeSelector_ShortChangeRequest(object sender, SymbolEventArgs e)
		{
			if( m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;

					this.m_db.SrcDeviceType = e.ChangeShort;
					int data_type_number =
						Symbol.GetDataTypeNumber( m_db.SrcDeviceType );
					// Compares the displayed count; a count within the limit leaves SrcDataCount
					// unchanged.
					if( this.nudDeviceNumber.Value > data_type_number )
					{
						this.m_db.SrcDataCount = (short)( data_type_number );
					}
					ucSymbolEditTextBox.DataType = m_db.SrcDeviceType;
					this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
					SetControlProperty();
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}
		/// <summary>
		/// Stores the chosen machine ID, gives it to the symbol box and re-reads the name so the
		/// state is evaluated for the new machine.
		/// </summary>
		private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if( m_initializing_flag )
			{
				return;
			}
			else
			{
				try
				{
					this.m_initializing_flag = true;
					if( cbMachine.ValueMember != "" && cbMachine.SelectedValue != null )
					{
						m_db.SrcDeviceMachineID = ObsaTia.Class.TableManager.GetIntValue( cbMachine.SelectedValue );
						this.ucSymbolEditTextBox.MachineID = m_db.SrcDeviceMachineID;
						this.m_db.SrcDeviceName = this.ucSymbolEditTextBox.Text;
					}
					SetControlProperty();
					ResumeBinding();
					if( InputValueChanged != null )
					{
						InputValueChanged( this, e );
					}
				}
				finally
				{
					this.m_initializing_flag = false;
				}
			}
		}

		/// <summary>
		/// ResumeBinding runs only on the first paint; later paints do not resync.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			if( !m_bFirstPainted )
			{
				ResumeBinding();
				m_bFirstPainted = true;
			}
		}
	}
}
