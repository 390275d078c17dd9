/*
 * Loads driver limits from an XML file next to the assembly, falling back to built-in defaults.
 * The constructor sets the defaults first, then GetEtherNetIPNativeSettings deserializes the file
 * into CEtherNetIPNativeSettings. It copies a value only when that value is in range. Read-only
 * properties expose the results.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace BradeVel.Drivers.ROC_ETIP
{
  public class XMLFile
  {
    public XMLFile()
    {
      m_MaxTagCount = TAG_COUNT_DEFAULT ;
      // The file gives the EXT size in units that are multiplied by 1024 here and in the loader,
      // so MaxEXTFileSize returns the scaled figure.
      m_ulMaxEXTFileSize = EXTFile.EXT_FILE_SIZE_DEFAULT*1024 ;
      m_ulDefPLCVersion = DEF_PLC_VERSION ;
      GetEtherNetIPNativeSettings();
    }

    private void GetEtherNetIPNativeSettings()
    {
      Assembly thisExe;
      thisExe = System.Reflection.Assembly.GetAssembly(this.GetType());
      // The file is looked up only in the assembly's own directory; if it is absent, all defaults
      // stay.
      String sPath = String.Format("{0}{1}", Path.GetDirectoryName(thisExe.Location), Path.DirectorySeparatorChar);
      sPath += XML_FILE_NAME;
      if ( File.Exists( sPath ) )
      {
        XmlSerializer cSerializer = new XmlSerializer( typeof( CEtherNetIPNativeSettings ) );
        FileStream cFileStream ;
        CEtherNetIPNativeSettings cXMLSettings;
        cFileStream = new FileStream( sPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        try
        {
          cXMLSettings = ( CEtherNetIPNativeSettings ) cSerializer.Deserialize( cFileStream );
        }
        catch
        {
          // A deserialization failure keeps every default, even values in the file that would have
          // been valid.
          cFileStream.Close();
          return;
        }
        cFileStream.Close();
        // Each setting is checked on its own, so a MaxTagCount of 0 keeps 65535 while the other
        // settings still apply.
        if ((cXMLSettings.MaxTagCount >= TAG_COUNT_MIN )
          && (cXMLSettings.MaxTagCount <= TAG_COUNT_MAX ))
        {
          m_MaxTagCount = cXMLSettings.MaxTagCount;
        }
        if ((cXMLSettings.MaxEXTFileSize >= EXTFile.EXT_FILE_SIZE_MIN )
          && (cXMLSettings.MaxEXTFileSize <= EXTFile.EXT_FILE_SIZE_MAX ))
        {
          // For example, 2 in the file is stored as 2048.
          m_ulMaxEXTFileSize = cXMLSettings.MaxEXTFileSize * 1024;
        }
        if ((cXMLSettings.DefPLCVersion >= PLC_VERSION_MIN )
          && (cXMLSettings.DefPLCVersion <= PLC_VERSION_MAX ))
        {
          m_ulDefPLCVersion = cXMLSettings.DefPLCVersion;
        }
      }
    }
    
    const UInt32 TAG_COUNT_DEFAULT = 65535;
    const UInt32 TAG_COUNT_MIN = 1;
    const UInt32 TAG_COUNT_MAX = 65535;
    const UInt32 PLC_VERSION_MIN = 13;
    const UInt32 PLC_VERSION_MAX = 17;
    const UInt32 DEF_PLC_VERSION = PLC_VERSION_MAX;
    const String XML_FILE_NAME = "ROC_ETIP.xml";

    UInt32 m_MaxTagCount;
    UInt32 m_ulMaxEXTFileSize;
    UInt32 m_ulDefPLCVersion;

    /// <summary>
    /// A missing element leaves its field at 0, which the tag-count and PLC-version range checks
    /// reject.
    /// </summary>
    [XmlRoot( "EtherNetIPNativeSettings" )]
    public class CEtherNetIPNativeSettings
    {
      [XmlElement( "MaxTagCount" )]
      public UInt32 MaxTagCount;

      [XmlElement( "MaxEXTFileSize" )]
      public UInt32 MaxEXTFileSize;

      [XmlElement( "DefaultPLCVersion" )]
      public UInt32 DefPLCVersion;
    }

    public UInt32 MaxTagCount
    {
      get { return m_MaxTagCount; }
    }

    public UInt32 MaxEXTFileSize
    {
      get { return m_ulMaxEXTFileSize; }
    }

    public UInt32 DefaultPLCVersion
    {
      get { return m_ulDefPLCVersion; }
    }
  }
}
