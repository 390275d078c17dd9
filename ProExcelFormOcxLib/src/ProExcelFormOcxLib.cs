/*
 * Bridges COM connection-point events from the form control into managed delegates, and declares
 * the control's COM interfaces. The event provider wraps an object that must be an
 * IConnectionPointContainer. When the first handler is added, it fetches one connection point.
 * Each later add creates its own sink helper holding a single delegate, advises it, and keeps the
 * returned cookie. The control calls sink methods by DispId, and each sink forwards only the event
 * whose delegate it holds. Removing a handler unadvises its sink by cookie; when the last sink
 * goes, the connection point is released and the next add looks it up again.
 */
namespace ProExcelFormOcxLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The COM-callable sink passed to Advise. ClassInterface None exposes only the event interface
    /// it implements, and FHidden keeps it out of type library browsers. The provider writes its
    /// public fields directly, and each instance has at most one delegate set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IFormRangeInfoEvents_SinkHelper : _IFormRangeInfoEvents
    {
        /// <summary>
        /// Each add sets only one of these four delegates on a fresh sink, so the other three stay
        /// null and that sink ignores those events.
        /// </summary>
        public _IFormRangeInfoEvents_GotObjectHoldEventEventHandler m_GotObjectHoldEventDelegate;
        public _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler m_GotUpdateDataMessageDelegate;
        public _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler m_GotObjectDeleteEventDelegate;
        public _IFormRangeInfoEvents_GotObjectOKEventEventHandler m_GotObjectOKEventDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. Unadvise needs it to detach
        /// exactly this sink and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the control through the event interface. A sink created for a different event
        /// has this delegate null and returns without doing anything, so the id reaches only the
        /// handlers added for this event.
        /// </summary>
        public void GotObjectHoldEvent(int lUniqueID)
        {
            // The connection point calls every advised sink for every event, so this null check
            // filters out calls meant for sinks of the other three events.
            if (this.m_GotObjectHoldEventDelegate != null)
            {
                this.m_GotObjectHoldEventDelegate(lUniqueID);
            }
        }

        /// <summary>
        /// Same forwarding pattern as GotObjectHoldEvent, without an argument.
        /// </summary>
        public void GotUpdateDataMessage()
        {
            if (this.m_GotUpdateDataMessageDelegate != null)
            {
                this.m_GotUpdateDataMessageDelegate();
            }
        }

        public void GotObjectDeleteEvent()
        {
            if (this.m_GotObjectDeleteEventDelegate != null)
            {
                this.m_GotObjectDeleteEventDelegate();
            }
        }

        public void GotObjectOKEvent()
        {
            if (this.m_GotObjectOKEventDelegate != null)
            {
                this.m_GotObjectOKEventDelegate();
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks. The explicit zero and nulls match
        /// the field defaults; the real cookie and delegate are set by the provider after Advise.
        /// </summary>
        internal _IFormRangeInfoEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_GotObjectHoldEventDelegate = null;
            this.m_GotUpdateDataMessageDelegate = null;
            this.m_GotObjectDeleteEventDelegate = null;
            this.m_GotObjectOKEventDelegate = null;
        }
    }

    internal sealed partial class _IFormRangeInfoEvents_EventProvider : _IFormRangeInfoEvents_Event, IDisposable
    {
        /// <summary>
        /// Sinks currently advised, in the order they were added. It stays null until Init runs and
        /// becomes null again after the last sink is removed. The remove methods test this field,
        /// while the add methods test m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set together with m_aEventSinkHelpers by Init and cleared together with it by the remove
        /// methods, so both are either null or set.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Given in the constructor and kept for the provider's lifetime. Init may query it again
        /// after the connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Looks up the connection point lazily, on the first add after construction or after a
        /// full release. It builds the interface id from a 16-byte table and starts an empty sink
        /// list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            System.Guid guid;
            byte[] guidBytes;
            guidBytes = new byte[0x10];

            guidBytes[0] = 0xba; guidBytes[1] = 0x6b; guidBytes[2] = 0x2a; guidBytes[3] = 0x17;
            guidBytes[4] = 0xde; guidBytes[5] = 0x68; guidBytes[6] = 120; guidBytes[7] = 0x4c;
            guidBytes[8] = 0xae; guidBytes[9] = 0x68; guidBytes[10] = 0x68; guidBytes[11] = 0xa2;
            guidBytes[12] = 0x89; guidBytes[13] = 0xe4; guidBytes[14] = 0x37; guidBytes[15] = 0x4a;
            guid = new System.Guid(guidBytes);
            // A failing HRESULT surfaces as an exception here. Both fields then remain null, the
            // lock is released, and the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call advises a new sink, even for a handler that is already attached. Adding the
        /// same delegate twice means it is called twice per event and needs two removes to detach.
        /// </summary>
        public void add_GotObjectHoldEvent(_IFormRangeInfoEvents_GotObjectHoldEventEventHandler handler)
        {
            // Locks the provider instance so concurrent add and remove calls cannot interleave
            // Init, Advise and list changes.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IFormRangeInfoEvents_SinkHelper sinkHelper = new _IFormRangeInfoEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs before the sink is stored. If it throws, nothing is added to the
                // list and no delegate is attached.
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_GotObjectHoldEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same steps as add_GotObjectHoldEvent, but the new sink holds the OK handler.
        /// </summary>
        public void add_GotObjectOKEvent(_IFormRangeInfoEvents_GotObjectOKEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IFormRangeInfoEvents_SinkHelper sinkHelper = new _IFormRangeInfoEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_GotObjectOKEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same steps as add_GotObjectHoldEvent, but the new sink holds the delete handler.
        /// </summary>
        public void add_GotObjectDeleteEvent(_IFormRangeInfoEvents_GotObjectDeleteEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IFormRangeInfoEvents_SinkHelper sinkHelper = new _IFormRangeInfoEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_GotObjectDeleteEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same steps as add_GotObjectHoldEvent, but the new sink holds the update handler.
        /// </summary>
        public void add_GotUpdateDataMessage(_IFormRangeInfoEvents_GotUpdateDataMessageEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IFormRangeInfoEvents_SinkHelper sinkHelper = new _IFormRangeInfoEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_GotUpdateDataMessageDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if pInput is not a connection point container. No
        /// COM call is made until the first handler is added.
        /// </summary>
        public _IFormRangeInfoEvents_EventProvider(object pInput)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pInput;
        }

        /// <summary>
        /// Runs Finalize directly, then suppresses the finalizer, so the runtime does not run it
        /// again for this object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches the first sink whose hold delegate equals the handler; delegate equality
        /// compares target and method. It does nothing if the list is null or no sink matches.
        /// </summary>
        public void remove_GotObjectHoldEvent(_IFormRangeInfoEvents_GotObjectHoldEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before RemoveAt. The loop exits by break right after
                    // removing, so the shrinking list is never indexed past its end.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFormRangeInfoEvents_SinkHelper item = (_IFormRangeInfoEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (item.m_GotObjectHoldEventDelegate != null && item.m_GotObjectHoldEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                            // count is the size before removal. With two sinks, count is 2, so the
                            // connection point stays. With one sink, count is 1: the list is now
                            // empty, so the point is released and both fields are reset for Init
                            // to run again.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so a handler added twice keeps its
                            // second sink advised.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and release logic as remove_GotObjectHoldEvent, matching on the OK delegate.
        /// </summary>
        public void remove_GotObjectOKEvent(_IFormRangeInfoEvents_GotObjectOKEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFormRangeInfoEvents_SinkHelper item = (_IFormRangeInfoEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (item.m_GotObjectOKEventDelegate != null && item.m_GotObjectOKEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and release logic as remove_GotObjectHoldEvent, matching on the delete
        /// delegate.
        /// </summary>
        public void remove_GotObjectDeleteEvent(_IFormRangeInfoEvents_GotObjectDeleteEventEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFormRangeInfoEvents_SinkHelper item = (_IFormRangeInfoEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (item.m_GotObjectDeleteEventDelegate != null && item.m_GotObjectDeleteEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search and release logic as remove_GotObjectHoldEvent, matching on the update
        /// delegate.
        /// </summary>
        public void remove_GotUpdateDataMessage(_IFormRangeInfoEvents_GotUpdateDataMessageEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFormRangeInfoEvents_SinkHelper item = (_IFormRangeInfoEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (item.m_GotUpdateDataMessageDelegate != null && item.m_GotUpdateDataMessageDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The extern members below are the control's methods, which the control is not here to
    /// give (stubs/ProExcelFormOcx holds the settings instead). The DispIds must match
    /// IFormRangeInfo. The ComSourceInterfaces list is separated by nulls and ends with a double null.
    /// </summary>
    [Guid("E6BAF47F-749A-4E98-B571-67A0C23F8FFC"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ProExcelFormOcxLib._IFormRangeInfoEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class FormRangeInfoClass : IFormRangeInfo, FormRangeInfo, _IFormRangeInfoEvents_Event
    {
        /// <summary>
        /// DispIds come in three blocks: 0x3e8 (1000) upward, 0x44c (1100) upward, and 0x4b0
        /// (1200). Each value must equal the one on the same member of IFormRangeInfo.
        /// </summary>
        [DispId(0x3e8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Get_SettingDescription();
        [DispId(0x3e9)]
        public virtual extern void ShowPropertyPage(int iShowFuncKind);
        [DispId(0x3ea)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Get_SettingConfiguration();
        [DispId(0x3eb)]
        public virtual extern void ReDrawOcx();
        [DispId(0x3ec)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Get_PvdDescription();
        [DispId(0x3ed)]
        public virtual extern bool PvdDescriptionEnguiry([In, MarshalAs(UnmanagedType.BStr)] string Description);
        [DispId(0x44c)]
        public virtual extern void LoadRunOrderList([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// The COM object is marshalled as an interface pointer, so the callee receives a reference
        /// to the control itself, not a copy of its data.
        /// </summary>
        [DispId(0x44d)]
        public virtual extern void UpDateOCXToRunOrderList([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpOcx);
        [DispId(0x44e)]
        public virtual extern void AddButtonToRunOrderList([In, MarshalAs(UnmanagedType.BStr)] string ButtonName);
        [DispId(0x44f)]
        public virtual extern void DeleteOCXOfRunOrderList([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpOcx);
        [DispId(0x450)]
        public virtual extern void SaveRunOrderList([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x451)]
        public virtual extern void AddOCXToRunOrderList([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpOcx);
        [DispId(0x452)]
        public virtual extern void CommitOCXToRunOrderList();
        [DispId(0x453)]
        public virtual extern void CommitButtonToRunOrderList();
        [DispId(0x454)]
        public virtual extern void UpdateUniqueID([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpNewOcx, [In] int PrevID);
        [DispId(0x455)]
        public virtual extern void InitializeOCXForRunOrderList();
        [DispId(0x456)]
        public virtual extern void DisposeOCXForRunOrderList();
        [DispId(0x457)]
        public virtual extern void ClearOCXOfRunOrderList();
        [DispId(0x458)]
        public virtual extern void ClearButtonOfRunOrderList();
        [DispId(0x459)]
        public virtual extern void UpdateButtonName([In, MarshalAs(UnmanagedType.BStr)] string OldButtonName, [In, MarshalAs(UnmanagedType.BStr)] string NewButtonName);
        /// <summary>
        /// The result comes back through an out BSTR, not a return value, and the runtime turns it
        /// into a managed string.
        /// </summary>
        [DispId(0x45a)]
        public virtual extern void GetOCXDisplayNames([In, MarshalAs(UnmanagedType.BStr)] string OCXIds, [Out, MarshalAs(UnmanagedType.BStr)] out string OCXDisplayNames);
        [DispId(0x4b0)]
        public virtual extern void GetStatusOfCtrlC();

        /// <summary>
        /// These events carry no body; the control raised them through its connection point.
        /// </summary>
        public virtual extern event _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler GotObjectDeleteEvent;
        /// <summary>
        /// The only event with a payload: the int id the control passed to the sink's
        /// GotObjectHoldEvent.
        /// </summary>
        public virtual extern event _IFormRangeInfoEvents_GotObjectHoldEventEventHandler GotObjectHoldEvent;
        public virtual extern event _IFormRangeInfoEvents_GotObjectOKEventEventHandler GotObjectOKEvent;
        public virtual extern event _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler GotUpdateDataMessage;
    }

    /// <summary>
    /// Binds to an existing dual interface by its Guid. Because the interface is dual, member order
    /// sets the vtable slots, so reordering or inserting members breaks early-bound calls while
    /// DispId-based calls still resolve.
    /// </summary>
    [ComImport, Guid("C54AF6F1-22A7-44FA-9757-DF382BDEB5FB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFormRangeInfo
    {
        [DispId(0x3e8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_SettingDescription();
        [DispId(0x3e9), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyPage(int iShowFuncKind);
        [DispId(0x3ea), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_SettingConfiguration();
        [DispId(0x3eb), MethodImpl(MethodImplOptions.InternalCall)]
        void ReDrawOcx();
        [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get_PvdDescription();
        [DispId(0x3ed), MethodImpl(MethodImplOptions.InternalCall)]
        bool PvdDescriptionEnguiry([In, MarshalAs(UnmanagedType.BStr)] string Description);
        [DispId(0x44c), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadRunOrderList([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x44d), MethodImpl(MethodImplOptions.InternalCall)]
        void UpDateOCXToRunOrderList([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpOcx);
        [DispId(0x44e), MethodImpl(MethodImplOptions.InternalCall)]
        void AddButtonToRunOrderList([In, MarshalAs(UnmanagedType.BStr)] string ButtonName);
        [DispId(0x44f), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteOCXOfRunOrderList([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpOcx);
        [DispId(0x450), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveRunOrderList([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x451), MethodImpl(MethodImplOptions.InternalCall)]
        void AddOCXToRunOrderList([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpOcx);
        [DispId(0x452), MethodImpl(MethodImplOptions.InternalCall)]
        void CommitOCXToRunOrderList();
        [DispId(0x453), MethodImpl(MethodImplOptions.InternalCall)]
        void CommitButtonToRunOrderList();
        [DispId(0x454), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateUniqueID([In, MarshalAs(UnmanagedType.Interface)] FormRangeInfo lpNewOcx, [In] int PrevID);
        [DispId(0x455), MethodImpl(MethodImplOptions.InternalCall)]
        void InitializeOCXForRunOrderList();
        [DispId(0x456), MethodImpl(MethodImplOptions.InternalCall)]
        void DisposeOCXForRunOrderList();
        [DispId(0x457), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearOCXOfRunOrderList();
        [DispId(0x458), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearButtonOfRunOrderList();
        [DispId(0x459), MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateButtonName([In, MarshalAs(UnmanagedType.BStr)] string OldButtonName, [In, MarshalAs(UnmanagedType.BStr)] string NewButtonName);
        [DispId(0x45a), MethodImpl(MethodImplOptions.InternalCall)]
        void GetOCXDisplayNames([In, MarshalAs(UnmanagedType.BStr)] string OCXIds, [Out, MarshalAs(UnmanagedType.BStr)] out string OCXDisplayNames);
        [DispId(0x4b0), MethodImpl(MethodImplOptions.InternalCall)]
        void GetStatusOfCtrlC();
    }

    /// <summary>
    /// Kept out of COM; these delegate types exist only for managed subscribers and are stored in
    /// the sink helper's fields.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler();
    /// <summary>
    /// Receives the int id that the control sends with the hold event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFormRangeInfoEvents_GotObjectHoldEventEventHandler(int lUniqueID);
    [ComVisible(false)]
    public delegate void _IFormRangeInfoEvents_GotObjectOKEventEventHandler();
    [ComVisible(false)]
    public delegate void _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler();

    /// <summary>
    /// Dispatch-only, so the control reaches the sink through IDispatch::Invoke and picks methods
    /// by DispId 0x7d0 to 0x7d3 (2000 to 2003). Those ids must stay fixed, while member order here
    /// does not affect dispatch.
    /// </summary>
    [ComImport, Guid("172A6BBA-68DE-4C78-AE68-68A289E4374A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFormRangeInfoEvents
    {
        /// <summary>
        /// The only event method with a parameter; its int is passed unchanged to the hold
        /// delegate.
        /// </summary>
        [DispId(0x7d0), MethodImpl(MethodImplOptions.InternalCall)]
        void GotObjectHoldEvent(int lUniqueID);
        [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)]
        void GotUpdateDataMessage();
        [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)]
        void GotObjectDeleteEvent();
        [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)]
        void GotObjectOKEvent();
    }
}
