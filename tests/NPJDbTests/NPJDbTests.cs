/*
 * Tests the single project NPJFactory holds and the INPJ it returns. The tests cover creating a
 * project from the template and editing it in packs that undo and redo as one step each. They also
 * cover cascading deletes, saving and reopening, picking the version to save as, compatibility
 * checks on newer files, and error reporting. Each test gets a fresh temporary directory and a
 * progress form registered with ProgressReporter. Both the constructor and Dispose close any open
 * project, so each test starts and ends with none.
 */
using System;
using System.Data;
using System.IO;
using APSTEnv;
using NPJDb;
using NPJDb.Exceptions;
using NPJDb.UnManaged;
using Xunit;

namespace Tests.NPJDbTests
{
	/// <summary>
	/// NPJFactory keeps one open project for the whole process: every test that opens one is in this
	/// collection, so they run one after another, and closes it again.
	/// </summary>
	[CollectionDefinition("NPJFactory", DisableParallelization = true)]
	public class NPJFactoryCollection { }

	[Collection("NPJFactory")]
	public class NPJDbTests : IDisposable
	{
		/// <summary>
		/// Takes the place of the progress display. Shown records whether the status bar was left
		/// up, and the save tests check that it is false once saving ends.
		/// </summary>
		class ProgressForm : FormWithFooterProgressBar
		{
			public bool Shown;
			public void ShowStatusBar(string comment) { Shown = true; }
			public void UnShowStatusBar() { Shown = false; }
			public void RunProgress(int percent) { }
		}

		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own directory, and
		/// Dispose removes it recursively.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "NPJDbTests-" + Guid.NewGuid().ToString("N"));
		readonly ProgressForm m_progress = new ProgressForm();

		public NPJDbTests()
		{
			Directory.CreateDirectory(m_dir);
			ProgressReporter.SetUp(m_progress);
			// Closing here first means the GetNPJ("") calls below start from the template, not
			// from a project another test left open.
			NPJFactory.Close();
		}

		public void Dispose()
		{
			NPJFactory.Close();
			ProgressReporter.Release();
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Takes alternating column names and values, so an odd count throws
		/// IndexOutOfRangeException at the missing value. The row goes into whatever pack the
		/// caller has open.
		/// </summary>
		static DataRow Add(INPJ npj, string table, params object[] columnsAndValues)
		{
			DataRow row = npj.Tables[table].NewRow();
			for (int i = 0; i < columnsAndValues.Length; i += 2)
				row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
			npj.Tables[table].Rows.Add(row);
			return row;
		}

		/// <summary>A node with a driver, a symbol sheet with a symbol, and a trigger with an order and its command.</summary>
		static void AddNodeWithItsRows(INPJ npj, int nodeID)
		{
			// All rows go in one pack. IDs derive from nodeID: for node 2 the machine is 20, the
			// symbol sheet 200 and the symbol 2000, while trigger, order and command are 2. Each
			// row points at its parent, from node down to command, which is the chain the delete
			// test follows.
			npj.PackStart();
			Add(npj, "NodeProperty", "NodeID", nodeID, "My", "Node" + nodeID, "IPAdr", 0x0A000001 + nodeID, "NodeTypeEx", (byte)33);
			Add(npj, "ConnectDriver", "NodeID", nodeID, "ConnectNumber", (byte)0, "ProtoclDriverDLLName", "MOD_GRS", "ExtFileID", 0);
			Add(npj, "ConnectPLC", "MachineID", nodeID * 10, "NodeID", nodeID, "MachineName", "PLC" + nodeID);
			Add(npj, "SymbolSheet", "SymbolSheetID", nodeID * 100, "NodeID", nodeID, "MachineID", nodeID * 10);
			Add(npj, "Symbol", "SymbolID", nodeID * 1000, "SymbolSheetID", nodeID * 100, "Symbol", "S" + nodeID);
			Add(npj, "Trigger", "TriggerID", nodeID, "NodeID", nodeID, "TriggerName", "T" + nodeID);
			Add(npj, "OrderList", "OrderID", nodeID, "TriggerID", nodeID, "OrderType", (byte)1);
			Add(npj, "CommandList", "CommnadTblID", nodeID, "OrderID", nodeID, "DestNodeID", nodeID);
			npj.PackEnd();
		}

		/// <summary>
		/// Counts the rows that match a DataTable.Select filter expression such as "NodeID = 2".
		/// </summary>
		static int Count(INPJ npj, string table, string filter)
		{
			return npj.Tables[table].Select(filter).Length;
		}

		[Fact]
		public void ANewProjectIsACopyOfTheTemplateWithItsOwnID()
		{
			// An empty path opens a new project copied from the template.
			INPJ npj = NPJFactory.GetNPJ("", null);

			Assert.Equal(19, npj.Tables.Count);
			foreach (string table in NPJ_Tables.table_names)
				Assert.NotNull(npj[table]);
			Assert.Equal(NPXVersion.Number.N1286, NPJFactory.GetNPXVersion((NPJ_API)npj));
			Assert.NotEqual(0, (int)npj["ProjectCommon"][0]["ProjectID"]);
			Assert.Equal(1, (int)npj["ProjectCommon"][0]["NpjRevisionNumber"]);
			Assert.Equal("", NPJFactory.OpenFilePath());
			Assert.False(NPJFactory.IsEdit());
			// A second call with an empty path returns the project already open rather than a new
			// copy.
			Assert.Same(npj, NPJFactory.GetNPJ("", null));
		}

		[Fact]
		public void DeletingANodeDeletesItsRowsAndOneUndoBringsThemBack()
		{
			INPJ npj = NPJFactory.GetNPJ("", null);
			AddNodeWithItsRows(npj, 1);
			AddNodeWithItsRows(npj, 2);

			// Index 1 is node 2's row, because rows keep the order in which AddNodeWithItsRows
			// added them.
			npj.PackStart();
			npj["NodeProperty"][1]["My"] = "Renamed";
			npj.PackEnd();
			Assert.Equal("Renamed", npj["NodeProperty"][1]["My"]);
			Assert.True(npj.IsEdit());

			// Deleting node 2 and its PLC in one pack also removes each row chained to them.
			// Driver, sheet and trigger go by NodeID, the symbol goes through sheet 200, the order
			// through trigger 2 and the command through order 2. Node 1's rows stay.
			npj.PackStart();
			npj["ConnectPLC"][1].Delete();
			npj["NodeProperty"][1].Delete();
			npj.PackEnd();

			Assert.Equal(1, npj.Tables["NodeProperty"].Rows.Count);
			foreach (string table in new[] { "ConnectDriver", "SymbolSheet", "Trigger" })
				Assert.Equal(0, Count(npj, table, "NodeID = 2"));
			Assert.Equal(0, Count(npj, "Symbol", "SymbolSheetID = 200"));
			Assert.Equal(0, Count(npj, "OrderList", "TriggerID = 2"));
			Assert.Equal(0, Count(npj, "CommandList", "OrderID = 2"));
			Assert.Equal(1, Count(npj, "CommandList", "OrderID = 1 AND DestNodeID = 1"));

			// Only the deletion pack is taken back; the rename made in the earlier pack remains.
			npj.Undo();

			Assert.Equal("Renamed", npj["NodeProperty"][1]["My"]);
			Assert.Equal(2, (int)npj["ConnectPLC"][1]["NodeID"]);
			foreach (string table in new[] { "ConnectDriver", "SymbolSheet", "Trigger" })
				Assert.Equal(1, Count(npj, table, "NodeID = 2"));
			Assert.Equal(1, Count(npj, "Symbol", "SymbolSheetID = 200"));
			Assert.Equal(1, Count(npj, "CommandList", "OrderID = 2 AND DestNodeID = 2"));
		}

		[Fact]
		public void UndoUntilMarkTakesBackEveryPackUpToTheMarkAndRedoDoesThemAgain()
		{
			INPJ npj = NPJFactory.GetNPJ("", null);
			AddNodeWithItsRows(npj, 1);

			// PackStartMark names the pack it opens, so UndoUntilMark can find that pack later.
			npj.PackStartMark("before edits");
			Add(npj, "GlobalDefinition", "Definition", "MAX", "ConstValue", 10);
			npj.PackEnd();
			npj.PackStart();
			npj["GlobalDefinition"][0]["ConstValue"] = 20;
			npj["NodeProperty"][0].Delete();
			npj.PackEnd();

			// Undoes the later pack and then the marked pack itself, which leaves GlobalDefinition
			// empty. The pack that added node 1 is older, so CanUndo stays true. Redo then replays
			// the packs one at a time in their original order.
			npj.UndoUntilMark("before edits");

			Assert.Equal(0, npj.Tables["GlobalDefinition"].Rows.Count);
			Assert.Equal(1, Count(npj, "ConnectDriver", "NodeID = 1"));
			Assert.True(npj.CanUndo());
			Assert.True(npj.CanRedo());

			npj.Redo();
			Assert.Equal(10, (int)npj["GlobalDefinition"][0]["ConstValue"]);
			Assert.Equal(1, npj.Tables["NodeProperty"].Rows.Count);

			npj.Redo();
			Assert.Equal(20, (int)npj["GlobalDefinition"][0]["ConstValue"]);
			Assert.Equal(0, npj.Tables["NodeProperty"].Rows.Count);
			Assert.Equal(0, Count(npj, "ConnectDriver", "NodeID = 1"));
			Assert.False(npj.CanRedo());

			npj.Undo();
			Assert.Equal(10, (int)npj["GlobalDefinition"][0]["ConstValue"]);
			Assert.Equal(1, Count(npj, "ConnectDriver", "NodeID = 1"));
		}

		[Fact]
		public void SaveAsWritesEveryTableAndGetNPJReadsTheSameRowsBack()
		{
			INPJ npj = NPJFactory.GetNPJ("", null);
			AddNodeWithItsRows(npj, 1);
			AddNodeWithItsRows(npj, 2);
			npj.PackStart();
			npj["NodeProperty"][0]["TagData"] = new byte[] { 1, 2, 3 };
			npj["NodeProperty"][0]["Participation"] = true;
			npj.PackEnd();
			int projectID = (int)npj["ProjectCommon"][0]["ProjectID"];
			string path = Path.Combine(m_dir, "saved.npx");

			Assert.Equal(NPJFactory.SAVE_RTN.SAVE_OK, NPJFactory.SaveAs(path, npj));
			Assert.False(m_progress.Shown);
			Assert.Equal(path, NPJFactory.OpenFilePath());
			Assert.False(NPJFactory.IsEdit());
			// Close discards the open project, so its rows are copied into a DataSet first to
			// compare with the reopened file.
			DataSet saved = npj.Tables["NodeProperty"].DataSet.Copy();
			NPJFactory.Close();

			INPJ reopened = NPJFactory.GetNPJ(path, null);

			Assert.NotSame(npj, reopened);
			Assert.Equal("saved.npx", NPJFactory.OpenFileName());
			Assert.Equal(projectID, (int)reopened["ProjectCommon"][0]["ProjectID"]);
			foreach (string table in NPJ_Tables.table_names)
			{
				DataTable before = saved.Tables[table], after = reopened.Tables[table];
				Assert.Equal(before.Rows.Count, after.Rows.Count);
				for (int c = 0; c < before.Columns.Count; c++)
				{
					Assert.Equal(before.Columns[c].ColumnName, after.Columns[c].ColumnName);
					Assert.Equal(before.Columns[c].DataType, after.Columns[c].DataType);
					// Auto-increment columns are left out of the value comparison. Their names,
					// types and the row counts are still compared.
					if (before.Columns[c].AutoIncrement)
						continue;
					for (int r = 0; r < before.Rows.Count; r++)
						Assert.Equal(before.Rows[r][c], after.Rows[r][c]);
				}
			}

			// The first edit after opening a saved project counts as a new revision.
			reopened.PackStart();
			reopened["NodeProperty"][0]["My"] = "Changed";
			reopened.PackEnd();
			Assert.True(NPJFactory.IsEdit());
			// Undoing that edit returns the revision to 1 and clears the edit flag, so the bump
			// belongs to that pack.
			Assert.Equal(2, (int)reopened["ProjectCommon"][0]["NpjRevisionNumber"]);
			reopened.Undo();
			Assert.False(NPJFactory.IsEdit());
			Assert.Equal(1, (int)reopened["ProjectCommon"][0]["NpjRevisionNumber"]);
		}

		[Fact]
		public void TheVersionToSaveAsFollowsTheNodeTypesAndTheTags()
		{
			NPJ_API npj = (NPJ_API)NPJFactory.GetNPJ("", null);
			AddNodeWithItsRows(npj, 1);
			NPXVersion.Number additional;

			// Node 1 as AddNodeWithItsRows builds it, with no tag, gives N1285, with N1284 as the
			// out value. A nonzero TagDataID below raises the choice to N1286.
			Assert.Equal(NPXVersion.Number.N1285, NPJFactory.GetNPXOfAppropriateVersion(npj, out additional));
			Assert.Equal(NPXVersion.Number.N1284, additional);

			npj.PackStart();
			npj["NodeProperty"][0]["TagDataID"] = 5;
			npj.PackEnd();
			Assert.Equal(NPXVersion.Number.N1286, NPJFactory.GetNPXOfAppropriateVersion(npj, out additional));

			// Stamping a version also rewrites the Compatibility table, here with one row for each
			// entry of NPX55_DFVTbl.
			NPJFactory.SetNPXVersionAndCompatibilityTable(npj, NPXVersion.Number.N1285);
			Assert.Equal(NPXVersion.Number.N1285, NPJFactory.GetNPXVersion(npj));
			Assert.Equal(NPJDb.Compatibility.CompatiblityUtil.NPX55_DFVTbl.Length, npj.Tables["Compatibility"].Rows.Count);
		}

		/// <summary>A saved project that claims version 5.9, whose compatibility table answers this program with the value given.</summary>
		string SaveFutureProject(string name, int answer)
		{
			INPJ npj = NPJFactory.GetNPJ("", null);
			npj.SelfOpStart();
			npj["VersionInfo"][0]["Minor"] = (byte)9;
			// Finds the Compatibility row keyed by this program's major and minor version.
			// forUs[0] throws if the template holds no such row.
			DataRow[] forUs = npj.Tables["Compatibility"].Select("AppVerID = "
				+ NPJDb.Compatibility.CompatiblityUtil.MakeProStudoExAppID(
					APSTDefine.ProStudio_Program_Major_Ver, APSTDefine.ProStudio_Program_Minor_Ver));
			forUs[0]["CorrespondenceAction"] = answer;
			npj.SelfOpEnd();
			string path = Path.Combine(m_dir, name);
			NPJFactory.SaveAs(path, npj);
			NPJFactory.Close();
			return path;
		}

		[Fact]
		public void AFileOfAnUnknownVersionOpensOnlyAsItsCompatibilityTableAllows()
		{
			// The value stored for this program decides how GetNPJ treats the newer file. With 130
			// it throws with LoadAborted set and leaves no project open. With 18 it throws but
			// keeps the loaded project open. With 0 it opens without an exception.
			string refused = SaveFutureProject("refused.npx", 130);
			string partly = SaveFutureProject("partly.npx", 18);
			string supported = SaveFutureProject("supported.npx", 0);

			NPJDBImCompatibilityException e = Assert.Throws<NPJDBImCompatibilityException>(() => NPJFactory.GetNPJ(refused, null));
			Assert.True(e.LoadAborted);
			Assert.Same(SMK.NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT, e.MessageManager_Key);
			Assert.Null(NPJFactory.NowNPJ());

			e = Assert.Throws<NPJDBImCompatibilityException>(() => NPJFactory.GetNPJ(partly, null));
			Assert.False(e.LoadAborted);
			Assert.NotNull(NPJFactory.NowNPJ());
			Assert.Equal(partly, NPJFactory.OpenFilePath());
			// Loaded through the compatibility table, it is stamped as this program's version.
			Assert.Equal(NPXVersion.Number.N1286, NPJFactory.GetNPXVersion((NPJ_API)NPJFactory.NowNPJ()));
			NPJFactory.Close();

			Assert.NotNull(NPJFactory.GetNPJ(supported, null));
		}

		[Fact]
		public void AFileThatIsMissingOrNotAProjectIsReportedAsSuch()
		{
			// A path that does not exist and a file holding plain text raise different exceptions.
			// Neither leaves a project open.
			Assert.Throws<NPJDBFileNotFoundException>(() => NPJFactory.GetNPJ(Path.Combine(m_dir, "none.npx"), null));

			string text = Path.Combine(m_dir, "text.npx");
			File.WriteAllText(text, "not a project");
			Assert.Throws<NPJDBInvalidDataException>(() => NPJFactory.GetNPJ(text, null));
			Assert.Null(NPJFactory.NowNPJ());
		}

		[Fact]
		public void ASaveOntoAFullDiskIsReportedAsDiskFull()
		{
			INPJ npj = NPJFactory.GetNPJ("", null);
			AddNodeWithItsRows(npj, 1);

			// /dev/full refuses every write with a no-space error, and SaveAs reports this as
			// NPJDBDiskFullException. The progress bar is hidden again, and the open path stays
			// empty because nothing was saved.
			NPJDBException e = Assert.Throws<NPJDBDiskFullException>(() => NPJFactory.SaveAs("/dev/full", npj));

			Assert.Same(MMK.NPJDBDiskFullException, e.MessageManager_Key);
			Assert.False(m_progress.Shown);
			Assert.Equal("", NPJFactory.OpenFilePath());
		}

		[Fact]
		public void ExtFilesAndTagsGoBackIntoTheCachesWhenASavedProjectOpens()
		{
			INPJ npj = NPJFactory.GetNPJ("", null);
			AddNodeWithItsRows(npj, 1);
			byte[] tag = new byte[40];
			tag[12] = 40;
			tag[39] = 7;
			npj.PackStart();
			// The ext file and the tag are stored both as column data and in the process-wide
			// caches. The IDs the caches return go into the ID columns, and the cached images are
			// read now to compare after reopening.
			npj["ConnectDriver"][0]["ExtFile"] = "ext file contents";
			npj["ConnectDriver"][0]["ExtFileID"] = SoftPLCCache.RegistConnectDriverExtFileW("ext file contents");
			npj["NodeProperty"][0]["TagData"] = tag;
			npj["NodeProperty"][0]["TagDataID"] = TagPLCCache.RegistNodePropertyTagData(tag);
			npj.PackEnd();
			byte[] extImage, tagImage;
			Assert.Equal(0, SoftPLCCache.GetConnectDriverExtFileImage((int)npj["ConnectDriver"][0]["ExtFileID"], out extImage));
			Assert.Equal(0, TagPLCCache.GetNodePropertyTagFileImage((int)npj["NodeProperty"][0]["TagDataID"], out tagImage));
			string path = Path.Combine(m_dir, "cached.npx");
			NPJFactory.SaveAs(path, npj);
			int oldExtID = (int)npj["ConnectDriver"][0]["ExtFileID"];

			NPJFactory.Close();
			// Close empties the caches, so the old ext ID no longer exists.
			Assert.Equal(0, SoftPLCCache.IsExistConnectDriverExtFile(oldExtID));

			// Opening the saved file registers the column data in the caches again. The IDs are
			// read from the reopened rows because they need not equal the old ones.
			INPJ reopened = NPJFactory.GetNPJ(path, null);
			int extID = (int)reopened["ConnectDriver"][0]["ExtFileID"];
			int tagID = (int)reopened["NodeProperty"][0]["TagDataID"];
			Assert.Equal(1, SoftPLCCache.IsExistConnectDriverExtFile(extID));
			Assert.Equal(1, TagPLCCache.IsExistNodePropertyTagFile(tagID));
			byte[] extAgain, tagAgain;
			Assert.Equal(0, SoftPLCCache.GetConnectDriverExtFileImage(extID, out extAgain));
			Assert.Equal(0, TagPLCCache.GetNodePropertyTagFileImage(tagID, out tagAgain));
			Assert.Equal(extImage, extAgain);
			Assert.Equal(tagImage, tagAgain);
		}
	}
}
