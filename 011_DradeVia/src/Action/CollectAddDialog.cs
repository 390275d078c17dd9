using System;
using System.Data;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Class;
using DradeVia.Action.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// Adds or edits a collect order: the values of devices on other nodes (the sources) are
	/// handed to devices of the node the order's trigger runs on (the receiver). The order row and
	/// its command rows are written straight into the project tables; the caller wraps the dialog
	/// in an undo mark (UndoMarkString) and undoes it on Cancel.
	/// </summary>
	public class CollectAddDialog : System.Windows.Forms.Form
	{
		public static string UndoMarkString = "DradeVia.Action.CollectAddDialog.UndoMark";

		public event EventHandler TriggerAdded;
		public event EventHandler TriggerEdited;

		private T_OrderList m_db = new T_OrderList();
		/// <summary>The command row shown in the source and receiver selectors.</summary>
		private DataRow m_command = null;

		private System.Windows.Forms.Label lblName;
		private ObsaTia.Controls.ProhibitionTextBox txtName;
		private DradeVia.Action.Controls.TriggerSelectorWithInfo ucTriggerSelectorWithInfo;
		private System.Windows.Forms.GroupBox gbCommand;
		private DradeVia.Action.CollectItemList ucCollectItemList;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
		private DradeVia.Action.Controls.CollectDataSelectorEX ucCollectDataSelector;
		private DradeVia.Action.Controls.CollectRecieveSelector ucCollectRecieveSelector;
		private DradeVia.Action.ConsumerSymbolItem ucConsumerSymbolItem;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public CollectAddDialog()
		{
			InitializeComponent();
			InitializeString();
			InitializeControls();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectAddDialog));
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.ucTriggerSelectorWithInfo = new DradeVia.Action.Controls.TriggerSelectorWithInfo();
			this.gbCommand = new System.Windows.Forms.GroupBox();
			this.ucCollectItemList = new DradeVia.Action.CollectItemList();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.ucCollectDataSelector = new DradeVia.Action.Controls.CollectDataSelectorEX();
			this.ucCollectRecieveSelector = new DradeVia.Action.Controls.CollectRecieveSelector();
			this.ucConsumerSymbolItem = new DradeVia.Action.ConsumerSymbolItem();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbCommand.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			resources.ApplyResources(this.ucTriggerSelectorWithInfo, "ucTriggerSelectorWithInfo");
			this.ucTriggerSelectorWithInfo.Name = "ucTriggerSelectorWithInfo";
			this.ucTriggerSelectorWithInfo.TriggerSelectChanged += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerSelectChanged);
			this.ucTriggerSelectorWithInfo.TriggerAdded += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerAdded);
			this.ucTriggerSelectorWithInfo.TriggerEdited += new System.EventHandler(this.ucTriggerSelectorWithInfo_TriggerEdited);
			this.gbCommand.Controls.Add(this.btnDelete);
			this.gbCommand.Controls.Add(this.btnAdd);
			this.gbCommand.Controls.Add(this.ucCollectItemList);
			resources.ApplyResources(this.gbCommand, "gbCommand");
			this.gbCommand.Name = "gbCommand";
			this.gbCommand.TabStop = false;
			resources.ApplyResources(this.ucCollectItemList, "ucCollectItemList");
			this.ucCollectItemList.Name = "ucCollectItemList";
			this.ucCollectItemList.CollectItemDoubleClicked += new System.EventHandler(this.ucCollectItemList_CollectItemDoubleClicked);
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			resources.ApplyResources(this.ucCollectDataSelector, "ucCollectDataSelector");
			this.ucCollectDataSelector.Name = "ucCollectDataSelector";
			this.ucCollectDataSelector.InputValueChanged += new System.EventHandler(this.CommandChanged);
			resources.ApplyResources(this.ucCollectRecieveSelector, "ucCollectRecieveSelector");
			this.ucCollectRecieveSelector.Name = "ucCollectRecieveSelector";
			this.ucCollectRecieveSelector.Leave += new System.EventHandler(this.CommandChanged);
			resources.ApplyResources(this.ucConsumerSymbolItem, "ucConsumerSymbolItem");
			this.ucConsumerSymbolItem.Name = "ucConsumerSymbolItem";
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.ucConsumerSymbolItem);
			this.Controls.Add(this.ucCollectRecieveSelector);
			this.Controls.Add(this.ucCollectDataSelector);
			this.Controls.Add(this.gbCommand);
			this.Controls.Add(this.ucTriggerSelectorWithInfo);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectAddDialog";
			this.ShowInTaskbar = false;
			this.gbCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Makes a new collect order named OrderName; it has no trigger and no command yet.
		/// </summary>
		public void AddNew( string OrderName )
		{
			m_db.AddNew();
			m_db.OrderName = OrderName;
			m_db.IsCollect = true;
			SetOrder();
		}

		/// <summary>
		/// The order shown. Setting it opens an existing collect order for editing.
		/// </summary>
		public int OrderID
		{
			get { return m_db.OrderID; }
			set
			{
				m_db.SetRow( value );
				SetOrder();
			}
		}

		private void SetOrder()
		{
			txtName.Text = m_db.OrderName;
			ucTriggerSelectorWithInfo.Row = m_db.Row;
			ucCollectRecieveSelector.OrderRow = m_db.Row;
			ucCollectItemList.Row = m_db.Row;
			ShowCommand( ucCollectItemList.CurrentItem );
		}

		/// <summary>
		/// Shows one command row in the source and receiver selectors, which edit it in place;
		/// null empties them.
		/// </summary>
		private void ShowCommand( CollectItem item )
		{
			m_command = ( item == null ) ? null : item.Row;
			ucCollectDataSelector.Row = m_command;
			ucCollectRecieveSelector.Row = m_command;
			ucConsumerSymbolItem.OrderRow = m_db.Row;
			ucConsumerSymbolItem.Row = m_command;
			ucCollectDataSelector.Enabled = ( m_command != null );
			ucCollectRecieveSelector.Enabled = ( m_command != null );
			ucConsumerSymbolItem.Enabled = ( m_command != null );
		}

		/// <summary>The list item of the command row the selectors show.</summary>
		private CollectItem ShownItem
		{
			get
			{
				for( int i = 0; i < ucCollectItemList.Count; i++ )
				{
					if( ucCollectItemList[i].Row == m_command )
					{
						return ucCollectItemList[i];
					}
				}
				return null;
			}
		}

		private void CommandChanged( object sender, EventArgs e )
		{
			CollectItem item = ShownItem;
			if( item != null )
			{
				item.ResumeBinding();
			}
		}

		private void ucCollectItemList_CollectItemDoubleClicked( object sender, EventArgs e )
		{
			ShowCommand( (CollectItem)sender );
		}

		private void btnAdd_Click( object sender, EventArgs e )
		{
			T_CommandList command = new T_CommandList();
			command.AddNew();
			command.OrderID = m_db.OrderID;
			ucCollectItemList.SetCommandItem( command.Row );
			ucCollectItemList.SetItemLocation();
			ucCollectItemList.CurrentIndex = ucCollectItemList.Count - 1;
			ShowCommand( ucCollectItemList.CurrentItem );
			ucCollectItemList.CurrentItem.ResumeBinding();
		}

		private void btnDelete_Click( object sender, EventArgs e )
		{
			CollectItem item = ucCollectItemList.CurrentItem;
			if( item == null )
			{
				return;
			}
			DataRow row = item.Row;
			ucCollectItemList.RemoveAt( ucCollectItemList.CurrentIndex );
			item.CommandList.Delete();
			ucCollectItemList.CurrentIndex = 0;
			if( row == m_command )
			{
				ShowCommand( ucCollectItemList.CurrentItem );
			}
		}

		private void RefreshTriggerNode()
		{
			// The receiver is the trigger's node: its machines and the list's receiver column
			// follow the trigger.
			ucCollectRecieveSelector.OrderRow = m_db.Row;
			ucCollectRecieveSelector.Row = m_command;
			ucConsumerSymbolItem.Row = m_command;
			ucCollectItemList.UpdateRecvNodeMachine();
		}

		private void ucTriggerSelectorWithInfo_TriggerSelectChanged( object sender, EventArgs e )
		{
			RefreshTriggerNode();
		}

		private void ucTriggerSelectorWithInfo_TriggerAdded( object sender, EventArgs e )
		{
			if( TriggerAdded != null )
			{
				TriggerAdded( sender, e );
			}
			RefreshTriggerNode();
		}

		private void ucTriggerSelectorWithInfo_TriggerEdited( object sender, EventArgs e )
		{
			if( TriggerEdited != null )
			{
				TriggerEdited( sender, e );
			}
			RefreshTriggerNode();
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			if( !IsCorrectName( txtName, lblName.Text ) )
			{
				txtName.Focus();
				return;
			}
			if( !ucTriggerSelectorWithInfo.Selector.IsValidate )
			{
				MessageManager.InformationMessage( SMK.DataForward, MMK.NOT_INPUT, StringManager.GetString( SMK.Trigger ) );
				ucTriggerSelectorWithInfo.Focus();
				return;
			}
			// Every command is checked in the selectors, which are left showing the first one at
			// fault.
			for( int i = 0; i < ucCollectItemList.Count; i++ )
			{
				ShowCommand( ucCollectItemList[i] );
				if( !ucCollectDataSelector.ErrorCheckAndFocus( SMK.ForwardData_Edit, true ) ||
					!ucCollectRecieveSelector.ErrorCheckAndFocus( SMK.ForwardData_Edit, true ) )
				{
					ucCollectItemList.CurrentIndex = i;
					return;
				}
			}
			m_db.OrderName = txtName.Text;
			m_db.TriggerID = ucTriggerSelectorWithInfo.Selector.TriggerID;
			T_CommandList command = new T_CommandList();
			for( int i = 0; i < ucCollectItemList.Count; i++ )
			{
				command.Row = ucCollectItemList[i].Row;
				command.IsConsumerFin = ( command.ConsumerFinDev != "" );
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The checks of the name page of DataForwardTypeSelectDialog: given, without prohibited
		/// characters, and a name ProEasy accepts.
		/// </summary>
		internal static bool IsCorrectName( ObsaTia.Controls.ProhibitionTextBox name, string label )
		{
			if( name.Text == "" )
			{
				MessageManager.WarningMessage( SMK.DataForward, MMK.NOT_INPUT, label );
				return false;
			}
			if( !name.IsCorrect() || !UnManageDLLCaller.NameCheck( name.Text ) )
			{
				MessageManager.WarningMessage( SMK.DataForward, MMK.TEXTVALUE_ERROR, label );
				return false;
			}
			return true;
		}

		private void InitializeString()
		{
			Text = StringManager.GetString( SMK.DataForward );
			lblName.Text = StringManager.GetString( "DradeVia.Action.DataForwardTypeSelectDialog.lblName.Text" );
			gbCommand.Text = StringManager.GetString( SMK.DataForward );
			btnAdd.Text = StringManager.GetString( SMK.ADD );
			btnDelete.Text = StringManager.GetString( SMK.DELETE );
			btnOK.Text = StringManager.GetString( SMK.btnOK_Text );
			btnCancel.Text = StringManager.GetString( SMK.btnCancel_Text );
		}

		private void InitializeControls()
		{
			if( TableManager.IsInitialized )
			{
				// The same limits as the name page of DataForwardTypeSelectDialog.
				txtName.MaxLength = TableManager.NPJTables.OrderList.Columns[(int)OrderListColumn.OrderName].MaxLength;
				txtName.AddRange( ObsaTia.Data.StringOperator.ProhibitionChar );
			}
		}
	}
}
