using System;

namespace BradeVel.Drivers.ELTENIA
{
	public partial class MachineLANControlHGP
	{
		/// <summary>
		/// The IP address of a new row: the previous row's address plus one, carrying into the
		/// higher octets (000.000.000.255 gives 000.000.001.000), in the grid's form
		/// xxx.xxx.xxx.xxx. Text that is no address is left as it is.
		/// </summary>
		private void IncrementIPAddr(ref string strIP)
		{
			string[] strOctets = strIP.Split('.');
			uint uiIP = 0;
			if (strOctets.Length != 4)
			{
				return;
			}
			for (int i = 0; i < 4; i++)
			{
				uint uiOctet;
				if (!uint.TryParse(strOctets[i], out uiOctet) || 255 < uiOctet)
				{
					return;
				}
				uiIP = (uiIP << 8) | uiOctet;
			}
			uiIP++;
			strIP = string.Format("{0:000}.{1:000}.{2:000}.{3:000}", uiIP >> 24, (uiIP >> 16) & 0xff, (uiIP >> 8) & 0xff, uiIP & 0xff);
		}
	}
}
