/*
 * xUnit tests that drive frmMain through FormDriver against the device list it writes. They check
 * startup, language texts, search, login on selection, NTP and MAC writes, MAC suggestions, disk
 * formatting and shutdown. Each test builds its own driver, so each starts with the same two
 * devices and no settings file. Results are read as dialog captions returned by Answer and as
 * control values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MS_03ProductionTool.Public;
using Xunit;

namespace MS_03ProductionTool.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void Start_ShowsTitleColumnsAndTimeZones()
        {
            using (FormDriver ui = new FormDriver())
            {
                Assert.Equal("MS-03 Production Tool Ver:1.0.0", ui.Form.Text);
                Assert.Equal(4, ui.List.Columns.Count);
                Assert.NotEmpty(ui.Get<ComboBox>("cmbTimeZone").Items);
            }
        }

        [Fact]
        public void Start_ShowsErrorWhenSdkInitFails()
        {
            using (FormDriver ui = new FormDriver(false))
            {
                Environment.SetEnvironmentVariable("HI_NET_STUB_DEVICES", "/no/such/devices.txt");
                // Pointing the device list at a missing file before the form is shown makes SDK
                // start-up fail, which shows a single Error box.
                Assert.Equal(new[] { "Error" }, ui.Answer(ui.Form.Show));
            }
        }

        [Fact]
        public void Language_TextsComeFromTheFile_AndMissingKeysKeepTheCodeText()
        {
            using (FormDriver ui = new FormDriver())
            {
                Assert.Equal("Search", ui.Get<Button>("btnSearch").Text);
                Assert.Equal("Time Zone", ui.Get<Label>("lblTimeZone").Text);
                Assert.Equal(new[] { "No.", "Device ID", "Device IP", "Device Mac" }, ui.List.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // A key absent from Language.xml returns the given default unchanged.
                Assert.Equal("查找失败！", CPubic.GetTextByXML("frmMain", "NoSuchKey", "查找失败！"));
            }
        }

        [Fact]
        public void Search_ListsSerialIpAndMacOfEachDevice()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("btnSearch_Click");
                Assert.Equal(2, ui.List.Items.Count);
                ListViewItem.ListViewSubItemCollection row = ui.List.Items[1].SubItems;
                // The serial comes from a fixed-size byte field, so trailing NULs are trimmed
                // before comparing.
                Assert.Equal("DEV0002", row[1].Text.TrimEnd('\0'));
                Assert.Equal("127.0.0.22", row[2].Text);
                Assert.Equal("96:7A:58:E5:6C:02", row[3].Text);

                // A negative total is a failed search: the error box, and no row for it.
                HI_SEARCH_RES_S res = new HI_SEARCH_RES_S { bySerialId = new byte[32], byMacAddr = new byte[6] };
                Assert.Equal(new[] { "Error" }, ui.Answer(() => ui.Form.SearchDevCallBack(-1, 0, ref res, IntPtr.Zero)));
                Assert.Equal(2, ui.List.Items.Count);
            }
        }

        [Fact]
        public void SelectDevice_ShowsItsNtp_AndAnotherPasswordGivesLoginError()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("btnSearch_Click");
                // The first device logs in without any box and fills the fields; its zone name
                // maps back to 28800 seconds.
                Assert.Empty(ui.Answer(() => ui.List.Items[0].Selected = true));
                Assert.Equal("96:7A:58:E5:6C:01", ui.Get<TextBox>("txtMac").Text);
                Assert.Equal("pool.ntp.org", ui.Get<TextBox>("txtNTPServer").Text.TrimEnd('\0'));
                Assert.Equal(28800, ui.Form.GetTimeDiffUTC(ui.Get<ComboBox>("cmbTimeZone").Text));
                // The second device's login fails and shows LoginError.
                Assert.Equal(new[] { "LoginError" }, ui.Answer(() => ui.List.Items[1].Selected = true));
            }
        }

        [Fact]
        public void SetNtp_WritesServerAndZone_ThatTheNextReadGivesBack()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("btnSearch_Click");
                ListViewItem item = ui.List.Items[0];
                item.Selected = true;
                ui.Get<TextBox>("txtNTPServer").Text = "ntp.test.local";
                // The zone is set by the name for 3600 seconds, and at the end it must read back
                // as 3600.
                ui.Get<ComboBox>("cmbTimeZone").Text = ui.Form.GetZoneNamebyDiffTime(3600);
                Assert.Equal(new[] { "Hint" }, ui.Answer(() => ui.Click("btnDevSet_Click")));

                // Clearing the field between deselecting and reselecting proves that the later
                // text comes from a fresh read of the device.
                item.Selected = false;
                ui.Get<TextBox>("txtNTPServer").Text = "";
                item.Selected = true;
                Assert.Equal("ntp.test.local", ui.Get<TextBox>("txtNTPServer").Text.TrimEnd('\0'));
                Assert.Equal(3600, ui.Form.GetTimeDiffUTC(ui.Get<ComboBox>("cmbTimeZone").Text));
            }
        }

        [Fact]
        public void WriteMac_ConfiguresTheDevice_AndSavesItBesideTheOtherSettings()
        {
            using (FormDriver ui = new FormDriver())
            {
                // The settings file has a Mac key in another section, which must survive; only the
                // [System] Mac is replaced, in place, before Lang.
                File.WriteAllText(FormDriver.ConfigFile, "[Other]\nMac=keep\n[System]\nMac=00:00:00:00:00:01\nLang=en\n");
                ui.Click("btnSearch_Click");
                ui.List.Items[0].Selected = true;
                ui.Get<TextBox>("txtMac").Text = "96:7A:58:E5:6C:10";
                Assert.Equal(new[] { "Hint" }, ui.Answer(() => ui.Click("btnMac_Click")));

                ui.Click("btnSearch_Click");
                // A fresh search shows the written address on the device.
                Assert.Equal("96:7A:58:E5:6C:10", ui.List.Items[0].SubItems[3].Text);
                Assert.Equal(new[] { "[Other]", "Mac=keep", "[System]", "Mac=96:7A:58:E5:6C:10", "Lang=en" }, File.ReadAllLines(FormDriver.ConfigFile));

                // The device with another password refuses the new address.
                ui.Answer(() => ui.List.Items[1].Selected = true);
                Assert.Equal(new[] { "Error" }, ui.Answer(() => ui.Click("btnMac_Click")));
            }
        }

        [Fact]
        public void GetMac_SuggestsTheSavedMacPlusOne_OrTheDefaultPlusOne()
        {
            using (FormDriver ui = new FormDriver())
            {
                // With no settings file the suggestion is ...:01, the default plus one.
                ui.Click("btnGetMac_Click");
                Assert.Equal("96:7A:58:E5:6C:01", ui.Get<TextBox>("txtMac").Text);

                // The last byte carries in hex: 0F plus one gives 10.
                File.WriteAllText(FormDriver.ConfigFile, "[System]\r\nMac=96:7A:58:E5:6C:0F\r\n");
                ui.Click("btnGetMac_Click");
                Assert.Equal("96:7A:58:E5:6C:10", ui.Get<TextBox>("txtMac").Text);
            }
        }

        [Fact]
        public void AddFormatMac_RefusesWhatIsNotTwelveHexDigits_AndWrapsAtTheTop()
        {
            using (frmMain form = new frmMain())
            {
                // Five groups are too few digits and GG is not hex; both give an empty string.
                Assert.Equal("", form.AddFormatMac("96:7A:58:E5:6C"));
                Assert.Equal("", form.AddFormatMac("96:7A:58:E5:6C:GG"));
                // All FF plus one wraps to all zeros.
                Assert.Equal("00:00:00:00:00:00", form.AddFormatMac("FF:FF:FF:FF:FF:FF"));
            }
        }

        [Fact]
        public void TimeZones_UnknownNameGivesZero_AndUnknownOffsetGivesTheErrorText()
        {
            using (frmMain form = new frmMain())
            {
                Assert.Equal(0, form.GetTimeDiffUTC("no such zone"));
                // An offset with no zone gives this error text with the number appended.
                Assert.Equal("Get TimeZone Error 1234", form.GetZoneNamebyDiffTime(1234));
            }
        }

        [Fact]
        public void Format_EndsInSuccessWithAFullBar_AndFailsWithoutASession()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Click("btnSearch_Click");
                ui.List.Items[0].Selected = true;
                // Cancelling the confirmation leaves one box and no format. Confirming gives a
                // second Hint on success, with the bar full.
                Assert.Equal(new[] { "Hint" }, ui.Answer(() => ui.Click("btnForMat_Click"), DialogResult.Cancel));
                Assert.Equal(new[] { "Hint", "Hint" }, ui.Answer(() => ui.Click("btnForMat_Click")));
                Assert.Equal(100, ui.Get<ProgressBar>("progressBar1").Value);

                ui.Answer(() => ui.List.Items[1].Selected = true);
                // The second device never logged in, so after the confirmation the format fails
                // with Error.
                Assert.Equal(new[] { "Hint", "Error" }, ui.Answer(() => ui.Click("btnForMat_Click")));
            }
        }

        [Fact]
        public void Close_ReleasesTheSdk_AndTheExceptionCallbackShowsAnError()
        {
            // No using block here, since the test disposes the driver itself before checking the
            // SDK.
            FormDriver ui = new FormDriver();
            Assert.Equal(new[] { "Error" }, ui.Answer(() => ui.Form.ExceptionCallBack(1, 0, 7, IntPtr.Zero)));
            ui.Dispose();
            // After the form closes, a search returns a nonzero failure result, showing the SDK
            // was released.
            Assert.NotEqual(0u, HiNetSdk.HI_NET_Search_Dev(0, delegate { }, IntPtr.Zero));
        }
    }
}
