using ObsaTia.Class;
using APSTEnv;
using APSTLw;

using System;
using System.Drawing;

namespace CALLEVO.Transfer.Data
{
    /// <summary>
    ///call from TransferBoxControl.OnEventSetValues to
    ///	Update Control's display
	///
    /// Summary description for NodeStateInfo.
    /// </summary>
	internal class NodeStateInfo
	{
		private Lw lw = new Lw( "NodeStateInfo" );
	
		internal bool		 			Check;
		/// <summary>
		/// StateOrFile decides what every caption shows. Build number and last update appear only
		/// when it is NpjLoaded, and the error states override the connection colour.
		/// </summary>
		internal Node_StateOrFileName	StateOrFile;
		
		/// <summary>
		/// store T_NodeProperty.nodeID
		/// </summary>
		internal int 		NodeID;

		/// <summary>
		/// m_dwNPJBuildNumber
		/// </summary>
		internal int 		BuildNum;

		internal string 		NpjFileName		= "";
		internal string  		VerNPJ			= "";
		internal string 		LastUpDate;

		/// <summary>
		/// EPLCCheckResult
		/// </summary>
		internal EPLCCheckResult	ConnectionState;


		internal NodeStateInfo() 
		{
			// A new entry shows the Unconfirmed caption until a check, transfer or erase sets a
			// state.
			StateOrFile = Node_StateOrFileName.UnConfirm;
		}


		/// <summary>
		/// call from TransferBoxControl.OnEventSetValues
		/// </summary>
		internal string GetBuildNumCaption()
		{
			// Only NpjLoaded has a build number to show. Other states give an empty cell whatever
			// BuildNum holds.
			if ( Node_StateOrFileName.NpjLoaded != StateOrFile )
			{
				return "";
			}

			// The node row is read again on every call, so the node type reflects the current
			// table rather than the type at load time.
			T_NodeProperty np = new T_NodeProperty();
			np.SetRow( NodeID );

			//	GP-3000
			if( ( int )ENodeType.GP3000 == np.NodeType )
			{
				return BuildNum.ToString();
			}
			//	GP-2000
			else
			{
				return "";
			}
		}


		/// <summary>
		/// set when GP-(2)000 (not supported Nodetype) is send
		/// </summary>
		internal void SetNodeTypeInvalid()
		{
			NpjFileName		= "";
			VerNPJ			= "";
			BuildNum		= 0;
			LastUpDate		= "";
			StateOrFile		= Node_StateOrFileName.InvalidNodeType;
			ConnectionState	= EPLCCheckResult.Universal;
		}

		/// <summary>
		/// set when send was interrupted
		/// </summary>
		internal void SetInterrupted()
		{
			NpjFileName		= "";
			VerNPJ			= "";
			BuildNum		= 0;
			LastUpDate		= "";
			StateOrFile		= Node_StateOrFileName.Interrupted;
			ConnectionState = EPLCCheckResult.Universal;
		}


		/// <summary>
		/// set when send or erase was aborted
		/// </summary>
		internal void SetAborted()
		{
			// Unlike the other reset methods, this one keeps ConnectionState. The summary colour
			// and messages from the last check stay visible.
			NpjFileName		= "";
			VerNPJ			= "";
			BuildNum		= 0;
			LastUpDate		= "";
			StateOrFile		= Node_StateOrFileName.Aborted;
		}


		/// <summary>
		/// Data.TransferOnLineCheck / Data.TransferUpDownLoad / Data.TransferErase
		/// </summary>
		internal bool CheckNodePropertyError( SGetNodePropertyEXW node_property )
		{
			T_NodeProperty np = new T_NodeProperty();
			np.SetRow( NodeID );

			//	node type
			if ( np.NodeTypeEx != node_property.m_bNodeTypeEx )
			{
				StateOrFile = Node_StateOrFileName.InvalidNodeType;

				// Node types other than GP3000 and GP2000 get no message but still return false.
				switch( np.NodeType )
				{
					case ( int ) ENodeType.GP3000:
					{
						MessageManager.ErrorMessage( SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text,
								MMK.NODE_TYPE_ERROR_GP3000,
								np.My );
						break;
					}
					case ( int ) ENodeType.GP2000:
					{
						MessageManager.ErrorMessage( SMK.APST_Transfer_MenuBox_btnOnLineCheck_Text,
								MMK.NODE_TYPE_ERROR_GP2000,
								np.My );
						break;
					}
				}
					
				return false;	//	error
			}

			return true;
		}


		/// <summary>
		/// Data.TransferOnLineCheck / Data.TransferUpDownLoad
		/// </summary>
		internal void SetTransferSuccess( EPLCCheckResult eConnectionState )
		{
			T_NodeProperty np = new T_NodeProperty();
			np.SetRow( NodeID );

			//	GP-3000
			if( ( int )ENodeType.GP3000 == np.NodeType )
			{
				// The file name, version and build number come from the project open in the
				// editor, not from the panel. This assumes the project just sent is still the open
				// one.
				NpjFileName = System.IO.Path.GetFileName( TableManager.NPJTables.OpenFileName() ) ;
				T_VersionInfo ver = new T_VersionInfo();
				VerNPJ = T_NpjLog.GetLastVerNPJ();

				T_ProjectCommon row = new T_ProjectCommon();
				row.SetRow();
				BuildNum		= row.NpjRevisionNumber;

				// The local clock at the moment of success is used, in the same layout
				// SetNodeStatus produces from the panel's compile time.
				LastUpDate		= System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" );
				ConnectionState = eConnectionState;
			}
			//	GP-2000
			else
			{
				// For non-GP3000 nodes only a fixed "file exists" caption is kept. The version,
				// build and time are not tracked.
				NpjFileName = StringManager.GetString( SMK.NodeStatus_ExistNPJFile );;
				VerNPJ		= "";
				BuildNum	= 0;
				LastUpDate	= "";
				ConnectionState = EPLCCheckResult.Universal;
			}

			StateOrFile = Node_StateOrFileName.NpjLoaded;
		}


		/// <summary>
		/// Erase Success
		/// </summary>
		internal void SetEraseSuccess()
		{
			NpjFileName		= "";
			VerNPJ			= "";
			BuildNum		= 0;
			LastUpDate		= "";
			StateOrFile		= Node_StateOrFileName.NotNpjLoaded;
			ConnectionState = EPLCCheckResult.Universal;
		}


		/// <summary>
		/// Data.TransferOnLineCheck
		/// </summary>
		internal void SetGPNodeStatus( SGetNodePropertyEXW node_property )
		{
			//	project id
			if ( 0 == node_property.m_dwProjectID )
			{
				// A project ID of zero is taken as no project on the panel. In both branches only
				// the ID is known, so version, build and date are cleared. ConnectionState is left
				// as it was.
				NpjFileName	= StringManager.GetString( SMK.NodeStatus_UnloadedNPJFile );
				VerNPJ		= "";
				BuildNum	= 0;	
				LastUpDate	= "";
				StateOrFile	= Node_StateOrFileName.NotNpjLoaded;
			}
			else
			{
				NpjFileName	= StringManager.GetString( SMK.NodeStatus_ExistNPJFile );;
				VerNPJ		= "";
				BuildNum	= 0;	
				LastUpDate	= "";
				StateOrFile	= Node_StateOrFileName.NpjLoaded;
			}

		}


		/// <summary>
		/// Data.TransferOnLineCheck
		/// </summary>
		internal void SetNodeStatus( NPXProperty npx_property )
		{
			//	Editor Version or GP-2000
			if ( 0 == npx_property.EResponse )
			{
				NpjFileName = npx_property.m_NPXFileName;
				VerNPJ		= npx_property.m_staVerNPJ;
				BuildNum	= npx_property.m_dwNPJBuildNumber;

				//	LastUpDate make
				const int	UPDATE_TIME_LENGTH =  256;

				// The native formatter writes into this buffer. 256 characters is far more than
				// the 19 that "yyyy/MM/dd HH:mm:ss" needs.
				System.Text.StringBuilder t_NumStr
									= new System.Text.StringBuilder(UPDATE_TIME_LENGTH);
			
				LibWrap.Time_tToStingW( 
					npx_property.m_t_CompileTime, 
					"%Y/%m/%d %H:%M:%S", 
					t_NumStr);

				LastUpDate = t_NumStr.ToString();
				
				// A successful reply with an empty file name still means the panel holds no
				// project.
				if ( "" == NpjFileName )
				{
					StateOrFile = Node_StateOrFileName.NotNpjLoaded;
				}
				else
				{
					StateOrFile = Node_StateOrFileName.NpjLoaded;
				}

			}
			//	check node type error( RESP_NODEINFO1 )
			else if ( 1 == npx_property.EResponse )
			{
				// Response 1 is a node type mismatch, so the connection result is cleared as well.
				NpjFileName = "";
				VerNPJ		= "";
				BuildNum	= 0;
				LastUpDate	= "";
				StateOrFile = Node_StateOrFileName.InvalidNodeType;
				ConnectionState = EPLCCheckResult.Universal;
			}
			//	RESP_NODEINFO2
			else if ( 2 == npx_property.EResponse )
			{
				// Response 2 clears the project fields but keeps ConnectionState. Any other
				// response value leaves every field unchanged.
				NpjFileName = "";
				VerNPJ		= "";
				BuildNum	= 0;
				LastUpDate	= "";
				StateOrFile = Node_StateOrFileName.NotNpjLoaded;
			}
		}


		/// <summary>
		/// call from TransferBoxControl.OnEventSetValues to
		///	Update Control's display
		/// </summary>
		internal string GetLastUpdateCaption()
		{
			// The node row lookup may throw. "????" is shown so the display refresh carries on.
			try
			{
				if ( Node_StateOrFileName.NpjLoaded != StateOrFile )
				{
					return "";
				}

				T_NodeProperty np = new T_NodeProperty();
				np.SetRow( NodeID );

				//	GP-3000
				if( ( int )ENodeType.GP3000 == np.NodeType )
				{
					return LastUpDate;
				}
				//	GP-2000
				else
				{
					return "";
				}
			}
			catch ( Exception e )
			{
				APSTLw.Lw.Dummy( e );
				return "????";
			}
		}


		/// <summary>
		/// call from TransferBoxControl.OnEventSetValues
		/// </summary>
		internal string GetStateOrFileNameCaption()
		{
			//	Unconfirm
			if ( Node_StateOrFileName.UnConfirm == StateOrFile )
			{
				return StringManager.GetString( SMK.NodeStatus_Unconfirmed );
			}
			//	Interrupted
			else if ( Node_StateOrFileName.Interrupted == StateOrFile )
			{
				return StringManager.GetString( SMK.NodeStatus_Interrupted );
			}
			//	WrongNodeType
			else if ( Node_StateOrFileName.InvalidNodeType == StateOrFile )
			{
				return StringManager.GetString( SMK.NodeStatus_WrongNodeType );
			}
			//	Aborted
			else if ( Node_StateOrFileName.Aborted == StateOrFile )
			{
				return StringManager.GetString( SMK.NodeStatus_Aborted );
			}
			//	Unloaded
			else if ( Node_StateOrFileName.NotNpjLoaded == StateOrFile )
			{
				return StringManager.GetString( SMK.NodeStatus_UnloadedNPJFile );
			}


			// This point is reached only for NpjLoaded or a state not listed above.
			T_NodeProperty np = new T_NodeProperty();
			np.SetRow( NodeID );

			//	GP-3000
			if( ( int )ENodeType.GP3000 == np.NodeType )
			{
				// Only GP3000 shows the real file name. Other types show the fixed caption even if
				// NpjFileName holds text.
				return NpjFileName;
			}
			//	GP-2000
			else
			{
				return StringManager.GetString( SMK.NodeStatus_ExistNPJFile );
			}
		}


		/// <summary>
		/// call from TransferBoxControl.OnEventSetValues
		/// </summary>
		internal System.Drawing.Color GetStateColor()
		{
			//	Unconfirm
			if ( Node_StateOrFileName.UnConfirm == StateOrFile )
			{
				return System.Drawing.SystemColors.WindowText;
			}
			//	Interrupted
			else if ( Node_StateOrFileName.Interrupted == StateOrFile )
			{
				return System.Drawing.Color.Red;
			}
			//	WrongNodeType
			else if ( Node_StateOrFileName.InvalidNodeType == StateOrFile )
			{
				return System.Drawing.Color.Red;
			}
			//	Aborted
			else if ( Node_StateOrFileName.Aborted == StateOrFile )
			{
				return System.Drawing.Color.Red;
			}
			//	Unloaded
			else if ( Node_StateOrFileName.NotNpjLoaded == StateOrFile )
			{
				// Both the loaded and unloaded states take their colour from the connection check
				// result.
				return GetSummaryColor();
			}

			return GetSummaryColor();
		}


		/// <summary>
		/// call from TransferBoxControl.OnEventSetValues
		/// </summary>
		internal Color GetSummaryColor()
		{

			// Cases match exact values. TotalMatch|SendMatch is listed as its own combination, and
			// any other combination falls to default. Keep this switch, the summary and the detail
			// message in step when adding results.
			switch( ConnectionState )
			{
				//	none
				case EPLCCheckResult.Universal :
				{
					return System.Drawing.SystemColors.WindowText;
				}
					
				//	Perfect match
				case EPLCCheckResult.TotalMatch:
				{
					return System.Drawing.SystemColors.WindowText;
				}

				//	Connection construction does not match
				case EPLCCheckResult.NodeDiff:
				{
					return System.Drawing.Color.Red;
				}

				//	PLC does not match
				case EPLCCheckResult.PlcDiff:
				{
					return System.Drawing.Color.Red;
				}

				//	PLC name matches, NCD mismatches
				case (EPLCCheckResult.TotalMatch | EPLCCheckResult.SendMatch):
				{
					return System.Drawing.SystemColors.WindowText;
				}

				//	PLC name, NCD match
				case EPLCCheckResult.SimulatorMatch:
				{
					return System.Drawing.SystemColors.WindowText;
				}

				//	PLC name matches, NCD mismatches
				case EPLCCheckResult.SimulatorSendMatch:
				{
					return System.Drawing.SystemColors.WindowText;
				}

				//	PLC name does not match
				case EPLCCheckResult.SimulatorDiff:
				{
					return System.Drawing.Color.Red;
				}

				//	PLC name matches, Type mismatches
				case EPLCCheckResult.SimulatorTypeDiff:
				{
					return System.Drawing.SystemColors.WindowText;
				}

				//	Can not get PLC name
				case EPLCCheckResult.Non:
				{
					return System.Drawing.Color.Red;
				}

				default:
				{
					return System.Drawing.SystemColors.WindowText;
				}
			}

		}



		/// <summary>
		/// Connection construction summary
		/// </summary>
		internal string GetConnectionConstructionSummary()
		{

			// Universal and unknown results give no summary. Note that SimulatorTypeDiff counts as
			// a match here.
			switch( ConnectionState )
			{
				//	none
				case EPLCCheckResult.Universal :
				{
					return "";
				}
					
				//	Perfect match
				case EPLCCheckResult.TotalMatch:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Match );
				}

				//	Connection construction does not match
				case EPLCCheckResult.NodeDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Diff );
				}

				//	PLC does not match
				case EPLCCheckResult.PlcDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Diff );
				}
					
				//	PLC name matches, NCD mismatches
				case (EPLCCheckResult.TotalMatch | EPLCCheckResult.SendMatch):
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_IfSendMatch );
				}

				//	PLC name, NCD match
				case EPLCCheckResult.SimulatorMatch:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Match );
				}

				//	PLC name matches, NCD mismatches
				case EPLCCheckResult.SimulatorSendMatch:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_IfSendMatch );
				}

				//	PLC name does not match
				case EPLCCheckResult.SimulatorDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Diff );
				}

				//	PLC name matches, Type mismatches
				case EPLCCheckResult.SimulatorTypeDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Match );
				}

				//	Can not get PLC name
				case EPLCCheckResult.Non:
				{
					return StringManager.GetString( SMK.APST_Transfer_ConnectionConstructionSummary_Diff );
				}

				default:
				{
					return "";
				}
			}

		}


		/// <summary>
		/// call from TransferBoxControl.OnEventSetValues
		/// </summary>
		internal string GetConnectionDetailMessage()
		{
			// Each check result maps to one message key. Universal and unknown values give an
			// empty message.
			switch( ConnectionState )
			{
				//	none
				case EPLCCheckResult.Universal :
				{
					return "";
				}
					
				//	Perfect match
				case EPLCCheckResult.TotalMatch:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Transfer_Message_1 );
				}

				//	Connection construction does not match
				case EPLCCheckResult.NodeDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Transfer_Message_2 );
				}

				//	PLC does not match
				case EPLCCheckResult.PlcDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Transfer_Message_3 );
				}
					
				//	PLC name matches, NCD mismatches
				case (EPLCCheckResult.TotalMatch | EPLCCheckResult.SendMatch):
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Confirm_Message_5 );
				}

				//	PLC name, NCD match
				case EPLCCheckResult.SimulatorMatch:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Confirm_Message_2 );
				}

				//	PLC name matches, NCD mismatches
				case EPLCCheckResult.SimulatorSendMatch:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Confirm_Message_3 );
				}

				//	PLC name does not match
				case EPLCCheckResult.SimulatorDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Confirm_Message_6 );
				}

				//	PLC name matches, Type mismatches
				case EPLCCheckResult.SimulatorTypeDiff:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Confirm_Message_1 );
				}

				//	Can not get PLC name
				case EPLCCheckResult.Non:
				{
					return StringManager.GetString( SMK.APST_Transfer_Data_Confirm_Message_4 );
				}

				default:
				{
					return "";
				}
			}
		
		}

	}
}
