using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using ObsaTia.Data;

namespace ObsaTia.Class
{
    // A second, unused ShortPLCInfo; the one built is in Data.cs.
#if SHORTPLCINFO_SECOND_COPY
    public struct ShortPLCInfo
    {
        public uint p_hPLCTblforAGP;
        public short mnt_type_id;
        public short model_id;
        public uint device_string_entry_count;
    };
#endif

    public class UnManageDLLCaller
    {
        private static APSTLw.Lw lw = new APSTLw.Lw("UnManageDLLCaller");
        private const byte btCalledByStudio = 0;
        public static ArrayList m_alNodeIDList = new ArrayList();
        public static TransferNodeList[] m_saTransfer;
        public static bool m_bStatus = false;

        public static string InvalidAddressString = StringManager.GetString(APSTEnv.SMK.UnknownAddressMark);

        public static bool FTP_TransferPassiveMode = true;
        public static bool FPT_PLCCheck = true;

        #region ProEasyライブラリ関連
        public static bool InitializeProEasy()
        {
            try
            {
                long ulEasyRet;
                ulEasyRet = LibWrap.InitProEasy();
                if (0 != ulEasyRet)
                {
                    MessageManager.ProEasyErrorMessage("InitProEasy", (int)ulEasyRet);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.DllNotFoundException e)
            {
                MessageManager.ErrorMessage(APSTEnv.SMK.Pro_Studio, APSTEnv.MMK.COM_DLL_LOAD_ERROR, e.Message);
                return false;
            }
            catch
            {
                MessageManager.ErrorMessage(APSTEnv.SMK.Pro_Studio, APSTEnv.MMK.NOT_DEFINE_ERROR);
                return false;
            }
        }
        public static bool InitializeProEasyDLLRun()
        {
            try
            {
                ushort owOption = 2;
                
                uint uiEasyRet;
                uiEasyRet = LibWrap.PSTDLLRunAttach(ref owOption);
                if (0 != uiEasyRet)
                {
                    MessageManager.ProEasyErrorMessage("PSTDLLRunAttach", (int)uiEasyRet);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.DllNotFoundException e)
            {
                MessageManager.ErrorMessage (APSTEnv.SMK.Pro_Studio, APSTEnv.MMK.COM_DLL_LOAD_ERROR, e.Message);
                return false;
            }
            catch
            {
                MessageManager.ErrorMessage (APSTEnv.SMK.Pro_Studio, APSTEnv.MMK.NOT_DEFINE_ERROR);
                return false;
            }
        }
        public static void DisposeProEasy()
        {
            try
            {
                LibWrap.EndProEasy();
            }
            catch(Exception ex)
            {
                APSTLw.Lw.Dummy(ex);
            }
        }
        public static bool IsProServerRunning()
        {
            string wsGetNPJPath;
            int iGetBuildNo;

            wsGetNPJPath = "";
            iGetBuildNo = 0;

            return IsProServerRunning(out wsGetNPJPath, out iGetBuildNo);
        }

        public static bool IsProServerRunning(out string szPath, out int iBuild)
        {
            UInt32 dwBuild=0;
            StringBuilder szBuffer = new StringBuilder(2048);
            uint ret = LibWrap.GetProServerLoadedNPJPathW(szBuffer,out dwBuild);
            szPath = szBuffer.ToString();
            iBuild = (int)dwBuild;
            if (ret == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ProServerLoadNetworkProject(string project_file_path, bool bReset, ref int err_code)
        {
            try
            {
                APSTEnv.theApp.Disable();
                int iEasyRet = LibWrap.EasyLoadNetworkProjectWithErrorMessageW(project_file_path);
                if (iEasyRet == 0)
                {
                    return true;
                }
                else
                {
                    err_code = iEasyRet;
                    return false;
                }
            }
            finally
            {
                APSTEnv.theApp.Enable();
            }
        }
        #endregion

        #region AGPライブラリ関連
        public static void GetAGPEditorDriverDir(out string EdDrvDir)
        {
            StringBuilder pcDirPath = new StringBuilder(8192);
            LibWrap.GetAGPEditorDriverDirW(pcDirPath);
            EdDrvDir = pcDirPath.ToString();
        }

        public static uint GetAGPPLCCount()
        {
            return LibWrap.GetAGP_PLCCountW();
        }
        public static bool IsMtoMDriver(string DLLName)
        {
            uint uiPLCHandleEx = LibWrap.DllNameToPLCHandleExW(DLLName);
            if (uiPLCHandleEx == 0)
            {
                return false;
            }
            return LibWrap.IsAGPMtoM(uiPLCHandleEx);
        }

        public static string GetDLLName(T_NodeProperty np, int MachineID)
        {
            string DLLName = "";
            switch (np.NodeType)
            {
                case 0:
                    DLLName = ">PS";
                    break;
                case 2:
                    DLLName = T_ConnectDriver.GetDLLName(np.ID);
                    break;
                case 1:
                    if (MachineID.Equals(-1))
                    {
                        DLLName = ">AGP";
                    }
                    else
                    {
                        T_ConnectPLC tCP = new T_ConnectPLC();
                        tCP.SetRow(MachineID);
                        if (tCP.Row != null)
                        {
                            DLLName = T_ConnectDriver.GetDLLName(tCP.NodeID, tCP.ConnectNumber);
                        }
                    }
                    break;
            }
            return DLLName;
        }

        public static string GetDLLName(int NodeID, int MachineID)
        {
            string DLLName = "";
            T_NodeProperty tNode = new T_NodeProperty();
            tNode.SetRow(NodeID);
            if (tNode.Row != null)
            {
                DLLName = GetDLLName(tNode, MachineID);
            }
            return DLLName;
        }

        public static uint GetAGPInternalModelW(string DLLName, int iModel, int iExtFileID,int iTagFileID, string wsSystemDev, ref ushort owInternalModel)
        {
            uint uiPLCHandleEx;
            uiPLCHandleEx = LibWrap.DllNameToPLCHandleExW(DLLName);
            if (uiPLCHandleEx == 0)
            {
                return 0;
            }


            PDrvConPoint tPDrvConPoint = new PDrvConPoint(iExtFileID, (ushort)iModel, iTagFileID);
            

            uint uiERR;
            uiERR = LibWrap.GetATHeaderW(uiPLCHandleEx, ref tPDrvConPoint, wsSystemDev, ref owInternalModel, true);
            return uiERR;
        }

        public static uint GetAGPInternalModelW(string DLLName, PDrvConPoint pdcp, string wsSystemDev, ref ushort owInternalModel)
        {
            uint uiPLCHandleEx;
            uiPLCHandleEx = LibWrap.DllNameToPLCHandleExW(DLLName);
            if (uiPLCHandleEx == 0)
            {
                return 0;
            }

            uint uiERR;
            uiERR = LibWrap.GetATHeaderW(uiPLCHandleEx, ref pdcp, wsSystemDev, ref owInternalModel, true);
            return uiERR;
        }


        public static uint GetTdaAT_ReadSizeW(uint dllhandle, int iModel, int iExtFileID,int iTagFileID, string wsDevAddress, ref TdaAT_ReadSize owTdaAT_ReadSize)
        {
            if (dllhandle == 0)
            {
                return 0;
            }
            ushort owInternalModel = 0;

            uint iRet;
            PDrvConPoint tPDrvConPoint = new PDrvConPoint(iExtFileID, (ushort)iModel, iTagFileID);
            iRet = LibWrap.GetATHeaderW(dllhandle, ref tPDrvConPoint, wsDevAddress, ref owInternalModel, true);
            if(0==iRet)
            {
                // Keeps only the bits under mask 0x0700 of the internal model as the read size.
                // Example: an internal model of 0x0312 gives 0x0300. The value is not shifted, so
                // the enum values must sit in those same bit positions.
                owTdaAT_ReadSize = (TdaAT_ReadSize)(ushort)(owInternalModel & 0x0700);
            }
            return iRet;
        }
        public static uint GetTdaAT_ReadSizeW(string DLLName, int iModel, int iExtFileID, int iTagFileID, string wsDev, ref TdaAT_ReadSize owTdaAT_ReadSize)
        {
            return GetTdaAT_ReadSizeW(DLLName, iModel, iExtFileID, iTagFileID, wsDev, ref owTdaAT_ReadSize, true);
        }


        public static uint GetTdaAT_ReadSizeW(string DLLName, int iModel, int iExtFileID,int iTagFileID, string wsDev, ref TdaAT_ReadSize owTdaAT_ReadSize, bool bCheckPair)
        {
            uint uiPLCHandleEx;
            uiPLCHandleEx = LibWrap.DllNameToPLCHandleExW(DLLName);
            if (uiPLCHandleEx == 0)
            {
                return 0;
            }

            ushort owInternalModel = 0;

            uint iRet;
            PDrvConPoint tPDrvConPoint = new PDrvConPoint(iExtFileID, (ushort)iModel, iTagFileID);
            iRet = LibWrap.GetATHeaderW(uiPLCHandleEx, ref tPDrvConPoint, wsDev, ref owInternalModel, bCheckPair);

            if (0 == iRet)
            {
                // Same masking as the handle overload. The read size is only written when the
                // header call returns 0; otherwise the caller's value is left as it was.
                owTdaAT_ReadSize = (TdaAT_ReadSize)(ushort)(owInternalModel & 0x0700);
            }
            return iRet;
        }

        public static bool IsDeviceString(string DLLName, byte NodeType, int MachineID, Int16 DataType, string Device, PDrvConPoint pDrvConPoint)
        {
            uint uiPLCHandleEx;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return false;
            }
            // Read as "(Device != "" && DataType == 0) || Device == """. An empty device, or a
            // type of 0, counts as valid without asking the driver, so blank fields pass
            // validation.
            if (Device != "" && DataType == 0 || Device == "")
            {
                return true;
            }
            return LibWrap.IsDeviceStringExW(uiPLCHandleEx, ref pDrvConPoint, (ushort)DataType, Device);
        }

        public static bool GetFairDeviceString(T_Symbol target_symbol, string cur_device, out string out_fair_device)
        {
            string fair_device = (string)cur_device.Clone();
            if(FairDeviceStringExW(target_symbol.GetDLLName(), target_symbol.NodeType, target_symbol.MachineID, (short)target_symbol.DataType, cur_device, target_symbol.DriverConnectPoint, out fair_device))
            {
                out_fair_device = fair_device;
                return true;
            }
            out_fair_device = cur_device;
            return false;
        }

        public static string GetFairDeviceString(T_Symbol target_symbol, string cur_device)
        {
            string fair_device = (string)cur_device.Clone();
            if(FairDeviceStringExW(target_symbol.GetDLLName(), target_symbol.NodeType, target_symbol.MachineID, (short)target_symbol.DataType, cur_device, target_symbol.DriverConnectPoint, out fair_device))
            {
                return fair_device;
            }
            return cur_device;
        }

        public static string GetFairDeviceString(T_Symbol target_symbol)
        {
            string fair_device = target_symbol.Device;
            if(FairDeviceStringExW(target_symbol.GetDLLName(), target_symbol.NodeType, target_symbol.MachineID, (short)target_symbol.DataType, target_symbol.Device, target_symbol.DriverConnectPoint, out fair_device))
            {
                return fair_device;
            }
            return target_symbol.Device;
        }

        public static bool FairDeviceStringExW( string DLLName, byte NodeType, int MachineID,
            Int16 DataType, string Device, PDrvConPoint driver_connect_point, out string FairDevice)
        {
            uint uiPLCHandleEx;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            // Set before any early return, so the out value always holds at least the original
            // device string.
            FairDevice = Device;
            if (uiPLCHandleEx == 0)
            {
                return false;
            }
            // Same short-circuit as IsDeviceString. On this path FairDevice keeps the input
            // unchanged and the result is true.
            if (Device != "" && DataType == 0 || Device == "")
            {
                return true;
            }
            StringBuilder pcFairDevice = new StringBuilder(257);
            bool fCheck = LibWrap.FairDeviceStringExW(uiPLCHandleEx,
                ref driver_connect_point,
                (ushort)DataType, Device, pcFairDevice);
            if (fCheck)
            {
                FairDevice = pcFairDevice.ToString();
            }
            return fCheck;
        }

        public static bool IsDeviceBetween(string DLLName, byte NodeType, int MachineID, Int16 DataType, PDrvConPoint driver_connect_point,
            string StartDevice, string EndDevice,string CheckDevice)
        {
            uint uiPLCHandleEx;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return false;
            }
            // Unlike the other checks, only a non-empty start device with type 0 skips the driver.
            // An empty start device still goes to the native range check.
            if (StartDevice != "" && DataType == 0)
            {
                return true;
            }
            return LibWrap.IsDeviceBetween(uiPLCHandleEx,
                ref driver_connect_point,
                (ushort)DataType,StartDevice,EndDevice, CheckDevice);
        }

        public static uint GetDeviceType(string DLLName, T_NodeProperty t_node, int MachineID, Int16 DataType, PDrvConPoint driver_connect_point, out string Device)
        {
            Device = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx;
            GetHandle(DLLName, t_node.NodeType, MachineID, out uiPLCHandleEx);

            if (uiPLCHandleEx == 0)
            {
                return 1;
            }

            // For the built-in node handles, with MachineID -1, the model comes from the node row
            // and overrides the model field of the caller's connect point copy.
            if (-1 == MachineID)
            {
                driver_connect_point.m_wModel = (ushort)t_node.InternalModel;
            }
            StringBuilder pwcDeviceTypeList;
            pwcDeviceTypeList = new StringBuilder(769);

            uiRet = LibWrap.GetDeviceTypesW(uiPLCHandleEx,
                ref driver_connect_point,
                (ushort)DataType, pwcDeviceTypeList);

            if (uiRet == 0)
            {
                Device = pwcDeviceTypeList.ToString();
                // The native list is tab separated and may end in tabs. Trailing tabs are stripped
                // so that a later Split('\t') gives no empty last entries.
                while (Device.EndsWith("\t"))
                {
                    Device = Device.Substring(0, Device.Length - 1);
                }
            }
            return uiRet;
        }


        public static uint GetStructMemberName(string DLLName, byte NodeType, int MachineID,
            Int16 DataType, string sDeviceType, out string sMember)
        {
            sMember = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx = 0;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }
            StringBuilder pwcStructMembers = new StringBuilder(769);
            uiRet = LibWrap.GetStructMemberNamesW(uiPLCHandleEx, sDeviceType, pwcStructMembers, (ushort)DataType);
            if (uiRet == 0)
            {
                sMember = pwcStructMembers.ToString();
                while (sMember.EndsWith("\t"))
                {
                    sMember = sMember.Substring(0, sMember.Length - 1);
                }
            }
            return uiRet;
        }

        public static uint GetDeviceGap(string DLLName, byte NodeType, int MachineID, Int16 DataType,
            string Device, string EndDevice,PDrvConPoint driver_connect_point, out ushort DownCount, out ushort UpCount)
        {
            DownCount = 0;
            UpCount = 0;
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx = 0;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }
            if (DataType == 0)
            {
                return 1;
            }

            uiRet = LibWrap.GetDeviceGapExW(uiPLCHandleEx, ref driver_connect_point, ( ushort)DataType, Device, EndDevice, out DownCount, out UpCount);
            return uiRet;
        }

        public static bool IsMachineMode(string DLLName, byte NodeType, int MachineID,
            PDrvConPoint DriverConnectionPoint, out int MinNo, out int MaxNo)
        {
            MinNo = 0;
            MaxNo = 0;
            uint uiPLCHandleEx;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);

            if (uiPLCHandleEx == 0)
            {
                return false;
            }
            return LibWrap.PS4_IsMachineMode(uiPLCHandleEx, ref DriverConnectionPoint, out MinNo,out MaxNo);
        }

        public static uint SplitDevice(string DLLName, byte NodeType, int MachineID, Int16 DataType, string Device, 
            PDrvConPoint driver_connect_point, out string Devname, out string DevAddr, out string Mchno, out string Member)
        {
            Devname = "";
            DevAddr = "";
            Mchno = "";
            Member = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx = 0;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }

            StringBuilder pcDevName = new StringBuilder(257);
            StringBuilder pcDevAddr = new StringBuilder(257);
            StringBuilder pwcMchNo = new StringBuilder(257);
            StringBuilder pwcMember = new StringBuilder(257);
            uiRet = LibWrap.PS4_SplitDevAddrW(uiPLCHandleEx, 
                                                ref driver_connect_point,
                                                (ushort)DataType, Device,
                                                pcDevName,
                                                pcDevAddr,
                                                pwcMchNo,
                                                pwcMember
                                               );
            if (uiRet == 0)
            {
                Devname = pcDevName.ToString();
                DevAddr = pcDevAddr.ToString();
                Mchno = pwcMchNo.ToString();
                Member = pwcMember.ToString();
            }
            return uiRet;
        }

        public static uint MargeDevice(string DLLName, byte NodeType, int MachineID, Int16 DataType, 
            PDrvConPoint driver_connect_point, out string Device,string Devname, string DevAddr, string Mchno, string Member)
        {
            Device = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx = 0;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }

            StringBuilder pcDevice = new StringBuilder(257);
            uiRet = LibWrap.PS4_MergeDevAddrW(uiPLCHandleEx,
                                                ref driver_connect_point,
                                                (ushort)DataType,
                                                pcDevice,
                                                Devname, DevAddr,Mchno,Member
                                               );
            if (uiRet == 0)
            {
                Device = pcDevice.ToString();
            }
            return uiRet;
        }

        public static uint GetEndDevice(string DLLName, byte NodeType, int MachineID,
            Int16 DataType, string Device, int Count, int InternalModel,out string EndDevice)
        {
            // A count of 0 returns the start device with no native call, so even an invalid handle
            // gives success here.
            if (Count == 0)
            {
                EndDevice = Device;
                return 0;
            }
            EndDevice = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx;

            PDrvConPoint pDrvConPoint = new PDrvConPoint(0, 0, 0);
            GetHandle(DLLName, NodeType, MachineID, InternalModel, out uiPLCHandleEx, out pDrvConPoint);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }
            StringBuilder pcEndDevice = new StringBuilder(257);

            // Data type 512 is passed to the end-device call as type 6. Other types go through
            // unchanged.
            if (DataType == 512)
            {
                DataType = 6;
            };

            uiRet = LibWrap.GetEndDeviceStringExW(uiPLCHandleEx, ref pDrvConPoint, (ushort)DataType, Device, pcEndDevice, (uint)Count);
            if (uiRet == 0)
            {
                EndDevice = pcEndDevice.ToString();
            }
            return uiRet;
        }

        public static uint GetNextDevice(string DLLName, byte NodeType, int MachineID, Int16 DataType, string Device, int Count, int InternalModel,out string NextDevice)
        {
            if (Count == 0)
            {
                NextDevice = Device;
                return 0;
            }
            NextDevice = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx;
            PDrvConPoint pDrvConPoint = new PDrvConPoint(0, 0, 0);

            GetHandle(DLLName, NodeType, MachineID, InternalModel, out uiPLCHandleEx, out pDrvConPoint);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }
            StringBuilder pcNextDevice = new StringBuilder(257);

             uiRet = LibWrap.GetNextDeviceStringExW(uiPLCHandleEx, ref pDrvConPoint, (ushort)DataType, Device, pcNextDevice, (uint)Count);
             NextDevice = pcNextDevice.ToString();
             // The native return code is discarded and success is always reported. A failed lookup
             // shows only as whatever text the buffer holds.
             uiRet = 0;
            return uiRet;
        }

        public static uint GetNextDevice(uint handle, PDrvConPoint driver_connect_point, Int16 DataType, string Device, int Count,out string NextDevice)
        {
            if (Count == 0)
            {
                NextDevice = Device;
                return 0;
            }
            NextDevice = "";
            UInt32 uiRet = 0;

            StringBuilder pcNextDevice = new StringBuilder(257);

            uiRet = LibWrap.GetNextDeviceStringExW(handle, ref driver_connect_point, (ushort)DataType, Device, pcNextDevice, (uint)Count);
            NextDevice = pcNextDevice.ToString();
            // As in the other overload, the native status is overwritten with 0.
            uiRet = 0;

            return uiRet;
        }

        public static uint GetNextDeviceList(string DLLName, byte NodeType, int MachineID, Int16 DataType,
            string Device, string CountOrDevice, PDrvConPoint driver_connect_point, out string NextDevice,out string BitOffset)
        {
            NextDevice = "";
            BitOffset = "";
            UInt32 uiRet = 0;
            UInt32 uiPLCHandleEx;
            GetHandle(DLLName, NodeType, MachineID, out uiPLCHandleEx);
            if (uiPLCHandleEx == 0)
            {
                return 1;
            }

            StringBuilder pcNextDevice = new StringBuilder(266);
            StringBuilder pcBitOffset = new StringBuilder(17024);

            // The string "0" is sent as a count of "1" for the bit-offset list, and the next
            // device becomes "+ " followed by the start device. Any other value, including a
            // device name, is passed on as given.
            if (CountOrDevice != "0")
            {
                uiRet = LibWrap.GetNextDeviceListExW(uiPLCHandleEx,
                                                     ref driver_connect_point,
                                                     (ushort)DataType, Device, CountOrDevice, pcNextDevice, pcBitOffset);
                NextDevice = pcNextDevice.ToString();
                BitOffset = pcBitOffset.ToString();
                while (BitOffset.EndsWith("\t"))
                {
                    BitOffset = BitOffset.Substring(0, BitOffset.Length - 1);
                }
                // Native status is ignored on this branch, and also on the "0" branch below. The
                // method returns nonzero only when no handle is found.
                uiRet = 0;
                return uiRet;
            }
            else
            {
                uiRet = LibWrap.GetNextDeviceListExW(uiPLCHandleEx, 
                                                     ref driver_connect_point,
                                                     (ushort)DataType, Device, "1", pcNextDevice, pcBitOffset);
                NextDevice = "+ " + Device;
                BitOffset = pcBitOffset.ToString();
                while (BitOffset.EndsWith("\t"))
                {
                    BitOffset = BitOffset.Substring(0, BitOffset.Length - 1);
                }
                uiRet = 0;
                return uiRet;
            }
        }

        public static uint GetPS4PLCCount()
        {
            return LibWrap.GetPS4_PLCCountW();
        }
        public static uint GetPS4PLCInfo(uint index, ref uint handle, ref string MakerName,
            ref string DriverName, ref string DllName, ref ushort StringMode, 
            ref ushort PortSIO, ref ushort PortTCP, ref ushort PortUDP, ref ushort PortGMU, ref ushort PortUSB)
        {
            uint uiRet;
            PLCInfoW info;
            info.m_hPLCTblforAGP = 0;
            // Strings are pre-sized to 257 characters so the marshalled struct has room for the
            // native text fields. Keep these sizes equal to the struct declaration.
            info.m_wsMakerName = new String('\0', 257);
            info.m_wsDriverName = new String('\0', 257);
            info.m_wsDllName = new String('\0', 257);
            info.m_wStringMode = 0;
            info.m_wPortSIO = 0;
            info.m_wPortTCP = 0;
            info.m_wPortUDP = 0;
            info.m_wPortGMU = 0;
            info.m_wPortUSB = 0;

            info.m_bIsSoftPLC = 0;
            info.m_bUseUSBSIO422 = 0;
            info.m_bCanExpand = 0;
            info.m_bReserve = 0;
            info.m_wPortSIO_EX = 0;
            info.m_wPortTCP_EX = 0;
            info.m_wPortUDP_EX = 0;
            info.m_wPortGMU_EX = 0;
            info.m_wPortUSB_EX = 0;

            uiRet = LibWrap.GetPS4_PLCInfoW(index, ref info);
            if (uiRet == 0)
            {
                handle = info.m_hPLCTblforAGP;
                MakerName = info.m_wsMakerName;
                DriverName = info.m_wsDriverName;
                DllName = info.m_wsDllName;
                StringMode = info.m_wStringMode;
                PortSIO = info.m_wPortSIO;
                PortTCP = info.m_wPortTCP;
                PortUDP = info.m_wPortUDP;
                PortGMU = info.m_wPortGMU;
                PortUSB = info.m_wPortUSB;
            }
            return uiRet;
        }
        public static uint GetAGPPLCInfo(uint index, ref uint handle, ref string MakerName,
            ref string DriverName, ref string DllName, ref ushort StringMode, ref ushort PortSIO,
            ref ushort PortTCP, ref ushort PortUDP, ref ushort PortGMU, ref ushort PortUSB, 
            ref bool IsSoftPLC, ref bool UseUSBSIO422, ref bool CanDeviceCountExpand,
            ref ushort PortSIO_EX, ref ushort PortTCP_EX, ref ushort PortUDP_EX, ref ushort PortGMU_EX, ref ushort PortUSB_EX)
        {
            uint uiRet;
            PLCInfoW info;
            info.m_hPLCTblforAGP = 0;
            info.m_wsMakerName = new String('\0', 257);
            info.m_wsDriverName = new String('\0', 257);
            info.m_wsDllName = new String('\0', 257);
            info.m_wStringMode = 0;
            info.m_wPortSIO = 0;
            info.m_wPortTCP = 0;
            info.m_wPortUDP = 0;
            info.m_wPortGMU = 0;
            info.m_wPortUSB = 0;

            info.m_bIsSoftPLC = 0;
            info.m_bUseUSBSIO422 = 0;
            info.m_bCanExpand = 0;
            info.m_bReserve = 0;
            info.m_wPortSIO_EX = 0;
            info.m_wPortTCP_EX = 0;
            info.m_wPortUDP_EX = 0;
            info.m_wPortGMU_EX = 0;
            info.m_wPortUSB_EX = 0;

            uiRet = LibWrap.GetAGP_PLCInfoW(index, ref info);
            if (uiRet == 0)
            {
                handle = info.m_hPLCTblforAGP;
                MakerName = info.m_wsMakerName;
                DriverName = info.m_wsDriverName;
                DllName = info.m_wsDllName;
                StringMode = info.m_wStringMode;
                PortSIO = info.m_wPortSIO;
                PortTCP = info.m_wPortTCP;
                PortUDP = info.m_wPortUDP;
                PortGMU = info.m_wPortGMU;
                PortUSB = info.m_wPortUSB;

                PortSIO_EX = info.m_wPortSIO_EX;
                PortTCP_EX = info.m_wPortTCP_EX;
                PortUDP_EX = info.m_wPortUDP_EX;
                PortGMU_EX = info.m_wPortGMU_EX;
                PortUSB_EX = info.m_wPortUSB_EX;
                
                // The native struct carries these flags as bytes. Any nonzero value is treated as
                // true.
                if(info.m_bIsSoftPLC != 0)
	                IsSoftPLC = true;
                else 
	                IsSoftPLC = false;
                if(info.m_bUseUSBSIO422 != 0)
	                UseUSBSIO422 = true;
                else
	                UseUSBSIO422 = false;
                if(info.m_bCanExpand != 0)
	                CanDeviceCountExpand = true;
                else
	                CanDeviceCountExpand = false;
            }
            return uiRet;
        }
        #endregion

        #region アタッチメントライブラリ関連
        public static uint GetAttachmentCount()
        {
            return LibWrap.GetAttachmentCountW();
        }
        [Obsolete("このオーバーロードは使用中止")]
        public static uint GetAttachmentInfo(uint index, ref string Name, ref string ContentsName)
        {
            uint uiRet;
            AttachmentInfoW info;
            info.m_wsAttachmentObject = new string('\0', 257);
            info.m_wsAttachmentTitle = new string('\0', 257);
            info.m_iLegacy = 0;
            info.m_dwFlags = 0;

            uiRet = LibWrap.GetAttachmentInfoW(index, ref info);
            if (uiRet == 0)
            {
                Name = info.m_wsAttachmentObject;
                ContentsName = info.m_wsAttachmentTitle;
            }
            return uiRet;
        }
        public static uint GetAttachmentInfo(uint index, ref string Name, ref string ContentsName, ref UInt32 ContentsFlags)
        {
            uint uiRet;
            AttachmentInfoW info;
            info.m_wsAttachmentObject = new string('\0', 257);
            info.m_wsAttachmentTitle = new string('\0', 257);
            info.m_iLegacy = 0;
            info.m_dwFlags = 0;

            uiRet = LibWrap.GetAttachmentInfoW(index, ref info);
            if (uiRet == 0)
            {
                Name = info.m_wsAttachmentObject;
                ContentsName = info.m_wsAttachmentTitle;
                ContentsFlags = info.m_dwFlags;
            }
            return uiRet;
        }
        public static uint GetAttachmentInfo(uint index, ref string Name, ref string ContentsName, ref int LegacyNumber)
        {
            uint uiRet;
            AttachmentInfoW info;
            info.m_wsAttachmentObject = new string('\0', 257);
            info.m_wsAttachmentTitle = new string('\0', 257);
            info.m_iLegacy = 0;
            info.m_dwFlags = 0;

            uiRet = LibWrap.GetAttachmentInfoW(index, ref info);
            if (uiRet == 0)
            {
                Name = info.m_wsAttachmentObject;
                ContentsName = info.m_wsAttachmentTitle;
                LegacyNumber = info.m_iLegacy;
            }
            return uiRet;
        }

        public static uint GetActionParameter(string AttachmentObject, ref string ActionName,ref string Parameter, ref UInt16 DataType, System.Windows.Forms.Form formParent)
        {
            //dictionary アイテムの解放
            APSTManager.MDC.DriverAllRelease();

            if (formParent != null)
            {
                // The parent is disabled while the modal sheet runs and re-enabled afterwards. If
                // the call throws, the form stays disabled, because there is no finally.
                formParent.Enabled = false;//markup dialog をブロック
            }

            uint uiRet;
            if( T_ActionContents.IsUseSeparateThread(AttachmentObject) )
            {
                ActionParamterThread apt = new ActionParamterThread();
                uiRet = apt.Go(AttachmentObject, ref ActionName, ref Parameter, ref DataType);
            }
            else
            {
                // The buffer is sized from the column length of the action list plus one for the
                // terminator, so the returned name fits that column.
                StringBuilder sbActionName = new StringBuilder(TableManager.NPJTables.ActionList.Columns[2].MaxLength + 1);
                IntPtr pcParam;
                pcParam = (IntPtr)0;
                uiRet = LibWrap.ActionParameterSheetW(AttachmentObject, ActionName, sbActionName, Parameter, out pcParam, ref DataType);
                ActionName = sbActionName.ToString();
                // The native buffer is copied into a managed string first and then freed with the
                // library's own release call. Reversing these two steps would read freed memory.
                Parameter = Marshal.PtrToStringUni(pcParam);
                LibWrap.FreeActionParameterWorkW(pcParam);
            }

            if (formParent != null)
            {
                formParent.Enabled = true;
            }
            return uiRet;
        }
        #endregion 

        #region 共通ライブラリ関連
        public static bool NameCheck(string szName)
        {
            return LibWrap.IsName(szName);
        }
        public static bool CommentCheck(string szComment)
        {
            // An empty comment is always accepted.
            if (szComment == "") { return true; }
            char[] charComment = szComment.ToCharArray();
            string sComment = new string(ObsaTia.Data.StringOperator.ProhibitionComment);
            // Each character must be outside the prohibited set and also be accepted by the native
            // character check. The first failure rejects the whole comment.
            for (int i = 0; i < charComment.Length; i++)
            {
                if (sComment.IndexOf(charComment[i]) != -1)
                    return false;
                if (!LibWrap.IsCommentChar(charComment[i]))
                    return false;
            }
            return true;
        }
        #endregion 共通ライブラリ関連

        #region 公開関数

        public static int[] FindNode()
        {
            // Returns a fresh array of ten zeros and does no search.
            return new int[10];
        }

        // ノード検索

        public static int FindNode3(IntPtr hProServer, out uint uiNodeCount, out uint[] uiIPAdrs, out ushort[] owFoundPorts)
        {
            uiNodeCount = 0;
            // The arrays are fixed at 1024 entries for the native call to fill. The node count
            // must not exceed this size.
            uiIPAdrs = new uint[1024];
            owFoundPorts = new ushort[1024];

            uint ret;
            if (IntPtr.Zero == hProServer)
            {
                ret = LibWrap.EasyFindNode3(out uiNodeCount, uiIPAdrs, owFoundPorts);
            }
            else
            {
                ret = LibWrap.EasyFindNode3M(hProServer, out uiNodeCount, uiIPAdrs, owFoundPorts);
            }
            // On failure the count is forced to 0, so callers that loop over the count read
            // nothing.
            if (ret != 0)
            {
                uiNodeCount = 0;
            }
            return ( int)ret;
        }
        #endregion
        #region 非公開関数
        private static  void GetHandle(string DLLName, byte NodeType, int MachineID, 
            int InnerModel,out uint handle, out PDrvConPoint driver_connect_point)
        {
            handle = 0;
            driver_connect_point = new PDrvConPoint(0,0,0);

            // MachineID -1 on a node that is not type 2 selects the built-in ">PS" or ">AGP"
            // handle. The inner model goes into the connect point, and no table lookup is done.
            if (MachineID == -1 && NodeType != 2)
            {
                switch (NodeType)
                {
                    case 0:
                        handle = LibWrap.DllNameToPLCHandleExW(">PS");
                        break;
                    case 1:
                        handle = LibWrap.DllNameToPLCHandleExW(">AGP");
                        break;
                }
                driver_connect_point.m_wModel = (ushort)InnerModel;
                return;
            }
            // Only type 1 nodes get their connect point from the PLC connection row. Other types
            // keep the zeroed point.
            handle = T_PLCList.GetHandle(DLLName, NodeType);
            if (NodeType == 1)
            {
                driver_connect_point = T_ConnectPLC.GetDrvConnectPoint(MachineID);
            }
        }
        private static void GetHandle(string DLLName, byte NodeType, int MachineID, out uint handle)
        {

            // Same selection rule as the overload above, without a connect point. Unknown node
            // types get handle 0.
            if (MachineID == -1 && NodeType != 2)
            {
                switch (NodeType)
                {
                    case 0:
                        handle = LibWrap.DllNameToPLCHandleExW(">PS");
                        break;
                    case 1:
                        handle = LibWrap.DllNameToPLCHandleExW(">AGP");
                        break;
                    default:
                        handle = 0;
                        break;
                }
                return;
            }
            handle = T_PLCList.GetHandle(DLLName, NodeType);
        }
        #endregion 非公開関数
        #region EasyAPI関連
        public static bool GetActionParamExplanation(string wsAttachmentObject, string wsInParameter, out string action_param_explanation )
        {
            StringBuilder pwcTitle = new StringBuilder(1024 + 1);
            uint ret=LibWrap.GetWriteTitleW(wsAttachmentObject, wsInParameter, pwcTitle);
            if (ret == 0)
            {
                action_param_explanation=pwcTitle.ToString();
                return true;
            }
            else
            {
                // On failure the out text is a fixed placeholder, not an empty string.
                action_param_explanation="Not Explanation Sentence";
                return false;
            }
        }
        public static uint GetCountOfSysVariable(string wsSheetName, out Int32 oiSysVarCount)
        {
            uint uiEasyRet;
            uiEasyRet = LibWrap.GetCountOfSystemVariable(wsSheetName, out oiSysVarCount);
            return uiEasyRet;
        }
        public static uint GetSysVariableInformation(string swSheetName, Int32 iMaxSysVarCount, out SystemVariableInformation[] oSysVarInfo, out Int32 oiGotSysVarCount)
        {
            uint uiEasyRet;
            IntPtr pSysVarInfo;
            uiEasyRet = LibWrap.GetSystemVariableInformation(swSheetName, iMaxSysVarCount, out pSysVarInfo, out oiGotSysVarCount);
            if (uiEasyRet == 0)
            {
                oSysVarInfo = new SystemVariableInformation[oiGotSysVarCount];

                IntPtr pPtr = pSysVarInfo;
                for (Int32 i = 0; i < oiGotSysVarCount; i++)
                {
                    SystemVariableInformation tSysVarInfo;
                    tSysVarInfo = (SystemVariableInformation)Marshal.PtrToStructure(pPtr, typeof(SystemVariableInformation));
                    oSysVarInfo[i] = tSysVarInfo;
                    // Steps through the native array by struct size.
                    pPtr = IntPtr.Add(pPtr, Marshal.SizeOf(oSysVarInfo[i]));
                }
                // The native buffer is released only after every element has been copied into the
                // managed array. On failure nothing is released here.
                LibWrap.ClearSystemVariableInformation(pSysVarInfo);
            }
            else
            {
                oiGotSysVarCount = 0;
                oSysVarInfo = null;
            }
            return uiEasyRet;
        }
        public static bool IsSystemSymbolName(string swSymbolName, out Int16 shAppKind, out Int16 shDeviceCount)
        {
            if (LibWrap.IsSystemSymbolName("#HMI_SYSTEM", swSymbolName, out shAppKind, out shDeviceCount))
            {
                return true;
            }
            return false;
        }
        public static bool ProServerLoadErrorMessage(int iErrorCode, ref string sErrorMessage)
        {
            StringBuilder swErrorMessage;
            swErrorMessage = new StringBuilder(2048);

            LibWrap.EasyLoadErrorMessageExW(iErrorCode, swErrorMessage);
            sErrorMessage = swErrorMessage.ToString();
            return true;
        }
        /* コネクトドライバー拡張情報ファイル登録処理 */
        public static Int32 RegistConnectDriverExtFileW(string swStringData)
        {
            Int32 iRet;
            iRet = LibWrap.RegistConnectDriverExtFileW(btCalledByStudio, swStringData);
            return iRet;
        }
        /* コネクトドライバー拡張情報ファイル削除処理*/
        public static Int32 RemoveConnectDriverExtFile(Int32 lExtFileID)
        {
            Int32 iRet;
            iRet = LibWrap.RemoveConnectDriverExtFile(btCalledByStudio, lExtFileID);
            return iRet;
        }
        /* コネクトドライバー拡張情報ファイル全削除処理*/
        public static Int32 RemoveAllConnectDriverExtFile()
        {
            Int32 iRet;
            iRet = LibWrap.RemoveAllConnectDriverExtFile(btCalledByStudio);
            return iRet;
        }
        /* コネクトドライバー拡張情報ファイル存在チェック */
        public static Int32 IsExistConnectDriverExtFile(Int32 lExtFileID)
        {
            Int32 iRet;
            iRet = LibWrap.IsExistConnectDriverExtFile(btCalledByStudio, lExtFileID);
            return iRet;
        }
        // コネクトドライバー拡張情報ファイルイメージ取得 
        public static Int32 GetConnectDriverExtFileImage(Int32 lExtFileID, out Byte[] btExtFileImage)
        {
            return GetConnectDriverExtFileImage(btCalledByStudio, lExtFileID, out btExtFileImage);
        }
        // コネクトドライバー拡張情報ファイルイメージ取得
        public static Int32 GetConnectDriverExtFileImage(Byte btCalledBy, Int32 lExtFileID, out Byte[] btExtFileImage)
        {
            IntPtr pExtFileImage;
            ExtFileImage tExtFileImage;
            UInt32 ulImageSize;
            Int32 iRet = LibWrap.GetConnectDriverExtFileImage(btCalledBy, lExtFileID, out pExtFileImage);
            if (iRet != 0)
            {
                btExtFileImage = null;
                return iRet;
            }
            tExtFileImage = (ExtFileImage)Marshal.PtrToStructure(pExtFileImage, typeof(ExtFileImage));
            // The image size is the file size in the header minus the 32-byte header. The copy
            // then starts 32 bytes past the pointer. Example: a file size of 544 gives a 512-byte
            // image.
            ulImageSize = (UInt32)(tExtFileImage.m_CfgHeader.ul_FileSize - 32);
            btExtFileImage = new Byte[ulImageSize];
            Marshal.Copy(IntPtr.Add(pExtFileImage, 32), btExtFileImage, 0, (Int32)ulImageSize);
            return 0;
        }
        public static ExtFileImage GetConnectDriverExtFileImage(Int32 lExtFileID)
        {
            IntPtr pExtFileImage;
            ExtFileImage tExtFileImage;
            Int32 iRet = LibWrap.GetConnectDriverExtFileImage(btCalledByStudio, lExtFileID, out pExtFileImage);
            if (iRet != 0)
            {
                // On failure the result is a default struct, not an error. Callers cannot tell it
                // apart from an empty image unless they check its fields.
                return new ExtFileImage();
            }
            tExtFileImage = (ExtFileImage)Marshal.PtrToStructure(pExtFileImage, typeof(ExtFileImage));
            return tExtFileImage;
        }
        /*タグデータ登録*/
        public static Int32 RegistNodePropertyTagData(Byte[] bTagData)
        {
            return LibWrap.TAG_RegistTagFile(btCalledByStudio, bTagData, Convert.ToUInt32(bTagData.Length));
        }
        /*タグファイルイメージ取得*/
        public static Int32 GetNodePropertyTagFileImage(Int32 lExtFileID, out Byte[] btExtFileImage)
        {
            return GetNodePropertyTagFileImage(btCalledByStudio, lExtFileID, out btExtFileImage);
        }
        /*タグファイルイメージ取得*/
        public static Int32 GetNodePropertyTagFileImage(Byte btCalledBy, Int32 lExtFileID, out Byte[] btExtFileImage)
        {
            IntPtr pExtFileImage;
            ExtFileImage tExtFileImage;
            UInt32 ulImageSize;
            Int32 iRet = LibWrap.TAG_GetTagFileImage(btCalledBy, lExtFileID, out pExtFileImage);
            // A null image pointer is also treated as failure. In that case the native code is
            // returned as it is, even if it is 0.
            if (iRet != 0 || pExtFileImage == IntPtr.Zero)
            {
                btExtFileImage = null;
                return iRet;
            }
            tExtFileImage = (ExtFileImage)Marshal.PtrToStructure(pExtFileImage, typeof(ExtFileImage));
            // Same 32-byte header rule as the driver extension image.
            ulImageSize = (UInt32)(tExtFileImage.m_CfgHeader.ul_FileSize - 32);
            btExtFileImage = new Byte[ulImageSize];
            Marshal.Copy(IntPtr.Add(pExtFileImage, 32), btExtFileImage, 0, (Int32)ulImageSize);
            return 0;
        }




        public static string GetProhibitionCharactersMessage()
        {
            return new string (ObsaTia.Data.StringOperator.ProhibitionCharDisp);
        }



        #region 非公開iNPJ転送関数
        // 取り込み データ取得 VB EasyAPI 版
        public static uint GetGPImportDataEX(string filename,
            out NodeInfoToImport sNodeImportInfo,
            out CSymData[] sSymbolDatas,
            out CSymData[] sGLCDatas,
            out DriverInfo sDriverInfo,
            out Int16 piErrorCount,
            out Int16 piNoUsedSymbol,
            out Int16 piSkipCount,
            out Int32 piProPBBooting)
        {
            UInt32 uiEasyRet;
            IntPtr pvNodeImportInfo;
            IntPtr pvDrvInfo;
            IntPtr pvPLCInfoes;
            IntPtr pvSymbolDatas;
            IntPtr pvGLCDatas;
            Int16 weDrvCount = 0;
            Int16 weDevCount = 0;
            Int16 weSymbolCount = 0;
            Int16 weGLCCount = 0;
            uiEasyRet = LibWrap.ImportSymbolFromPRW(filename,
                out pvNodeImportInfo,
                out pvDrvInfo,
                out weDrvCount,
                out pvPLCInfoes,
                out weDevCount,
                out pvSymbolDatas,
                out weSymbolCount,
                out pvGLCDatas,
                out weGLCCount,
                out piErrorCount,
                out piNoUsedSymbol,
                out piSkipCount,
                out piProPBBooting);
            if (uiEasyRet != 0)
            {
                // On failure the other counters stay as the native call left them. Only the error
                // count is reset here.
                sNodeImportInfo = new NodeInfoToImport();
                sSymbolDatas = null;
                sGLCDatas = null;
                sDriverInfo = new DriverInfo();
                piErrorCount = 0;
                return uiEasyRet;
            }
            // NODE情報
            sNodeImportInfo = (NodeInfoToImport)Marshal.PtrToStructure(pvNodeImportInfo, typeof(NodeInfoToImport));

            // ドライバー情報
            IntPtr p = pvDrvInfo;
            sDriverInfo = (DriverInfo)Marshal.PtrToStructure(p, typeof(DriverInfo));
            // シンボル
            sSymbolDatas = new CSymData[weSymbolCount];
            p = pvSymbolDatas;
            for (int i = 0; i < weSymbolCount; ++i)
            {
                sSymbolDatas[i] = (CSymData)Marshal.PtrToStructure(p, typeof(CSymData));
                // Each element is read at the running pointer, and the pointer then moves by the
                // managed struct size. The layout of CSymData must match the native element size.
                p = IntPtr.Add(p, Marshal.SizeOf((object)(sSymbolDatas[i])));
            }

            // デバイスコメント
            sGLCDatas = new CSymData[weGLCCount];
            p = pvGLCDatas;
            for (int i = 0; i < weGLCCount; ++i)
            {
                sGLCDatas[i] = (CSymData)Marshal.PtrToStructure(p, typeof(CSymData));
                p = IntPtr.Add(p, Marshal.SizeOf((object)(sGLCDatas[i])));
            }
            // Native import buffers are freed only after every array has been copied. An early
            // return on error skips this release.
            LibWrap.ClearSymbolFromPRW();
            return 0;
        }


        public static uint GetAGPImportDataEX(
            string filename,
            int iMaxMachineID,
            out NodeInfoToImport sNodeImportInfo,
            out CSymData[] sSymbolDatas,
            out CSymData[] sGLCDatas,
            out DriverInfo[] sDriverInfo,
            out PLCInfo[] sPLCInfo,
            out Int16 piErrorCount,
            out Int16 piSkipCount,
            out byte[] TagFileImage,
            out int iTagFileID,
            bool bSymbolImport)
        {
            UInt32 uiEasyRet;
            IntPtr pvNodeImportInfo,
                pvDrvInfo,
                pvPLCInfoes,
                pvSymbolDatas,
                pvGLCDatas,
                pvTagFileInfo;
            Int16 wDrvCount = 0,
                weDevCount = 0,
                weSymbolCount = 0,
                weGLCCount = 0;

            uiEasyRet = LibWrap.ImportSymbolFromPRX(filename, iMaxMachineID,
                out pvNodeImportInfo,
                out pvDrvInfo,
                out wDrvCount,
                out pvPLCInfoes,
                out weDevCount,
                out pvSymbolDatas,
                out weSymbolCount,
                out pvGLCDatas,
                out weGLCCount,
                out piErrorCount,
                out piSkipCount,
                out pvTagFileInfo,
                bSymbolImport,
                63); //有効な全てのキャッシュデータと間接データをTRUEにします。

            if (uiEasyRet != 0)
            {
                sNodeImportInfo = new NodeInfoToImport();
                sSymbolDatas = null;
                sGLCDatas = null;
                sDriverInfo = null;
                sPLCInfo = null;
                piErrorCount = 0;
                piSkipCount = 0;
                iTagFileID = 0;
                TagFileImage = null;
                return uiEasyRet;
            }

            sNodeImportInfo = (NodeInfoToImport)Marshal.PtrToStructure(pvNodeImportInfo, typeof(NodeInfoToImport));

            sDriverInfo = new DriverInfo[wDrvCount];
            IntPtr p = pvDrvInfo;
            for (int i = 0; i < wDrvCount; ++i)
            {
                sDriverInfo[i] = (DriverInfo)Marshal.PtrToStructure(p, typeof(DriverInfo));
                p = IntPtr.Add(p, Marshal.SizeOf((object)(sDriverInfo[i])));
            }

            sPLCInfo = new PLCInfo[weDevCount];
            p = pvPLCInfoes;
            for (int i = 0; i < weDevCount; ++i)
            {
                sPLCInfo[i] = (PLCInfo)Marshal.PtrToStructure(p, typeof(PLCInfo));
                p = IntPtr.Add(p, Marshal.SizeOf((object)(sPLCInfo[i])));
            }

            sSymbolDatas = new CSymData[weSymbolCount];
            p = pvSymbolDatas;
            for (int i = 0; i < weSymbolCount; ++i)
            {
                sSymbolDatas[i] = (CSymData)Marshal.PtrToStructure(p, typeof(CSymData));
                p = IntPtr.Add(p, Marshal.SizeOf((object)(sSymbolDatas[i])));
            }

            sGLCDatas = new CSymData[weGLCCount];
            p = pvGLCDatas;
            for (int i = 0; i < weGLCCount; ++i)
            {
                sGLCDatas[i] = (CSymData)Marshal.PtrToStructure(p, typeof(CSymData));
                p = IntPtr.Add(p, Marshal.SizeOf((object)(sGLCDatas[i])));
            }

            iTagFileID = 0;
            TagFileImage = null;
            // A tag file exists only when the info pointer is non-null. The bytes are copied only
            // when the length is above 0, so an empty tag file leaves the image null but may still
            // set the ID.
            if (pvTagFileInfo != IntPtr.Zero)
            {
                TagFileInfo tTagFileInfo = (TagFileInfo)Marshal.PtrToStructure(pvTagFileInfo, typeof(TagFileInfo));
                iTagFileID = tTagFileInfo.m_iTagFileID;
                if (tTagFileInfo.m_dwFileLength > 0)
                {
                    TagFileImage = new Byte[tTagFileInfo.m_dwFileLength];
                    Marshal.Copy(tTagFileInfo.m_pbFileImage, TagFileImage, 0, tTagFileInfo.m_dwFileLength);
                }
            }


            // The release must come after the tag image copy, because that copy reads native
            // memory owned by the import.
            LibWrap.ClearSymbolFromPRX();
            return 0;
        }

        #endregion

        #region NPJファイルを転送先ノードへ転送する関数
        public static void TransferNPJ()
        {
            m_bStatus = false;
            ArrayList valy = new ArrayList(m_alNodeIDList.Count);
            ArrayList valip = new ArrayList(m_alNodeIDList.Count);
            ArrayList valnt = new ArrayList(m_alNodeIDList.Count);

            T_NodeProperty t_node_property = new T_NodeProperty();
            // Node IDs with no row are skipped. The three lists stay parallel because a value is
            // added to each for every row found.
            for (int i = 0; i < m_alNodeIDList.Count; ++i)
            {
                t_node_property.SetRow(m_alNodeIDList[i]);
                if (t_node_property.Row == null)
                {
                    continue;
                }
                valy.Add(t_node_property.My);
                valip.Add(t_node_property.IPAdr);
                valnt.Add(t_node_property.NodeTypeEx);
            }
            // With no valid nodes nothing is sent. The status stays false and the previous
            // transfer array is kept.
            if (valy.Count > 0)
            {
                m_saTransfer = new TransferNodeList[valy.Count];
                for (int i = 0; i < m_saTransfer.Length; i++)
                {
                    m_saTransfer[i].m_wsNodeNme = valy[i].ToString();
                    m_saTransfer[i].m_dwNodeIPAdr = (uint)Convert.ToInt32(valip[i]);
                    m_saTransfer[i].m_bNodeTypeEx = (byte)valnt[i];
                    // The padding array is set to 3 bytes to match the fixed-size field in the
                    // marshalled struct.
                    m_saTransfer[i].m_bDummy = new byte[3];

                    T_ProjectCommon np = new T_ProjectCommon();
                    np.SetRow();

                    //APSTに登録された機器のポート番号をセット
                    if (NodeTypeExUtl.IsAGPWithoutPC(m_saTransfer[i].m_bNodeTypeEx ))
                    {
     
                        m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                    }             
                    else if (m_saTransfer[i].m_bNodeTypeEx == 2)
                    {
                        m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                    }
                    else if (m_saTransfer[i].m_bNodeTypeEx == 3)
                    {
                        // Type 3 nodes add the base-port offset to the port number, minus one.
                        // Example: port 8000 with offset 5 gives 8004. An offset of 0 means the
                        // port number is used unchanged.
                        if (np.ProNetPort_PC_HMI_MAIN == 0)//ポート番号の一括変更に対応していない時は 0
                        {
                            m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                        }
                        else
                        {
                            m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                            // The sum is cast to short, so a port number plus offset above 32767
                            // wraps negative.
                            m_saTransfer[i].m_wMtomPortNo = (short)(m_saTransfer[i].m_wMtomPortNo + np.ProNetPort_PC_HMI_MAIN);
                            m_saTransfer[i].m_wMtomPortNo--;
                        }
                    }
                    m_saTransfer[i].m_wBasePortNo = np.PortNo;
                    // シンボル情報の転送
                    m_saTransfer[i].m_fActionPlan = 1;
                    m_saTransfer[i].m_dwProjectNo = 0;

                    // パッシブモード設定
                    if (FTP_TransferPassiveMode)
                    {
                        m_saTransfer[i].m_fPassiveMode = 1;
                    }
                    else
                    {
                        m_saTransfer[i].m_fPassiveMode = 0;
                    }
                    if (FPT_PLCCheck)
                    {
                        m_saTransfer[i].m_fPLCCheck = 1;
                    }
                    else
                    {
                        m_saTransfer[i].m_fPLCCheck = 0;
                    }
                    m_saTransfer[i].m_eTransferStatus = 0;//out
                    m_saTransfer[i].m_dwResult = 0;//out
                }

                try
                {
                    // A nonzero native result leaves the status false and shows no message. Only
                    // exceptions raise an error dialog.
                    UInt32 uiRet = LibWrap.TransferNPJW(APSTManager.NpjFile, m_saTransfer.Length, m_saTransfer, APSTEnv.theApp.MainForm.Handle);

                    if (uiRet == 0)
                    {
                        m_bStatus = true;
                    }
                }
                catch(System.DllNotFoundException e)
                {
                    MessageManager.ErrorMessage (APSTEnv.MMK.NPJ_TRANSFER, APSTEnv.MMK.COM_DLL_LOAD_ERROR, e.Message);
                    return;
                }
                catch
                {
                    MessageManager.ErrorMessage (APSTEnv.MMK.NPJ_TRANSFER, APSTEnv.MMK.NOT_DEFINE_ERROR);
                    return;
                }
            }
        }

        // 機器内のアプリケーションを削除する
        public static void EraseNPJ()
        {
            m_bStatus = false;
            ArrayList valy = new ArrayList();
            ArrayList valip = new ArrayList();
            ArrayList valnt = new ArrayList(m_alNodeIDList.Count);
         

            T_NodeProperty t_node_property = new T_NodeProperty();
            for (int i = 0; i < m_alNodeIDList.Count; ++i)
            {
                t_node_property.SetRow(m_alNodeIDList[i]);
                if (t_node_property.Row == null)
                {
                    continue;
                }
                valy.Add(t_node_property.My);
                valip.Add(t_node_property.IPAdr);
                valnt.Add(t_node_property.NodeTypeEx);
            }
            if (valy.Count > 0)
            {
                m_saTransfer = new TransferNodeList[valy.Count];
                for (int i = 0; i < m_saTransfer.Length; i++)
                {
                    m_saTransfer[i].m_wsNodeNme = valy[i].ToString();
                    m_saTransfer[i].m_dwNodeIPAdr = (uint)Convert.ToInt32(valip[i]);
                    m_saTransfer[i].m_bNodeTypeEx = (byte)valnt[i];
                    m_saTransfer[i].m_bDummy = new byte[3];

                    T_ProjectCommon np = new T_ProjectCommon();
                    // Unlike transfer, this reads the first row directly. An empty project-common
                    // table throws here, and the exception is outside the try block below.
                    np.Row = TableManager.NPJTables.ProjectCommon.Rows[0];

                    //APSTに登録された機器のポート番号をセット
                    if (NodeTypeExUtl.IsAGPWithoutPC(m_saTransfer[i].m_bNodeTypeEx))
                    {
                        m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                    }
                    else if (m_saTransfer[i].m_bNodeTypeEx == 2)
                    {
                        m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                    }
                    else if (m_saTransfer[i].m_bNodeTypeEx == 3)
                    {
                        if (np.ProNetPort_PC_HMI_MAIN == 0)//ポート番号の一括変更に対応していない時は 0
                        {
                            m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                        }
                        else
                        {
                            m_saTransfer[i].m_wMtomPortNo = np.PortNo;
                            m_saTransfer[i].m_wMtomPortNo = (short)(m_saTransfer[i].m_wMtomPortNo + np.ProNetPort_PC_HMI_MAIN);
                            m_saTransfer[i].m_wMtomPortNo--;
                        }
                    }
                    m_saTransfer[i].m_wBasePortNo = np.PortNo;

                    // An action plan of 0 marks an erase, against 1 for a transfer. The PLC check
                    // flag is not set on this path.
                    m_saTransfer[i].m_fActionPlan = 0;
                    m_saTransfer[i].m_dwProjectNo = 0;
                    // パッシブモード設定
                    if (FTP_TransferPassiveMode)
                    {
                        m_saTransfer[i].m_fPassiveMode = 1;
                    }
                    else
                    {
                        m_saTransfer[i].m_fPassiveMode = 0;
                    }
                    m_saTransfer[i].m_eTransferStatus = 0;//out
                    m_saTransfer[i].m_dwResult = 0;//out

                }
                try
                {
                    UInt32 uiRet = LibWrap.EraseNPJBinW(m_saTransfer.Length, m_saTransfer, APSTEnv.theApp.MainForm.Handle);
                    if (uiRet == 0)
                    {
                        m_bStatus = true;
                    }
                }
                catch (System.DllNotFoundException e)
                {
                    MessageManager.ErrorMessage (APSTEnv.MMK.NPJ_TRANSFER, APSTEnv.MMK.COM_DLL_LOAD_ERROR, e.Message);
                    return;
                }
                catch
                {
                    MessageManager.ErrorMessage (APSTEnv.MMK.NPJ_TRANSFER, APSTEnv.MMK.NOT_DEFINE_ERROR);
                    return;
                }
            }

        }
        #endregion


        // 転送先機器チェック
        public static uint CheckPLCStructure(ShortPLCInfo[] pShortPLCInfos, int iPLCCount, ref TransferNodeList oNodeList, ref NPXProperty npx_property, IntPtr hParentWnd)
        {
            T_ProjectCommon np = new T_ProjectCommon();
            np.SetRow();
            if (NodeTypeExUtl.IsAGPWithoutPC(oNodeList.m_bNodeTypeEx))
            {
                oNodeList.m_wMtomPortNo = np.PortNo;
            }
            else if (oNodeList.m_bNodeTypeEx == 2)
            {
                oNodeList.m_wMtomPortNo = np.PortNo;
            }
            else if (oNodeList.m_bNodeTypeEx == 3)
            {
                if (np.ProNetPort_PC_HMI_MAIN == 0)//ポート番号の一括変更に対応していない時は 0
                {
                    oNodeList.m_wMtomPortNo = np.PortNo;
                }
                else
                {
                    oNodeList.m_wMtomPortNo = np.PortNo;
                    oNodeList.m_wMtomPortNo = (short)(oNodeList.m_wMtomPortNo + np.ProNetPort_PC_HMI_MAIN);
                    oNodeList.m_wMtomPortNo--;
                }
            }

            TransferNodeList[] pNodeList = new TransferNodeList[1];
            pNodeList[0] = oNodeList;

            // The output strings are pre-sized to 256 and 33 characters so the marshaller has room
            // for the native text.
            npx_property.m_NPXFileName = new string('\0', 256);
            npx_property.m_staVerNPJ = new string('\0', 33);

            NPXProperty[] pNpxProperty = new NPXProperty[1];
            pNpxProperty[0] = npx_property;


            // The structs are wrapped in one-element arrays so the native call can write into
            // them. Results are copied back into the ref arguments afterwards.
            UInt32 uiRet = LibWrap.CheckPLCStructureW(pShortPLCInfos, iPLCCount, pNodeList, pNpxProperty, hParentWnd);
            oNodeList = pNodeList[0];
            npx_property = pNpxProperty[0];
            return uiRet;
        }


        // PS-4 連携用 Common DLL 関数群
        public static bool IsSoftPLC(string sDllName)
        {
            // The handle is not checked for 0 before it is passed to the soft-PLC test.
            uint iPLCHandleEx = LibWrap.DllNameToPLCHandleExW(sDllName);
            return LibWrap.IsSoftPLCDriver(iPLCHandleEx);
        }

        #endregion
    }
}
