/*
 * Wraps a lookup key with optional resource text set later. ToString returns the key, not the
 * resource, and the subclass adds no behavior.
 */
namespace APSTEnv
{
	public class KeyString
	{
		private string m_key;
		private string m_resouce;

		public KeyString(string key)
		{
			m_key = key;
		}

		public override string ToString()
		{
			return(m_key);
		}

		public string key
		{
			get
			{
				return m_key;
			}
		}

		public string resouce
		{
			get
			{
				return m_resouce;
			}
			set
			{
				m_resouce = value;
			}
		}
	}

	public class KeyStringWithArg : KeyString
	{
		public KeyStringWithArg(string key):base(key)
		{
		}
	}
}
