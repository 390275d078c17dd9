/*
 * Contract for a frame that accepts a device monitor parameter string.
 */
namespace EasyCalcDialog.Define {
    public interface DeviceMonitorFrame {
        void ucStatus_DeviceMonitor(string monitor_parameter);
    };
}
