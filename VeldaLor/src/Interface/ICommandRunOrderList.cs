/*
 * Declares run-order-list commands: load and save by file name; add and commit OCX and button
 * entries; update and delete OCX entries; clear both kinds; and request display names for a string
 * of OCX IDs.
 */
namespace VeldaLor.Interface
{
	public interface ICommandRunOrderList
	{
		void LoadRunOrderList(string fileName);
		void UpDateOCXToRunOrderList(string updattingOCX);
		void AddButtonToRunOrderList(string buttonName);
		void DeleteOCXOfRunOrderList(string uniqueID);
		void SaveRunOrderList(string fileName);
		void AddOCXToRunOrderList(string ocx_info);
		void CommitOCXToRunOrderList();
		void CommitButtonToRunOrderList();
		void UpdateUniqueID(string updateOcx_Info);
		void ClearOcxOfRunOrderList();
		void ClearButtonOfRunOrderList();

		void GetOCXDisplayNames(string OCXIds);
	}
}
