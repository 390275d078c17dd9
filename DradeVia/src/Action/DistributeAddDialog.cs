using System;
using System.Data;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Action
{
	/// <summary>
	/// Adds or edits a distribute order: a value of the node the order's trigger runs on (the
	/// source) is handed to devices of other nodes (the consumers). The commands of one source
	/// share a Sequence and are edited in DistributeEditDialog. The order row and its command rows
	/// are written straight into the project tables; the caller wraps the dialog in an undo mark
	/// (UndoMarkString) and undoes it on Cancel.
	/// </summary>
	public class DistributeAddDialog : OrderAddDialog
	{
		public static string UndoMarkString = "DradeVia.Action.DistributeAddDialog.UndoMark";

		private DradeVia.Action.DistributeItemList ucDistributeItemList;
		private System.Windows.Forms.Button btnEdit;
		private DradeVia.Action.ConsumerDeviceEditor ucConsumerDeviceEditor;

		public DistributeAddDialog()
		{
			InitializeComponent();
			InitializeString();
			btnEdit.Text = StringManager.GetString( SMK.EDIT );
			InitializeControls();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributeAddDialog));
			InitializeComponent(resources);
			this.ucDistributeItemList = new DradeVia.Action.DistributeItemList();
			this.btnEdit = new System.Windows.Forms.Button();
			this.ucConsumerDeviceEditor = new DradeVia.Action.ConsumerDeviceEditor();
			this.gbCommand.Controls.Add(this.btnEdit);
			this.gbCommand.Controls.Add(this.ucDistributeItemList);
			resources.ApplyResources(this.ucDistributeItemList, "ucDistributeItemList");
			this.ucDistributeItemList.Name = "ucDistributeItemList";
			this.ucDistributeItemList.EditDoubleClicked += new System.EventHandler(this.ucDistributeItemList_EditDoubleClicked);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			resources.ApplyResources(this.ucConsumerDeviceEditor, "ucConsumerDeviceEditor");
			this.ucConsumerDeviceEditor.Name = "ucConsumerDeviceEditor";
			this.Controls.Add(this.ucConsumerDeviceEditor);
			this.gbCommand.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void SetOrderType()
		{
			m_db.IsDistribute = true;
		}

		/// <summary>
		/// Rebuilds the source list from the command rows and shows the consumers of its current
		/// source.
		/// </summary>
		protected override void ResetCommands()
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

		protected override void TriggerNodeChanged()
		{
			// The source is the trigger's node: the list's source column follows the trigger.
			ucDistributeItemList.SendNodeMachineResumeBinding();
		}

		protected override bool AcceptCommands()
		{
			if( !ucConsumerDeviceEditor.ErrorCheckAndFocus( SMK.ForwardData_Edit, true ) )
			{
				return false;
			}
			ucConsumerDeviceEditor.AcceptChanges();
			return true;
		}
	}
}
