/*
 * Loads, edits and saves one language's XML database of makers and their drivers. The root PlcInfo
 * element holds Maker elements with id and name attributes. Each Maker holds Driver elements made
 * of attributes plus named Property child elements. The constructor works out the file path,
 * creates the language folder when needed, and either loads the existing file or builds an empty
 * skeleton. A load failure without rebuild leaves Document null, and callers check that before
 * anything else. Lookups build XPath queries against the loaded document. Each edit sets the
 * shared _isChanged flag, and Write saves the file only when that flag is set.
 */
using System;
using System.Xml;

namespace UpdatePlcInfo
{
	/// <summary>
	/// PlcInfo.xmlファイルの操作を行うクラス
	/// </summary>
	public class PlcInfos
	{
		/// <summary>
		/// Folder under the protocol directory that holds the database. English uses it directly;
		/// other languages get a further folder named after the language.
		/// </summary>
		private const string XML_FILE_DIR	= "DB";
		private const string XML_FILE_NAME	= "PlcInfo.xml";

		private string _langName;
		private string _xmlFileName;
		private Logger _logger;
		/// <summary>
		/// Null when an existing file failed to load and rebuild was false. Every lookup
		/// dereferences it, so Document must be checked first.
		/// </summary>
		private XmlDocument _xmlDoc;
		/// <summary>
		/// Set by every edit helper and read by Write; nothing here resets it after a save.
		/// </summary>
		private bool _isChanged = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="protocolDir">
		/// プロトコルドライバのルートディレクトリパス
		/// </param>
		/// <param name="lang">
		/// 言語名
		/// </param>
		/// <param name="rebuild">
		/// 再構築するか。
		/// </param>
		public PlcInfos(Logger logger, string protocolDir, string lang, bool rebuild)
		{
			_isChanged = false;
			_logger = logger;
			_langName = lang;

			// ファイル名を作成する
			if( lang.ToLower().StartsWith( "en" ) )
			{
				// 英語版フォルダはデフォルトに作成する
				_xmlFileName = System.IO.Path.Combine( protocolDir, XML_FILE_DIR, XML_FILE_NAME );
			}
			else
			{
				// それ以外の言語はフォルダを作成し、その下に作成する
				_xmlFileName = System.IO.Path.Combine( protocolDir, XML_FILE_DIR, lang, XML_FILE_NAME );
				// Example: protocolDir C:\P with lang ja-JP gives C:\P\DB\ja-JP\PlcInfo.xml, while
				// en-US or EN gives C:\P\DB\PlcInfo.xml. The language folder is created here so
				// that a later Write has a directory to save into.
				string xmlFileDir = System.IO.Path.Combine( protocolDir, XML_FILE_DIR, lang );
				if( System.IO.Directory.Exists( xmlFileDir ) == false )
				{
					System.IO.Directory.CreateDirectory (xmlFileDir );
				}
			}

			// A missing file is treated as a fresh, empty database rather than as an error.
			if (System.IO.File.Exists(_xmlFileName))
			{
				_xmlDoc = new XmlDocument();
				try
				{
					_xmlDoc.Load(_xmlFileName);
				}
				catch (Exception exception)
				{
					// Without rebuild, an unreadable file is reported on the console and in the
					// log, and Document becomes null. With rebuild, its content is replaced by an
					// empty skeleton, which reaches disk only if a later edit makes Write save.
					if (rebuild == false)
					{
						System.Console.WriteLine( string.Format( Resources.ConstValue.ErrorTextFileDontRead, _xmlFileName ) );
						_logger.Put(string.Format(Resources.ConstValue.ErrorTextFileDontRead, _xmlFileName));
						_logger.Put(exception.Message);
						_xmlDoc = null;
					}
					else
					{
						CreateNewDocument(lang);
					}
				}
			}
			else
			{
				CreateNewDocument(lang);
			}
		}


		/// <summary>
		/// XMLファイルのDocumentを取得する。
		/// </summary>
		public XmlDocument Document
		{
			get
			{
				return _xmlDoc;
			}
		}

		/// <summary>
		/// メーカー情報を取得する
		/// </summary>
		/// <param name="makerId">
		/// メーカーID
		/// </param>
		/// <returns>
		/// makerIdのメーカー情報XmlNode
		/// </returns>
		public XmlNode FindMakerNode(uint makerId, string makerName)
		{
			// Matches only when both id and name agree, so a maker whose name has changed is not
			// found here. The id is written in decimal: maker 3 named Acme gives
			// /PlcInfo/Maker[@id='3' and @name='Acme'].
			string xpath = string.Format("/PlcInfo/Maker[@id='{0}' and @name='{1}']", makerId, makerName);
			return _xmlDoc.SelectSingleNode(xpath);
		}

		/// <summary>
		/// メーカー情報を取得する
		/// </summary>
		/// <param name="makerId">
		/// メーカーID
		/// </param>
		/// <param name="plcId">
		/// PLCID
		/// </param>
		/// <returns>
		/// makerIdのメーカー情報XmlNode
		/// </returns>
		public XmlNode FindMakerNode(uint makerId, string makerName, uint plcId)
		{
			// makerName でメーカー情報を探す
			XmlNode maker = FindMakerNode(makerId, makerName);
			// An exact id-and-name match wins. Otherwise the fallback below accepts a maker with
			// the same id whose name differs, but only if it already holds a Driver whose id
			// equals plcId; this lets the caller notice a renamed maker.
			if (maker != null)
			{
				return maker;
			}

			// makerIdでメーカー情報を探す
			string xpath = string.Format("/PlcInfo/Maker[@id='{0}']", makerId);
			// Every maker with this id is tried in document order, and the first one holding a
			// matching Driver is returned.
			XmlNodeList makerLIst = _xmlDoc.SelectNodes(xpath);
			if (makerLIst != null)
			{
				foreach (XmlNode node in makerLIst)
				{
					// PLCIDでドライバ情報を検索する
					string xpath2 = string.Format("Driver[@id='{0}']", plcId);
					// Relative path, searched among this maker's children only. Driver id
					// attributes hold the full PLCID, so plcId must be the full value.
					XmlNode driver = node.SelectSingleNode(xpath2);
					if (driver != null)
					{
						return node;
					}
				}
			}

			// Reached when no maker matches on id and name and none with this id holds the driver;
			// the caller then adds a new Maker.
			return null;
		}

		/// <summary>
		/// メーカー名が変更になったか
		/// </summary>
		/// <param name="maker">
		/// メーカー情報
		/// </param>
		/// <param name="makerName">
		/// メーカー名(新)
		/// </param>
		/// <returns>
		/// true 変更になった。
		/// false 変更なし
		/// </returns>
		public bool IsMakerChange(XmlNode maker, string makerName)
		{
			// A null maker counts as unchanged. The comparison is ordinal and case-sensitive, so
			// ACME against Acme counts as a change. The maker must carry a name attribute for the
			// Value read to succeed.
			if (maker != null)
			{
				// "name"属性に設定されいているメーカー名を取得
				string dbMakerName = maker.SelectSingleNode("@name").Value;
				if (dbMakerName.Equals(makerName) == false)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// メーカー情報を新しいメーカー名に変更する
		/// </summary>
		/// <param name="maker">
		/// メーカー情報
		/// </param>
		/// <param name="makerName">
		/// メーカー名(新)
		/// </param>
		public void UpdateMaker(XmlNode maker, string makerName)
		{
			if (maker != null)
			{
				// Renames in place and keeps the id and every Driver child. A null maker is
				// ignored and leaves _isChanged as it was.
				maker.SelectSingleNode("@name").Value = makerName;
				_isChanged = true;
			}
		}

		/// <summary>
		/// メーカーが保持しているドライバ情報群を取得する。
		/// </summary>
		/// <param name="makerId">
		/// メーカーID</param>
		/// <returns>
		/// ドライバ情報のXmlNodeList
		/// </returns>
		public XmlNodeList FindDriverNodesOnMaker(uint makerId, string makerName)
		{
			// Returns only drivers under a maker matching both id and name; RemoveEntry relies on
			// its Count to decide whether the maker is empty.
			string xpath = string.Format("/PlcInfo/Maker[@id='{0}' and @name='{1}']/Driver",
				makerId, makerName);
			return _xmlDoc.SelectNodes(xpath);
		}

		/// <summary>
		/// メーカーが保持しているドライバ情報を取得する
		/// </summary>
		/// <param name="makerId">
		/// メーカーID</param>
		/// <param name="driver">
		/// driverが示すドライバ情報
		/// </param>
		/// <returns>
		/// ドライバ情報のXmlNode
		/// </returns>
		public XmlNode FindDriverNodeOnMaker(uint makerId, string makerName, XmlNode driver)
		{
			XmlNodeList driverNodes = FindDriverNodesOnMaker(makerId, makerName);
			foreach (XmlNode node in driverNodes)
			{
				// A node counts as the same when its GetHashCode value equals that of the given
				// driver; the first such node in document order is returned.
				if( node.GetHashCode() == driver.GetHashCode() )
				{
					return node;
				}
			}

			return null;
		}

		/// <summary>
		/// ドライバ情報を取得する
		/// </summary>
		/// <param name="makerId">
		/// メーカーID
		/// </param>
		/// <param name="driverName">
		/// ドライバDLL名
		/// </param>
		/// <returns>
		/// ドライバ情報のXmlNode
		/// </returns>
		public XmlNode FindDriverNode(uint makerId, string driverName)
		{
			// Looks up by maker id and DLL name only, so it also finds a driver whose maker name
			// no longer matches. The first match in document order is returned.
			string xpath = string.Format("/PlcInfo/Maker[@id='{0}']/Driver[@dllName='{1}']",
				makerId, driverName);
			return _xmlDoc.SelectSingleNode(xpath);
		}

		/// <summary>
		/// ドライバ情報を取得する。
		/// ※ driverNameのDLLが格納されているドライバ情報を検索する
		/// </summary>
		/// <param name="driverName">
		/// ドライバDLL名
		/// </param>
		/// <returns>
		/// ドライバ情報のXmlNode
		/// </returns>
		/// <example>
		/// (例) XPath = "/PlcInfo/Maker/Driver[@dllName='guobcorc.dll']"
		/// で検索する。
		/// </example>
		public XmlNode FindDriverNode(string driverName)
		{
			// Searches under every maker and returns the first Driver with this DLL name in
			// document order.
			string xpath = string.Format("/PlcInfo/Maker/Driver[@dllName='{0}']", driverName);
			return _xmlDoc.SelectSingleNode(xpath);
		}

		/// <summary>
		/// XMLファイル名を取得する
		/// </summary>
		public string XmlFileName
		{
			get
			{
				return _xmlFileName;
			}
		}

		/// <summary>
		/// 更新したXML DocumentをXMLファイルに保存する。
		/// </summary>
		public bool Write()
		{
			// Returns true without touching the disk when nothing changed. Any exception while
			// writing is logged and reported as false.
			try
			{
				if (_isChanged == true)
				{
					// Replaces the whole file at _xmlFileName with UTF-8 text indented by four
					// spaces.
					XmlTextWriter writer = new XmlTextWriter(_xmlFileName, System.Text.Encoding.GetEncoding("utf-8"));
					writer.Formatting = System.Xml.Formatting.Indented;
					writer.Indentation = 4;
					_xmlDoc.Save(writer);
					writer.Close();
				}
			}
			catch (Exception exception)
			{
				_logger.Put(exception.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// メーカーを新規追加する
		/// </summary>
		/// <param name="prop">
		/// メーカー情報
		/// </param>
		public void NewMaker(Property prop)
		{
			// Appends under the root without checking for an existing maker with the same id, so
			// callers look one up first. The id is MakerID in decimal; for example, PLCID
			// 0x00030001 gives id 3. No Driver children are added here.
			XmlElement maker = _xmlDoc.CreateElement("Maker");
			maker.SetAttribute("id", prop.MakerID.ToString());
			maker.SetAttribute("name", prop.MakerName);

			_xmlDoc.DocumentElement.AppendChild(maker);
			_isChanged = true;
		}

		/// <summary>
		/// プロトコルを新規追加する
		/// </summary>
		/// <param name="prop">
		/// プロトコル情報
		/// </param>
		public void NewDriver(Property prop)
		{
			// Precondition: a maker with this id and name already exists, as it does after
			// NewMaker; the new driver is appended to it.
			XmlNode maker = this.FindMakerNode(prop.MakerID, prop.MakerName);

			XmlElement driver = _xmlDoc.CreateElement("Driver");
			// Stores the full PLCID in decimal, with the maker id in the upper 16 bits and the
			// type in the lower 16. For example, 0x00030001 is stored as 196609.
			driver.SetAttribute("id", prop.PLCID.ToString());
			driver.SetAttribute("type", prop.TypeID.ToString());
			driver.SetAttribute("name", prop.Name);
			driver.SetAttribute("dllName", prop.DllName);
			driver.SetAttribute("vendorName", prop.VenderName);
			driver.SetAttribute("version", prop.Version);

			// Each value becomes a Property child identified by its name attribute. UpdateDriver
			// reads the values back by these exact names.
			this.NewPropertyNode(driver, "RunTimeVersion", prop.RunTimeVersion);
			// The key is stored in the form returned by Certifier.Encode, and UpdateDriver
			// compares against the same encoding.
			this.NewPropertyNode(driver, "AttestationKey", Certifier.Encode(prop.AttestationKey));
			this.NewPropertyNode(driver, "StringMode", prop.StringMode);
			this.NewPropertyNode(driver, "DeviceItemSize", prop.DeviceItemSize);
			this.NewPropertyNode(driver, "DeviceInfo", prop.SystemDeviceInfo);
			this.NewPropertyNode(driver, "PortSIO", prop.PortSIO);
			this.NewPropertyNode(driver, "PortUDP", prop.PortUDP);
			this.NewPropertyNode(driver, "PortTCP", prop.PortTCP);
			this.NewPropertyNode(driver, "PortGMU", prop.PortGMU);

			maker.AppendChild(driver);
			_isChanged = true;
		}

		/// <summary>
		/// プロトコルを更新する。
		/// </summary>
		/// <param name="prop">
		/// プロトコル情報
		/// </param>
		public bool UpdateDriver(Property prop)
		{
			// Precondition: the driver exists and has every attribute and every named Property
			// element. Otherwise the reads below fail on null.
			XmlNode driver = this.FindDriverNode(prop.MakerID, prop.DllName);

			string id = driver.SelectSingleNode("@id").Value;
			string name = driver.SelectSingleNode("@name").Value;
			string dll = driver.SelectSingleNode("@dllName").Value;
			string vender = driver.SelectSingleNode("@vendorName").Value;
			string version = driver.SelectSingleNode("@version").Value;
			string runtimeVersion = driver.SelectSingleNode("Property[@name='RunTimeVersion']").InnerText;
			string key = driver.SelectSingleNode("Property[@name='AttestationKey']").InnerText;
			string stringMode = driver.SelectSingleNode("Property[@name='StringMode']").InnerText;
			string deviceSize = driver.SelectSingleNode("Property[@name='DeviceItemSize']").InnerText;
			string deviceName = driver.SelectSingleNode("Property[@name='DeviceInfo']").InnerText;
			string portSIO = driver.SelectSingleNode("Property[@name='PortSIO']").InnerText;
			string portUDP = driver.SelectSingleNode("Property[@name='PortUDP']").InnerText;
			string portTCP = driver.SelectSingleNode("Property[@name='PortTCP']").InnerText;
			string portGMU = driver.SelectSingleNode("Property[@name='PortGMU']").InnerText;

			/* 旧データを導出 */
			/* 新データと比較 */
			/* 異なる項目があれば更新する */
			bool gotcha = false;
			// Each stored value is compared as a string, ordinally and case-sensitively. Only
			// differing fields are rewritten, and the result tells the caller whether any field
			// changed.
			if (id.Equals(prop.PLCID.ToString()) == false)
			{
				UpdateAttribute(driver, "id", prop.PLCID.ToString());
				gotcha = true;
			}

			if (name.Equals(prop.Name) == false)
			{
				this.UpdateAttribute(driver, "name", prop.Name);
				gotcha = true;
			}

			if (dll.Equals(prop.DllName) == false)
			{
				this.UpdateAttribute(driver, "dllName", prop.DllName);
				gotcha = true;
			}

			if (vender.Equals(prop.VenderName) == false)
			{
				this.UpdateAttribute(driver, "vendorName", prop.VenderName);
				gotcha = true;
			}

			if (version.Equals(prop.Version) == false)
			{
				this.UpdateAttribute(driver, "version", prop.Version);
				gotcha = true;
			}

			if (runtimeVersion.Equals(prop.RunTimeVersion) == false)
			{
				this.UpdatePropertyNode(driver, "RunTimeVersion", prop.RunTimeVersion);
				gotcha = true;
			}

			// The new key is encoded before the comparison because the stored text is the encoded
			// form.
			string encodedAttestationKey = Certifier.Encode(prop.AttestationKey);
			if (key.Equals(encodedAttestationKey) == false)
			{
				this.UpdatePropertyNode(driver, "AttestationKey", encodedAttestationKey);
				gotcha = true;
			}

			if (stringMode.Equals(prop.StringMode) == false)
			{
				this.UpdatePropertyNode(driver, "StringMode", prop.StringMode);
				gotcha = true;
			}

			if (deviceSize.Equals(prop.DeviceItemSize) == false)
			{
				this.UpdatePropertyNode(driver, "DeviceItemSize", prop.DeviceItemSize);
				gotcha = true;
			}

			if (deviceName.Equals(prop.SystemDeviceInfo) == false)
			{
				this.UpdatePropertyNode(driver, "DeviceInfo", prop.SystemDeviceInfo);
				gotcha = true;
			}

			if (portSIO.Equals(prop.PortSIO) == false)
			{
				this.UpdatePropertyNode(driver, "PortSIO", prop.PortSIO);
				gotcha = true;
			}

			if (portUDP.Equals(prop.PortUDP) == false)
			{
				this.UpdatePropertyNode(driver, "PortUDP", prop.PortUDP);
				gotcha = true;
			}

			if (portTCP.Equals(prop.PortTCP) == false)
			{
				this.UpdatePropertyNode(driver, "PortTCP", prop.PortTCP);
				gotcha = true;
			}

			if (portGMU.Equals(prop.PortGMU) == false)
			{
				this.UpdatePropertyNode(driver, "PortGMU", prop.PortGMU);
				gotcha = true;
			}

			return gotcha;
		}

		/// <summary>
		/// 格納されているドライバ情報を削除する
		/// </summary>
		/// <param name="lang">
		/// 言語名
		/// </param>
		/// <param name="prop">
		/// ドライバ情報
		/// </param>
		public void RemoveEntry(string lang, Property prop)
		{
			XmlNode maker = this.FindMakerNode(prop.MakerID, prop.MakerName);
			if (maker != null)
			{
				// ドライバ情報がなければ何もしない
				XmlNode driver = maker.SelectSingleNode(string.Format("Driver[@dllName='{0}']", prop.DllName));
				if (driver != null)
				{
					maker.RemoveChild(driver);
					_isChanged = true;
					// The ids are logged as four hex digits: PLCID 0x00030001 logs maker 0003 and
					// type 0001.
					_logger.Put(string.Format(Resources.ConstValue.RemoveDriverEntry, prop.MakerID.ToString("X04"),
						prop.TypeID.ToString("X04"), prop.DllName, lang));
				}

				// Checked even when no driver was removed, so a maker with this id and name that
				// was already empty is dropped as well.
				XmlNodeList drivers = this.FindDriverNodesOnMaker(prop.MakerID, prop.MakerName);
				if (drivers.Count == 0)
				{
					_xmlDoc.DocumentElement.RemoveChild(maker);
					_isChanged = true;
					_logger.Put(string.Format(Resources.ConstValue.RemoveMakerEntry, prop.MakerID.ToString("X04"),
						prop.DllName, lang));
				}
			}
		}

		/// <summary>
		/// 格納されているドライバ情報を削除する
		/// </summary>
		/// <param name="lang">
		/// 言語名
		/// </param>
		/// <param name="driverName">
		/// ドライバDLL名
		/// </param>
		public void RemoveEntry(string lang, string driverName)
		{
			// Removes the first driver with this DLL name across all makers. The maker is then
			// removed too if it has no Driver children left.
			XmlNode driver = this.FindDriverNode(driverName);
			if (driver != null)
			{
				XmlNode maker = driver.ParentNode;

				/* PLCIDを導出 */
				try
				{
					// The id is split only for the log line: 196609 gives maker 0x0003 and type
					// 0x0001. A missing or non-numeric id skips the log line but not the removal.
					string strid = driver.SelectSingleNode("@id").Value;
					uint id = UInt32.Parse(strid);
					uint makerId = (id >> 16);
					uint plcId = (id & 0x0000ffff);
					_logger.Put(string.Format(Resources.ConstValue.RemoveDriverEntry, makerId.ToString("X04"),
						plcId.ToString("X04"), driverName, lang));
				}
				catch
				{
				}

				maker.RemoveChild(driver);
				_isChanged = true;

				/* ドライバがなければ、Maker要素を削除する */
				XmlNodeList drivers = maker.SelectNodes("Driver");
				if (drivers.Count == 0)
				{
					try
					{
						// The log uses the maker's own id attribute; if that cannot be parsed,
						// only the log line is skipped.
						string strid = maker.SelectSingleNode("@id").Value;
						uint id = UInt32.Parse(strid);
						_logger.Put(string.Format(Resources.ConstValue.RemoveMakerEntry, id.ToString("X04"),
							driverName, lang));
					}
					catch
					{
					}

					_xmlDoc.DocumentElement.RemoveChild(maker);
					_isChanged = true;
				}
			}
		}

		/// <summary>
		/// 引数で指定された新しいXmlDocumentを作成する
		/// </summary>
		private void CreateNewDocument(string lang)
		{
			// Builds a root tagged with the language and a stylesheet reference. Non-English files
			// sit one folder deeper, so their href climbs one level to reach PlcInfoViewer.xsl in
			// the DB folder.
			_xmlDoc = new XmlDocument();
			string xdoc = "";
			xdoc += "<?xml version=\"1.0\"?>";
			// 英語版以外は xsl参照ファイルの場所を変更
			xdoc += "<?xml-stylesheet type=\"text/xsl\" href=\"" + (lang.ToLower().StartsWith( "en" ) ? "" : "../" ) + "PlcInfoViewer.xsl\"?>";
			xdoc += "<PlcInfo lang=\"" + lang + "\">";
			xdoc += "</PlcInfo>";
			// Does not set _isChanged, so a fresh skeleton is saved only once an entry has been
			// added to it.
			_xmlDoc.LoadXml(xdoc);
			_logger.Put(string.Format(Resources.ConstValue.CreatedXmlFile, lang));
		}

		private void NewPropertyNode(XmlElement element, string propName, string propValue)
		{
			// Creates a Property element named by propName with propValue as its text. It is
			// appended after existing children, so the order follows the calls in NewDriver.
			XmlElement prop = _xmlDoc.CreateElement("Property");
			XmlText value = _xmlDoc.CreateTextNode(propValue);

			prop.SetAttribute("name", propName);
			prop.AppendChild(value);

			element.AppendChild(prop);
			_isChanged = true;
		}

		private void UpdateAttribute(XmlNode driver, string propName, string propValue)
		{
			// Precondition: the attribute already exists, because its value is overwritten rather
			// than created.
			XmlNode atr = driver.SelectSingleNode("@" + propName);
			atr.Value = propValue;
			_isChanged = true;
		}

		private void UpdatePropertyNode(XmlNode driver, string propName, string propValue)
		{
			// Example: propName PortTCP gives Property[@name='PortTCP'], which is searched among
			// the driver's direct children only.
			string xpath = string.Format("Property[@name='{0}']", propName);
			// Replaces the element's text. Precondition: the Property element exists.
			driver.SelectSingleNode(xpath).InnerText = propValue;
			_isChanged = true;
		}
	}
}
