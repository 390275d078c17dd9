/*
 * Calls the driver module's count and device-map-header functions by reflection, handing it the
 * pinned addresses of outputs as 32-bit numbers to write into. The two count methods pass the
 * driver's reported longest-name length on to SetStringMaxSize; the map header is read in two
 * calls, sizes first and texts second.
 */
using System;
using System.Text;
using System.Reflection;

using EditDriver;

namespace BradeVel.BaseClasses.EditDriver
{
    public partial class DriverAPIs
    {
        public virtual uint EnumPropertyCount(string Group, out uint EnumCount)
        {
            uint ret;
            uint uiKeyMaxSize = 0;
            EnumCount = 0;
            unsafe
            {
                // EnumCount is pinned so its address stays valid while the driver writes it; a
                // pointer cast to uint keeps only 32 bits of the address.
                fixed (uint* pCount = &EnumCount)
                {
                    MethodInfo mi = m_mod.GetMethod("EnumPropertyCount");
                    // The driver writes the number of keys of the group and the length of its
                    // longest key, which sizes the buffer EnumProperty passes.
                    object[] args = { m_h, Group, (uint)((uint*)pCount), (uint)(&uiKeyMaxSize) };
                    // Invoke with a null target calls a static method; the driver's status code
                    // comes back boxed and is unboxed as uint.
                    ret = (uint)mi.Invoke(null, args);
                }
            }
            // The length is passed on even when ret reports a failure.
            SetStringMaxSize(uiKeyMaxSize);
            return ret;
        }

        public virtual uint EnumConnectTypeCount(out uint EnumCount)
        {
            uint ret;
            uint uiNameMaxSize = 0;
            EnumCount = 0;
            unsafe
            {
                fixed (uint* pCount = &EnumCount)
                {
                    MethodInfo mi = m_mod.GetMethod("EnumConnectTypeCount");
                    object[] args = { m_h, (uint)((uint*)pCount), (uint)(&uiNameMaxSize) };
                    ret = (uint)mi.Invoke(null, args);
                }
            }
            SetStringMaxSize(uiNameMaxSize);
            return ret;
        }

        public virtual uint GetDeviceMapHeader(UInt16 Model, Byte[] DeviceItemType, out string DeviceAddress, out string[] Column, out UInt32 Row, Byte AccessSize)
        {
            uint ret;
            uint uiAddressSize = 0;
            uint uiColumnSize = 0;
            Row = 0;
            // [V30]上下左右反転対応
            Byte ucTranW = 0;
            unsafe
            {
                // Pinning element 0 means DeviceItemType must hold at least one byte; an empty
                // array throws here.
                fixed (Byte* pDeviceItemType = &DeviceItemType[0])
                {
                    // The sizes of both texts are asked first, so the buffers fit them.
                    MethodInfo mi = m_mod.GetMethod("GetDeviceMapHeaderSize");
                    object[] args = { m_h, Model, (uint)((Byte*)pDeviceItemType), (uint)(&uiAddressSize), (uint)(&uiColumnSize), AccessSize, ucTranW };
                    ret = (uint)mi.Invoke(null, args);
                    // On a failed size query both texts come back null and Row stays 0.
                    if (ret != 0)
                    {
                        DeviceAddress = null;
                        Column = null;
                        return ret;
                    }

                    // One extra character for the terminator: a reported size of 8 gives a
                    // capacity of 9, and 9 is the length passed to the driver.
                    StringBuilder sbAddress = new StringBuilder((int)uiAddressSize + 1);
                    StringBuilder sbColumn = new StringBuilder((int)uiColumnSize + 1);
                    fixed (uint* pRow = &Row)
                    {
                        mi = m_mod.GetMethod("GetDeviceMapHeader");
                        object[] args2 = { m_h, Model, (uint)((Byte*)pDeviceItemType), sbAddress, (UInt16)(uiAddressSize + 1), sbColumn, (UInt16)(uiColumnSize + 1), (uint)((uint*)pRow), AccessSize, ucTranW };
                        ret = (uint)mi.Invoke(null, args2);
                    }
                    // The texts are taken even if the second call failed, and that call's code is
                    // returned.
                    DeviceAddress = sbAddress.ToString();
                    // The column titles come as one comma-separated line.
                    Column = new CsvRecord(sbColumn.ToString()).Cols;
                }
            }
            return ret;
        }
    }
}
