/*
 * Forwards the four events of _IFormRangeInfoEvents_Event to the provider's add_ and remove_
 * methods, and tears down the event connection in Finalize. Finalize locks the provider, unadvises
 * each sink helper by its cookie, then releases the connection point and drops both fields.
 */
namespace ProExcelFormOcxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IFormRangeInfoEvents_Event on the add_/remove_ methods, and the clean-up
    /// that Dispose runs.
    /// </summary>
    internal sealed partial class _IFormRangeInfoEvents_EventProvider
    {
        event _IFormRangeInfoEvents_GotObjectHoldEventEventHandler _IFormRangeInfoEvents_Event.GotObjectHoldEvent
        {
            add { this.add_GotObjectHoldEvent(value); }
            remove { this.remove_GotObjectHoldEvent(value); }
        }

        event _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler _IFormRangeInfoEvents_Event.GotUpdateDataMessage
        {
            add { this.add_GotUpdateDataMessage(value); }
            remove { this.remove_GotUpdateDataMessage(value); }
        }

        event _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler _IFormRangeInfoEvents_Event.GotObjectDeleteEvent
        {
            add { this.add_GotObjectDeleteEvent(value); }
            remove { this.remove_GotObjectDeleteEvent(value); }
        }

        event _IFormRangeInfoEvents_GotObjectOKEventEventHandler _IFormRangeInfoEvents_Event.GotObjectOKEvent
        {
            add { this.add_GotObjectOKEvent(value); }
            remove { this.remove_GotObjectOKEvent(value); }
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                // Both fields are set to null below, so a second call finds null here and does
                // nothing.
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IFormRangeInfoEvents_SinkHelper item = (_IFormRangeInfoEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Each helper's cookie identifies its own advise on the connection point,
                        // so each sink is unadvised separately.
                        this.m_ConnectionPoint.Unadvise(item.m_dwCookie);
                    }
                    // The release comes only after the loop, because every Unadvise call needs the
                    // live connection point.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
