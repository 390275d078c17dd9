/*
 * Picks the editor control for a group key and wires it to the driver's API table and group name.
 * It also supplies the tree summary, the driver name and the maker name. GetPropertySummary reuses
 * the NewGUI factory: the "[node,summary]" and "[sio,summary]" keys each build a short-lived
 * control for the matching group and return its summary. Both names come from a string resource
 * looked up by key.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MITFXCPU
{
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
		public DriverProperty ()
		{
		}

        /// <summary>
        /// The bit, word and system device groups share DeviceControl, which tells them apart by
        /// the Group assigned below. Any other key yields null.
        /// </summary>
        public override IDriverControl NewGUI(uint DriverID, string Group)
        {
            IDriverControl p = null;
            // グループ分け
            if (Group == "guiportsio")              // [sio]
            {
                p = new PortControl();              // ポート通信パラメータ
            }
            else if (Group == "guimachinesio")      // [node]
            {
                // For the node group, the base class builds the control.
                p = base.NewGUI(DriverID, Group);
            }
            else if (Group == "guibitdevice")       // ビットデバイス
            {
                p = new DeviceControl();
            }
            else if (Group == "guiworddevice")      // ワードデバイス
            {
                p = new DeviceControl();
            }
            else if (Group == "guidsystemdevice")   // システムデバイス
            {
                p = new DeviceControl();
            }

            // Only a created control reaches the casts, which hand it the API handle for DriverID
            // and its own group key.
            if (p == null) return null;

            ((DriverControl)p).DriverAPIs	= DriverAPIs(DriverID);
            ((DriverControl)p).Group		= Group;

            return p;
        }
        
        //ドライバ情報を問い合わせるための関数
        public override uint InQuiry(uint DriverID, string Key)
        {
            return(base.InQuiry(DriverID, Key));
        }

        //プロパティ一覧のツリーに表示する文字列を返す関数。
        public override Object GetPropertySummary(uint DriverID, string strKey)
        {
            DriverControl dc	= null;
            // Any other key leaves dc null, and null is returned. The as cast also gives null if
            // the control is not a DriverControl.
            switch(strKey)
            {
                case	"[node,summary]":
                    dc = NewGUI(DriverID, "guimachinesio") as DriverControl;
                    break;

                case	"[sio,summary]":
                    dc = NewGUI(DriverID, "guiportsio") as DriverControl;
                    break;
            }

            if(dc == null) return(null);
            else           return(dc.GetSummary());
        }

        //ドライバの名称を返す
        public override Object GetPropertyName(uint DriverID)
        {
            // The resource base name is the namespace plus ".String", e.g.
            // "BradeVel.Drivers.MITFXCPU.String". Renaming the namespace breaks the lookup.
            string strResourceName = string.Format("{0}.String", GetType().Namespace);
            ResourceManager rm = new ResourceManager
                                  (strResourceName, Assembly.GetExecutingAssembly());
            return(	rm.GetString("Name"));
        }
        /// <summary>
        /// This uses the same resource lookup as GetPropertyName, but reads the "MakerName" key. A
        /// new ResourceManager is built on each call.
        /// </summary>
        public override object GetPropertyMakerName(uint DriverID)
        {
            string strResourceName = string.Format("{0}.String", GetType().Namespace);
            ResourceManager rm = new ResourceManager
                                  (strResourceName, Assembly.GetExecutingAssembly());
            return (rm.GetString("MakerName"));
        }   
    }
}
