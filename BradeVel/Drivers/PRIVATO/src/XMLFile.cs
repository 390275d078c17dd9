/*
 * Loads two driver limits when an XMLFile is constructed: the maximum external-variable count and
 * the maximum EXT file size in bytes. Defaults are set first. Then PRIVATO.xml, read from the
 * directory holding this assembly, is deserialized into the nested settings class. Each value
 * replaces its default only if it lies within its allowed range. A missing or unparsable file
 * leaves both defaults.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace BradeVel.Drivers.PRIVATO
{
	public class XMLFile
	{
		public const int	VAR_COUNT_DEFAULT = 65535;
		public const int	VAR_COUNT_MIN = 1;
		public const int	VAR_COUNT_MAX = 65535;

		public const string	XML_FILE_NAME = "PRIVATO.xml";

		public int			m_MaxVARCount;		// 最大外部変数データ数

		// EXTファイル最大サイズ
		public uint			m_ulMaxEXTFileSize;

		public XMLFile()
		{
			m_MaxVARCount = VAR_COUNT_DEFAULT;
			// EXT size constants are in kilobytes and are stored in bytes, so 64 would become
			// 65536.
			m_ulMaxEXTFileSize = EXTFile.EXT_FILE_SIZE_DEFAULT * 1024;

			// Defaults must already be set because this call can return early and keep them.
			GetMicrexSXVariableSettings();
		}

		/// <summary>
		/// XMLファイルからMicrexSXVariableSettingsの取得
		/// </summary>
		private void GetMicrexSXVariableSettings()
		{
			Assembly thisExe = System.Reflection.Assembly.GetAssembly(GetType());

			string strFilePath = string.Format("{0}{1}", Path.GetDirectoryName(thisExe.Location), Path.DirectorySeparatorChar);
			strFilePath += XML_FILE_NAME;
			
			if (File.Exists(strFilePath) == true)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(CMicrexSXVariableSettings));
				FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
				CMicrexSXVariableSettings cSettings;
				try
				{
					cSettings = (CMicrexSXVariableSettings)serializer.Deserialize(fs);
				}
				catch
				{
					// Malformed XML closes the stream and keeps the defaults.
					fs.Close();
					return;
				}
				fs.Close();

				// An out-of-range count such as 0 or 70000 is ignored rather than clamped.
				if ((cSettings.MaxVARCount >= VAR_COUNT_MIN) &&
					(cSettings.MaxVARCount <= VAR_COUNT_MAX))
				{
					m_MaxVARCount = cSettings.MaxVARCount;
				}

				if ((cSettings.MaxEXTFileSize >= EXTFile.EXT_FILE_SIZE_MIN) &&
					(cSettings.MaxEXTFileSize <= EXTFile.EXT_FILE_SIZE_MAX))
				{
					m_ulMaxEXTFileSize = cSettings.MaxEXTFileSize * 1024;
				}
			}
		}

		/// <summary>
		/// XMLファイル変数クラス
		/// </summary>
		[XmlRoot("MicrexSXVariableSettings")] 
		public class CMicrexSXVariableSettings				// XMLファイルの内容をSerializeするクラス
		{
			// MicrexF用の外部変数データ数
			[XmlElement("MaxVARCount")]
			public int			MaxVARCount;

			// EXTファイルの最大サイズ
			[XmlElement("MaxEXTFileSize")]
			public uint			MaxEXTFileSize;
		}
	}
}
