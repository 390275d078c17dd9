namespace APSTEnv {
	/// <summary>
	/// デバイスモニターフレームと話すインターフェイス
	/// </summary>
	public interface DeviceMonitorFrame {

		/// <summary>
		/// デバイスモニター状態表示
		/// </summary>
		/// <param name="monitor_parameter">状態表示する文字列</param>
		void ucStatus_DeviceMonitor(string monitor_parameter);
	};
}
