/*
 * Acts as the driver's property entry point: a group string selects a GUI control, and each new
 * control gets the driver's API object and its group name. Summaries are obtained by building the
 * SIO or LAN control and asking it for its summary. The driver name and maker name come from a
 * resource set named after this class's namespace.
 */
using System;
using System.Data;
using System.Text;						// encode
using System.Text.RegularExpressions;	// regex
using System.Reflection;
using System.Resources;

using BradeVel.BaseClasses.EditDriver;


namespace BradeVel.Drivers.TELRINIA
{
	/// <summary>
	/// ドライバプロパティ
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		//---------------------------------
		// コンストラクタ
		//---------------------------------
		public DriverProperty() : base()
		{}

		// ------------------------------------------------------------
		//!< 機能 : 新規ＧＵＩ制作
		// param : DriverID		ドライバー固有ＩＤ
		// param : Group			データ交換部品の名前
		//<!----
		//!< 備考	:	画面が多い場合、分離してください。
		// ---------------------------------------------------------- 
		public override IDriverControl NewGUI(uint DriverID ,string Group)
		{
			// Any group not matched below leaves dlg null, and null is returned.
			DriverControl dlg = null;
			//-------------------------------------------------
			// [SIO/LAN関連のＧＵＩです]
			if( Group == "guiportsio" )
			{
				dlg = new PortSIOControl();		// SIO
			}
			else if( Group == "guiportlan" )
			{
				dlg = new PortLANControl();		// LAN
			}
			//-------------------------------------------------
			// [Device関連のＧＵＩです]
			else if( Group == "guibitdevice" )  // M( = I/O)
			{
				// All three device groups share one control class; what it shows depends on the
				// group passed to ControlInitialize.
				dlg = new DeviceControl();
			}
			else if( Group == "guiworddevice" )  // D
			{
				dlg = new DeviceControl();
			}
			else if( Group == "guidsystemdevice" )  // D(システム)
			{
				dlg = new DeviceControl();
			}
			//-------------------------------------------------
			//	[共通ＧＵＩ部分、個別制作禁止です]			
			else if( Group == "guimachinesio" || Group == "guimachinelan" )
			{
				// The shared machine GUIs come from the base factory and are cast to DriverControl
				// before they receive the API and group.
				dlg = (DriverControl)base.NewGUI( DriverID ,Group );
			}
			//-------------------------------------------------

			if( dlg == null ) return( null );							// なし

			// ----------------------------------[オブジェクトＡＰＩ登録部分]
			dlg.DriverAPIs = DriverAPIs( DriverID );
			// ------------------------------------------------------------

			// ----------------------------------[Group登録]
			dlg.Group = Group;
			// ------------------------------------------------------------

			return( dlg );												// ＯＫ	
		}

		// ------------------------------------------------------------
		///<summary>問合せ（ドライバーの戻り値）</summary>
		///<param name="DriverID"> ドライバー固有ＩＤ </param>
		///<param name="Key"> キー文字列（内部命令）</param>
		// ------------------------------------------------------------
		public override uint InQuiry(uint DriverID, string Key)
		{
			// The query passes straight to the base class without driver-specific keys.
			return base.InQuiry (DriverID, Key);
		}
		// ----------------------------------------------------------------
		/// <summary>
		/// サマリーデータを返す
		/// </summary>
		/// <param name="DriverID">機器のＩＤ</param>
		/// <param name="strKey">内部キー情報</param>
		/// <returns>オブジェクト</returns>
		// ----------------------------------------------------------------
		public override object GetPropertySummary( uint DriverID , string strKey )
		{
			DriverControl dlg;
			// Only the SIO and LAN keys produce a summary; "[node,summary]" and unknown keys
			// return null.
			switch( strKey )
			{
			case "[sio,summary]":
				// A control is built only so its summary can be read.
				dlg = NewGUI( DriverID ,"guiportsio" ) as DriverControl;
				break;
			case "[lan,summary]":
				dlg = NewGUI( DriverID ,"guiportlan" ) as DriverControl;
				break;
			case "[node,summary]":
				dlg = null;
				break;
			default:
				dlg = null;
				break;
			}
			// --------------------------------------------------
			if( dlg == null ) return( null );			// 該当なし
			return( dlg.GetSummary() );					// Summaryを取得
		}

		//----------------------------------------
		// ドライバの名前を返す
		//-----------------
		public override object GetPropertyName( uint DriverID )
		{
			// For this namespace the resource base name is "BradeVel.Drivers.TELRINIA.String".
			string strRes_Name = string.Format("{0}.String",GetType().Namespace);
			// A new ResourceManager is created on each call; GetString returns null when the key
			// is absent.
			ResourceManager rm = new ResourceManager(strRes_Name,Assembly.GetExecutingAssembly());
			return(rm.GetString("Name"));
		}

		//---------------
		// メーカー情報
		//-----------------
		public override object GetPropertyMakerName( uint DriverID )
		{
			// Same resource set as GetPropertyName, read under the "MakerName" key.
			string strRes_Name = string.Format("{0}.String",GetType().Namespace);
			ResourceManager rm = new ResourceManager(strRes_Name,Assembly.GetExecutingAssembly());
			return(rm.GetString("MakerName"));
		}
	}
}
