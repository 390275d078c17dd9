using System;
using System.Data;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Class;
using DradeVia.Action.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// Adds or edits a distribute order: a value of the node the order's trigger runs on (the
	/// source) is handed to devices of other nodes (the consumers). The commands of one source
	/// share a Sequence and are edited in DistributeEditDialog. The order row and its command rows
	/// are written straight into the project tables; the caller wraps the dialog in an undo mark
	/// (UndoMarkString) and undoes it on Cancel.
	/// </summary>
	public class DistributeAddDialog : System.Windows.Forms.Form
	{
		public static string UndoMarkString = "DradeVia.Action.DistributeAddDialog.UndoMark";

		public event EventHandler TriggerAdded;
		public event EventHandler TriggerEdited;

		private T_OrderList m_db = new T_OrderList();

		private System.Windows.Forms.Label lblName;
		private ObsaTia.Controls.ProhibitionTextBox txtName;
		private DradeVia.Action.Controls.TriggerSelectorWithInfo ucTriggerSelectorWithInfo;
		private System.Windows.Forms.GroupBox gbCommand;
		private DradeVia.Action.DistributeItemList ucDistributeItemList;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private DradeVia.Action.ConsumerDeviceEditor ucConsumerDeviceEditor;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public DistributeAddDialog()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributeAddDialog));
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.ucTriggerSelectorWithInfo = new DradeVia.Action.Controls.TriggerSelectorWithInfo();
			this.gbCommand = new System.Windows.Forms.GroupBox();
			this.ucDistributeItemList = new DradeVia.Action.DistributeItemList();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.ucConsumerDeviceEditor = new DradeVia.Action.ConsumerDeviceEditor();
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
			this.gbCommand.Controls.Add(this.btnEdit);
			this.gbCommand.Controls.Add(this.btnAdd);
			this.gbCommand.Controls.Add(this.ucDistributeItemList);
			resources.ApplyResources(this.gbCommand, "gbCommand");
			this.gbCommand.Name = "gbCommand";
			this.gbCommand.TabStop = false;
			resources.ApplyResources(this.ucDistributeItemList, "ucDistributeItemList");
			this.ucDistributeItemList.Name = "ucDistributeItemList";
			this.ucDistributeItemList.EditDoubleClicked += new System.EventHandler(this.ucDistributeItemList_EditDoubleClicked);
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			resources.ApplyResources(this.ucConsumerDeviceEditor, "ucConsumerDeviceEditor");
			this.ucConsumerDeviceEditor.Name = "ucConsumerDeviceEditor";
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
			this.Controls.Add(this.ucConsumerDeviceEditor);
			this.Controls.Add(this.gbCommand);
			this.Controls.Add(this.ucTriggerSelectorWithInfo);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DistributeAddDialog";
			this.ShowInTaskbar = false;
			this.gbCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Makes a new distribute order named OrderName; it has no trigger and no command yet.
		/// </summary>
		public void AddNew( string OrderName )
		{
			m_db.AddNew();
			m_db.OrderName = OrderName;
			m_db.IsDistribute = true;
			SetOrder();
		}

		/// <summary>
		/// The order shown. Setting it opens an existing distribute order for editing.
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
			ResetCommands();
		}

		/// <summary>
		/// Rebuilds the source list from the command rows and shows the consumers of its current
		/// source.
		/// </summary>
		private void ResetCommands()
		{
			ucConsumerDeviceEditor.AcceptChanges();
			ucDistributeItemList.Row = m_db.Row;
			DistributeItem item = ucDistributeItemList.CurrentItem;
			ucConsumerDeviceEditor.CommandTable = TableManager.NPJTables.CommandList;
			ucConsumerDeviceEditor.SelectCommandRow = ( item == null ) ? null : item[0].Row;
			ucConsumerDeviceEditor.Row = ( item == null ) ? null : m_db.Row;
		}

		/// <summary>
		/// Edits the commands of one source in DistributeEditDialog. It works on a copy of the
		/// source's first command (or a new one), so that Cancel leaves the tables as they were; OK
		/// replaces the source's commands with one command per consumer device.
		/// </summary>
		private void EditSource( DataRow first_command )
		{
			DataTable tmp_command_table = TableManager.NPJTables.CommandList.Clone();
			DataRow top;
			if( first_command == null )
			{
				DataTable tmp_used_id_table = new DataTable( "tmp_used_id_table" );
				TableManager.CopyTableDef( TableManager.NPJTables.UsedIDTable, tmp_used_id_table );
				T_CommandList command = new T_CommandList();
				command.AddNew( tmp_command_table, tmp_used_id_table );
				command.OrderID = m_db.OrderID;
				command.Sequence = ucDistributeItemList.DistributeItemCount;
				top = command.Row;
			}
			else
			{
				tmp_command_table.ImportRow( first_command );
				top = tmp_command_table.Rows[0];
			}

			DistributeEditDialog dialog = new DistributeEditDialog();
			try
			{
				dialog.SetParameter( m_db.Row, top );
				if( dialog.ShowDialog( this ) == DialogResult.OK )
				{
					ResetCommands();
				}
			}
			finally
			{
				dialog.Dispose();
				tmp_command_table.Dispose();
			}
		}

		private void btnAdd_Click( object sender, EventArgs e )
		{
			EditSource( null );
		}

		private void btnEdit_Click( object sender, EventArgs e )
		{
			DistributeItem item = ucDistributeItemList.CurrentItem;
			if( item != null )
			{
				EditSource( item[0].Row );
			}
		}

		private void ucDistributeItemList_EditDoubleClicked( object sender, EventArgs e )
		{
			// The list passes the first command row of the source that was double-clicked.
			EditSource( (DataRow)sender );
		}

		private void btnDelete_Click( object sender, EventArgs e )
		{
			DistributeItem item = ucDistributeItemList.CurrentItem;
			if( item == null )
			{
				return;
			}
			for( int i = item.Count - 1; i >= 0; i-- )
			{
				item[i].Delete();
			}
			ResetCommands();
		}

		private void ucTriggerSelectorWithInfo_TriggerSelectChanged( object sender, EventArgs e )
		{
			// The source is the trigger's node: the list's source column follows the trigger.
			ucDistributeItemList.SendNodeMachineResumeBinding();
		}

		private void ucTriggerSelectorWithInfo_TriggerAdded( object sender, EventArgs e )
		{
			if( TriggerAdded != null )
			{
				TriggerAdded( sender, e );
			}
			ucDistributeItemList.SendNodeMachineResumeBinding();
		}

		private void ucTriggerSelectorWithInfo_TriggerEdited( object sender, EventArgs e )
		{
			if( TriggerEdited != null )
			{
				TriggerEdited( sender, e );
			}
			ucDistributeItemList.SendNodeMachineResumeBinding();
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			if( !CollectAddDialog.IsCorrectName( txtName, lblName.Text ) )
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
			if( !ucConsumerDeviceEditor.ErrorCheckAndFocus( SMK.ForwardData_Edit, true ) )
			{
				return;
			}
			ucConsumerDeviceEditor.AcceptChanges();
			m_db.OrderName = txtName.Text;
			m_db.TriggerID = ucTriggerSelectorWithInfo.Selector.TriggerID;
			DialogResult = DialogResult.OK;
		}

		private void InitializeString()
		{
			Text = StringManager.GetString( SMK.DataForward );
			lblName.Text = StringManager.GetString( "DradeVia.Action.DataForwardTypeSelectDialog.lblName.Text" );
			gbCommand.Text = StringManager.GetString( SMK.DataForward );
			btnAdd.Text = StringManager.GetString( SMK.ADD );
			btnEdit.Text = StringManager.GetString( SMK.EDIT );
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
