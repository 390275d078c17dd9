/*
 * Calls the native helper layer through its managed wrappers. The calls cover the ext-file and tag
 * caches and their CRC routine, device address splitting and merging, and product registration.
 * They also cover INI access, the runtime server's load state and font width measurement.
 * ObsaTiaNativeTests belongs to no collection, so xUnit may run it alongside other test classes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using NPJDb.UnManaged;
using ObsaTia.Class;
using ObsaTia.Data;
using ObsaTia.FontManager;
using Xunit;

namespace Tests.NativeTests
{
	/// <summary>
	/// The ProEasy caches through NPJDb's own wrappers. The caches are process-wide and
	/// NPJFactory.Close empties them, so these run in the NPJFactory collection.
	/// </summary>
	[Collection("NPJFactory")]
	public class NativeTests
	{
		[Fact]
		public void AnExtensionFileIsReadBackAsRegisteredUntilRemoved()
		{
			byte[] data = { 0x47, 0x00, 0xFF, 0x10, 0x20 };
			// The ext file is registered as a Base64 string and comes back as the decoded bytes.
			int id = SoftPLCCache.RegistConnectDriverExtFileW(Convert.ToBase64String(data));
			Assert.NotEqual(SoftPLCCache.EXTFILE_LIST_INVALID_ID, id);

			byte[] image;
			Assert.Equal(0, SoftPLCCache.GetConnectDriverExtFileImage(id, out image));
			Assert.Equal(data, image);
			Assert.Equal(1, SoftPLCCache.IsExistConnectDriverExtFile(id));

			Assert.Equal(0, SoftPLCCache.RemoveConnectDriverExtFile(id));
			Assert.Equal(0, SoftPLCCache.IsExistConnectDriverExtFile(id));
			// After removal, a read returns a nonzero code and sets the image to null.
			Assert.NotEqual(0, SoftPLCCache.GetConnectDriverExtFileImage(id, out image));
			Assert.Null(image);
		}

		[Fact]
		public void ATagFileIsReadBackAsRegistered()
		{
			byte[] tag = Encoding.ASCII.GetBytes("tag data");
			int id = TagPLCCache.RegistNodePropertyTagData(tag);
			Assert.NotEqual(TagPLCCache.TAGFILE_LIST_INVALID_ID, id);

			byte[] image;
			Assert.Equal(0, TagPLCCache.GetNodePropertyTagFileImage(id, out image));
			Assert.Equal(tag, image);
			// Removing the entry keeps it from staying in the process-wide cache after the test.
			TagPLCCache.RemoveNodePropertyTagFile(id);
		}

		[Fact]
		public void TheCrcIsCrc32Autosar()
		{
			byte[] data = Encoding.ASCII.GetBytes("xx123456789");
			// Offset 2 and count 9 skip the "xx" prefix, so only "123456789" is hashed. The
			// expected value is that string's standard CRC-32/AUTOSAR check value.
			Assert.Equal(0x1697D06Au, SoftPLCCache.CalculateCRC32(data, 2, 9));
		}
	}

	/// <summary>
	/// The native stand-ins through ObsaTia's own wrappers.
	/// </summary>
	public class ObsaTiaNativeTests
	{
		[Fact]
		public void ADeviceAddressIsSplitAndMergedBack()
		{
			string name, addr, mchno, member, merged;
			// MachineID -1 on a node of type 1 takes the runtime's own ">AGP" devices.
			Assert.Equal(0u, UnManageDLLCaller.SplitDevice("", 1, -1, 2, "LS0100", new PDrvConPoint(0, 0, 0),
				out name, out addr, out mchno, out member));
			// Splitting drops leading zeros: "LS0100" gives name "LS" and address "100", and
			// merging those back gives "LS100". "XY1" makes SplitDevice return nonzero.
			Assert.Equal(new[] { "LS", "100", "", "" }, new[] { name, addr, mchno, member });
			Assert.Equal(0u, UnManageDLLCaller.MargeDevice("", 1, -1, 2, new PDrvConPoint(0, 0, 0), out merged,
				name, addr, mchno, member));
			Assert.Equal("LS100", merged);
			Assert.NotEqual(0u, UnManageDLLCaller.SplitDevice("", 1, -1, 2, "XY1", new PDrvConPoint(0, 0, 0),
				out name, out addr, out mchno, out member));
		}

		[Fact]
		public void TheProductIsNotRegistered()
		{
			var sb = new StringBuilder(256);
			// One StringBuilder serves as all three output buffers, since only the return code and
			// the two product flags are checked.
			Assert.Equal(0, LibWrap.GetRegInfoW("STUDIO", sb, sb, sb));
			Assert.False(APSTManager.IsProduct);
			Assert.False(APSTManager.IsProductRT);
		}

		[Fact]
		public void AnIniValueWrittenIsReadBack()
		{
			string file = Path.Combine(Path.GetTempPath(), "NativeTests-" + Guid.NewGuid().ToString("N") + ".ini");
			try
			{
				INIFileAccesser.WritePrivateProfileString("VC", "Prefix", "PLC_", file);
				var ini = new INIFileAccesser();
				Assert.Equal("PLC_", ini.GetPrivateProfileStringEx("VC", "Prefix", "None", file));
				// A key that was never written yields the default passed in.
				Assert.Equal("None", ini.GetPrivateProfileStringEx("VC", "Other", "None", file));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void TheRuntimeRunsOnlyWhileAProjectIsLoaded()
		{
			string file = Path.Combine(Path.GetTempPath(), "NativeTests-" + Guid.NewGuid().ToString("N") + ".npx");
			// The project is copied to a temporary file, so loading it cannot change the file
			// under TestBin.
			File.Copy(Path.Combine(TestBin.Dir, "NpxDatabase", "Init.npx"), file);
			try
			{
				int err = 0;
				Assert.True(UnManageDLLCaller.ProServerLoadNetworkProject(file, false, ref err));
				string path;
				int build;
				Assert.True(UnManageDLLCaller.IsProServerRunning(out path, out build));
				Assert.Equal(file, path);
				// Loading a directory fails and reports a nonzero error through err.
				Assert.False(UnManageDLLCaller.ProServerLoadNetworkProject(TestBin.Dir, false, ref err));
				Assert.NotEqual(0, err);
			}
			finally
			{
				int err = 0;
				// Loading an empty path unloads the project, after which the server reports that
				// it is not running.
				UnManageDLLCaller.ProServerLoadNetworkProject("", false, ref err);
				File.Delete(file);
			}
			Assert.False(UnManageDLLCaller.IsProServerRunning());
		}

		[Fact]
		public void WiderTextMeasuresWider()
		{
			using (var font = new Font(FontFamily.GenericSansSerif, 12f))
			using (var info = new FontInfo(font))
			{
				Assert.True(info.GetWidth("WW") > 0);
				// Widths add up exactly, so four W's measure twice as wide as two.
				Assert.Equal(2 * info.GetWidth("WW"), info.GetWidth("WWWW"));
			}
		}
	}
}
