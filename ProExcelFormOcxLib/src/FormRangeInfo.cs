namespace ProExcelFormOcxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the control: its default interface together with its events.
    /// </summary>
    [ComImport, Guid("C54AF6F1-22A7-44FA-9757-DF382BDEB5FB"), CoClass(typeof(FormRangeInfoClass))]
    public interface FormRangeInfo : IFormRangeInfo, _IFormRangeInfoEvents_Event
    {
    }

    /// <summary>
    /// The events of _IFormRangeInfoEvents as .NET events; _IFormRangeInfoEvents_EventProvider
    /// connects them to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IFormRangeInfoEvents), typeof(_IFormRangeInfoEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFormRangeInfoEvents_Event
    {
        event _IFormRangeInfoEvents_GotObjectHoldEventEventHandler GotObjectHoldEvent;
        event _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler GotUpdateDataMessage;
        event _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler GotObjectDeleteEvent;
        event _IFormRangeInfoEvents_GotObjectOKEventEventHandler GotObjectOKEvent;
    }
}
