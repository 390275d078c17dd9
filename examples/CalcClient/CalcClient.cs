// Example: an outside program using the device-address calculator through its COM face "PeltetroCalc".
// Usage: CalcClient NODE MACHINE APPKIND INITDEV   (prints the address picked, or the error code)
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using CalcControl;

class CalcClient
{
	[STAThread]
	static int Main(string[] args)
	{
		// The server product's installer records its folder here; the calculator finds Protocol/ under it.
		RegistryKey env = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Peltetro\Pro-Server EX\Environment");
		if (env.GetValue("Dir") == null)
			env.SetValue("Dir", AppDomain.CurrentDomain.BaseDirectory);
		env.Close();

		// CreateObject("PeltetroCalc"): Mono has no COM activation, so the class is found by its ProgId.
		Type type = Array.Find(typeof(ICalcControl).Assembly.GetTypes(), t =>
			Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute)) is ProgIdAttribute p && p.Value == "PeltetroCalc");
		ICalcControl calc = (ICalcControl)Activator.CreateInstance(type);

		calc.Node = args[0];
		calc.MachineName = args[1];
		calc.AppKind = ushort.Parse(args[2]);
		calc.InitDevName = args[3];
		uint ret = calc.ShowCalcDialog();
		if (ret != 0)
		{
			Console.WriteLine("error 0x{0:X8}", ret);
			return 1;
		}
		Console.WriteLine(calc.DevName);
		return 0;
	}
}
