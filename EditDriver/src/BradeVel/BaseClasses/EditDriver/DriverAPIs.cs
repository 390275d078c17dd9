/*
 * Wraps a driver module that is reached through reflection. CreateDriver stores the module and
 * fills a handle that every later call passes as its first argument, so it has to run before any
 * other member. Each method looks up a static method by name on the module and invokes it. Output
 * text goes into preallocated StringBuilder buffers along with their capacity, and arrays or out
 * values are pinned and passed as addresses cast to uint. Device item buffers are sized from the
 * driver's own "deviceitemsize" property, so the byte-array methods depend on the property
 * indexer. Most methods return the driver's uint code unchanged, while the bool helpers treat a
 * code of 0 as true.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Reflection.Emit;

using BradeVel.BaseClasses.EditDriver.Interface;
using EditDriver;

namespace BradeVel.BaseClasses.EditDriver
{
    public partial class DriverAPIs : IDriverAPIs
    {

        #region 定数定義
        // 共通ヘッダー部長
        private const uint COM_ED_MAX_HEAD_LEN = 14;
        #endregion
        #region 変数定義
        // DLLモジュール作成クラス
        private ModuleBuilder m_mod;
        // ドライバーハンドル
        private uint m_h;
        // 最大取得文字列サイズ
        private UInt16 m_usStringMaxSize;
        // デバイス文字列最大サイズ
        private UInt16 m_usDeviceStringSize = 32;
        #endregion

        #region プロパティ定義
        /// <summary>
        /// Starts with no handle (0) and a 4096-character capacity for enumerated key strings; the
        /// device string capacity starts at 32 from its field initializer.
        /// </summary>
        public DriverAPIs()
        {
            m_h = 0;
            m_usStringMaxSize = 4096;
        }

        /// <summary>
        /// Only ever raises the capacity. With the default 4096, a request of 1024 leaves it at
        /// 4096, while a request of 8192 replaces it.
        /// </summary>
        protected virtual void SetStringMaxSize(uint uiStringMaxSize)
        {
            if (this.m_usStringMaxSize < uiStringMaxSize)
            {// 大きいサイズから設定する
                this.m_usStringMaxSize = (UInt16)uiStringMaxSize;
            }
        }

        /// <summary>
        /// Reads a property into a buffer of ulLen characters through the module's GetProperty. An
        /// empty result and any exception, including a call before CreateDriver has stored a
        /// module, both come back as null, so callers cannot tell a failed read from an empty
        /// value.
        /// </summary>
        public virtual object this[string strKey, uint ulLen]
        {
            get
            {
                try
                {
                    // The builder's capacity is the room the driver writes into; ulLen is passed
                    // alongside it as the length.
                    StringBuilder sbPropertyValue = new StringBuilder((int)ulLen);
                    MethodInfo mi = m_mod.GetMethod("GetProperty");
                    object[] args = {m_h,strKey,sbPropertyValue,ulLen};
                    mi.Invoke(null, args);
                    return (sbPropertyValue.ToString() == "") ? null : (object)sbPropertyValue.ToString();
                }
                catch(Exception)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// The key-only form reads with an 8192-character buffer. It writes through SetProperty as
        /// text, and unlike the getter it lets exceptions propagate.
        /// </summary>
        public virtual object this[string strKey]
        {
            get
            {
                return this[strKey, 8192];
            }
            set
            {
                string sPropertyVal = "";
                // A null value is still sent, as an empty string, rather than skipping the call.
                if (value != null)
                {
                    MethodInfo mi = m_mod.GetMethod("SetProperty");
                    object[] args = { m_h, strKey, value.ToString() };
                    mi.Invoke(null, args);
                }
                else
                {
                    MethodInfo mi = m_mod.GetMethod("SetProperty");
                    object[] args = { m_h, strKey, sPropertyVal };
                    mi.Invoke(null, args);
                }
            }

        }

#endregion // プロパティ定義

        /// <summary>
        /// Pins m_h and passes its address so the module's CreateDriver can write the new handle
        /// into it. The module is stored only after the invoke returns, so if the invoke throws,
        /// m_mod keeps its previous value.
        /// </summary>
        public virtual uint CreateDriver(ModuleBuilder mod)
        {
            uint ret;
            // DLLインスタンス取得＆初期化呼び出し
            unsafe
            {
                fixed (uint* ph = &m_h)
                {
                    MethodInfo mi = mod.GetMethod("CreateDriver");
                    // Every pointer argument in this class is handed to the module as a uint value
                    // in this way.
                    object[] args = {(uint)((uint*)ph) };
                    ret = (uint)mi.Invoke(null, args);
                }
            }
            m_mod = mod;

            return ret;
        }
        
        /// <summary>
        /// Hands the handle to the module's ReleaseDriver; m_h and m_mod are left as they were, so
        /// the object still holds the old handle afterward.
        /// </summary>
        public virtual uint ReleaseDriver()
        {
            uint ret;

            MethodInfo mi = m_mod.GetMethod("ReleaseDriver");
            object[] args = { m_h };
            ret = (uint)mi.Invoke(null, args);
            return ret;
        }

        /// <summary>
        /// Reads the key at Index within Group into a buffer of m_usStringMaxSize characters, which
        /// is also passed as the buffer length. The driver's return code reports whether Index was
        /// valid.
        /// </summary>
        public virtual uint EnumProperty(string Group, UInt32 Index, out string Key)
        {
            uint uiCount;
            EnumPropertyCount(Group, out uiCount);
            
            uint ret;

            StringBuilder sbKey = new StringBuilder((int)this.m_usStringMaxSize); 
            
            MethodInfo mi = m_mod.GetMethod("EnumProperty");
            object[] args = { m_h, Group, Index, sbKey, m_usStringMaxSize };
            ret = (uint)mi.Invoke(null, args);
            Key = sbKey.ToString();
            return ret;
        }

        /// <summary>
        /// Two-step read: GetPropertySize first fetches the value size for Key, then a buffer of
        /// exactly that capacity receives the default value. If the size call fails, usValSize
        /// stays 0 because GetPropertySize zeroes it first.
        /// </summary>
        public virtual uint GetDefaultProperty(string Key, out string Val)
        {
            UInt16 usValSize;
            uint ret;

            GetPropertySize(Key, out usValSize);

            StringBuilder sbVal = new StringBuilder((int)usValSize); 

            MethodInfo mi = m_mod.GetMethod("GetDefaultProperty");
            object[] args = { m_h, Key, sbVal, usValSize };
            ret = (uint)mi.Invoke(null, args);
            Val = sbVal.ToString();
            return ret;
        }

        /// <summary>
        /// Allocates one device item of DeviceItemSize() bytes for the driver to fill with the
        /// default address for Model and Type. The array is returned whatever the result code says.
        /// </summary>
        public virtual uint GetDefaultAddress(UInt16 Model, Byte Type, out Byte[] DeviceItem)
        {
            UInt16 usSize = DeviceItemSize();

            DeviceItem = new Byte[usSize];
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItem = &DeviceItem[0])
                {
                    MethodInfo mi = m_mod.GetMethod("GetDefaultAddress");
                    object[] args = { m_h, Model, Type, (uint)((Byte*)pDeviceItem), usSize };
                    ret = (uint)mi.Invoke(null, args);
                }

            }
            return ret;
        }

        /// <summary>
        /// Pins the caller's ConnectMax so the driver writes the maximum count straight into it.
        /// The type name goes into a buffer of m_usStringMaxSize characters.
        /// </summary>
        public virtual uint EnumConnectType(UInt32 Index, out string Key, out uint ConnectMax)
        {
            uint uiCount;
            EnumConnectTypeCount(out uiCount);
            
            uint ret;
            unsafe
            {
                fixed (uint* pConnectMax = &ConnectMax)
                {
                    StringBuilder sbKey = new StringBuilder((int)this.m_usStringMaxSize); 
                    
                    MethodInfo mi = m_mod.GetMethod("EnumConnectType");
                    object[] args = { m_h, Index, sbKey, m_usStringMaxSize, (uint)((uint*)pConnectMax) };
                    ret = (uint)mi.Invoke(null, args);
                    Key = sbKey.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Converts address text into the binary device item layout in a fresh array of
        /// DeviceItemSize() bytes, whose length is also passed as the capacity; IsBit is forwarded
        /// unchanged.
        /// </summary>
        public virtual uint StringToDeviceItem(UInt16 Model, string DeviceAddr, out Byte[] DeviceItem, bool IsBit)
        {
            UInt16 usSize = DeviceItemSize();
            DeviceItem = new Byte[usSize];
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItem = &DeviceItem[0])
                {
                    MethodInfo mi = m_mod.GetMethod("StringToDeviceItem");
                    object[] args = { m_h, Model, DeviceAddr, (uint)((Byte*)pDeviceItem), usSize, IsBit };
                    ret = (uint)mi.Invoke(null, args);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads "deviceitemsize" with a 16-character buffer and parses it as a base-10 byte, so
        /// "12" gives 12-byte items. A value above 255 throws OverflowException, and a missing
        /// property makes the indexer return null so ToString throws; callers here do not catch
        /// either case.
        /// </summary>
        protected virtual UInt16 DeviceItemSize()
        {
            return Convert.ToByte(this["deviceitemsize", 16].ToString(), 10);
        }

        /// <summary>
        /// Replaces the capacity used by DeviceItemToString in both directions, unlike
        /// SetStringMaxSize, which only grows its value.
        /// </summary>
        public virtual void SetDeviceStringSize(UInt16 usSize)
        {
            m_usDeviceStringSize = usSize;
        }

        protected virtual UInt16 DeviceStringSize()
        {
            return m_usDeviceStringSize;
        }

        /// <summary>
        /// Reads the model from "dev,model". Convert.ToUInt16 maps a null property to model 0,
        /// while non-numeric text or a value above 65535 throws and answers false.
        /// </summary>
        public virtual bool IsSystemDeviceItem(Byte[] DeviceItem)
        {
            UInt16 usModel;

            try
            {
                object objModel = this["dev,model"];// デバイスモデル取得
                usModel = Convert.ToUInt16(objModel);
            }
            catch
            {
                return false;
            }
            return IsSystemDeviceItem(usModel, DeviceItem);
        }

        /// <summary>
        /// The array needs at least one element, because its first element is pinned. Only a code
        /// of 0 from IsSystemDeviceItem_UINT32 reads as true; any other code reads as false.
        /// </summary>
        public virtual bool IsSystemDeviceItem(UInt16 Model, Byte[] DeviceItem)
        {
            bool ret;

            unsafe
            {
                fixed (Byte* pDeviceItem = &DeviceItem[0])
                {
                    MethodInfo mi = m_mod.GetMethod("IsSystemDeviceItem_UINT32");
                    object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem) };
                    ret = ((uint)mi.Invoke(null, args) == 0) ? true : false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Formats a binary item as text into a buffer of DeviceStringSize() characters, which is
        /// 32 unless SetDeviceStringSize changed it; the same size goes to the driver as the limit.
        /// </summary>
        public virtual uint DeviceItemToString(UInt16 Model, Byte[] DeviceItem, out string DeviceAddr, Boolean IsBit)
        {
            UInt16 usSize = DeviceStringSize();

            uint ret;

            unsafe
            {
                fixed (Byte* pDeviceItem = &DeviceItem[0])
                {
                    StringBuilder sbDeviceAddr = new StringBuilder((int)usSize);

                    MethodInfo mi = m_mod.GetMethod("DeviceItemToString");
                    object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem), sbDeviceAddr, usSize, IsBit };
                    ret = (uint)mi.Invoke(null, args);
                    DeviceAddr = sbDeviceAddr.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Both arrays are pinned for the duration of the call. The new item, lOffset away from the
        /// source, lands in a fresh array of DeviceItemSize() bytes, and that length is passed as
        /// its capacity.
        /// </summary>
        public virtual uint GetDeviceItemFromOffset(UInt16 Model, Byte[] DeviceItemSrc, int lOffset, out Byte[] DeviceItemDst, Byte AccessSize)
        {
            UInt16 usSize = DeviceItemSize();
            DeviceItemDst = new Byte[usSize];
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItemSrc = &DeviceItemSrc[0])
                {
                    fixed (Byte* pDeviceItemDst = &DeviceItemDst[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("GetDeviceItemFromOffset");
                        object[] args = { m_h, Model, (uint)((Byte*)pDeviceItemSrc), lOffset, (uint)((Byte*)pDeviceItemDst), usSize, AccessSize };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Only the output's address is passed, with no size, so the output array's length comes
        /// solely from DeviceItemSize().
        /// </summary>
        public virtual uint GetFirstAddress(UInt16 Model, Byte[] DeviceItem1, out Byte[] DeviceItem2, Byte AccessSize)
        {
            UInt16 usSize = DeviceItemSize();
            DeviceItem2 = new Byte[usSize];
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItem1 = &DeviceItem1[0])
                {
                    fixed (Byte* pDeviceItem2 = &DeviceItem2[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("GetFirstAddress");
                        object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem1), (uint)((Byte*)pDeviceItem2), AccessSize };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same pattern as GetFirstAddress, using the driver's GetLastAddress.
        /// </summary>
        public virtual uint GetLastAddress(UInt16 Model, Byte[] DeviceItem1, out Byte[] DeviceItem2, Byte AccessSize)
        {
            UInt16 usSize = DeviceItemSize();
            DeviceItem2 = new Byte[usSize];
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItem1 = &DeviceItem1[0])
                {
                    fixed (Byte* pDeviceItem2 = &DeviceItem2[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("GetLastAddress");
                        object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem1), (uint)((Byte*)pDeviceItem2), AccessSize };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the same model lookup as the single-argument IsSystemDeviceItem, with the same
        /// false result on a failed conversion.
        /// </summary>
        public virtual bool IsSameDeviceType(Byte[] DeviceItem1, Byte[] DeviceItem2)
        {
            UInt16 usModel;

            try
            {
                object objModel = this["dev,model"];// デバイスモデル取得
                usModel = Convert.ToUInt16(objModel);
            }
            catch
            {
                return false;
            }
            return IsSameDeviceType(usModel, DeviceItem1, DeviceItem2);
        }

        /// <summary>
        /// A code of 0 from IsSameDeviceType_UINT32 means the two items share a device type; any
        /// other code gives false.
        /// </summary>
        public virtual bool IsSameDeviceType(UInt16 Model, Byte[] DeviceItem1, Byte[] DeviceItem2)
        {
            bool ret;

            unsafe
            {
                fixed (Byte* pDeviceItem1 = &DeviceItem1[0])
                {
                    fixed (Byte* pDeviceItem2 = &DeviceItem2[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("IsSameDeviceType_UINT32");
                        object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem1), (uint)((Byte*)pDeviceItem2) };
                        ret = ((uint)mi.Invoke(null, args) == 0) ? true : false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Pins both items and the caller's Offset so the driver writes the 64-bit distance
        /// directly. Offset holds whatever the driver wrote, whatever code is returned.
        /// </summary>
        public virtual uint CompareDeviceItem(UInt16 Model, Byte[] DeviceItem1, Byte[] DeviceItem2, out Int64 Offset, Byte AccessSize)
        {
            uint uiRetCode;
            unsafe
            {
                fixed (Byte* pDeviceItem1 = &DeviceItem1[0])
                {
                    fixed (Byte* pDeviceItem2 = &DeviceItem2[0])
                    {
                        fixed (Int64* pOffset = &Offset)
                        {
                            MethodInfo mi = m_mod.GetMethod("CompareDeviceItem");
                            object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem1), (uint)((Byte*)pDeviceItem2), (uint)((Int64*)pOffset), AccessSize };
                            uiRetCode = (uint)mi.Invoke(null, args);
                        }
                    }
                }
            }
            return uiRetCode;
        }

        /// <summary>
        /// Allocates ItemCount consecutive items of DeviceItemSize() bytes each and passes the
        /// total as the capacity; for example, 10 items of 12 bytes give 120 bytes. An ItemCount of
        /// 0 gives an empty array, and pinning its first element throws IndexOutOfRangeException.
        /// </summary>
        public virtual uint GetDeviceItemArray(UInt16 Model, Byte[] DeviceItem, UInt32 ItemCount, out Byte[] DeviceItems, UInt16 Interval, Byte AccessSize)
        {
            UInt16 usSize = DeviceItemSize();
            DeviceItems = new Byte[usSize * ItemCount];
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItem = &DeviceItem[0])
                {
                    fixed (Byte* pDeviceItems = &DeviceItems[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("GetDeviceItemArray");
                        object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem), ItemCount, (uint)((Byte*)pDeviceItems), (uint)(usSize * ItemCount), Interval, AccessSize };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills LineLen 64-bit bitmap lines and their row labels by calling the driver in chunks.
        /// A LineLen of 0 returns 0 with both outputs null, and no driver call is made.
        /// </summary>
        public virtual uint GetDeviceBitMap(UInt16 Model, Byte[] DeviceItemType, UInt32 StartLen, UInt32 LineLen, out UInt64[] LineBitMap, out string[] Row, Byte AccessSize)
        {
            if (LineLen == 0)
            {
                LineBitMap = null;
                Row = null;
                return 0;
            }
            uint ret = 0;
            LineBitMap = new UInt64[LineLen];
            
            // メモ：　EditCommで事前に求める手もあるが、上下反転対策のためここで取得
            // GetMaxColumn() API使わずに、4369bit(15 * 289)で回る所も15*289に合わせる
            UInt32 lineLenMax = 4369;
            // The chunk size is the smaller of 4369 and LineLen; for LineLen 10000 the chunks are
            // 4369, 4369 and 1262.
            if (lineLenMax > LineLen)
            {
                lineLenMax = LineLen;
            }
            unsafe
            {
                fixed (Byte* pDeviceItemType = &DeviceItemType[0])
                {
                    fixed (UInt64* pLineBitMap = &LineBitMap[0])
                    {
                        // Each line gets 15 characters of label text, so a full chunk needs 4369 ×
                        // 15 = 65535 characters, the largest value that still fits the UInt16 list
                        // size.
                        StringBuilder sbRow = new StringBuilder((int)lineLenMax * 15);

                        CsvRecord csvRecordRow = new CsvRecord();
                        UInt32 margin;
                        UInt16 usListSize;
                        Byte ucTranW;
                      
                        // The column count of csvRecordRow serves as the loop cursor. It is read
                        // as the number of lines already fetched, which gives both the start line
                        // StartLen + count and the write position pLineBitMap + count.
                        while( csvRecordRow.GetCols() < LineLen )
                        {
                            // The number of lines still needed, capped at the chunk size.
                            margin = (LineLen - (UInt32)csvRecordRow.GetCols()) >= lineLenMax ? lineLenMax : (UInt32)(LineLen - (UInt32)csvRecordRow.GetCols());
                            usListSize = (UInt16)(margin * 15);

                            // [V30]上下左右反転対応
                            ucTranW = 0;

                            // LineBitMapはポインタ参照しかないので、CsvRecord配置後に取得する
                            // ポインタは、少し下げて指定する
                            MethodInfo mi = m_mod.GetMethod("GetDeviceBitMap");
                            // Pointer arithmetic on pLineBitMap steps in UInt64 elements, so each
                            // chunk lands at its own index in LineBitMap.
                            object[] args = { m_h, Model, (uint)((Byte*)pDeviceItemType), (uint)(StartLen + csvRecordRow.GetCols()), margin, (uint)(pLineBitMap + csvRecordRow.GetCols()), sbRow, usListSize, AccessSize, ucTranW };
                            ret = (uint)mi.Invoke(null, args);
                            // A non-zero code stops the loop and is returned. Lines from later
                            // chunks stay 0, and Row keeps the labels gathered so far.
                            if (ret != 0)
                            {// 取得失敗
                                break;
                            }

                            csvRecordRow.AddRecord(sbRow.ToString());
                        }
                        Row = csvRecordRow.Cols;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Converts the map cell at Column and Row, on the device given by DeviceItemType, into a
        /// fresh item. DeviceItemSize() is read once for the array and once for the size argument,
        /// and ucTranW is sent as 0.
        /// </summary>
        public virtual uint DeviceMapToDeviceItem(UInt16 Model, Byte[] DeviceItemType, UInt32 Column, UInt32 Row, out Byte[] DeviceItem, Byte AccessSize)
        {
            DeviceItem = new Byte[DeviceItemSize()];
            UInt16 ushDeviceItemSize = DeviceItemSize();
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItemType = &DeviceItemType[0])
                {
                    fixed (Byte* pDeviceItem = &DeviceItem[0])
                    {
                        // [V30]上下左右反転対応
                        Byte ucTranW = 0;
                        MethodInfo mi = m_mod.GetMethod("DeviceMapToDeviceItem");
                        object[] args = { m_h, Model, (uint)((Byte*)pDeviceItemType), Column, Row, (uint)((Byte*)pDeviceItem), ushDeviceItemSize, AccessSize, ucTranW };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The inverse of DeviceMapToDeviceItem: the caller's Column and Row are pinned so the
        /// driver writes the item's cell position into them directly.
        /// </summary>
        public virtual uint DeviceItemToDeviceMap(UInt16 Model, Byte[] DeviceItem, out UInt32 Column, out UInt32 Row, Byte AccessSize)
        {
            uint ret;
            unsafe
            {
                fixed (Byte* pDeviceItem = &DeviceItem[0])
                {
                    fixed (uint* pColumn = &Column)
                    {
                        fixed (uint* pRow = &Row)
                        {
                            // [V30]上下左右反転対応
                            Byte ucTranW = 0;
                            MethodInfo mi = m_mod.GetMethod("DeviceItemToDeviceMap");
                            object[] args = { m_h, Model, (uint)((Byte*)pDeviceItem), (uint)((uint*)pColumn), (uint)((uint*)pRow), AccessSize, ucTranW };
                            ret = (uint)mi.Invoke(null, args);
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Valsize is zeroed before being pinned, so it reads 0 unless the driver writes a size.
        /// </summary>
        public virtual uint GetPropertySize(string Key, out UInt16 Valsize)
        {
            Valsize = 0;
            uint ret;
            unsafe
            {
                fixed (UInt16* pVal = &Valsize)
                {
                    MethodInfo mi = m_mod.GetMethod("GetPropertySize");
                    object[] args = { m_h, Key, (uint)((UInt16*)pVal) };
                    ret = (uint)mi.Invoke(null, args);
                }
            }
            return ret;
        }
        /// <summary>
        /// Forwards Key to the driver's InQuiry and returns its code; no buffer is involved.
        /// </summary>
        public virtual uint InQuiry(string Key)
        {
            MethodInfo mi = m_mod.GetMethod("InQuiry");
            uint ret;
            object[] args = { m_h, Key };
            ret = (uint)mi.Invoke(null, args);
            return ret;
        }

        /// <summary>
        /// Sends the bytes with their length. The length is passed by address, so after the call
        /// ulSize holds whatever value the driver leaves there.
        /// </summary>
        public virtual uint SetExtFileData(UInt16 usModel, out UInt64 ulSize, Byte[] ExtFileData)
        {
            if (ExtFileData == null)
            {
                ulSize = 0;
            }
            else
            {
                ulSize = (UInt64)ExtFileData.Length;
            }
            uint ret;
            unsafe
            {
                fixed (Byte* pExtFileData = &ExtFileData[0])
                {
                    fixed (UInt64* pulSize = &ulSize)
                    {
                        MethodInfo mi = m_mod.GetMethod("SetExtFileData");
                        object[] args = { m_h, usModel, (uint)((UInt64*)pulSize), (uint)((Byte*)pExtFileData) };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The driver reports a size only after filling the buffer, so the data first goes into a
        /// 1,048,576-byte scratch buffer. Exactly ulSize bytes are then copied out; a reported 3000
        /// gives a 3000-byte result.
        /// </summary>
        public virtual uint GetExtFileData(UInt16 usModel, out UInt64 ulSize, out Byte[] ExtFileData)
        {
            uint ret;

            // メモ：　増設CF定義ファイルの検査を事前に行いたいが、
            //         ファイルサイズを取得できないので事前に判定できない
            Byte[] extFileDataBack = new Byte[1024 * 1024];
            unsafe
            {
                fixed (UInt64* pulSize = &ulSize)
                {
                    // 事前にバッファサイズを調べる方法がないので、大きめ(1MB)のバッファを用意しておく
                    fixed (Byte* pExtFileDataBack = &extFileDataBack[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("GetExtFileData");
                        object[] args = { m_h, usModel, (uint)((UInt64*)pulSize), (uint)((Byte*)pExtFileDataBack) };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            // The copy uses ulSize whatever code was returned. A size above the scratch length
            // makes Array.Copy throw ArgumentException.
            ExtFileData = new byte[ulSize];
            Array.Copy(extFileDataBack, 0, ExtFileData, 0, (int)ulSize);
            return ret;
        }

        /// <summary>
        /// Same scratch-buffer pattern as GetExtFileData, using the driver's BrowsExtFileData.
        /// </summary>
        public virtual uint BrowsExtFileData(UInt16 usModel, out UInt64 ulSize, out Byte[] ExtFileData)
        {
            uint ret;
            // メモ：　増設CF定義ファイルの検査を事前に行いたいが、
            //         ファイルサイズを取得できないので事前に判定できない
            Byte[] extFileDataBack = new Byte[1024 * 1024];
            unsafe
            {
                fixed (UInt64* pulSize = &ulSize)
                {
                    // 事前にバッファサイズを調べる方法がないので、大きめ(1MB)のバッファを用意しておく
                    fixed (Byte* pExtFileDataBack = &extFileDataBack[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("BrowsExtFileData");
                        object[] args = { m_h, usModel, (uint)((UInt64*)pulSize), (uint)((Byte*)pExtFileDataBack) };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            ExtFileData = new byte[ulSize];
            Array.Copy(extFileDataBack, 0, ExtFileData, 0, (int)ulSize);
            return ret;
        }
        /// <summary>
        /// This overload sends data to ArchiveExtFile, while the overload with an out array
        /// receives it; ulSize is pinned so the driver can write into it.
        /// </summary>
        public virtual uint ArchiveExtFile(UInt16 usComm, out UInt64 ulSize, Byte[] ExtFileData)
        {
            uint ret;
            unsafe
            {
                fixed (UInt64* pulSize = &ulSize)
                {
                    // ExtFileDataをout指定すると期待通り動作しないので、
                    // 別メソッドでout指定する
                    if (ExtFileData == null)
                    {
                        MethodInfo mi = m_mod.GetMethod("ArchiveExtFile");
                        // When the array is null, the null itself takes the address position, so
                        // the argument count stays the same.
                        object[] args = { m_h, usComm, (uint)((UInt64*)pulSize), ExtFileData };
                        ret = (uint)mi.Invoke(null, args);
                    }
                    else
                    {
                        fixed (Byte* pExtFileData = &ExtFileData[0])
                        {
                            MethodInfo mi = m_mod.GetMethod("ArchiveExtFile");
                            object[] args = { m_h, usComm, (uint)((UInt64*)pulSize), (uint)((Byte*)pExtFileData) };
                            ret = (uint)mi.Invoke(null, args);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Receives the archive through the same 1,048,576-byte scratch buffer and copies the
        /// ulSize bytes the driver reports into a new array.
        /// </summary>
        public virtual uint ArchiveExtFile(UInt16 usComm, out UInt64 ulSize, out Byte[] ExtFileData)
        {
            uint ret;
            // メモ：　増設CF定義ファイルの検査を事前に行いたいが、
            //         ファイルサイズを取得できないので事前に判定できない
            Byte[] extFileDataBack = new Byte[1024 * 1024];
            unsafe
            {
                fixed (UInt64* pulSize = &ulSize)
                {
                    // 事前にバッファサイズを調べる方法がないので、大きめ(1MB)のバッファを用意しておく
                    fixed (Byte* pExtFileDataBack = &extFileDataBack[0])
                    {
                        MethodInfo mi = m_mod.GetMethod("ArchiveExtFile");
                        object[] args = { m_h, usComm, (uint)((UInt64*)pulSize), (uint)((Byte*)pExtFileDataBack) };
                        ret = (uint)mi.Invoke(null, args);
                    }
                }
            }
            ExtFileData = new byte[ulSize];
            Array.Copy(extFileDataBack, 0, ExtFileData, 0, (int)ulSize);
            return ret;
        }
    }
}
