/*
 * Carries one dialog request from an Excel form OCX to a dialog shown by native code, and carries
 * the answer back. SetParameter copies the OCX's form settings into parameter_table, converting
 * integer codes to enums, and keeps the OCX object; AddParameterString can add further entries.
 * PShowDialog takes a shared remote lock, adds dialog_class_name, serializes the table to bytes
 * and hands them to DLLRunCallerW32. It then reads back a response buffer of the size the native
 * side reports and deserializes it into response_table. When the dialog returns 1, the results are
 * written back onto the kept OCX object, so SetParameter must run before PShowDialog.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Windows.Forms;
using VeldaLor.Util;
using VeldaLor.OCXDefine;
using VeldaLor.CommonIF;
using VeldaLor.Serializer;
using VeldaLor.W32;
using VeldaLor.Lock;
using ProExcelFormOcxLib;
using ObsaTia.Class;
using VeldaLor.RemoteLw;

namespace VeldaLor
{
	/// <summary>
	/// このクラスはPCM用ExcelFormのOCXから呼ばれ
	/// プロシジャ表示を行うためのクラスです。
	/// </summary>
    [Guid("39F1A77C-4BBB-4ebb-9702-FC67888C191F")]
    [ComVisible(true)]
    public class ProxyDialogControl:IRemoteFormDialogForExcel
    {
        #region フィールド
        RLw lw = new RLw("ProxyDialogControl");
        /// <summary>
        /// ダイアログのパラメタ
        /// </summary>
        protected ParameterTable parameter_table = new ParameterTable();
        /// <summary>
        /// ダイアログから返るパラメタ
        /// </summary>
        protected ParameterTable response_table = new ParameterTable();
        /// <summary>
        /// ダイアログ戻り値
        /// </summary>
        protected int dialog_rtn = 0;
        /// <summary>
        /// 表示するダイアログのクラス名
        /// </summary>
        protected string dialog_class_name = "VeldaLor.Dialog.PDeviceMonitor";
        /// <summary>
        /// OCXから渡されたデータ
        /// </summary>
        protected FormRangeInfoClass m_form_range_info;
        #endregion
        #region コンストラクタ、デストラクタ
        /// <summary>
        /// スタンダードコンストラクタ
        /// </summary>
        public ProxyDialogControl()
        {
            this.lw = new RLw("ProxyDialogControl");
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ProxyDialogControl()
        {
        }

        #endregion

        #region パブリック

        #region IRemoteFormDialogForExcel メンバー

        /// <summary>
        /// OCXから渡される値をセットする
        /// </summary>
        /// <param name="ocx">OCXから渡されるデータ</param>
        public virtual void SetParameter(FormRangeInfoClass ocx)
        {
            // Each OCX property is copied into parameter_table one by one. Integer codes are
            // turned into enum types by plain casts, which do no range check, so a code outside
            // the enum's members is passed on as an undefined enum value.
            parameter_table.UniqueID = ocx.UniqueID;
            parameter_table.NodeName = ocx.NodeName;
            parameter_table.MachineName = ocx.IODeviceName;

            //デバイス名が無い場合は渡ると不具合が発生するので
            //見えないように、値を渡さない
            if (ocx.DeviceName != string.Empty)
            {
                // When the OCX name is empty, the assignment is skipped and parameter_table keeps
                // whatever DeviceName it already held, which on a reused instance is the value
                // from an earlier SetParameter call.
                parameter_table.DeviceName = ocx.DeviceName;
            }

            // The cast keeps the numeric value, so GetReturnOCXParameter can turn it back into the
            // same Byte code after the dialog returns.
            parameter_table.DeviceType = (tagDeviceTypeEnum)(ocx.DeviceType);
            parameter_table.DeviceNumber = ocx.DeviceNumber;
            parameter_table.PaveDirection = (tagPaveDirectionEnum)(ocx.PaveDirection);
            parameter_table.GRSymLayout = (tagGroupSymbolLayoutEnum)(ocx.GRSymLayout);
            parameter_table.AddDeviceAddress = ocx.AddDeviceAddress;
            parameter_table.RawSpace = ocx.RawSpace;
            parameter_table.ColumnSpace = ocx.ColumnSpace;
            parameter_table.PaveLength = ocx.PaveLength;
            parameter_table.HeaderTimeStamp = ocx.HeaderTimeStamp;
            parameter_table.EndTimeStamp = ocx.EndTimeStamp;
            parameter_table.AddNodeName = ocx.AddNodeName;
            parameter_table.TimeLocation = (tagTimeLocationEnum)(ocx.TimeLocation);
            parameter_table.AreaCellRange = ocx.AreaCellRange;
            parameter_table.AliasUse = ocx.AliasUse;
            parameter_table.ReplaceRefBook = ocx.ReplaceRefBook;
            parameter_table.ReplaceRefCell = ocx.ReplaceRefCell;
            parameter_table.CellClsBehavior = (tagCellClsBehaviorEnum)(ocx.CellClsBehavior);

            // Trigger conditions and their active flags are copied without conversion, and the
            // same fields are read back in GetReturnOCXParameter.
            parameter_table.ReadTriggerCond = ocx.ReadTriggerCond;
            parameter_table.ReadTriggerIsActive = ocx.ReadTriggerIsActive;
            parameter_table.WriteTriggerCond = ocx.WriteTriggerCond;
            parameter_table.WriteTriggerIsActive = ocx.WriteTriggerIsActive;
            parameter_table.CellClsTriggerCond = ocx.CellClsTriggerCond;
            parameter_table.CellClsTriggerIsActive = ocx.CellClsTriggerIsActive;
            parameter_table.CellClsTriggerCond = ocx.CellClsTriggerCond;
            parameter_table.CellClsTriggerIsActive = ocx.CellClsTriggerIsActive;
            parameter_table.CellClsUse = ocx.CellClsUse;

            // The write-record and read-record groups follow the same pattern: an indication enum,
            // then node, I/O device, optional device name, data type, cell range and string
            // number.
            parameter_table.WriteRecIndication = (tagRecordIndicationEnum)(ocx.WriteRecIndication);
            parameter_table.WriteRecNode = ocx.WriteRecNode;
            parameter_table.WriteRecIODevice = ocx.WriteRecIODevice;
            //デバイス名が無い場合は渡ると不具合が発生するので
            //見えないように、値を渡さない
            if (ocx.WriteRecDevice != string.Empty)
            {
                // Skipped when empty, with the same rule as DeviceName: an earlier value stays in
                // the table.
                parameter_table.WriteRecDevice = ocx.WriteRecDevice;
            }
            parameter_table.WriteRecDataType = (tagDeviceTypeEnum)(ocx.WriteRecDataType);
            parameter_table.WriteRecCellRange = ocx.WriteRecCellRange;
            parameter_table.WriteRecStringNumber = ocx.WriteRecStringNumber;
            parameter_table.ReadRecIndication = (tagRecordIndicationEnum)(ocx.ReadRecIndication);
            parameter_table.ReadRecNode = ocx.ReadRecNode;
            parameter_table.ReadRecIODevice = ocx.ReadRecIODevice;
            //デバイス名が無い場合は渡ると不具合が発生するので
            //見えないように、値を渡さない
            if (ocx.ReadRecDevice != string.Empty)
            {
                // Skipped when empty, so the previous ReadRecDevice stays in parameter_table.
                parameter_table.ReadRecDevice = ocx.ReadRecDevice;
            }
            parameter_table.ReadRecDataType = (tagDeviceTypeEnum)(ocx.ReadRecDataType);
            parameter_table.ReadRecCellRange = ocx.ReadRecCellRange;
            parameter_table.ReadRecStringNumber = ocx.ReadRecStringNumber;
            parameter_table.GPLogDataType = (tagGPLogDataTypeEnum)(ocx.GPLogDataType);
            parameter_table.JpegNumber = ocx.JpegNumber;
            parameter_table.ItemNameUse = ocx.ItemNameUse;
            parameter_table.AlarmType = (tagAlarmTypeEnum)(ocx.AlarmType);
            parameter_table.NodeType = (NodeTypeNumber)(ocx.NodeType);
            parameter_table.FileNumberAppoint = (tagFileNumberAppointEnum)(ocx.FileNumberAppoint);
            parameter_table.FileNumber = ocx.FileNumber;
            parameter_table.FileNumberNode = ocx.FileNumberNode;
            parameter_table.FileNumberIODevice = ocx.FileNumberIODevice;
            //デバイス名が無い場合は渡ると不具合が発生するので
            //見えないように、値を渡さない
            if (ocx.FileNumberDevice != string.Empty)
            {
                // Skipped when empty, so the previous FileNumberDevice stays in parameter_table.
                parameter_table.FileNumberDevice = ocx.FileNumberDevice;
            }

            parameter_table.SamplingNumberAppoint = (tagFileNumberAppointEnum)(ocx.SamplingNumberAppoint);
            parameter_table.SamplingNumber = ocx.SamplingNumber;
            parameter_table.SamplingNumberNode = ocx.SamplingNumberNode;
            parameter_table.SamplingNumberIODevice = ocx.SamplingNumberIODevice;
            //デバイス名が無い場合は渡ると不具合が発生するので
            //見えないように、値を渡さない
            if (ocx.SamplingNumberDevice != string.Empty)
            {
                // Skipped when empty, so the previous SamplingNumberDevice stays in
                // parameter_table.
                parameter_table.SamplingNumberDevice = ocx.SamplingNumberDevice;
            }

            parameter_table.MergeWhenUpLoad = ocx.MergeWhenUpLoad;
            parameter_table.SPFuncKind = (tagSPFuncKindEnum)(ocx.SPFuncKind);
            parameter_table.SPFuncNode = ocx.SPFuncNode;
            parameter_table.SPFuncDataAxisRange = ocx.SPFuncDataAxisRange;
            parameter_table.SPFuncFirstDataCell = ocx.SPFuncFirstDataCell;
            parameter_table.SPFuncEndDataCell = ocx.SPFuncEndDataCell;
            parameter_table.SPFuncArrowWidth = ocx.SPFuncArrowWidth;
            parameter_table.SPFuncArrowLineKind = (tagSPFuncArrowLineKind)(ocx.SPFuncArrowLineKind);
            parameter_table.SPFuncArrowLineColor = ocx.SPFuncArrowLineColor;
            parameter_table.SPFuncArrowLineStyle = (tagSPFuncArrowLineStyle)(ocx.SPFuncArrowLineStyle);
            parameter_table.SPFuncPaveDirection = (tagSPFuncPaveDirection)(ocx.SPFuncPaveDirection);
            parameter_table.SPFuncArrowErace = ocx.SPFuncArrowErace;
            // After this last copy, the OCX object itself is kept in m_form_range_info.
            // GetReturnOCXParameter writes the dialog results onto it, and Dispose releases it.
            parameter_table.CellClear = ocx.CellClear;
            
            //参照渡しのパラメタを保存しておく
            m_form_range_info = ocx;
        }

        /// <summary>
        /// ダイアログのために必要な値をセットする
        /// </summary>
        /// <param name="property_name">プロパティ名</param>
        /// <param name="property_value">プロパティの値</param>
        public virtual void AddParameterString(string property_name, string property_value)
        {
            // Extra entries go into the same table that PShowDialog serializes, so they must be
            // added before PShowDialog runs to reach the dialog.
            parameter_table.AddParameter(property_name, property_value);
        }

        public virtual string GetParameterString(string property_name)
        {
            // Reads from response_table, which PShowDialog fills. Before a dialog has returned, or
            // for a missing name, the caller gets the default passed here, an empty string.
            return response_table.GetString(property_name, "");
        }

        /// <summary>
        /// ダイアログを表示します。
        /// </summary>
        public virtual int PShowDialog()
        {
            //他のインスタンスやOCXからも二回目のコールができないように
            //ロックをかける
            lock (RemoteLockManager.ConnectionLock)
            {
                // The Lock test runs under ConnectionLock, so two callers cannot both pass it at
                // once. A second call while a dialog is open fails with a RemotingException built
                // from a localized message. The lock is taken before the try, so a failed attempt
                // never reaches the finally block and cannot release a lock that another caller
                // holds.
                if (!RemoteLockManager.Lock())
                {
                    throw new RemotingException(RemoteBaseStringManager.GetString("VeldaLor.ProxyDialogControl.TwiceCall"));
                }
            }

            // Once Lock has succeeded, the finally block releases it on every exit, whether the
            // method returns normally or throws.
            try
            {
                //ハッシュテーブルの一部はメソッド内でチェックしているため、
                //セットしたパラメタとは別に再設定している
                SetBaseParameter();

                //送る値
                System.Collections.Hashtable ht = parameter_table.data_table;
                // The serialized hashtable includes the dialog class name that SetBaseParameter
                // has just added, together with every entry from SetParameter and
                // AddParameterString.
                byte[] send_data = HSerializer.ToByteBuffer(ht);
                // The native call takes the byte count as an unsigned 32-bit length.
                uint send_data_length = (uint)(send_data.Length);

                //ダイアログを作れたか？ 0:作成成功 0以外作成失敗
                UInt32 rtn = 0;
                // The native call fills this through the pointer passed below, and that value
                // decides how large the response buffer must be.
                UInt32 response_length = 0;

                //ダイアログ表示
                //バイト配列を送る
                unsafe
                {
                    // fixed pins send_data so the garbage collector cannot move it while the
                    // native code reads it through the raw pointer.
                    fixed (byte* p = &send_data[0])
                    {

                        // The native call receives the pointer and the byte count, returns a
                        // status, and writes the size of the response it holds into
                        // response_length.
                        rtn = DLLRunCallerW32.InvokeRemoteDialog(2, (System.IntPtr)p, send_data_length, (uint*)&response_length);
                    }
                }

                if (rtn != 0)
                {
                    // A nonzero status is put into the localized message and thrown, so nothing is
                    // read back. The finally block still releases the lock.
                    throw new RemotingException(RemoteBaseStringManager.GetString("VeldaLor.ProxyDialogControl.ProEasyInitFailed", rtn));
                }

                //レスポンス
                // 取得するデータのサイズの初期化
                byte[] response_array = new byte[response_length];

                //値を取得する
                try
                {
                    unsafe
                    {
                        // If the native side reported a length of 0, response_array is empty and
                        // taking the address of element 0 throws IndexOutOfRangeException. The
                        // catch below turns that into a RemotingException.
                        fixed (byte* p = &response_array[0])
                        {
                            // This must follow InvokeRemoteDialog, because it copies the held
                            // response into the buffer using the length that the earlier call
                            // reported.
                            DLLRunCallerW32.InvoeRemoteDialogGetResponseData((System.IntPtr)p, response_length);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // Any failure while reading the response, including the empty-buffer case, is
                    // rethrown as a RemotingException whose message carries the original exception
                    // text.
                    throw new RemotingException(RemoteBaseStringManager.GetString("VeldaLor.ProxyDialogControl.CannotGetResponse", e.ToString()));
                }
                
                //戻ったパラメタをセットする
                response_table.data_table = HSerializer.ToObject(response_array);

                //ダイアログ戻り値をセットする
                SetReturnParameter();

                //OCXのデータをセットする
                if (GetDialogRtn() == 1)
                {
                    // The OCX object is updated only when the return value is 1. Any other value,
                    // including 4 for a response with no return entry, leaves its properties as
                    // they were before the dialog.
                    GetReturnOCXParameter();
                }
            }
            finally
            {
                //ダイアログが終了したらリリースする
                lock (RemoteLockManager.ConnectionLock)
                {
                    // Released under the same ConnectionLock that guarded Lock, so the release
                    // cannot interleave with another caller's Lock test.
                    RemoteLockManager.Release();
                }
            }

            // Returns the value set by SetReturnParameter. For example, 1 means the OCX object has
            // been updated, and 4 means the response carried no return value.
            return GetDialogRtn();
        }

        /// <summary>
        /// OCXからExcelのアプリケーションポインタを受ける
        /// </summary>
        /// <param name="eapli"></param>
        public virtual void SetExcelApplication(object eapli)
        {
            // The Excel application reference is released as soon as it arrives, and nothing else
            // here holds on to it. A managed stand-in is no COM object and has nothing to release.
            if (Marshal.IsComObject(eapli))
            {
                Marshal.ReleaseComObject(eapli);
            }
        }

        /// <summary>
        /// OCXから渡されたデータをリリースする
        /// </summary>
        public virtual void Dispose()
        {
            // Releases the OCX data kept by SetParameter; GetReturnOCXParameter must not run after
            // this. Calling it before SetParameter passes null, which IsComObject rejects with
            // ArgumentNullException on .NET. A managed stand-in is no COM object and has nothing to release.
            if (Marshal.IsComObject(m_form_range_info))
            {
                Marshal.ReleaseComObject(m_form_range_info);
            }
        }
        
        #endregion

        #endregion
        
        #region ジェネラル

        //ベースのパラメタをセット
        protected void SetBaseParameter()
        {
            // Subclasses choose the dialog only through dialog_class_name. It is added here under
            // the ICBProxyStub.DialogClassName key just before serialization, so the class name is
            // always sent.
            this.parameter_table.AddParameter(ICBProxyStub.DialogClassName, dialog_class_name);
        }

        protected void SetReturnParameter()
        {
            // A response without the return-value key is treated as return value 4. For example, a
            // response holding only device fields gives dialog_rtn 4, and PShowDialog then skips
            // GetReturnOCXParameter.
            if(!this.response_table.data_table.Contains(ICBProxyStub.DialogRtn))
            {
                this.dialog_rtn = 4;
                return;
            }

            // Otherwise the value the dialog sent is taken as a 32-bit integer and stored as it
            // is.
            this.dialog_rtn = this.response_table.GetSystemInt32(ICBProxyStub.DialogRtn);
        }

        protected Int32 GetDialogRtn()
        {
            // Holds the value from the last PShowDialog that got as far as reading a response; it
            // is 0 on a new instance.
            return this.dialog_rtn;
        }

        protected void GetReturnOCXParameter()
        {
            // This reverses SetParameter, field by field, and needs m_form_range_info to be set,
            // so it depends on SetParameter having run. Unlike SetParameter, device names are
            // written back even when empty.
            m_form_range_info.NodeName = response_table.NodeName;
            m_form_range_info.IODeviceName = response_table.MachineName;
            m_form_range_info.DeviceName = response_table.DeviceName;
            // Enum results become Byte codes through unchecked casts, so only the low 8 bits
            // survive. For example, a value of 300 arrives as 44.
            m_form_range_info.DeviceType = (Byte)(response_table.DeviceType);
            m_form_range_info.DeviceNumber = response_table.DeviceNumber;
            // PaveDirection goes through Byte before widening to Int32, so it is also cut to
            // 0..255 even though the OCX property takes an Int32.
            m_form_range_info.PaveDirection = (Int32)(Byte)(response_table.PaveDirection);
            m_form_range_info.GRSymLayout = (Byte)(response_table.GRSymLayout);
            m_form_range_info.AddDeviceAddress = response_table.AddDeviceAddress;
            m_form_range_info.RawSpace = response_table.RawSpace;
            m_form_range_info.ColumnSpace = response_table.ColumnSpace;
            m_form_range_info.PaveLength = response_table.PaveLength;
            m_form_range_info.HeaderTimeStamp = response_table.HeaderTimeStamp;
            m_form_range_info.EndTimeStamp = response_table.EndTimeStamp;
            m_form_range_info.AddNodeName = response_table.AddNodeName;
            m_form_range_info.TimeLocation = (Byte)(response_table.TimeLocation);
            m_form_range_info.AreaCellRange = response_table.AreaCellRange;
            m_form_range_info.AliasUse = response_table.AliasUse;
            m_form_range_info.ReplaceRefBook = response_table.ReplaceRefBook;
            m_form_range_info.ReplaceRefCell = response_table.ReplaceRefCell;
            m_form_range_info.CellClsBehavior = (Byte)(response_table.CellClsBehavior);
            m_form_range_info.ReadTriggerCond = response_table.ReadTriggerCond;
            m_form_range_info.ReadTriggerIsActive = response_table.ReadTriggerIsActive;
            m_form_range_info.WriteTriggerCond = response_table.WriteTriggerCond;
            m_form_range_info.WriteTriggerIsActive = response_table.WriteTriggerIsActive;
            m_form_range_info.CellClsTriggerCond = response_table.CellClsTriggerCond;
            m_form_range_info.CellClsTriggerIsActive = response_table.CellClsTriggerIsActive;
            m_form_range_info.CellClsTriggerCond = response_table.CellClsTriggerCond;
            m_form_range_info.CellClsTriggerIsActive = response_table.CellClsTriggerIsActive;
            m_form_range_info.CellClsUse = response_table.CellClsUse;
            m_form_range_info.WriteRecIndication = (Byte)(response_table.WriteRecIndication);
            m_form_range_info.WriteRecNode = response_table.WriteRecNode;
            m_form_range_info.WriteRecIODevice = response_table.WriteRecIODevice;
            // Written unconditionally, so an empty name returned by the dialog overwrites the
            // OCX's value.
            m_form_range_info.WriteRecDevice = response_table.WriteRecDevice;
            m_form_range_info.WriteRecDataType = (Byte)(response_table.WriteRecDataType);
            m_form_range_info.WriteRecCellRange = response_table.WriteRecCellRange;
            m_form_range_info.WriteRecStringNumber = response_table.WriteRecStringNumber;
            m_form_range_info.ReadRecIndication = (Byte)(response_table.ReadRecIndication);
            m_form_range_info.ReadRecNode = response_table.ReadRecNode;
            m_form_range_info.ReadRecIODevice = response_table.ReadRecIODevice;
            m_form_range_info.ReadRecDevice = response_table.ReadRecDevice;
            m_form_range_info.ReadRecDataType = (Byte)(response_table.ReadRecDataType);
            m_form_range_info.ReadRecCellRange = response_table.ReadRecCellRange;
            m_form_range_info.ReadRecStringNumber = response_table.ReadRecStringNumber;
            m_form_range_info.GPLogDataType = (Byte)(response_table.GPLogDataType);
            m_form_range_info.JpegNumber = response_table.JpegNumber;
            m_form_range_info.ItemNameUse = response_table.ItemNameUse;
            m_form_range_info.AlarmType = (Byte)(response_table.AlarmType);
            m_form_range_info.NodeType = (Byte)(response_table.NodeType);
            m_form_range_info.FileNumberAppoint = (Byte)(response_table.FileNumberAppoint);
            m_form_range_info.FileNumber = response_table.FileNumber;
            m_form_range_info.FileNumberNode = response_table.FileNumberNode;
            m_form_range_info.FileNumberIODevice = response_table.FileNumberIODevice;
            m_form_range_info.FileNumberDevice = response_table.FileNumberDevice;

            //サンプリング数
            m_form_range_info.SamplingNumberAppoint = (Byte)(response_table.SamplingNumberAppoint);
            // The sampling-number group is returned the same way as the file-number group above
            // it: count, node, I/O device and device name.
            m_form_range_info.SamplingNumber = response_table.SamplingNumber;
            m_form_range_info.SamplingNumberNode = response_table.SamplingNumberNode;
            m_form_range_info.SamplingNumberIODevice = response_table.SamplingNumberIODevice;
            m_form_range_info.SamplingNumberDevice = response_table.SamplingNumberDevice;

            //データを結合して収集する/しない
            m_form_range_info.MergeWhenUpLoad = response_table.MergeWhenUpLoad;

            //SP関数グラフ用
            m_form_range_info.SPFuncKind = (Byte)(response_table.SPFuncKind);
            m_form_range_info.SPFuncNode = response_table.SPFuncNode;
            m_form_range_info.SPFuncDataAxisRange = response_table.SPFuncDataAxisRange;
            m_form_range_info.SPFuncFirstDataCell = response_table.SPFuncFirstDataCell;
            m_form_range_info.SPFuncEndDataCell = response_table.SPFuncEndDataCell;
            m_form_range_info.SPFuncArrowWidth = response_table.SPFuncArrowWidth;
            m_form_range_info.SPFuncArrowLineKind = (Byte)(response_table.SPFuncArrowLineKind);
            // Here the colour is cast to Int32 on the way back, while SetParameter copied it
            // across without a cast.
            m_form_range_info.SPFuncArrowLineColor = (Int32)(response_table.SPFuncArrowLineColor);
            m_form_range_info.SPFuncArrowLineStyle = (Byte)(response_table.SPFuncArrowLineStyle);
            m_form_range_info.SPFuncPaveDirection = (Byte)(response_table.SPFuncPaveDirection);
            // This and CellClear are the last fields written, which finishes copying back every
            // group that SetParameter sent.
            m_form_range_info.SPFuncArrowErace = response_table.SPFuncArrowErace;

            //セルクリア
            m_form_range_info.CellClear = response_table.CellClear;

        }

        #endregion
    }
}
