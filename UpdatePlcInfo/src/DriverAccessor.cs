using System;
using System.Globalization;
using System.IO;
using System.Threading;
using BradeVel.BaseClasses.EditDriver;

namespace UpdatePlcInfo
{
	/// <summary>
	/// One protocol driver, read through the driver host (EditDriver's DriverManager) over the
	/// protocol root: &lt;protocolDir&gt;/&lt;dll&gt;/&lt;dll&gt;GUI.dll.
	/// </summary>
	public class DriverAccessor
	{
		private const uint DRIVER_ID = 1;

		private Logger _logger;
		private DriverManager _manager;
		private bool _enabled;
		private string _dllName;

		/// <summary>
		/// Starts the driver host on the protocol root; Enabled tells whether it came up.
		/// </summary>
		public DriverAccessor(string lang, Logger logger, string protocolDir)
		{
			_logger = logger;
			try
			{
				_manager = new DriverManager();
				// The host switches the working directory while it loads, so it gets the full path.
				_enabled = (_manager.Initialize(Path.GetFullPath(protocolDir)) == 0);
			}
			catch (Exception exception)
			{
				_logger.Put(exception.Message);
				_enabled = false;
			}
		}

		/// <summary>
		/// The driver host is running.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return _enabled;
			}
		}

		/// <summary>
		/// Creates the driver named by its DLL name (its folder under the protocol root); 0 = created,
		/// else the host's error code (0xffffffff also when its assembly cannot be loaded, after which
		/// the working directory the host left in the driver's folder is set back).
		/// </summary>
		public uint Create(string dllName)
		{
			_dllName = dllName;
			string currentDir = Directory.GetCurrentDirectory();
			try
			{
				return _manager.CreateDriver(DRIVER_ID, dllName);
			}
			catch (Exception exception)
			{
				Directory.SetCurrentDirectory(currentDir);
				_logger.Put(exception.Message);
				return 0xffffffff;
			}
		}

		/// <summary>
		/// The created driver's catalogue data, its names in the language <paramref name="lang"/>.
		/// </summary>
		public Property GetProperty(string lang)
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);

			Property prop = new Property();
			prop.DllName = _dllName;
			prop.PLCID = Convert.ToUInt32(_manager[DRIVER_ID, "id"]);
			prop.Name = Convert.ToString(_manager[DRIVER_ID, "name"]);
			prop.MakerName = Convert.ToString(_manager[DRIVER_ID, "makername"]);
			prop.VenderName = Convert.ToString(_manager[DRIVER_ID, "vendername"]);
			prop.Version = Convert.ToString(_manager[DRIVER_ID, "version"]);
			prop.RunTimeVersion = Convert.ToString(_manager[DRIVER_ID, "runtimeversion"]);
			prop.AttestationKey = Convert.ToString(_manager[DRIVER_ID, "attestationkey"]);
			prop.StringMode = Convert.ToString(_manager[DRIVER_ID, "stringmode"]);
			prop.DeviceItemSize = Convert.ToString(_manager[DRIVER_ID, "deviceitemsize"]);
			prop.SystemDeviceInfo = Convert.ToString(_manager[DRIVER_ID, "systemdeviceinfo"]);
			prop.PortSIO = Convert.ToString(_manager[DRIVER_ID, "portsio"]);
			prop.PortUDP = Convert.ToString(_manager[DRIVER_ID, "portudp"]);
			prop.PortTCP = Convert.ToString(_manager[DRIVER_ID, "porttcp"]);
			prop.PortGMU = Convert.ToString(_manager[DRIVER_ID, "portgmu"]);
			return prop;
		}

		/// <summary>
		/// Releases the created driver.
		/// </summary>
		public void Release()
		{
			_manager.ReleaseDriver(DRIVER_ID);
		}

		/// <summary>
		/// Stops the driver host, releasing what is still created.
		/// </summary>
		public void Terminate()
		{
			if (_manager != null)
			{
				_manager.Terminate();
			}
		}
	}
}
