using System;
using System.Reflection;
using System.Resources;

namespace VeldaLor.Util
{
	/// <summary>
	/// Basis of ImageManager
	/// </summary>
	public class ImageManagerBase
	{
		private ResourceManager rm;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="scope">Resource file name</param>
		/// <param name="type">Type that can call </param>
		public ImageManagerBase(string scope, Type type)
		{
			Assembly myAssembly = Assembly.GetAssembly(type);
			// Resources are looked up in the assembly that defines the given type, so scope must
			// name a resource file embedded there.
			rm = new ResourceManager(scope , myAssembly);
		}

		public object GetObject(string key)
		{
			return rm.GetObject(key);
		}
	}
}
