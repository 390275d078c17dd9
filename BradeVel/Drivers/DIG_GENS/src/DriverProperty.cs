using System;
using System.Reflection;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.DIG_GENS
{
	/// <summary>
	/// DriverProperty summary
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		/// <summary>
		/// DriverProperty 構築
		/// </summary>
		public DriverProperty() : base()
		{
		}

		#region NewGUI
		/// <summary>
		/// クロスリファレンス画面生成処理
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Group">GUID</param>
		/// <return>クロスリファレンス用コントロール</return>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			// The group string picks the panel, matched exactly and case-sensitively. The three
			// device groups share DeviceControl_DIG_GENS; the machine page is the common one.
			BradeVel.BaseClasses.EditDriver.IDriverControl ptr = null;
			if ( Group == "guiportsio" )
			{
				ptr = new PortSIOControl_DIG_GENS();
			}
			else if ( Group == "guimachinesio" )
			{
				ptr = new MachineSIOControl();
			}
			else if ( Group == "guibitdevice" || Group == "guiworddevice" || Group == "guidsystemdevice" )
			{
				ptr = new DeviceControl_DIG_GENS();
			}

			// For an unknown group nothing is created and no APIs are attached.
			if ( ptr == null )
			{
				return null;
			}

			((BradeVel.BaseClasses.EditDriver.DriverControl)ptr).DriverAPIs = DriverAPIs(DriverID);
			((BradeVel.BaseClasses.EditDriver.DriverControl)ptr).Group     = Group;
			// The casts just above assume every panel created here derives from DriverControl; any
			// other type throws InvalidCastException.
			return ptr;
		}
		#endregion

		#region InQuiry
		/// <summary>
		/// オンライン状態の問い合わせ
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="Key">セクションキー</param>
		/// <return>0:アクセス可能 1:アクセス不可</return>
		/// <remarks>
		///	オンライン状態かどうか見分けて、
		///	ラインモニタ属性が有効かどうか判定する場合に使用します。<br>
		///	オンラインのデバイス（[node]等）にアクセスして、応答が得られない場合は、<br>
		///	このメソッドを通して、ラインモニタは無効になる可能性があります。
		///	</remarks>
		public override uint InQuiry(uint DriverID, string Key)
		{
			// The result is 0 when accessible and 1 when not; the decision is left entirely to the
			// base class.
			return base.InQuiry(DriverID, Key);
		}
		#endregion

		#region EZGetPropertySummary
		/// <summary>
		/// 任意Group & STRKEYの サマリー情報（文字列）を返します。
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <param name="strKey">Section Key</param>
		/// <return>Summary Message</return>
		/// <remarks>何もしない場合は、関数の呼び出しは成功するが、Nullを返す。</remarks>
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl ctl = null;

			// Only the sio summary key is handled (the common machine page has no settings); any
			// other key returns null. A fresh panel is built just to produce the text.
			switch (strKey)
			{
				case "[sio,summary]":
					ctl = NewGUI(DriverID, "guiportsio")    as DriverControl;
					break;
			}
			if (ctl == null)
			{
				return null;
			}
			return ctl.GetSummary();
		}
		#endregion

		#region EZGetPropertyName
		/// <summary>
		/// ドライバ名を返します.
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <return>ドライバ名情報</return>
		public override object GetPropertyName(uint DriverID)
		{
			// Get resource manager
			//
			System.String strResName = String.Format("{0}.String", this.GetType().Namespace);
			// The base name is the namespace plus ".String", here BradeVel.Drivers.DIG_GENS.String,
			// so renaming the namespace breaks the lookup. GetString returns null for a missing
			// key.
			ResourceManager rm  = new ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());

			// return name string
			return rm.GetString("Name");
		}
		#endregion

		#region EZGetPropertyMakerName
		/// <summary>
		/// メーカー名を返します.
		/// </summary>
		/// <param name="DriverID">ドライバＩＤ</param>
		/// <return>メーカー名情報</return>
		public override object GetPropertyMakerName(uint DriverID)
		{
			// Get resource manager
			//
			System.String strResName = String.Format("{0}.String", this.GetType().Namespace);
			// Same resource set as the driver name, read under MakerName.
			ResourceManager rm  = new ResourceManager(strResName, System.Reflection.Assembly.GetExecutingAssembly());

			// return makername string
			return rm.GetString("MakerName");
		}
		#endregion
	}
}
