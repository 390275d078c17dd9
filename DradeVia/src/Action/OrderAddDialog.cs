using System;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Action
{
	/// <summary>
	/// What CollectAddDialog and DistributeAddDialog share: the order name, its trigger, the
	/// command group with Add and Delete, and OK/Cancel. The dialog lays out its own command
	/// controls from its .resx after InitializeComponent( resources ) and then resumes layout.
	/// The order row and its command rows are written straight into the project tables; the caller
	/// wraps the dialog in an undo mark and undoes it on Cancel.
	/// </summary>
	public abstract class OrderAddDialog : System.Windows.Forms.Form
	{
		public event EventHandler TriggerAdded;
		public event EventHandler TriggerEdited;

		protected T_OrderList m_db = new T_OrderList();

		protected System.Windows.Forms.Label lblName;
		protected ObsaTia.Controls.ProhibitionTextBox txtName;
		protected DradeVia.Action.Controls.TriggerSelectorWithInfo ucTriggerSelectorWithInfo;
		protected System.Windows.Forms.GroupBox gbCommand;
		protected System.Windows.Forms.Button btnAdd;
		protected System.Windows.Forms.Button btnDelete;
		protected System.Windows.Forms.Button btnOK;
		protected System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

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

		/// <summary>
		/// Creates and lays out the shared controls; gbCommand and the form are left suspended.
		/// </summary>
		protected void InitializeComponent( System.ComponentModel.ComponentResourceManager resources )
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.ucTriggerSelectorWithInfo = new DradeVia.Action.Controls.TriggerSelectorWithInfo();
			this.gbCommand = new System.Windows.Forms.GroupBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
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
			resources.ApplyResources(this.gbCommand, "gbCommand");
			this.gbCommand.Name = "gbCommand";
			this.gbCommand.TabStop = false;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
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
			this.Controls.Add(this.gbCommand);
			this.Controls.Add(this.ucTriggerSelectorWithInfo);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = GetType().Name;
			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Makes a new order named OrderName of the dialog's type; it has no trigger and no
		/// command yet.
		/// </summary>
		public void AddNew( string OrderName )
		{
			m_db.AddNew();
			m_db.OrderName = OrderName;
			SetOrderType();
			SetOrder();
		}

		/// <summary>
		/// The order shown. Setting it opens an existing order for editing.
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

		/// <summary>Marks the new order row as a collect or a distribute order.</summary>
		protected abstract void SetOrderType();

		/// <summary>Rebuilds the command list from the order's command rows.</summary>
		protected abstract void ResetCommands();

		/// <summary>The trigger, and so the node it runs on, was selected, added or edited.</summary>
		protected abstract void TriggerNodeChanged();

		/// <summary>
		/// Checks the commands, focusing the first one at fault, and completes them for OK.
		/// </summary>
		protected abstract bool AcceptCommands();

		private void ucTriggerSelectorWithInfo_TriggerSelectChanged( object sender, EventArgs e )
		{
			TriggerNodeChanged();
		}

		private void ucTriggerSelectorWithInfo_TriggerAdded( object sender, EventArgs e )
		{
			if( TriggerAdded != null )
			{
				TriggerAdded( sender, e );
			}
			TriggerNodeChanged();
		}

		private void ucTriggerSelectorWithInfo_TriggerEdited( object sender, EventArgs e )
		{
			if( TriggerEdited != null )
			{
				TriggerEdited( sender, e );
			}
			TriggerNodeChanged();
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
			if( !AcceptCommands() )
			{
				return;
			}
			m_db.OrderName = txtName.Text;
			m_db.TriggerID = ucTriggerSelectorWithInfo.Selector.TriggerID;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The checks of the name page of DataForwardTypeSelectDialog: given, without prohibited
		/// characters, and a name ProEasy accepts.
		/// </summary>
		private static bool IsCorrectName( ObsaTia.Controls.ProhibitionTextBox name, string label )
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

		protected void InitializeString()
		{
			Text = StringManager.GetString( SMK.DataForward );
			lblName.Text = StringManager.GetString( "DradeVia.Action.DataForwardTypeSelectDialog.lblName.Text" );
			gbCommand.Text = StringManager.GetString( SMK.DataForward );
			btnAdd.Text = StringManager.GetString( SMK.ADD );
			btnDelete.Text = StringManager.GetString( SMK.DELETE );
			btnOK.Text = StringManager.GetString( SMK.btnOK_Text );
			btnCancel.Text = StringManager.GetString( SMK.btnCancel_Text );
		}

		protected void InitializeControls()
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
