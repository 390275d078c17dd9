/*
 * Keeps an in-memory table of per-model extension file data and each model's name and use counter,
 * read from the driver API and written back to it. LoadEXTFile must run first: it fills one slot
 * per model number from 0 to the maximum and clears every changed flag. The edit methods change
 * slots and set those flags, and SaveEXTFile writes only flagged slots back. Models 0 to 3 are
 * kept out of allocation and reference counting. Size and name checks show a message box unless
 * told to stay silent.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;
namespace BradeVel.Drivers.ROC_ETIP
{
	public class EXTFile
	{
		public const int EXT_FILE_SIZE_DEFAULT = 512;
		public const int EXT_FILE_SIZE_MIN = 5;
		public const int EXT_FILE_SIZE_MAX = 1024;
		public const int EXT_FILE_NUMBER_MAX = 18;

		/// <summary>
		/// One slot per model number; the array index is the model number.
		/// </summary>
		private struct EXTFileInfo
		{
			public string m_strName;
			public int	  m_Counter;
			/// <summary>
			/// Set by every edit; SaveEXTFile writes only slots where this is true.
			/// </summary>
			public bool   m_bChanged;
			public byte[] m_FileData;
		}
		
		private int		m_ModelNo_Max;
		EXTFileInfo[]	m_ExtFileInfo;
		private IDriverAPIs	m_api;
		private bool	m_bEXTFileLoaded;
		private bool	m_bEnableEdit = true;
		private ResourceManager			m_RM;

		/// <summary>
		/// Limit in bytes for all model data plus the header; the default is 512 * 1024 = 524288.
		/// </summary>
		public	uint	m_ulMaxEXTFileSize;

		public EXTFile()
		{
			m_ModelNo_Max = 0;
			m_api = null;
			m_ExtFileInfo = null;
			m_bEXTFileLoaded = false;
			string strBaseName		= String.Format("{0}.String", this.GetType().Namespace);
			m_RM                    = new ResourceManager(strBaseName, Assembly.GetExecutingAssembly());
			m_ulMaxEXTFileSize		= EXT_FILE_SIZE_DEFAULT * 1024;
		}

		public bool LoadEXTFile(IDriverAPIs api, int MaxModelNumber)
		{
			if (api == null || MaxModelNumber < 1)
				return false;

			//
			//	Already loaded...
			//
			if (m_bEXTFileLoaded)
				return true;

			m_ModelNo_Max = MaxModelNumber;
			m_api = api;
			// The array has MaxModelNumber + 1 slots, so index MaxModelNumber is valid. The loop
			// below uses <= for the same reason.
			m_ExtFileInfo = new EXTFileInfo[m_ModelNo_Max + 1];
			for (int i=0; i<=m_ModelNo_Max; i++)
			{
				ulong ulReadBytes;
				m_api.GetExtFileData((ushort)i, out ulReadBytes, out m_ExtFileInfo[i].m_FileData);
				GetEXTModelIndexerInfo(i, out m_ExtFileInfo[i].m_strName, out m_ExtFileInfo[i].m_Counter);
				m_ExtFileInfo[i].m_bChanged = false;
			}

			// Edit permission is read once per load; if it is false, SaveEXTFile writes nothing.
			m_bEnableEdit = DriverProperty.IsEditableExtFile(m_api);
			m_bEXTFileLoaded = true;

			return true;
		}

		public void SaveEXTFile()
		{
			if (!m_bEXTFileLoaded || m_api == null || !m_bEnableEdit)
				return;

			for (int i=0; i<=m_ModelNo_Max; i++)
			{
				if (m_ExtFileInfo[i].m_bChanged)
				{
					// Indexer entries are stored as "counter,name", the format that
					// GetEXTModelIndexerInfo parses.
					m_api["extfile@model" + i.ToString()] = m_ExtFileInfo[i].m_Counter.ToString() + "," + m_ExtFileInfo[i].m_strName;
					int	 FileSize               = m_ExtFileInfo[i].m_FileData.Length;
					ulong ulWrittenBytes        = 0;
					
                    m_api.SetExtFileData((ushort)(i), out ulWrittenBytes, m_ExtFileInfo[i].m_FileData);                    
				}
			}
		}

		public void GetTagDataBytes(int model, out byte[] tagDataBytes)
		{
			tagDataBytes = m_ExtFileInfo[model].m_FileData;
		}

		public void SetTagDataBytes(int model, byte[] tagDataBytes)
		{
			m_ExtFileInfo[model].m_FileData = tagDataBytes;
			m_ExtFileInfo[model].m_bChanged = true;
		}

		public void DeleteModel(ushort model)
		{
			m_ExtFileInfo[model].m_FileData		= DriverStorage.GetInitTagDataBytes();
			m_ExtFileInfo[model].m_Counter		= 0;
			m_ExtFileInfo[model].m_strName		= "";
			m_ExtFileInfo[model].m_bChanged		= true;
		}

		/// <summary>
		/// Splits at the first comma, so "2,Tank,A" gives Counter 2 and name "Tank,A". A missing
		/// key or a value with no comma leaves a null name and a zero counter.
		/// </summary>
		private void GetEXTModelIndexerInfo(int Model, out string FileName, out int Counter)
		{
			FileName = null;
			Counter  = 0;
			string key = "extfile@model" + Model.ToString();
			
			if (m_api == null || m_api[key] == null)
				return;

			string strIndexerInfo = m_api[key].ToString();	
			int Pos = strIndexerInfo.IndexOf(',');
			if (Pos == -1)
				return;

			string strCounter = strIndexerInfo.Substring(0, Pos);
			Counter	= int.Parse(strCounter);
			FileName = strIndexerInfo.Substring(Pos + 1);
		}

		/// <summary>
		/// The out values are filled from the slot even when it returns false. It returns false for
		/// a negative counter or an empty name.
		/// </summary>
		public bool GetEXTModelInfo(int Model, out string FileName, out int Counter)
		{
			FileName = null;
			Counter  = 0;

			if (!m_bEXTFileLoaded)
				return false;

			Counter  = m_ExtFileInfo[Model].m_Counter;
			FileName = m_ExtFileInfo[Model].m_strName;

			if (Counter < 0 || FileName == null || FileName.Length == 0)
				return false;

			return true;
		}

		public bool IsValidModel(int model)
		{
			if (!m_bEXTFileLoaded || m_ExtFileInfo[model].m_Counter < 0 || 
				m_ExtFileInfo[model].m_strName == null || 
				m_ExtFileInfo[model].m_strName.Length == 0)
			{
				return false;
			}
			return true;
		}

		public bool SetModelName(int model, string name)
		{
			if (!m_bEXTFileLoaded)
				return false;

			m_ExtFileInfo[model].m_strName = name;
			m_ExtFileInfo[model].m_bChanged = true;
			return true;
		}

		public string GetModelName(int model)
		{
			// Only the upper bound is checked here.
			if (model >= m_ExtFileInfo.Length)
				return null;

			return m_ExtFileInfo[model].m_strName;
		}

		public bool	CheckEXTFileSize(int Model, uint NewSize)
		{
			int		i;
			// Adds the header and the sizes of every other model. Model's own current data is
			// skipped because NewSize replaces it.
			uint	TotalSize = Define.EXTFileHeaderSize;

			for (i=0; i<=m_ModelNo_Max; i++)
			{
				if (m_ExtFileInfo[i].m_FileData == null || i == Model)
					continue;
				TotalSize += (uint)m_ExtFileInfo[i].m_FileData.Length;
			}

			if (TotalSize + NewSize > m_ulMaxEXTFileSize)
			{
				uint MaxKBytes = m_ulMaxEXTFileSize / 1024;
				// The overflow is reported in whole KB and rounded up to at least 1. For example,
				// with a 524288 limit and a new total of 530000, the excess is 5712 bytes and 5 KB
				// is reported.
				uint FreeBytes = ((TotalSize + NewSize) - m_ulMaxEXTFileSize)/1024;
				if (FreeBytes < 1)
					FreeBytes = 1;
				string strError = String.Format(m_RM.GetString("IOI_MSG_FILE_SIZE"), MaxKBytes, FreeBytes);
                MessageBox.Show(strError, m_RM.GetString("TAG_DATA_ERROR_TITLE"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		public void	GetNextName(out string strName)
		{
			int Counter = 1;
			// The resource string is a format with one numeric placeholder. The counter grows
			// until the formatted name matches no slot.
			string Format = m_RM.GetString("IOI_FILENAME");
			strName = String.Format(Format, Counter);
			while (IsNameInUse(strName))
			{
				strName = String.Format(Format, Counter++);
			}
		}

		public bool	IsNameInUse(string strName)
		{
			// The comparison ignores case and checks every slot, including models 0 to 3.
			for (int i=0; i<m_ExtFileInfo.Length; i++)
			{
				if (String.Compare(m_ExtFileInfo[i].m_strName, strName, true) == 0)
					return true;
			}
			return false;
		}

		private bool IsValidFirstChar(string strName)
		{
			char c = strName[0];
			return  (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
		}

		public bool	IsNameValid(string strName, bool bSilent)
		{
			// Rejects names with leading or trailing whitespace, empty names and names longer than
			// 32 characters.
			if (String.Compare(strName, strName.Trim()) != 0 || strName.Length == 0 || strName.Length > 32)
			{
				//
				//	Invalid name..
				//
				if (!bSilent)
					MessageBox.Show(m_RM.GetString("IOI_MSG_FILE_NAME_ERROR"), 
						m_RM.GetString("IOI_TITLE_FILE_NAME_ERROR"), 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}

		public bool	GetNextModelInfo(out ushort model, out string strName)
		{
			//
			//	Need to skip first 4 models...
			//
			int	 nCount = 0;
			model = 4;
			// A slot is taken if its counter is positive or it has a name. The scan stops after 18
			// taken slots, so only models 4 to 21 can be handed out.
			while (model < m_ExtFileInfo.Length)
			{
				//
				//	Counter usage.. if 0, slot is free..
				//
				if (m_ExtFileInfo[model].m_Counter > 0 || (m_ExtFileInfo[model].m_strName != null && m_ExtFileInfo[model].m_strName.Length > 0))
				{
					nCount ++;
					if (nCount >= EXT_FILE_NUMBER_MAX)
						break;
					model ++;
				}
				else
				{
					GetNextName(out strName);
					return true;
				}
			}
			MessageBox.Show(m_RM.GetString("TAG_DATA_LIMIT"), m_RM.GetString("TAG_DATA_ERROR_TITLE"), 
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// On failure model is 0, which no caller can allocate, and the name is empty.
			model = 0;
			strName = "";
			return false;
		}

		public void	AddRefModel(ushort model)
		{
			// Models below 4 and out-of-range numbers are ignored.
			if (model < 4 || model >= m_ExtFileInfo.Length)
				return;

			m_ExtFileInfo[model].m_Counter ++;
			// The reference count is also kept inside the model's own tag data. That data is
			// loaded through this object, incremented and saved back.
			DriverStorage	Storage = new DriverStorage();
			Storage.Load(this, model);
			Storage.RefCount ++;
			Storage.Save(this);
			m_ExtFileInfo[model].m_bChanged = true;
		}

		public bool	ReleaseModel(ushort model)
		{
			// Models below 4 are not counted but still report success.
			if (model < 4)
				return true;
			if (model >= m_ExtFileInfo.Length)
				return false;
			// The counter is only decremented while positive, so this method never takes it below
			// zero. The slot is flagged as changed even when the counter does not move.
			if (m_ExtFileInfo[model].m_Counter > 0)
			{
				m_ExtFileInfo[model].m_Counter --;
				DriverStorage	Storage = new DriverStorage();
				Storage.Load(this, model);
				Storage.RefCount --;
				Storage.Save(this);
			}
			m_ExtFileInfo[model].m_bChanged = true;
			return true;
		}
	}
}
