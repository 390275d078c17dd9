using System;
using System.Data;

using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Action
{
	/// <summary>
	/// Adds or edits a collect order: the values of devices on other nodes (the sources) are
	/// handed to devices of the node the order's trigger runs on (the receiver). The order row and
	/// its command rows are written straight into the project tables; the caller wraps the dialog
	/// in an undo mark (UndoMarkString) and undoes it on Cancel.
	/// </summary>
	public class CollectAddDialog : OrderAddDialog
	{
		public static string UndoMarkString = "DradeVia.Action.CollectAddDialog.UndoMark";

		/// <summary>The command row shown in the source and receiver selectors.</summary>
		private DataRow m_command = null;

		private DradeVia.Action.CollectItemList ucCollectItemList;
		private DradeVia.Action.Controls.CollectDataSelectorEX ucCollectDataSelector;
		private DradeVia.Action.Controls.CollectRecieveSelector ucCollectRecieveSelector;
		private DradeVia.Action.ConsumerSymbolItem ucConsumerSymbolItem;
		private System.Windows.Forms.Label lblNotice;

		public CollectAddDialog()
		{
			InitializeComponent();
			InitializeString();
			lblNotice.Text = StringManager.GetString( SMK.DradeVia_Action_CollectAddDialog_btnNotice_Text );
			InitializeControls();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectAddDialog));
			InitializeComponent(resources);
			this.ucCollectItemList = new DradeVia.Action.CollectItemList();
			this.ucCollectDataSelector = new DradeVia.Action.Controls.CollectDataSelectorEX();
			this.ucCollectRecieveSelector = new DradeVia.Action.Controls.CollectRecieveSelector();
			this.ucConsumerSymbolItem = new DradeVia.Action.ConsumerSymbolItem();
			this.lblNotice = new System.Windows.Forms.Label();
			this.gbCommand.Controls.Add(this.ucCollectItemList);
			resources.ApplyResources(this.ucCollectItemList, "ucCollectItemList");
			this.ucCollectItemList.Name = "ucCollectItemList";
			this.ucCollectItemList.CollectItemDoubleClicked += new System.EventHandler(this.ucCollectItemList_CollectItemDoubleClicked);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			resources.ApplyResources(this.ucCollectDataSelector, "ucCollectDataSelector");
			this.ucCollectDataSelector.Name = "ucCollectDataSelector";
			this.ucCollectDataSelector.InputValueChanged += new System.EventHandler(this.CommandChanged);
			resources.ApplyResources(this.ucCollectRecieveSelector, "ucCollectRecieveSelector");
			this.ucCollectRecieveSelector.Name = "ucCollectRecieveSelector";
			this.ucCollectRecieveSelector.Leave += new System.EventHandler(this.CommandChanged);
			resources.ApplyResources(this.ucConsumerSymbolItem, "ucConsumerSymbolItem");
			this.ucConsumerSymbolItem.Name = "ucConsumerSymbolItem";
			this.Controls.Add(this.ucConsumerSymbolItem);
			resources.ApplyResources(this.lblNotice, "lblNotice");
			this.lblNotice.Name = "lblNotice";
			this.Controls.Add(this.lblNotice);
			this.Controls.Add(this.ucCollectRecieveSelector);
			this.Controls.Add(this.ucCollectDataSelector);
			this.gbCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void SetOrderType()
		{
			m_db.IsCollect = true;
		}

		protected override void ResetCommands()
		{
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

		protected override void TriggerNodeChanged()
		{
			// The receiver is the trigger's node: its machines and the list's receiver column
			// follow the trigger.
			ucCollectRecieveSelector.OrderRow = m_db.Row;
			ucCollectRecieveSelector.Row = m_command;
			ucConsumerSymbolItem.Row = m_command;
			ucCollectItemList.UpdateRecvNodeMachine();
		}

		protected override bool AcceptCommands()
		{
			// Every command is checked in the selectors, which are left showing the first one at
			// fault.
			for( int i = 0; i < ucCollectItemList.Count; i++ )
			{
				ShowCommand( ucCollectItemList[i] );
				if( !ucCollectDataSelector.ErrorCheckAndFocus( SMK.ForwardData_Edit, true ) ||
					!ucCollectRecieveSelector.ErrorCheckAndFocus( SMK.ForwardData_Edit, true ) )
				{
					ucCollectItemList.CurrentIndex = i;
					return false;
				}
			}
			T_CommandList command = new T_CommandList();
			for( int i = 0; i < ucCollectItemList.Count; i++ )
			{
				command.Row = ucCollectItemList[i].Row;
				command.IsConsumerFin = ( command.ConsumerFinDev != "" );
			}
			return true;
		}
	}
}
