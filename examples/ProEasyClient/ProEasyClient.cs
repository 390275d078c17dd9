// Example: an outside program writing to the runtime through its .NET interface ProEasyDotNet: a
// word to a device of a node of the project the runtime has loaded, then a value to a symbol of the
// node, printing the runtime's answer to each.
// Usage: ProEasyClient NODE DEVICE VALUE SYMBOL VALUE   (DEVICE as [machine]device, e.g. [PLC1]HR100)
using System;
using ProEasyDotNet;

class ProEasyClient
{
	static int Main(string[] args)
	{
		if (args.Length < 5)
		{
			Console.WriteLine("usage: ProEasyClient NODE DEVICE VALUE SYMBOL VALUE");
			return -1;
		}
		int device = ProEasy.WriteDeviceVariant(args[0], args[1], short.Parse(args[2]), 1, (short)ProEasy.eEASY_AppKind.SignedWord);
		Print("WriteDeviceVariant " + args[1], device);

		// A number goes as a number, anything else as text; the runtime writes it as the symbol's type.
		int number;
		object value = int.TryParse(args[4], out number) ? (object)number : args[4];
		int symbol = ProEasy.WriteSymbolVariant(args[0], args[3], value);
		Print("WriteSymbolVariant " + args[3], symbol);
		return device != 0 || symbol != 0 ? 1 : 0;
	}

	static void Print(string call, int ret)
	{
		if (ret == 0)
			Console.WriteLine("{0}: ok", call);
		else
			Console.WriteLine("{0}: error 0x{1:X8}", call, ret);
	}
}
