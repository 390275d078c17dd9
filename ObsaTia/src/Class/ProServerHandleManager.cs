/*
 * Owns one native ProServer handle, created only when isInit is true. The handle is released by
 * Dispose or by the finalizer.
 */
using System;

namespace ObsaTia.Class {
	public class ProServerHandleManager : IDisposable {
		nint hProServer;

		public ProServerHandleManager(bool isInit) {
			if (isInit) hProServer = LibWrap.CreateProServerHandle();
			else hProServer = IntPtr.Zero;
		}
		~ProServerHandleManager() {
			Dispose();
		}
		public void Dispose() {
			if (IntPtr.Zero != hProServer) {
				LibWrap.DeleteProServerHandle(hProServer);
				// Zeroing the field makes any later Dispose or finalizer call do nothing.
				hProServer = IntPtr.Zero;
			}
		}
		public nint handle {
			get { return hProServer; }
		}
	}
}
