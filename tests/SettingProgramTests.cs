using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using iServerExpressUI;
using Xunit;

namespace Tests
{
    public class SettingProgramTests
    {
        private static void WriteSettings(string dir, string settings)
        {
            // Weekname, FixName, SaveAsText true and SaveAsSQL false are always appended after the
            // caller's elements.
            File.WriteAllText(Path.Combine(dir, "iServerExpress.xml"), "<InitClass>" + settings + "<Weekname>Sunday</Weekname><FixName>false</FixName><SaveAsText>true</SaveAsText><SaveAsSQL>false</SaveAsSQL></InitClass>");
        }

        private static string VerifiedUser()
        {
            // With a user, an encrypted password and a location in the file, the form verifies
            // itself at start, so tests wait for "Verified" instead of clicking Verify.
            return "<UserName>admin</UserName><Password>" + global::iServerExpress.Cipher.Encrypt("secret") + "</Password><Location>Head Office</Location>";
        }

        [Fact]
        public void Start_ShowsTheSavedSettings()
        {
            string dir = SettingProgram.NewFolder();
            WriteSettings(dir, "<Schedule>Daily</Schedule><Time>08:30:00</Time><FilePath>" + dir + "</FilePath><FileName>daily.txt</FileName><ReportType>DailyInOut</ReportType>");

            SettingProgram.Run(dir, form =>
            {
                // The file has no user, so the status is "Not Verified.", Save stays disabled and
                // the Setting tab snaps back to the Home tab when chosen.
                Assert.Equal("Not Verified.", form.Get<Label>("lblStatus").Text);
                Assert.Equal("Daily at 08:30:00", form.Get<Label>("lblScheduleText").Text);
                Assert.True(form.Get<RadioButton>("rbDaily").Checked);
                // Only hour and minute are compared, because the date part of the picker depends
                // on when the test runs.
                Assert.Equal("08:30", form.Get<DateTimePicker>("dateTimePicker1").Value.ToString("HH:mm"));
                Assert.True(form.Get<RadioButton>("rbDailyInOut").Checked);
                Assert.True(form.Get<CheckBox>("chkSaveToText").Checked);
                Assert.Equal(dir, form.Get<TextBox>("txtFilePath").Text);
                Assert.Equal("daily.txt", form.Get<TextBox>("txtFileName").Text);
                Assert.False(form.Get<Button>("btnSave").Enabled);

                form.Get<TabControl>("tabControl").SelectedIndex = 1;
                Assert.Equal(0, form.Get<TabControl>("tabControl").SelectedIndex);
            });
        }

        [Fact]
        public void Verify_GetsTheUsersSites_RefusesAWrongPasswordOrRole_LogoutResets()
        {
            string dir = SettingProgram.NewFolder();
            SettingProgram.Run(dir, form =>
            {
                // A wrong password for admin and the user clerk each leave the status, the tab and
                // a non-empty message as checked below.
                foreach (string[] refused in new[] { new[] { "admin", "wrong" }, new[] { "clerk", "secret" } })
                {
                    SettingProgram.Verify(form, refused[0], refused[1]);
                    Assert.Equal("Not Verified.", form.Get<Label>("lblStatus").Text);
                    Assert.NotEqual("", form.Get<Label>("lblMsg").Text);
                    Assert.Equal(0, form.Get<TabControl>("tabControl").SelectedIndex);
                }

                SettingProgram.Verify(form, "admin", "secret");
                Assert.Equal("Verified", form.Get<Label>("lblStatus").Text);
                Assert.Equal(new object[] { "Head Office", "Warehouse" }, form.Get<ComboBox>("comBoLocation").Items.Cast<object>());
                Assert.Equal(1, form.Get<TabControl>("tabControl").SelectedIndex);

                form.Get<TabControl>("tabControl").SelectedIndex = 0;
                // A second click after verifying logs out. The test expects the button to read
                // Verify again and a failed attempt to stop the service in event.log.
                form.Get<Button>("btnLogin").PerformClick();
                Assert.Equal("Verify", form.Get<Button>("btnLogin").Text);
                Assert.Equal("Service is stopped.", form.Get<Label>("lblService").Text);
                form.Get<TabControl>("tabControl").SelectedIndex = 1;
                Assert.Equal(0, form.Get<TabControl>("tabControl").SelectedIndex);
                Assert.Contains("Stop service failed", File.ReadAllText(dir + "\\event.log"));
            });
        }

        [Fact]
        public void SettingList_ShowsTheChosenPanel()
        {
            SettingProgram.Run(SettingProgram.NewFolder(), form =>
            {
                SettingProgram.Verify(form, "admin", "secret");
                string[] panels = { "panScheduleExport", "panSaveToText", "panSaveToSQLServer" };
                for (int i = 0; i < panels.Length; i++)
                {
                    form.Get<ListBox>("listSetting").SelectedIndex = i;
                    // The comparison is element by element, so exactly panel i is visible. For
                    // example, i = 1 expects false, true, false.
                    Assert.Equal(panels.Select((p, k) => k == i), panels.Select(p => form.Get<Panel>(p).Visible));
                }
            });
        }

        [Fact]
        public void Save_WritesTheSettingsFile_ThatTheNextStartShows()
        {
            string dir = SettingProgram.NewFolder();
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.Verify(form, "admin", "secret");
                form.Get<ComboBox>("comBoLocation").SelectedIndex = 0;
                form.Get<RadioButton>("rbWeekly").Checked = true;
                // Index 3 is Wednesday when the list starts at Sunday, which the saved Weekname
                // confirms.
                form.Get<ComboBox>("comBoWeekname").SelectedIndex = 3;
                form.Get<RadioButton>("rbAccessLogWEmp").Checked = true;
                form.Get<CheckBox>("chkSaveToText").Checked = true;
                form.Get<TextBox>("txtFilePath").Text = dir;
                Assert.True(form.Get<Button>("btnSave").Enabled);

                form.Get<Button>("btnSave").PerformClick();
                // The restart fails, yet the file is written, as the reads after Run show. No time
                // was picked, so the schedule text shows 0:00.
                Assert.Equal("Service restart failed!", form.Get<Label>("lblSettingMsg").Text);
                Assert.Equal("Weekly at Wednesday 0:00", form.Get<Label>("lblScheduleText").Text);
            });

            InitClass saved;
            using (StreamReader sr = new StreamReader(Path.Combine(dir, "iServerExpress.xml")))
                saved = (InitClass)new XmlSerializer(typeof(InitClass)).Deserialize(sr);
            Assert.Equal("Weekly", saved.Schedule);
            Assert.Equal(DayOfWeek.Wednesday, saved.Weekname);
            Assert.Equal("Head Office", saved.Location);
            Assert.Equal("AccessLogWithEmployee", saved.ReportType);
            Assert.Equal(dir, saved.FilePath);
            Assert.Equal("admin", saved.UserName);
            // The password is stored encrypted, and Cipher.Decrypt gives back what was typed at
            // Verify.
            Assert.Equal("secret", global::iServerExpress.Cipher.Decrypt(saved.Password));

            // A second window in the same folder reads the saved file and verifies with its user,
            // so the test waits for Verified before reading the controls.
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.WaitUntil(() => form.Get<Label>("lblStatus").Text == "Verified");
                Assert.Equal("Head Office", form.Get<ComboBox>("comBoLocation").Text);
                Assert.Equal("Wednesday", form.Get<ComboBox>("comBoWeekname").Text);
            });
        }

        [Fact]
        public void Save_RefusesIncompleteSettings_WithTheReason()
        {
            string dir = SettingProgram.NewFolder();
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.Verify(form, "admin", "secret");
                // Each change below fixes only the reason just shown, so the messages come out in
                // the order the form checks them: schedule, week day, location, output, text with
                // multiple times, path, existing folder, file name, network login and network
                // connection.
                Func<string> save = () =>
                {
                    form.Get<Button>("btnSave").PerformClick();
                    return form.Get<Label>("lblSettingMsg").Text;
                };
                form.Get<CheckBox>("chkSaveToText").Checked = true;
                form.Get<ComboBox>("comBoLocation").SelectedIndex = 0;
                Assert.Equal("Please select a schedule!", save());
                form.Get<RadioButton>("rbWeekly").Checked = true;
                Assert.Equal("Please select a week day.", save());
                form.Get<RadioButton>("rbDaily").Checked = true;
                // The location is cleared only after a schedule is chosen, which shows that the
                // schedule is checked before the location.
                form.Get<ComboBox>("comBoLocation").SelectedIndex = -1;
                Assert.Equal("Please select a location!", save());
                form.Get<ComboBox>("comBoLocation").SelectedIndex = 0;
                form.Get<CheckBox>("chkSaveToText").Checked = false;
                Assert.Equal("Please enabled Save As Text or SQL Server", save());
                form.Get<CheckBox>("chkSaveToText").Checked = true;
                form.Get<RadioButton>("rbMultipleDaily").Checked = true;
                // Ticking a time slot completes the multiple-daily schedule, so the refusal that
                // follows concerns Save as Text.
                form.Get<CheckBox>("chk1").Checked = true;
                Assert.Equal("Save as Text is not allowed if scheduled multiple in a day!", save());
                form.Get<RadioButton>("rbDaily").Checked = true;
                // txtFilePath is still empty here, and an empty path counts as an invalid local
                // path.
                Assert.Equal("Invalid local file path!", save());
                form.Get<TextBox>("txtFilePath").Text = Path.Combine(dir, "missing");
                Assert.Equal("Invalid directory! (File path)", save());
                form.Get<TextBox>("txtFilePath").Text = dir;
                form.Get<RadioButton>("rbFixName").Checked = true;
                Assert.Equal("Missing file name!", save());
                form.Get<TextBox>("txtFileName").Text = "export.txt";
                // With a share and a password but no login ID, the login check fails first. Once
                // the ID is filled in, connecting to the share that cannot be reached fails.
                form.Get<TextBox>("txtNetworkPath").Text = @"\\fileserver\exports";
                form.Get<TextBox>("txtNetworkPassword").Text = "pass";
                Assert.Equal("Missing Login ID!", save());
                form.Get<TextBox>("txtNetworkLoginID").Text = "exporter";
                Assert.Equal(@"Failed to connect to \\fileserver\exports", save());
                // After every refusal no settings file has been written.
                Assert.False(File.Exists(Path.Combine(dir, "iServerExpress.xml")));
            });
        }

        [Fact]
        public void Save_LogOnAsService_WritesTheSettingsEvenWhereTheServiceAccountCantBeSet()
        {
            string dir = SettingProgram.NewFolder();
            // the same share and account, so far by mapped drive
            WriteSettings(dir, "<NetworkPath>\\\\fileserver\\exports</NetworkPath><NetworkLoginID>exporter</NetworkLoginID><NetworkPassword>" +
                global::iServerExpress.Cipher.Encrypt("pass") + "</NetworkPassword><MapDriveOrLogonAsService>MapDrive</MapDriveOrLogonAsService>");
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.Verify(form, "admin", "secret");
                form.Get<ComboBox>("comBoLocation").SelectedIndex = 0;
                form.Get<RadioButton>("rbMonthly").Checked = true;
                form.Get<CheckBox>("chkSaveToText").Checked = true;
                form.Get<TextBox>("txtFilePath").Text = dir;
                form.Get<TextBox>("txtNetworkPath").Text = @"\\fileserver\exports";
                form.Get<TextBox>("txtNetworkLoginID").Text = "exporter";
                form.Get<TextBox>("txtNetworkPassword").Text = "pass";
                // Switching to log-on-as-service makes the saved mode LogonAsService, and the
                // password is not written as plain text.
                form.Get<RadioButton>("rbRunAsLogon").Checked = true;
                form.Get<Button>("btnSave").PerformClick();
                Assert.Equal("Service restart failed!", form.Get<Label>("lblSettingMsg").Text);
            });
            string saved = File.ReadAllText(Path.Combine(dir, "iServerExpress.xml"));
            Assert.Contains("<MapDriveOrLogonAsService>LogonAsService</MapDriveOrLogonAsService>", saved);
            Assert.DoesNotContain("<NetworkPassword>pass</NetworkPassword>", saved);
            string log = File.ReadAllText(dir + "\\event.log");
            // Both service-account steps fail here and are logged, yet the save still goes
            // through.
            Assert.Contains("Set service log on account failed", log);
            Assert.Contains("Grant log on as a service failed", log);
        }

        [Fact]
        public void SqlServerStep_ReportsAFailedConnection_AndSaveNeedsTheDatabase()
        {
            string dir = SettingProgram.NewFolder();
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.Verify(form, "admin", "secret");
                form.Get<ListBox>("listSetting").SelectedIndex = 2;
                // The .invalid host cannot be reached, so the Next step shows "Connect Fail." and
                // logs the failure in event.log.
                form.Get<ComboBox>("comBoServerName").Text = "no-such-server.invalid";
                form.Get<TextBox>("txtSQLUserID").Text = "sa";
                form.Get<TextBox>("txtSQLPwd").Text = "pass";
                form.Get<Button>("btnNext").PerformClick();
                Assert.Equal("Connect Fail.", form.Get<Label>("lblNext").Text);

                form.Get<ComboBox>("comBoLocation").SelectedIndex = 0;
                form.Get<RadioButton>("rbDaily").Checked = true;
                form.Get<CheckBox>("chkSaveAsSQL").Checked = true;
                form.Get<Button>("btnSave").PerformClick();
                // SQL output is ticked without a database that passed the Next step, so Save
                // refuses.
                Assert.Equal("Please setup valid database information!", form.Get<Label>("lblSettingMsg").Text);
            });
            Assert.Contains("Connect to SQL Server Fail", File.ReadAllText(dir + "\\event.log"));
        }

        [Fact]
        public void Browse_PutsTheChosenFolderInTheFilePath()
        {
            string dir = SettingProgram.NewFolder();
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.Verify(form, "admin", "secret");
                form.Get<ListBox>("listSetting").SelectedIndex = 1;
                // The answer is set up before the click because PerformClick blocks in the
                // dialog's modal loop until the dialog closes. Accepting the folder dialog as it
                // opens is expected to give the test folder.
                SettingProgram.AnswerDialog(form, dialog => dialog.AcceptButton.PerformClick());
                form.Get<Button>("btnBrowse").PerformClick();
                Assert.Equal(dir, form.Get<TextBox>("txtFilePath").Text);
            });
        }

        [Fact]
        public void ManualExport_WritesOneLinePerRecordOfTheRange()
        {
            string dir = SettingProgram.NewFolder();
            WriteSettings(dir, VerifiedUser() + "<FilePath>" + dir + "</FilePath>");
            Cranberry.Start();
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.WaitUntil(() => form.Get<Label>("lblStatus").Text == "Verified");
                // Tab 2 holds the manual export. Three access lines mean logs 1 to 3 only, so log
                // 4 on the To day is left out.
                form.Get<TabControl>("tabControl").SelectedIndex = 2;
                form.Get<DateTimePicker>("pickerDateFrom").Value = new DateTime(2020, 1, 6);
                form.Get<DateTimePicker>("pickerDateTo").Value = new DateTime(2020, 1, 7);

                var reports = new[]
                {
                    new { Radio = "rbExportAccessLog", Lines = 3, First = "1,E001,2020-01-06 08:55:10,Door1,,,0,," },
                    new { Radio = "rbExportDailyInOut", Lines = 2, First = "E001,001,Chan,Peter,2020-01-06,08:55:10,Door1,18:05:00,Door2,---,Sales" },
                    new { Radio = "rbExportALWEmp", Lines = 3, First = "1,E001,2020-01-06 08:55:10,Door1,,,0,,,Chan,Peter,,Sales" },
                };
                foreach (var report in reports)
                {
                    string file = Path.Combine(dir, report.Radio + ".txt");
                    form.Get<RadioButton>(report.Radio).Checked = true;
                    SettingProgram.AnswerDialog(form, dialog =>
                    {
                        // The save dialog's editable combo box is used as its file-name box.
                        dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        dialog.AcceptButton.PerformClick();
                    });
                    form.Get<Button>("btnManualExport").PerformClick();
                    // The export runs asynchronously, and the button is enabled again when it
                    // ends.
                    SettingProgram.WaitUntil(() => form.Get<Button>("btnManualExport").Enabled);

                    Assert.Equal(report.Lines + " records exported.", form.Get<Label>("lblExportMsg").Text);
                    string[] lines = File.ReadAllLines(file);
                    Assert.Equal(report.Lines, lines.Length);
                    Assert.Equal(report.First, lines[0]);
                }

                // the Cranberry service out of reach
                object services = form.GetType().GetField("services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Pointing the form's private url at port 1 makes the next export fail with a
                // refused connection.
                services.GetType().GetField("url", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(services, "http://localhost:1/Cranberry/CranberryRequest");
                form.Get<Button>("btnManualExport").PerformClick();
                SettingProgram.WaitUntil(() => form.Get<Button>("btnManualExport").Enabled);
                Assert.StartsWith("Export failed: ", form.Get<Label>("lblExportMsg").Text);
                Assert.Contains("Error getting response", File.ReadAllText(dir + "\\event.log"));
            });
        }

        [Fact]
        public void ManualExport_RefusesAReversedRange()
        {
            string dir = SettingProgram.NewFolder();
            WriteSettings(dir, VerifiedUser());
            Cranberry.Start();
            SettingProgram.Run(dir, form =>
            {
                SettingProgram.WaitUntil(() => form.Get<Label>("lblStatus").Text == "Verified");
                form.Get<TabControl>("tabControl").SelectedIndex = 2;
                // From is after To. The form shows the lblDateFrom label, keeps the button enabled
                // and writes no export message.
                form.Get<DateTimePicker>("pickerDateFrom").Value = new DateTime(2020, 1, 7);
                form.Get<DateTimePicker>("pickerDateTo").Value = new DateTime(2020, 1, 6);
                form.Get<Button>("btnManualExport").PerformClick();

                Assert.True(form.Get<Label>("lblDateFrom").Visible);
                Assert.True(form.Get<Button>("btnManualExport").Enabled);
                Assert.Equal("", form.Get<Label>("lblExportMsg").Text);
            });
        }

        [Fact]
        public void ServiceStatus_IsShownOnTheHomeTab()
        {
            SettingProgram.Run(SettingProgram.NewFolder(), form =>
            {
                // The status arrives after the form shows, so the test waits for any text before
                // comparing.
                SettingProgram.WaitUntil(() => form.Get<Label>("lblService").Text != "");
                Assert.Equal("Service is not available.", form.Get<Label>("lblService").Text);
            });
        }
    }
}
