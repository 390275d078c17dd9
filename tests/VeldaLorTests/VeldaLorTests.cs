/*
 * Checks how dialog settings travel between a sheet control and the program. The first class
 * round-trips a ParameterTable through HSerializer bytes and pins the dialog-result and enum
 * values the two sides must agree on. The second class opens an empty project for each test, then
 * drives a real modal dialog: a WinForms timer finds the visible RBasicForm, edits it and clicks a
 * button, and the test checks what was written back. The constructor and Dispose must run in
 * mirrored order, and the "NPJFactory" collection keeps these tests from running in parallel with
 * others that share the same static project state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using APSTEnv;
using DradeVia.Action;
using DradeVia.Interfaces;
using DradeVia.Station;
using ObsaTia.Class;
using ProExcelFormOcxLib;
using VeldaLor;
using VeldaLor.CommonIF;
using VeldaLor.DialogProxy;
using VeldaLor.OCXDefine;
using VeldaLor.RunOrderList;
using VeldaLor.Serializer;
using VeldaLor.Util;
using Xunit;

namespace Tests.VeldaLorTests
{
	public class VeldaLorTests
	{
		[Fact]
		public void ParameterTableComesBackEqualFromTheWireAndARunOrderTableIsNoRequest()
		{
			ParameterTable sent = new ParameterTable();
			sent.AddParameter(ICBProxyStub.DialogClassName, "VeldaLor.Dialog.PRecipe");
			// One setting of each value kind (long, string, device pair, array, enum, bool, byte,
			// float, colour) so each conversion is exercised.
			sent.UniqueID = 42;
			sent.NodeName = "GP1";
			sent.DevieProperty = ParameterTable.CreateDeviceProperty(tagDeviceTypeEnum.DEVICETYPE_FLOAT, 8);
			sent.RecDevices = new string[]{"D10", "D20"};
			sent.PaveDirection = tagPaveDirectionEnum.HORIZON;
			sent.NodeType = NodeTypeNumber.AGP;
			sent.AliasUse = true;
			sent.JpegNumber = 255;
			sent.SPFuncArrowWidth = 1.5F;
			sent.SPFuncArrowLineColor = 0xFF0000;

			ParameterTable read = new ParameterTable();
			// Only data_table goes over the wire, so every property must survive as a row of that
			// table alone.
			read.data_table = HSerializer.ToObject(HSerializer.ToByteBuffer(sent.data_table));

			Assert.Equal("VeldaLor.Dialog.PRecipe", read.GetString(ICBProxyStub.DialogClassName));
			Assert.Equal(42L, read.UniqueID);
			Assert.Equal("GP1", read.NodeName);
			Assert.Equal(tagDeviceTypeEnum.DEVICETYPE_FLOAT, read.DeviceType);
			Assert.Equal(8, read.DeviceNumber);
			// RecDevices element 0 comes back as the write device and element 1 as the read
			// device.
			Assert.Equal("D10", read.WriteRecDevice);
			Assert.Equal("D20", read.ReadRecDevice);
			// HORIZON was written and is read back as PAVEDIRECTION_HORIZONTAL, so the assertion
			// holds only while the two members are equal.
			Assert.Equal(tagPaveDirectionEnum.PAVEDIRECTION_HORIZONTAL, read.PaveDirection);
			Assert.Equal(NodeTypeNumber.AGP, read.NodeType);
			Assert.True(read.AliasUse);
			// 255 is the largest byte, so a signed or narrowed conversion would fail here.
			Assert.Equal((byte)255, read.JpegNumber);
			Assert.Equal(1.5F, read.SPFuncArrowWidth);
			Assert.Equal(0xFF0000L, read.SPFuncArrowLineColor);
			// Settings the dialog did not send read as empty, not as an error.
			Assert.Equal("", read.AreaCellRange);
			Assert.Equal("", read.GetString(ICBProxyStub.DialogCurrentPageIndex));

			// The stub tells a run-order command table from a dialog request by HSerializer giving null.
			DataTable command = new DataTable("RunOrderListCommand");
			command.Columns.Add("Command", typeof(string));
			command.Rows.Add("1,Sheet1!$A$1:$B$2,base");
			byte[] buffer = DSerializer.ToByteBuffer(command);
			// The same bytes that DSerializer reads back as a table give null from HSerializer.
			Assert.Null(HSerializer.ToObject(buffer));
			Assert.Equal("1,Sheet1!$A$1:$B$2,base", DSerializer.ToObject(buffer).Rows[0]["Command"]);
		}

		[Fact]
		public void DialogResultsAreOnesTheStubAnswersAndOkIsWhatTheProxyWritesBack()
		{
			DIALOG_RTN[] answered = {DIALOG_RTN.Sure, DIALOG_RTN.Cansell, DIALOG_RTN.Yes, DIALOG_RTN.No,
				DIALOG_RTN.List, DIALOG_RTN.UpdateNthLine, DIALOG_RTN.UpdateAndDeleteNthNLine};
			// No two answered results may share a value.
			Assert.Equal(answered.Length, new HashSet<DIALOG_RTN>(answered).Count);
			// Every result a dialog can return must be among the answered ones, including the raw
			// value 6 and the remote codes cast across enums.
			foreach(DIALOG_RTN r in new DIALOG_RTN[]{DIALOG_RTN.OK, DIALOG_RTN.CANCEL, DIALOG_RTN.CELLRANGECLOSE,
				DIALOG_RTN.CREATENEWCLOSE, (DIALOG_RTN)6, (DIALOG_RTN)(int)REMOTEDIALOGRETURN.OK, (DIALOG_RTN)(int)REMOTEDIALOGRETURN.CANCEL})
			{
				Assert.Contains(r, answered);
			}
			Assert.Equal(1, (int)DIALOG_RTN.OK);
			Assert.Equal(DIALOG_RTN.CANCEL, (DIALOG_RTN)(int)REMOTEDIALOGRETURN.CANCEL);
			// Kinds set under one name and tested under another.
			Assert.Equal(tagFunctionKindEnum.ONE_SHOT, tagFunctionKindEnum.DeviceMonitor);
			Assert.Equal(tagFunctionKindEnum.LOGGING, tagFunctionKindEnum.OUT_FUNC);
			Assert.Equal(tagFunctionKindEnum.RECIPE, tagFunctionKindEnum.FKTHREAD);
			Assert.Equal(tagRecordIndicationEnum.BY_DEVICE, tagRecordIndicationEnum.IOINPUT);
		}
	}

	/// <summary>
	/// The proxy's round trip into the program: the remote-dialog stand-in finds the dialogs
	/// (VeldaLorDialog) beside the program and StubDialogControl shows them. The dialogs read the
	/// open project.
	/// </summary>
	[Collection("NPJFactory")]
	public class VeldaLorProxyRoundTripTests : IDisposable
	{
		/// <summary>
		/// Gives theApp a main form to own the dialogs; the station and action getters return null.
		/// </summary>
		class Host : Form, IVeldaLorFrom
		{
			public StationMain GetStationMain() { return null; }
			public ActionMain2 GetActionMain() { return null; }
			public void OnUpdateStation() { }
		}

		/// <summary>
		/// Exposes the protected parameter_table so a test can read what the proxy sent.
		/// </summary>
		class DeviceMonitorProbe : DeviceMonitorDlgProxy
		{
			public ParameterTable Sent { get { return parameter_table; } }
		}

		public VeldaLorProxyRoundTripTests()
		{
			// Order matters: the main form is set before the project is reopened, and the run
			// order list is reset afterwards.
			VisualStudioProperty.SetRuntimeMode();
			theApp.MainForm = new Host();
			TableManager.CloseProjectData();
			TableManager.OpenProjectData("", null);
			RunOrderListManager.Instance.InitRunOrderList();
		}

		public void Dispose()
		{
			// Reverses the constructor's order; the main form is disposed last, after project data
			// is closed.
			RunOrderListManager.Instance.InitRunOrderList();
			TableManager.CloseProjectData();
			theApp.MainForm.Dispose();
			theApp.MainForm = null;
		}

		/// <summary>
		/// Shows the proxy's dialog; when it is up, edit runs on it and the named button is pressed.
		/// A dialog still open after 20 s is closed, so the test cannot hang.
		/// </summary>
		static int PressWhenShown(ProxyDialogControl proxy, string button, Action<Form> edit)
		{
			// The timer ticks on the UI thread inside the modal loop of PShowDialog; 400 ticks of
			// 50 ms give the 20 s limit.
			Timer timer = new Timer { Interval = 50 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				// The last visible RBasicForm is the most recently opened dialog.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f is RBasicForm && f.Visible);
				if (dialog != null)
				{
					// Stopping first ensures the edit and the click happen only once.
					timer.Stop();
					// Posting the work lets Tick return before the button closes the modal dialog.
					dialog.BeginInvoke((MethodInvoker)(() =>
					{
						edit(dialog);
						((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
					}));
				}
				else if (++ticks > 400)
				{
					timer.Stop();
					// ToArray copies the list because closing a form removes it from OpenForms.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Host)).ToArray())
					{
						f.Close();
					}
				}
			};
			timer.Start();
			try
			{
				return proxy.PShowDialog();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
		}

		[Fact]
		public void DeviceMonitorRequestOpensTheDialogAndOnlyOkWritesItsSettingsBack()
		{
			FormRangeInfoClass ocx = new FormRangeInfoClass();
			ocx.UniqueID = 7;
			ocx.DeviceType = (byte)tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED;
			ocx.DeviceNumber = 4;
			ocx.AreaCellRange = "Sheet1!$A$1:$D$1";
			ocx.NodeType = (byte)NodeTypeNumber.GP;

			DeviceMonitorProbe proxy = new DeviceMonitorProbe();
			proxy.SetParameter(ocx);
			Action<Form> spacing = f => ((NumericUpDown)f.Controls.Find("RawUpDown", true).Single()).Value = 3;

			// Cancel returns 2, and RawSpace stays 0 even though the spinner was set to 3.
			Assert.Equal(2, PressWhenShown(proxy, "button_Cancel", spacing));
			ParameterTable sent = proxy.Sent;
			Assert.Equal("VeldaLor.Dialog.PDeviceMonitor", sent.GetString(ICBProxyStub.DialogClassName));
			Assert.Equal(7L, sent.UniqueID);
			Assert.Equal(tagDeviceTypeEnum.DEVICETYPE_16BIT_UNSIGNED, sent.DeviceType);
			Assert.Equal(0, ocx.RawSpace);

			// The connection lock was given back: the second request is served, not refused as "twice".
			Assert.Equal(1, PressWhenShown(proxy, "button_OK", spacing));
			Assert.Equal(3, ocx.RawSpace);
			Assert.Equal(7, ocx.UniqueID);
			Assert.Equal("Sheet1!$A$1:$D$1", ocx.AreaCellRange);
			Assert.Equal(4, ocx.DeviceNumber);
			proxy.Dispose();
		}

		[Fact]
		public void RunOrderCommandsReachTheProgramAndGiveBackTheAreasDisplayNames()
		{
			FormRangeInfoClass ocx = new FormRangeInfoClass();
			ocx.FuncKind = (int)PROEXCELFUNKIND.RemoteRunOrderListDlg;
			RunOrderListDlgProxy proxy = new RunOrderListDlgProxy();
			proxy.SetParameter(ocx);
			// Before any answer there are no names.
			Assert.Equal("", proxy.GetParameterString(""));
			// Commands accumulate in order; the request "2,1" asks for area 2's name first.
			proxy.AddParameterString("AddOCXToRunOrderList", "1,Sheet1!$A$1:$B$2,base");
			proxy.AddParameterString("AddOCXToRunOrderList", "2,Sheet1!$C$1:$D$2,base");
			proxy.AddParameterString("CommitOCXToRunOrderList", "");
			proxy.AddParameterString("GetOCXDisplayNames", "2,1");

			// The names come back in the requested order, each followed by a comma.
			Assert.Equal("AREA2(Sheet1!$C$1:$D$2) Basic,AREA1(Sheet1!$A$1:$B$2) Basic,", proxy.GetParameterString(""));
			proxy.DisposeOCXForRunOrderList();
		}
	}
}
