using System;
using System.Data;
using System.Windows.Forms;

using ObsaTia.Class;
using APSTEnv;
using APSTLw;
using StringManager = ObsaTia.Class.StringManager;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// 트리거 선택을 위해 Action Dialog 에서 사용되며 트리거 정보 (Condition 1, Operator, Condition 2..)에 대한 정보도 보여줌.
	/// </summary>
	public partial class TriggerSelector : System.Windows.Forms.UserControl
	{
		private T_OrderList m_db = new T_OrderList();
		private T_Trigger m_tr = new T_Trigger();
		private bool m_bCanAdd = true;
		private bool m_bIsBind = true;			// DataBing를 사용할 것인지? Action Dialog에서 ActionEditDialog가 생성될때는 Bind 여부를
												// 설정하지 않으므로 IsBind Property 에 의해 사용되는 거임. Sequence-View에서는
												// 이 멤버변수의 값이 true 가 되도록 IsBind Property Read해 가도록 해 두었으므로 문제없음.
		private bool m_bIsGPSeriese = true;		// GP Serise 인가? 아니면 Selective Weeding 인가?
		private DataTable   m_trigger_dv = new DataTable("Trigger_View");

		/// <summary>
		/// trigger가 변경되었을 때 발생.
		/// </summary>
		public event System.EventHandler TriggerSelectChanged;
		/// <summary>
		/// trigger가 추가되었을 때 발생.
		/// </summary>
		public event System.EventHandler TriggerAdded;
		/// <summary>
		/// trigger가 수정되었을 때 발생.
		/// </summary>
		public event System.EventHandler TriggerEdited;
		/// <summary>
		/// trigger dialog가 close될 때 다이얼로그의 결과가 OK이면 발생.
		/// </summary>
		public event System.EventHandler TriggerDialogOKFinished;

		/// <summary>
		/// TriggerSelector 개체를 초기화합니다.
		/// </summary>
		public TriggerSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitializeString();
			InitializeControls();

			// DataBinding할 수 없는 경우도 고려함.
			if (m_bIsBind)
				InitializeDataBindings();
		}


		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// Control 에 Binding된 정보를 해제한다.
					if (cbTrigger != null && cbTrigger.DataSource != null)
					{
						cbTrigger.DataBindings.Clear();
						cbTrigger.DataSource = null;
						cbTrigger.Dispose();
					}
					if (lblCondition1 != null)
						lblCondition1.DataBindings.Clear();
					if (lblOperator != null)
						lblOperator.DataBindings.Clear();
					if (lblCondition2 != null)
						lblCondition2.DataBindings.Clear();
				}
					// 컨트롤 및 바인딩 정보가 이미 Dispose되어 있는 경우 효율적 처리
				catch (Exception) {}

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Event Proc
		
		private void cbTrigger_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(cbTrigger == null || cbTrigger.DataSource == null)
				return;

			if (cbTrigger.ValueMember != "" && cbTrigger.SelectedValue != null)
			{
				m_db.TriggerID = (int)cbTrigger.SelectedValue;
				m_tr.SetRow(((int)cbTrigger.SelectedValue));
			}
			SetLabelText(sender);
			if(TriggerSelectChanged != null)
				TriggerSelectChanged(this, e);
				
		}

		private void btnNewTrigger_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (TableManager.NPJTables.Trigger.Rows.Count >= 3000)
				{
					ObsaTia.Class.MessageManager.WarningMessage(APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddAction_Text, APSTEnv.MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER);
					return;
				}
				Action.TriggerEditDialog action = new Action.TriggerEditDialog();
				action.AddNew();
				if(!IsGPSeriese)
				{
					action.SetRowFilter();	// Trigger 편집창에서 Transition Point 감지 여부 비활성화.
				}

				action.ShowDialog(this);
				if(action.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					if(TriggerDialogOKFinished != null)
						TriggerDialogOKFinished(this, new System.EventArgs());

					// DataBinding된 Control에 Data를 반영하기 위해 Edit Dialog 을 띄웠다가 닫을때
					// ShowDialog 이 Parameter로 불리는 Form에 OK이고 OrderList와 연결된
					// Dataset에 변경점이 있을 시 DNPG의 DataSourceChanged 이벤트를 강제로 발생시키게
					// 할 목적으로 코드 추가.
					this.Reset();

					T_Trigger selected = new T_Trigger();
					T_Trigger listItem = new T_Trigger();

					DataRow row1 = T_Trigger.GetRow(action.TriggerID); 
					selected.Row = row1;
					for(int i=0; i < cbTrigger.Items.Count; i++)
					{
						DataRowView row = (DataRowView)cbTrigger.Items[i];
						listItem.Row = row.Row;
						if(selected.TriggerID ==  listItem.TriggerID)
						{
							cbTrigger.SelectedIndex = i;
							m_tr.SetRow(((int)cbTrigger.SelectedValue));
							m_db.TriggerID = (int)cbTrigger.SelectedValue;
							break;
						}
					}
					if(TriggerAdded != null)
							TriggerAdded(this, e);
					this.ResumeBinding();
				}

				action.Dispose();
			}
			catch(System.ExecutionEngineException)
			{
				new Lw("TriggerSelector");
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (!m_bIsBind)
				this.EditTriggerOnSequenceView(sender, e);
			else
				this.EditTriggerOnWizardOrDataTransfer(sender, e);
		}


		/// <summary>
		/// wizard 마법사 또는 데이터 이전기 동작 시 해당 트리거 편집 시 처리.
		/// </summary>
		private void EditTriggerOnWizardOrDataTransfer(object sender, System.EventArgs e)
		{
			if (cbTrigger.ValueMember != "" && cbTrigger.SelectedValue != null)
			{
				int selected = 0;
				Action.TriggerEditDialog action = new Action.TriggerEditDialog();
				action.TriggerID = (int)cbTrigger.SelectedValue;
				if(!IsGPSeriese)
				{
					action.SetRowFilter();	// Trigger 편집창에서 Transition Point 감지 여부 비활성화.
				}

				action.ShowDialog(this);
				if(action.DialogResult == System.Windows.Forms.DialogResult.OK)
				{

					if(TriggerDialogOKFinished != null)
						TriggerDialogOKFinished(this, new System.EventArgs());

					// DataBinding된 Control에 Data를 반영하기 위해 Edit Dialog 을 띄웠다가 닫을때
					// ShowDialog 이 Parameter로 불리는 Form에 OK이고 OrderList와 연결된
					// Dataset에 변경점이 있을 시 DNPG의 DataSourceChanged 이벤트를 강제로 발생시키게
					// 할 목적으로 코드 추가.
					selected = this.TriggerID;
					this.Reset();
					this.ResumeBinding();
					this.TriggerID = selected;

					if(TriggerEdited != null)
						TriggerEdited(this, e);
				}
					
				action.Dispose();
			}
		}

		
		/// <summary>
		/// Sequence View에서 해당 트리거 편집 시 처리.
		/// </summary>
		private void EditTriggerOnSequenceView(object sender, System.EventArgs e)
		{
			if (cbTrigger.ValueMember != "" && cbTrigger.SelectedValue != null)
			{
				int selected = 0;
				((NPJDb.INPJ)TableManager.NPJTables).PackStartMark("DradeVia.Action.TriggerEditDialog");
				Action.TriggerEditDialog action = new Action.TriggerEditDialog();
				try
				{
					action.TriggerID = (int)cbTrigger.SelectedValue;
					if(!IsGPSeriese)
					{
						action.SetRowFilter();	// Trigger 편집창에서 Transition Point 감지 여부 비활성화.
					}

					action.ShowDialog(this);
					((NPJDb.INPJ)TableManager.NPJTables).PackEnd();

					if(action.DialogResult == System.Windows.Forms.DialogResult.OK)
					{
						if(TriggerDialogOKFinished != null)
							TriggerDialogOKFinished(this, new System.EventArgs());

						// DataBinding된 Control에 Data를 반영하기 위해 Edit Dialog 을 띄웠다가 닫을때
						// ShowDialog 이 Parameter로 불리는 Form에 OK이고 OrderList와 연결된
						// Dataset에 변경점이 있을 시 DNPG의 DataSourceChanged 이벤트를 강제로 발생시키게
						// 할 목적으로 코드 추가.
						selected = this.TriggerID;
						this.Reset();
						this.ResumeBinding();
						this.TriggerID = selected;

						if(TriggerEdited != null)
							TriggerEdited(this, e);
					}
					else
					{
						((NPJDb.INPJ)TableManager.NPJTables).UndoUntilMark("DradeVia.Action.TriggerEditDialog");
					}
					action.Dispose();
					action = null;
					System.GC.Collect();
				}
				finally
				{
					ActionManager.UpdateNodeInfoRequest();
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// 현재 Setp Row
		/// </summary>
		public DataRow Row
		{
			set
			{
				m_db.Row = value;
				if (m_db.Row != null)
					m_tr.SetRow(m_db.TriggerID);
				else
					m_tr.Row = null;

				SetLabelText(this);
			}
			get
			{
				return m_db.Row;
			}
		}


		/// <summary>
		/// 트리거 ID
		/// </summary>
		public int TriggerID
		{
			get
			{
				return TableManager.GetIntValue(cbTrigger.SelectedValue, -1);
			}
			
			set
			{
				cbTrigger.SelectedValue = value;
				m_tr.SetRow(value);
				cbTrigger_SelectedValueChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Trigger List을 DataBinding 에 의해 표출할 것이지 아닌지 설정
		/// </summary>
		public bool IsBind
		{
			set
			{
				if (value != m_bIsBind)
				{
					m_bIsBind = value;

					// DataBind 한다.
					if (m_bIsBind) 
						this.InitializeDataBindings();
						// DataBind 해제
					else 
						this.ReleaseBindings();
				}
			}
			get
			{
				return m_bIsBind;
			}
		}


		/// <summary>
		/// 트리거 추가 시키는 버튼을 Visible 시킬것인지 설정
		/// </summary>
		public bool CanAdd
		{
			get
			{
				return m_bCanAdd;
			}
			set
			{
				m_bCanAdd = value;
				btnNewTrigger.Visible = m_bCanAdd;
			}
		}


		/// <summary>
		/// 트리거 정보를 가지고 있는 OrderList Row 유효성 확인. 즉 트리거 선택했는지 확인
		/// </summary>
		public bool IsValidate
		{
			get
			{
				return !(cbTrigger.SelectedValue == null);
			}
		}


		/// <summary>
		/// Trigger Filter가 GP 및 Sync Mark에 대한 것인지 Selective Weeding만 구성이 되어 있는 것인지 판단
		/// </summary>
		public bool IsGPSeriese
		{
			get
			{
				return m_bIsGPSeriese;
			}
			set
			{
				m_bIsGPSeriese = value;
			}
		}
		#endregion

		#region Public Methods
		public void ResumeBinding()
		{
			if(m_db.Row != null && m_db.Row.RowState != DataRowState.Detached)
				ControlManager.ResumeBinding(this);
		}

		public void SetLabelText(object sender)
		{
			if (m_bIsBind)
			{
				if (m_db.Row == null)
				{
					btnEdit.Enabled = false;
					lblNodeValue.Text = "";
				}
				else
				{
					DataRow tr_row = T_Trigger.GetRow(sender.Equals(cbTrigger) ? cbTrigger.SelectedValue : m_db.Row[3]);
					if (tr_row == null)
					{
						btnEdit.Enabled = false;
						lblNodeValue.Text = "";
					}
					else
					{
						btnEdit.Enabled = true;
						lblNodeValue.Text = T_NodeProperty.GetNodeName(tr_row[3]);
					}
				}
			}
			else
			{
				T_Trigger trg = new T_Trigger();
				trg.SetRow(cbTrigger.SelectedValue);

				if (trg.Row == null)
				{
					btnEdit.Enabled = false;
					lblNodeValue.Text = "";
					lblCondition1.Text = "";
					lblOperator.Text = "";
					lblCondition2.Text = "";
				}
				else
				{
					btnEdit.Enabled = true;
					lblNodeValue.Text = T_NodeProperty.GetNodeName((trg.TriggerNodeID));
					lblCondition1.Text = trg.ConditionString1;
					lblOperator.Text = trg.LogicalExpString;
					lblCondition2.Text = trg.ConditionString2;
				}
			}
			this.ResumeBinding();
		}

		public void Reset()
		{
			if(m_trigger_dv != null)
			{
				m_trigger_dv.Dispose();
				m_trigger_dv = null;
			}

			m_trigger_dv = TableManager.NPJTables.Trigger.Copy();
			DataView tr = new DataView(m_trigger_dv);
			tr.Sort = "TriggerName ASC";
			cbTrigger.DataSource = tr;
		}
		
		public void SetTriggerFilter()
		{
			T_NodeProperty np = new T_NodeProperty();
			T_Trigger trg = new T_Trigger();
			DataView tr = new DataView(m_trigger_dv);

			DataRow[] nparr = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeType.ToString() + " = " + ((short)NodeType.TransitionPoint).ToString());
			if(nparr.Length > 0)
			{
				tr.RowFilter = "";
				for(int i=0; i < nparr.Length; i++)
				{
					np.Row = nparr[i];

					if( i == 0 )
					{
						tr.RowFilter = tr.RowFilter + "NodeID" + " <> " + np.NodeID.ToString();
					}
					else
					{
						tr.RowFilter = tr.RowFilter + " AND NodeID" + " <> " + np.NodeID.ToString();
					}
				}
			}
			tr.Sort = "TriggerName ASC";
			cbTrigger.DataSource = tr;
		}

		
		/// <summary>
		/// 화면에 보여질 컨트롤 문자열 설정
		/// </summary>
		private void InitializeString()
		{
			lblTriggerBack.Text = StringManager.GetString(APSTEnv.SMK.Trigger);
			btnNewTrigger.Text = GetLocalString("btnNewTrigger.Text");
			btnEdit.Text = StringManager.GetString(APSTEnv.SMK.EDIT);
			lblNode.Text = StringManager.GetString(APSTEnv.SMK.STATION);
		}

		private string GetLocalString(string keyword)
		{
			return StringManager.GetString("DradeVia.Action.Controls.TriggerSelector." + keyword);
		}

		private void InitializeControls()
		{
			if(ObsaTia.Class.TableManager.IsInitialized)
			{
				m_trigger_dv = TableManager.NPJTables.Trigger.Copy();
				DataView tr = new DataView(m_trigger_dv);
				tr.Sort = "TriggerName ASC";
				cbTrigger.DataSource = tr;

				cbTrigger.DisplayMember = TableManager.NPJTables.Trigger.Columns[2].ColumnName;
				cbTrigger.ValueMember = TableManager.NPJTables.Trigger.Columns[1].ColumnName;
			}
		}

		private void InitializeDataBindings()
		{
			cbTrigger.DataBindings.Add("SelectedValue", m_db, "TriggerID");
			lblCondition1.DataBindings.Add("Text", m_tr, "ConditionString1");
			lblOperator.DataBindings.Add("Text", m_tr, "LogicalExpString");
			lblCondition2.DataBindings.Add("Text", m_tr, "ConditionString2");
		}

		private void ReleaseBindings()
		{
			cbTrigger.DataBindings.Clear();
			lblCondition1.DataBindings.Clear();
			lblOperator.DataBindings.Clear();
			lblCondition2.DataBindings.Clear();
		}
		
		#endregion
	}
}
