/*
 * Supplies the host with the editing controls and display strings for this driver. NewGUI picks a
 * control class by group name, then gives the control the driver's API object and group before
 * returning it. GetPropertySummary reuses NewGUI to build a serial control and read its summary.
 * The display name, maker name and node summary come from the string resource named after this
 * class's namespace.
 */
namespace BradeVel.Drivers.KEYKZCPU
{
	using System;
	using System.Windows.Forms;
	using System.Reflection; 
    using System.Resources;
	
	using BradeVel.BaseClasses.EditDriver;
	using BradeVel.BaseClasses.EditDriver.Interface;
    // AnyDriverDm

    /// <summary>
    /// オープン情報を提供するクラスです。
    /// <see cref="BradeVel.BaseClasses.EditDriver.DriverProperty"/> を継承しています。
    /// </summary>
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        //////////////////////////////////////////////////////////////////////
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 初期化します。
        /// </summary>
        public DriverProperty()
        {
        }

        //ここからは、基本クラスのPublicメソッドのオーバーライドです。
        #region irDriverProperty member method override

        /// <summary>
        /// 指定されたグループ名の GUI を提供するクラスのオブジェクトを作成します。
        /// </summary>
        public override IDriverControl NewGUI(uint DriverID, string Group)
        {
            // Stays null for a group not listed below, which makes NewGUI return null.
            IDriverControl driver = null;

            switch (Group)
            {
                case "guidsystemdevice":
                case "guiworddevice":
                case "guibitdevice":
                    // The three device groups share one control class, whose behavior depends on
                    // the Group assigned below.
                    driver = new DeviceControl();
                    break;

                case "guiportsio":
                    driver = new PortSIOControl();
                    break;

                case "guimachinesio":
                    // The machine serial group uses the base class's own control.
                    driver = base.NewGUI(DriverID, Group);
                    break;

                default:
                    break;
            }

            // ドライバを提供するクラスの作成に失敗した場合は失敗を返す。
            if (driver == null)
            {
                return null;
            }

            // ドライバを提供するクラスのAPIを設定する。
            ((DriverControl)driver).DriverAPIs = this.DriverAPIs(DriverID);

            // ドライバを提供するクラスが作成したコントロールにグループ名を設定する。
            ((DriverControl)driver).Group = Group;

            // The control now holds its API object and group name, and
            // DeviceControl.DoDataExchange branches on that group.
            return driver;
        }


        /// <summary>
        /// 問い合わせを行ないます。
        /// </summary>
        public override uint InQuiry(uint DriverID, string Key)
        {
            // 基本クラスの問い合わせを実行して終了。
            return base.InQuiry(DriverID, Key);
        }

        /// <summary>
        /// ノードもしくは指定された項目の概要文字列を取得します。
        /// </summary>
        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            DriverControl dc = null;
            string basename;

            switch (strKey)
            {
                case "[node,summary]":
                    // 文字列リソースを取り出す(SmrySerVer)
                    basename = string.Format("{0}.String", this.GetType().Namespace);
                    // The resource base name is the namespace plus ".String", for example
                    // "BradeVel.Drivers.KEYKZCPU.String", looked up in this assembly.
                    ResourceManager rm = new ResourceManager(basename, System.Reflection.Assembly.GetExecutingAssembly());
                    return rm.GetString("SmryString");
                case "[sio,summary]":
                    // A new serial control is built only so it can be asked for its summary text.
                    dc = this.NewGUI(DriverID, "guiportsio") as DriverControl;
                    break;
                default:
                    break;
            }
            // Keys other than the two handled above leave dc null, so null is returned.
            if (dc == null)
            {
                return null;
            }
            return dc.GetSummary();
        }

        /// <summary>
        /// このドライバの表示名を取得します。
        /// </summary>
        public override object GetPropertyName(uint DriverID)
        {
            // 文字列リソースを取り出す
            string basename = string.Format("{0}.String", this.GetType().Namespace);
            ResourceManager rm = new ResourceManager(basename, System.Reflection.Assembly.GetExecutingAssembly());
            // Same resource set as the node summary, read with key "Name".
            return rm.GetString("Name");
        }

        /// <summary>
        /// このドライバのメーカー名を取得します。
        /// </summary>
        public override object GetPropertyMakerName(uint DriverID)
        {
            // 文字列リソースを取り出す
            string basename = string.Format("{0}.String", this.GetType().Namespace);
            ResourceManager rm = new ResourceManager(basename, System.Reflection.Assembly.GetExecutingAssembly());
            // Same resource set again, read with key "MakerName".
            return rm.GetString("MakerName");
        }

        #endregion
        
    }
}
