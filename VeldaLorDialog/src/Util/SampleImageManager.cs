using System;
using System.Drawing;

namespace VeldaLor.Util
{
	/// <summary>
	/// SampleImageManager Summary
	/// </summary>
	public class SampleImageManager
	{
		private static ImageManagerBase imb;

		static SampleImageManager()
		{
			// The base name is fixed, so SampleImageResource must stay embedded in the assembly
			// that defines SampleImageManager.
			imb = new ImageManagerBase(@"VeldaLor.Dialog.SampleImageResource.SampleImageResource" , typeof(SampleImageManager));
		}

		/// <summary>
		/// SampleImage
		/// </summary>
		/// <param name="Index">Int value corresponding to DataSetManager.CV_Bmp</param>
		/// <returns>corresponding SampleImage</returns>
		public static Bitmap GetSampleImage(int Index)
		{
			// Index 3 is looked up as the key "3.Image"; a missing key gives null rather than an
			// exception.
			string key = Index.ToString() + ".Image";
			return (Bitmap)imb.GetObject(key);
		}

		/// <summary>
		/// SampleImage
		/// </summary>
		/// <param name="keyStr">Image value corresponding to DataSetManager.CV_Bmp</param>
		/// <returns>corresponding SampleImage</returns>
		public static Bitmap GetSampleImage(string keyStr)
		{
			// The key is passed through unchanged, so callers supply the full resource name
			// themselves.
			return  (Bitmap)imb.GetObject(keyStr);
		}
	}
}
