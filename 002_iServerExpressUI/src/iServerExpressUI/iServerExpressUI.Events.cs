/*
 * Drives the settings form of a Windows service: a login check runs on a background worker, fills
 * the site list and unlocks the settings and export tabs. The Save handler validates the schedule,
 * output targets, network share and SQL table layout, then copies the form into the shared
 * initClass, serializes it as XML to the settings file under currentDir and restarts the service
 * through serviceController. AfterReadIni does the reverse, loading initClass into the controls
 * and only then wiring the change events that re-enable Save. Manual export runs a second worker
 * that fetches records for a chosen range and writes them as text lines. Passwords are written
 * encrypted, failures are appended to a timestamped event log, and the database password stays
 * decrypted in initClass while the form runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.PerformanceData;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Security.Cryptography;

using System.IO;
using System.Management;
using System.Web.Security;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using iServerExpressUI.Common;
using iServerExpressUI.Models;


namespace iServerExpressUI
{
    public partial class iServerExpressUI : Form
    {

        #region UI events
        /// <summary>
        /// Validates the whole form, then persists it and restarts the service. Checks run in
        /// sequence and each failing one overwrites errorString, so only the last failure is shown:
        /// with no schedule and no location chosen, the label reads "Please select a location!".
        /// bAllPass is set true only by the schedule check; every later check can only clear it, so
        /// nothing is saved unless a schedule was chosen.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string errorString = "";
            lblSettingMsg.Text = "";
            bool bAllPass = false;

            // Host part of the network path, filled in only when the path parses; it is passed as
            // the domain to the mapped-drive login and saved as NetworkDomain.
            string uncServerName = "";


           

            // Weekly also needs a week day; Daily, Monthly and Multiple pass as soon as their
            // radio button is checked.
            if (rbDaily.Checked || rbWeekly.Checked || rbMonthly.Checked || rbMultipleDaily.Checked)
            {
                if (rbWeekly.Checked)
                {
                    if (!String.IsNullOrEmpty(comBoWeekname.Text))
                        bAllPass = true;
                    else
                        errorString = "Please select a week day.";
                }
                else
                    bAllPass = true;
            }
            else
            {
                errorString = "Please select a schedule!";
            }

            // Location is required for every schedule and output target; it later selects the site
            // catalog used by manual export.
            if (String.IsNullOrEmpty(comBoLocation.Text))
            {
                bAllPass = false;
                errorString = "Please select a location!";
                comBoLocation.Focus();
            }

            // At least one output target must be enabled.
            if (!chkSaveToText.Checked && !chkSaveAsSQL.Checked)
            {
                bAllPass = false;
                errorString = "Please enabled Save As Text or SQL Server";
            }

            // Text output is rejected for the Multiple schedule, whatever else is set.
            if (chkSaveToText.Checked && rbMultipleDaily.Checked)
            {
                bAllPass = false;
                errorString = "Save as Text is not allowed if scheduled multiple in a day!";
            }

            // The Multiple schedule needs at least one of slots 1 to 4 ticked; slots 5 to 8 are
            // saved further down but do not satisfy this check on their own.
            if (rbMultipleDaily.Checked && !chk1.Checked && !chk2.Checked && !chk3.Checked && !chk4.Checked)
            {
                bAllPass = false;
                errorString = "Please select a time in Multiple in a day scheduled";
            }


            // Second stage checks the environment: the text output folder and share come first,
            // and the SQL check runs only in the else branch, when Save as Text is unchecked.
            if (bAllPass)  // verify setup 
            {
                if (chkSaveToText.Checked)
                {

                    if (String.IsNullOrEmpty(txtFilePath.Text))
                    {
                        bAllPass = false;
                        errorString = "Invalid local file path!";
                        txtFilePath.Focus();
                    }
                    else
                    {
                        // Directory.Exists returns false both for a missing folder and for one the
                        // process cannot see, so either case is reported as an invalid directory.
                        if (!Directory.Exists(txtFilePath.Text))
                        {
                            bAllPass = false;
                            errorString = "Invalid directory! (File path)";
                            txtFilePath.Focus();
                        }
                    }

                    // Fixed-name mode needs a file name; with date-based naming the name is saved
                    // as an empty string.
                    if (rbFixName.Checked)
                    {
                        if (String.IsNullOrEmpty(txtFileName.Text))
                        {
                            bAllPass = false;
                            errorString = "Missing file name!";
                            txtFileName.Focus();
                        }
                    }




                    // The network path is optional; when one is given, login ID and password are
                    // both required, and if both are missing the password message is the one
                    // shown.
                    if (!String.IsNullOrEmpty(txtNetworkPath.Text))
                    {
                        if (String.IsNullOrEmpty(txtNetworkLoginID.Text))
                        {
                            bAllPass = false;
                            errorString = "Missing Login ID!";
                            txtNetworkLoginID.Focus();
                        }

                        if (String.IsNullOrEmpty(txtNetworkPassword.Text))
                        {
                            bAllPass = false;
                            errorString = "Missing Login Password!";
                            txtNetworkPassword.Focus();
                        }


                        try
                        {
                            // Uri accepts the UNC form, e.g. \\fileserver\share gives Host
                            // "fileserver"; text that Uri cannot parse throws and is reported as
                            // an invalid network path.
                            uncServerName = new Uri(txtNetworkPath.Text).Host;


                       }

                        catch
                        {
                            bAllPass = false;
                            errorString = "Invalid Network Path!";
                        }


                        // Two modes follow: map drive connects to the share now with the typed
                        // credentials, while log on as service switches the service's account so
                        // the service itself reaches the share.
                        if (bAllPass)
                        {
                            if (rbMapDrive.Checked)
                            {
                                // Lets the form repaint before the blocking connect call below.
                                Application.DoEvents();

                                try
                                {
                                    using (UNCAccessWithCredentials unc = new UNCAccessWithCredentials())
                                    {

                                        // Arguments are the share path, the login, the parsed host
                                        // as domain and the password; a false result keeps the
                                        // form unsaved and logs LastError.
                                        if (!unc.NetUseWithCredentials(txtNetworkPath.Text, txtNetworkLoginID.Text, uncServerName, txtNetworkPassword.Text))
                                        {
                                            bAllPass = false;
                                            errorString = "Failed to connect to " + txtNetworkPath.Text;
                                            WriteEvent("Failed to connect to " + txtNetworkPath.Text + ", Last Error : " + unc.LastError.ToString());
                                        }
                                        else
                                        {
                                            bAllPass = true;
                                        }

                                    }
                                    // The mode is recorded whenever the connection attempt
                                    // finishes without throwing.
                                    initClass.MapDriveOrLogonAsService = "MapDrive";
                                }

                                catch
                                {
                                    bAllPass = false;
                                    errorString = "Failed to connect to " + txtNetworkPath.Text;
                                    WriteEvent("Failed to connect to URI: " + txtNetworkPath.Text);
                                }

                            } //if (rbMapDrive.Checked)
                            else
                            {
                                // The service account is changed only when path, login, password
                                // or mode differ from what initClass holds, so saving unchanged
                                // settings skips the WMI and LSA calls. initClass keeps the
                                // network password encrypted, hence the Decrypt before comparing.
                                if (initClass.NetworkPath != txtNetworkPath.Text || initClass.NetworkLoginID != txtNetworkLoginID.Text || Decrypt(initClass.NetworkPassword) != txtNetworkPassword.Text || initClass.MapDriveOrLogonAsService != "LogonAsService")
                                {
                                    // Failures in these two calls are only logged inside them, so
                                    // Save continues even if the account change did not take.
                                    SetWindowsServiceCreds("iServerExpress", txtNetworkLoginID.Text, txtNetworkPassword.Text);
                                    GrantUserLogOnAsAService(txtNetworkLoginID.Text);
                                    initClass.NetworkPath = txtNetworkPath.Text;
                                    initClass.NetworkLoginID = txtNetworkLoginID.Text;
                                    initClass.NetworkPassword = Encrypt(txtNetworkPassword.Text);
                                    initClass.MapDriveOrLogonAsService = "LogonAsService";
                                }
                            }


                        } //if (bAllPass), verify if it is outh UNC Path
                    } //if (!String.IsNullOrEmpty(txtNetworkPath.Text))


                }
                else if (chkSaveAsSQL.Checked)
                {

                    // These fields are filled by the Next button or by AfterReadIni; if any is
                    // empty the user must connect again before saving.
                    if (String.IsNullOrEmpty(initClass.DBServerName) ||
                        String.IsNullOrEmpty(initClass.DBLoginID) ||
                        String.IsNullOrEmpty(initClass.DBPassword) ||
                        String.IsNullOrEmpty(initClass.DBName)
                        )
                    {
                        bAllPass = false;
                        errorString = "Please setup valid database information!";
                    }
                    else
                    {
                        // Starts true and is cleared by any column whose name differs from the
                        // expected layout at that position.
                        bool bDBStructureMatched = true;
                        
                        try
                        {
                            // The connection uses the current textboxes and selected database, not
                            // the values held in initClass.
                            string dbConnectionString = String.Format("Data Source={0};User ID={1};Password={2};Initial Catalog={3};", comBoServerName.Text, txtSQLUserID.Text, txtSQLPwd.Text, comboDBName.SelectedItem.ToString(), initClass.DBName);
                            using (SqlConnection conn = new SqlConnection(dbConnectionString))
                            {
                                conn.Open();

                                // TOP 0 returns no rows but still returns column metadata; Read
                                // returns false and only the schema table is used.
                                string queryString = "SELECT TOP 0 * FROM " + ACCESSLOGTABLE + ";";

                                SqlCommand selectDBCommand = new SqlCommand(queryString, conn);

                                using (SqlDataReader reader = selectDBCommand.ExecuteReader())
                                {
                                    reader.Read();
                                    // GetSchemaTable yields one row per result column in ordinal
                                    // order, so k is the position of the column being checked.
                                    var columns = reader.GetSchemaTable();
                                    int k = 0;
                                    foreach (DataRow r in columns.Rows)
                                    {
                                        // The iGuardPayroll layout expects RCDID, EmployeeID,
                                        // LogTime, TerminalID and InOut at positions 0 to 4;
                                        // columns after position 4 are not examined.
                                        if (rbDBFormatiGuardPayroll.Checked)
                                        {
                                            switch (k)
                                            {
                                                case 0:
                                                    if (r.Field<string>("ColumnName") != "RCDID")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 1:
                                                    if (r.Field<string>("ColumnName") != "EmployeeID")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 2:
                                                    if (r.Field<string>("ColumnName") != "LogTime")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 3:
                                                    if (r.Field<string>("ColumnName") != "TerminalID")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 4:
                                                    if (r.Field<string>("ColumnName") != "InOut")
                                                        bDBStructureMatched = false;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // The iServer layout inserts LogDate at position 2,
                                            // shifting LogTime, TerminalID and InOut down one, and
                                            // accepts the id column spelled Rcdid or RCDID;
                                            // positions from 6 on are not examined.
                                            switch (k)
                                            {
                                                case 0:
                                                    if (r.Field<string>("ColumnName") != "Rcdid" && r.Field<string>("ColumnName") != "RCDID")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 1:
                                                    if (r.Field<string>("ColumnName") != "EmployeeID")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 2:
                                                    if (r.Field<string>("ColumnName") != "LogDate")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 3:
                                                    if (r.Field<string>("ColumnName") != "LogTime")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 4:
                                                    if (r.Field<string>("ColumnName") != "TerminalID")
                                                        bDBStructureMatched = false;
                                                    break;
                                                case 5:
                                                    if (r.Field<string>("ColumnName") != "InOut")
                                                        bDBStructureMatched = false;
                                                    break;
                                            }
                                        }

                                        k++;
                                    }
                                }


                                // The employee table is inspected only when the access log layout
                                // already matched.
                                if (bDBStructureMatched)
                                {
                                    // verify Employee table
                                    bool bEmployeeTableExist = false;
                                    List<string> tablesnames = new List<string>();
                                    // In the SqlClient Tables schema collection, index 2 is the
                                    // TABLE_NAME column; the comparison with EMPLOYEETABLE is
                                    // exact and case-sensitive, and a database without that table
                                    // is not flagged as a mismatch.
                                    DataTable Tables = conn.GetSchema("Tables");

                                    foreach (DataRow row in Tables.Rows)
                                    {
                                        tablesnames.Add(row[2].ToString());

                                    }

                                    foreach (string tableName in tablesnames)
                                    {
                                        if (tableName == EMPLOYEETABLE)
                                        {
                                            bEmployeeTableExist = true;
                                            break;
                                        }
                                    }

                                    if (bEmployeeTableExist)
                                    {

                                        queryString = "SELECT TOP 0 * FROM " + EMPLOYEETABLE + ";";

                                        SqlCommand selectEmployeeCommand = new SqlCommand(queryString, conn);
                                        using (SqlDataReader reader = selectEmployeeCommand.ExecuteReader())
                                        {
                                            reader.Read();
                                            var columns = reader.GetSchemaTable();
                                            int k = 0;
                                            foreach (DataRow r in columns.Rows)
                                            {
                                                // Same positional check for the employee table: six
                                                // columns ending in Department for iGuardPayroll,
                                                // thirteen columns from EmployeeID to Department for
                                                // iServer.
                                                if (rbDBFormatiGuardPayroll.Checked)
                                                {
                                                    switch (k)
                                                    {
                                                        case 0:
                                                            if (r.Field<string>("ColumnName") != "EmployeeID")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 1:
                                                            if (r.Field<string>("ColumnName") != "InternalID")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 2:
                                                            if (r.Field<string>("ColumnName") != "LastName")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 3:
                                                            if (r.Field<string>("ColumnName") != "FirstName")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 4:
                                                            if (r.Field<string>("ColumnName") != "OtherName")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 5:
                                                            if (r.Field<string>("ColumnName") != "Department")
                                                                bDBStructureMatched = false;
                                                            break;
                                                    }
                                                }
                                                else
                                                {

                                                    switch (k)
                                                    {
                                                        case 0:
                                                            if (r.Field<string>("ColumnName") != "EmployeeID")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 1:
                                                            if (r.Field<string>("ColumnName") != "LastName")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 2:
                                                            if (r.Field<string>("ColumnName") != "FirstName")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 3:
                                                            if (r.Field<string>("ColumnName") != "OtherName")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 4:
                                                            if (r.Field<string>("ColumnName") != "Password")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 5:
                                                            if (r.Field<string>("ColumnName") != "EmpStatus")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 6:
                                                            if (r.Field<string>("ColumnName") != "NumMinutiae1")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 7:
                                                            if (r.Field<string>("ColumnName") != "NumMinutiae2")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 8:
                                                            if (r.Field<string>("ColumnName") != "PhotoFile")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 9:
                                                            if (r.Field<string>("ColumnName") != "Minutiae1")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 10:
                                                            if (r.Field<string>("ColumnName") != "Minutiae2")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 11:
                                                            if (r.Field<string>("ColumnName") != "Photo")
                                                                bDBStructureMatched = false;
                                                            break;
                                                        case 12:
                                                            if (r.Field<string>("ColumnName") != "Department")
                                                                bDBStructureMatched = false;
                                                            break;
                                                    }
                                                }

                                                k++;
                                            }
                                        }
                                    }
                                }

                                // Either table failing its layout check produces the same message.
                                if (!bDBStructureMatched)
                                {
                                    bAllPass = false;
                                    errorString = "Database Structure Mismatch!";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while opening, querying or reading the schema becomes
                            // "Connect Fail." on screen with the detail written to the event log.
                            bAllPass = false;
                            errorString = "Connect Fail.";
                            WriteEvent("Save Setting Fail: " + ex.Message);
                        }
                    }

                } // if (chkSaveAsSQL.Checked)
            } // if (bAllPass)


            // Persist stage: everything below copies the form into initClass, writes the file and
            // restarts the service.
            if (bAllPass) //write to iServerExpress.ini
            {
                // The date format is saved only for the iServer layout; with iGuardPayroll the
                // previous value is kept.
                if (rbDBFormatiServer.Checked)
                {
                    initClass.DateFormat = cmbDateFormat.SelectedItem.ToString();
                }

                if (rbMultipleDaily.Checked)
                {
                    initClass.Schedule = "Multiple";
                }
                else if (rbDaily.Checked)
                {
                    initClass.Schedule = "Daily";
                }
                else if (rbWeekly.Checked)
                {
                    initClass.Schedule = "Weekly";

                }
                else if (rbMonthly.Checked)
                {
                    initClass.Schedule = "Monthly";
                }

                // Times are stored as 24-hour HH:mm:ss, e.g. a picker showing 2:05 PM saves
                // "14:05:00", which TimeSpan.Parse reads back when the settings are reloaded.
                switch (initClass.Schedule)
                {
                    case "Daily":
                        initClass.Time = dateTimePicker1.Value.ToString("HH:mm:ss");
                        break;


                    // Each of the eight slots is stored on its own; an unticked slot is saved as
                    // "" so that ShowTime leaves its checkbox off on reload. Slot 1 shares the
                    // Time field used by the Daily schedule.
                    case "Multiple":
                        if (chk1.Checked)
                            initClass.Time = dtPickerGp1.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time = "";

                        if (chk2.Checked)
                            initClass.Time2 = dtPickerGp2.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time2 = "";

                        if (chk3.Checked)
                            initClass.Time3 = dtPickerGp3.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time3 = "";

                        if (chk4.Checked)
                            initClass.Time4 = dtPickerGp4.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time4 = "";

                        if (chk5.Checked)
                            initClass.Time5 = dtPickerGp5.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time5 = "";

                        if (chk6.Checked)
                            initClass.Time6 = dtPickerGp6.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time6 = "";

                        if (chk7.Checked)
                            initClass.Time7 = dtPickerGp7.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time7 = "";

                        if (chk8.Checked)
                            initClass.Time8 = dtPickerGp8.Value.ToString("HH:mm:ss");
                        else
                            initClass.Time8 = "";



                        break;

                    case "Weekly":
                        // Indexes 0 to 6 map to Sunday through Saturday, the same order as
                        // DayOfWeek's values, so AfterReadIni restores the selection by casting
                        // Weekname to int. No selection keeps the previous day.
                        switch (comBoWeekname.SelectedIndex)
                        {
                            case 0:
                                initClass.Weekname = DayOfWeek.Sunday;
                                break;
                            case 1:
                                initClass.Weekname = DayOfWeek.Monday;
                                break;
                            case 2:
                                initClass.Weekname = DayOfWeek.Tuesday;
                                break;
                            case 3:
                                initClass.Weekname = DayOfWeek.Wednesday;
                                break;
                            case 4:
                                initClass.Weekname = DayOfWeek.Thursday;
                                break;
                            case 5:
                                initClass.Weekname = DayOfWeek.Friday;
                                break;
                            case 6:
                                initClass.Weekname = DayOfWeek.Saturday;
                                break;
                            default:
                                break;
                        }


                        break;
                    // Monthly stores no time; ShowSchedule presents it as the first day of the
                    // month at 0:00.
                    case "Monthly":
                       
                       
                        break;
                    default:
                        break;

                }

                initClass.SaveAsText = chkSaveToText.Checked;
                initClass.SaveAsSQL = chkSaveAsSQL.Checked;


                if (chkSaveAsSQL.Checked)
                {


                    // Saved as a layout name string; AfterReadIni tests it against "iServer" to
                    // restore the radio buttons.
                    initClass.iGuardPayrollOriServer = rbDBFormatiGuardPayroll.Checked == true ? "iGuardPayroll" : "iServer";

                    // Copies the current SQL fields, password still in plain text, into initClass.
                    WriteDBParamToInitClass();
                }
                // DBPassword is encrypted only for the file write and decrypted again right after
                // WriteIniFile, so the in-memory copy stays plain text, as AfterReadIni leaves it.
                initClass.DBPassword = Encrypt(initClass.DBPassword);
                initClass.ProxyURL = txtProxyURL.Text;

                initClass.FilePath = txtFilePath.Text;
                // Date-based naming saves an empty file name.
                initClass.FileName = rbFixName.Checked == true ? txtFileName.Text : "";


                // The verified login is saved, password encrypted, so Login can sign in from the
                // file at the next start.
                initClass.UserName = userID;
                initClass.Password = Encrypt(userPwd);
                initClass.Location = comBoLocation.Text;
                // DailyInOut wins over AccessLog; if neither radio is checked the type is
                // AccessLogWithEmployee.
                initClass.ReportType = rbAccessLog.Checked == true ? "AccessLog" : rbDailyInOut.Checked == true ? "DailyInOut" : "AccessLogWithEmployee";
                initClass.FixName = rbFixName.Checked;
                // The network fields are written for both modes; the password is stored encrypted,
                // matching the Decrypt used in the change check above.
                initClass.NetworkPath = txtNetworkPath.Text;
                initClass.NetworkDomain = uncServerName;
                initClass.NetworkLoginID = txtNetworkLoginID.Text;
                initClass.NetworkPassword = Encrypt(txtNetworkPassword.Text);
                
                // Serializes the whole initClass, replacing the previous file content.
                WriteIniFile();

                initClass.DBPassword = Decrypt(initClass.DBPassword);

                // Refreshes the schedule label from the values just saved.
                ShowSchedule();

                // After a successful restart Save is disabled until a tracked control raises
                // EnabledSave; on failure the details were already logged by RestartService.
                if (RestartService())
                {
                    lblSettingMsg.ForeColor = Color.Blue;
                    lblSettingMsg.Text = "Save succeeded. Service restarted!";

                    btnSave.Enabled = false;

                    WriteEvent("Settings changed. Service restarted!");

                }
                else
                {
                    lblSettingMsg.ForeColor = Color.Red;
                    lblSettingMsg.Text = "Service restart failed!";
                }
                // Manual export needs a saved Location, which now exists.
                btnManualExport.Enabled = true;
                tabSetting.Focus();
            }
            else
            {
                lblSettingMsg.ForeColor = Color.Red;
                lblSettingMsg.Text = errorString;
            }

        }

        /// <summary>
        /// Returns true only when the membership provider accepts the credentials and the current
        /// thread principal is in the "User Admin" role. A WebException from validation is
        /// swallowed and yields false; any other exception propagates, which in the login worker
        /// surfaces as e.Error.
        /// </summary>
        private bool CheckIsLogin(string user, string password)
        {

            bool result = false;
            bool bUserAdmin = false;

            try
            {
                if (Membership.ValidateUser(user, password))
                {
                    result = true;
                    if (Thread.CurrentPrincipal.IsInRole("User Admin"))
                    {
                        bUserAdmin = true;
                    }
                }
                else
                    result = false;



            }
            catch (System.Net.WebException)
            {
            }



            if (result)
            {
                if (bUserAdmin)
                    return true;

            }

            return false;

        }



        /// <summary>
        /// Refuses to run until a Location has been saved, because the export worker looks up its
        /// catalog by initClass.Location. The picker values are captured into fields here so the
        /// worker thread reads fields rather than controls.
        /// </summary>
        private void btnManualExport_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(initClass.Location))
            {
                lblExportMsg.Text = "Please save the setting first!";
                return;
            }

            // Hides warnings from an earlier attempt before ValidateDateRange may show them again.
            lblDateFrom.Visible = false;
            lblDateTo.Visible = false;

            lblExportMsg.Text = "";
            lblImportToSQL.Text = "";

            if (ValidateDateRange())
            {
                picPlsWaitExport.Image = Properties.Resources.plswait;
                btnManualExport.Enabled = false;

                // Date comes from the date picker, hour and minute from the time picker, seconds
                // zeroed: a time picker at 17:45:30 gives 17:45:00 on the chosen day.
                dtFromPicker = new DateTime(pickerDateFrom.Value.Year, pickerDateFrom.Value.Month, pickerDateFrom.Value.Day,
                    pickerTimeFrom.Value.Hour, pickerTimeFrom.Value.Minute, 0, 0);

                dtToPicker = new DateTime(pickerDateTo.Value.Year, pickerDateTo.Value.Month, pickerDateTo.Value.Day,
                    pickerTimeTo.Value.Hour, pickerTimeTo.Value.Minute, 0, 0);



                // The button is disabled before starting because RunWorkerAsync throws if the
                // worker is still busy; the completed handler enables it again.
                backgroundExport.RunWorkerAsync();


            }


        }

        /// <summary>
        /// Settings and Export tabs cannot be selected until a login has been verified; other tabs
        /// are always selectable.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {

            if (e.TabPage == tabSetting || e.TabPage == tabExport)
            {
                if (!bLogined)
                    e.Cancel = true;
            }

        }


        

        /// <summary>
        /// Stores the chosen folder in filePath and the textbox; the textbox change raises
        /// EnabledSave once events are wired.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                filePath = folderBrowserDialog1.SelectedPath;
                txtFilePath.Text = filePath;

            }
        }
        #endregion


        /// <summary>
        /// Routes every listed control's change into EnabledSave. AfterReadIni calls this only
        /// after filling the controls, so loading saved settings does not count as an edit; each
        /// call adds another subscription.
        /// </summary>
        void SetControlEvent()
        {
            rbDaily.CheckedChanged += EnabledSave;
            rbWeekly.CheckedChanged += EnabledSave;
            rbMonthly.CheckedChanged += EnabledSave;
            dateTimePicker1.ValueChanged += EnabledSave;
            comBoWeekname.SelectedValueChanged += EnabledSave;
            comBoLocation.SelectedValueChanged += EnabledSave;
            txtFilePath.TextChanged += EnabledSave;
            txtNetworkPath.TextChanged += EnabledSave;
            txtNetworkLoginID.TextChanged += EnabledSave;
            txtNetworkPassword.TextChanged += EnabledSave;
            txtProxyURL.TextChanged += EnabledSave;
            rbFixName.CheckedChanged += EnabledSave;
            rbDateName.CheckedChanged += EnabledSave;
            rbAccessLog.CheckedChanged += EnabledSave;
            rbDailyInOut.CheckedChanged += EnabledSave;
            chkSaveToText.CheckedChanged += EnabledSave;
            
            comboDBName.SelectedValueChanged += EnabledSave;

            rbMapDrive.CheckedChanged += EnabledSave;
            rbRunAsLogon.CheckedChanged += EnabledSave;

            dtPickerGp1.ValueChanged += EnabledSave;
            dtPickerGp2.ValueChanged += EnabledSave;
            dtPickerGp3.ValueChanged += EnabledSave;
            dtPickerGp4.ValueChanged += EnabledSave;
            dtPickerGp5.ValueChanged += EnabledSave;
            dtPickerGp6.ValueChanged += EnabledSave;
            dtPickerGp7.ValueChanged += EnabledSave;
            dtPickerGp8.ValueChanged += EnabledSave;
            rbMultipleDaily.CheckedChanged += EnabledSave;
            chk1.CheckedChanged += EnabledSave;
            chk2.CheckedChanged += EnabledSave;
            chk3.CheckedChanged += EnabledSave;
            chk4.CheckedChanged += EnabledSave;
            chk5.CheckedChanged += EnabledSave;
            chk6.CheckedChanged += EnabledSave;
            chk7.CheckedChanged += EnabledSave;
            chk8.CheckedChanged += EnabledSave;

        }
        /// <summary>
        /// Text boxes and button are set separately so the button can stay disabled while
        /// verification runs.
        /// </summary>
        void EnabledLoginControl(bool enabled, bool btnEnabled)
        {
            txtUserID.Enabled = enabled;
            txtPwd.Enabled = enabled;
            btnLogin.Enabled = btnEnabled;
        }
        /// <summary>
        /// The caption selects the action: "Verify" starts a background check of the typed
        /// credentials; any other caption logs out, disables the settings tab and stops the
        /// service.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {

            lblMsg.Text = "";
            if (btnLogin.Text == "Verify")
            {

                // Trimmed credentials go into fields read by the worker and later saved by
                // btnSave_Click.
                userID = txtUserID.Text.Trim();
                userPwd = txtPwd.Text.Trim();

                // The tab is enabled before the result is known; the completed handler disables it
                // again on failure.
                tabControl.TabPages[1].Enabled = true;
                EnabledLoginControl(false, false);


                bLoginPress = true;
                picPlsWait.Image = Properties.Resources.plswait;
                backgroundWorker1.RunWorkerAsync();
            }
            else
            {
                EnabledLoginControl(true, true);
                btnLogin.Text = "Verify";
                picStatus.Image = Properties.Resources.cross456;
                lblStatus.Text = "Not Verify";

                tabControl.TabPages[1].Enabled = false;
                bLogined = false;

                // Logging out also stops the service and shows it as stopped.
                StopService();
                picService.Image = Properties.Resources.cross456;
                lblService.Text = "Service is stopped.";
            }
        }


        /// <summary>
        /// Runs on a worker thread: verifies the credentials and loads the user's sites, passing
        /// results to RunWorkerCompleted through fields. Exceptions here arrive there as e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {


            if (backgroundWorker1.CancellationPending) { e.Cancel = true; }

            if (CheckIsLogin(userID, userPwd))
            {
                userSiteList = GetSiteNameCatalogByID();

                // siteLocationList and schemaList are built from the same list in the same order,
                // so index i in each refers to the same site.
                siteLocationList = userSiteList.Select(a => a.SiteName).ToList();
                schemaList = userSiteList.Select(a => a.Catalog).ToList();

                bLogined = true;
            }
            else
            {
                bLogined = false;
            }
            
        }

        /// <summary>
        /// Any tracked edit enables Save and clears the previous save message.
        /// </summary>
        void EnabledSave(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
            lblSettingMsg.Text = "";
        }

        /// <summary>
        /// Shows only the panel whose position matches the selected list entry; with nothing
        /// selected (index -1) all three are hidden.
        /// </summary>
        private void listSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panel[] panels = { panScheduleExport, panSaveToText, panSaveToSQLServer };
            for (int i = 0; i < panels.Length; i++)
                panels[i].Visible = i == listSetting.SelectedIndex;
        }

        /// <summary>
        /// Runs on the UI thread after the login worker finishes, successfully or not.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            picPlsWait.Image = null;
            if (e.Error == null && bLogined)
            {
                picStatus.Image = Properties.Resources.tick456;
                lblStatus.Text = "Verified";

                // Refilling comBoLocation raises SelectedValueChanged, which EnabledSave would
                // turn into an enabled Save; saving and restoring the flag keeps the login from
                // looking like an edit. If the saved Location is not in the list, nothing is
                // selected.
                bool saveEnabled = btnSave.Enabled;
                comBoLocation.Items.Clear();
                comBoLocation.Items.AddRange(siteLocationList.ToArray());
                comBoLocation.SelectedItem = initClass.Location;
                btnSave.Enabled = saveEnabled;

                btnLogin.Text = "Logout";
                btnLogin.Enabled = true;
            }
            else
            {
                // A worker exception shows its message; otherwise the credentials or role were
                // rejected.
                lblMsg.Text = e.Error != null ? "Verify failed: " + e.Error.Message : "Invalid user ID, password or role!";
                picStatus.Image = Properties.Resources.cross456;
                lblStatus.Text = "Not Verified.";
                tabControl.TabPages[1].Enabled = false;
                bLogined = false;
                EnabledLoginControl(true, true);
            }
        }

        /// <summary>
        /// Connects without a catalog, lists the server's databases into comboDBName, selects the
        /// first and copies the SQL settings into initClass so Save's check finds them. With no
        /// databases, setting index 0 throws and the failure is shown as "Connect Fail.".
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            lblNext.Text = "";
            comboDBName.Items.Clear();
            try
            {
                string dbConnectionString = String.Format("Data Source={0};User ID={1};Password={2};", comBoServerName.Text, txtSQLUserID.Text, txtSQLPwd.Text);
                using (SqlConnection conn = new SqlConnection(dbConnectionString))
                {
                    conn.Open();
                    foreach (DataRow row in conn.GetSchema("Databases").Rows)
                    {
                        // database_name is the column name in the SqlClient Databases schema
                        // collection.
                        comboDBName.Items.Add(row["database_name"].ToString());
                    }
                }
                comboDBName.SelectedIndex = 0;
                WriteDBParamToInitClass();
                lblNext.ForeColor = Color.Blue;
                lblNext.Text = "Connected.";
            }
            catch (Exception ex)
            {
                lblNext.ForeColor = Color.Red;
                lblNext.Text = "Connect Fail.";
                WriteEvent("Connect to SQL Server Fail: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on a worker thread. First throws if the saved Location is not among the verified
        /// user's sites; that exception reaches the completed handler as e.Error.
        /// </summary>
        private void backgroundExport_DoWork(object sender, DoWorkEventArgs e)
        {
            string schema = userSiteList.First(a => a.SiteName == initClass.Location).Catalog;
            // DailyInOut takes priority, then AccessLog with Employee, otherwise AccessLog.
            string reportType = rbExportDailyInOut.Checked ? ReportType.DailyInOut : rbExportALWEmp.Checked ? ReportType.AccessLogWithEmployee : ReportType.AccessLog;

            iServerExpressUIModel model = services.GetCranBerryModelBySchemaAndDateTime(schema, dtFromPicker, dtToPicker, reportType);
            // Passes dailyInOutList when it is not null, otherwise accessLogList, together with
            // the employee list; the resulting lines are left in strAccessLogList for the
            // completed handler.
            strAccessLogList = global::iServerExpress.TextReport.ToLines(model.dailyInOutList ?? (System.Collections.IEnumerable)model.accessLogList, model.employeeList);
        }

        /// <summary>
        /// Rethrowing e.Error sends worker failures and file-write failures through the same catch,
        /// so both are shown and logged alike.
        /// </summary>
        private void backgroundExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            picPlsWaitExport.Image = null;
            btnManualExport.Enabled = true;
            try
            {
                if (e.Error != null)
                    throw e.Error;

                // With zero records no save dialog is opened.
                if (strAccessLogList.Count == 0)
                {
                    lblExportMsg.Text = "No record found.";
                }
                else
                {
                    // The dialog opens in the saved text output folder; cancelling writes nothing
                    // and leaves the message empty.
                    saveFileDialog1.InitialDirectory = initClass.FilePath;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllLines(saveFileDialog1.FileName, strAccessLogList);
                        lblExportMsg.Text = strAccessLogList.Count + " records exported.";
                    }
                }
            }
            catch (Exception ex)
            {
                lblExportMsg.Text = "Export failed: " + ex.Message;
                WriteEvent("Manual export failed: " + ex.Message);
            }
        }

        #region Functions

        /// <summary>
        /// Settings are an XML-serialized InitClass at currentDir combined with iniFile. A missing
        /// file yields a fresh InitClass with defaults; malformed content throws from Deserialize
        /// to the caller.
        /// </summary>
        private InitClass ReadIniFile()
        {
            string fullPath = Path.Combine(currentDir, iniFile);
            if (!File.Exists(fullPath))
                return new InitClass();

            XmlSerializer serializer = new XmlSerializer(typeof(InitClass));
            using (StreamReader sr = new StreamReader(fullPath))
            {
                return (InitClass)serializer.Deserialize(sr);
            }
        }

        /// <summary>
        /// StreamWriter without append replaces the file with the whole current initClass,
        /// including the encrypted password fields.
        /// </summary>
        private void WriteIniFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(InitClass));
            using (StreamWriter sw = new StreamWriter(Path.Combine(currentDir, iniFile)))
            {
                serializer.Serialize(sw, initClass);
            }
        }

        /// <summary>
        /// Copies initClass into the controls. Save is disabled and change events are wired only at
        /// the end, so these assignments do not mark the form as edited.
        /// </summary>
        private void AfterReadIni()
        {
            rbDaily.Checked = initClass.Schedule == "Daily";
            rbWeekly.Checked = initClass.Schedule == "Weekly";
            rbMonthly.Checked = initClass.Schedule == "Monthly";
            rbMultipleDaily.Checked = initClass.Schedule == "Multiple";
            // The saved HH:mm:ss string is added to today's date, e.g. "14:05:00" shows as 14:05
            // today.
            if (rbDaily.Checked)
                dateTimePicker1.Value = DateTime.Today.Add(TimeSpan.Parse(initClass.Time));
            // Casting the DayOfWeek back to int inverts the index mapping used when saving.
            if (rbWeekly.Checked)
                comBoWeekname.SelectedIndex = (int)initClass.Weekname;
            if (rbMultipleDaily.Checked)
            {
                ShowTime(chk1, dtPickerGp1, initClass.Time);
                ShowTime(chk2, dtPickerGp2, initClass.Time2);
                ShowTime(chk3, dtPickerGp3, initClass.Time3);
                ShowTime(chk4, dtPickerGp4, initClass.Time4);
                ShowTime(chk5, dtPickerGp5, initClass.Time5);
                ShowTime(chk6, dtPickerGp6, initClass.Time6);
                ShowTime(chk7, dtPickerGp7, initClass.Time7);
                ShowTime(chk8, dtPickerGp8, initClass.Time8);
            }

            rbDailyInOut.Checked = initClass.ReportType == ReportType.DailyInOut;
            rbAccessLogWEmp.Checked = initClass.ReportType == ReportType.AccessLogWithEmployee;
            txtProxyURL.Text = initClass.ProxyURL;

            chkSaveToText.Checked = initClass.SaveAsText;
            txtFilePath.Text = initClass.FilePath;
            rbFixName.Checked = initClass.FixName;
            txtFileName.Text = initClass.FileName;
            txtNetworkPath.Text = initClass.NetworkPath;
            txtNetworkLoginID.Text = initClass.NetworkLoginID;
            // Only the textbox receives the decrypted network password; initClass keeps the
            // encrypted value that the Save comparison expects.
            txtNetworkPassword.Text = Decrypt(initClass.NetworkPassword);
            rbRunAsLogon.Checked = initClass.MapDriveOrLogonAsService == "LogonAsService";

            chkSaveAsSQL.Checked = initClass.SaveAsSQL;
            comBoServerName.Text = initClass.DBServerName;
            txtSQLUserID.Text = initClass.DBLoginID;
            // The DB password is decrypted into both the textbox and initClass, so the in-memory
            // copy is plain text; Save encrypts it only around the file write.
            txtSQLPwd.Text = initClass.DBPassword = Decrypt(initClass.DBPassword);
            if (!String.IsNullOrEmpty(initClass.DBName))
                comboDBName.SelectedIndex = comboDBName.Items.Add(initClass.DBName);
            rbDBFormatiServer.Checked = initClass.iGuardPayrollOriServer == "iServer";
            // The date format is restored only if it is one of the combo's items; a null value is
            // tested as "".
            if (cmbDateFormat.Items.Contains(initClass.DateFormat ?? ""))
                cmbDateFormat.SelectedItem = initClass.DateFormat;

            // The schedule label is shown only when a schedule was saved.
            if (!String.IsNullOrEmpty(initClass.Schedule))
                ShowSchedule();
            btnSave.Enabled = false;

            SetControlEvent();
        }

        /// <summary>
        /// A null or empty time unticks the slot and leaves its picker unchanged; otherwise the
        /// time is parsed onto today's date.
        /// </summary>
        private void ShowTime(CheckBox chk, DateTimePicker picker, string time)
        {
            chk.Checked = !String.IsNullOrEmpty(time);
            if (chk.Checked)
                picker.Value = DateTime.Today.Add(TimeSpan.Parse(time));
        }

        /// <summary>
        /// Any schedule other than Multiple, Daily or Weekly, including an empty one, shows the
        /// monthly text. Weekly prints the enum name, e.g. "Weekly at Monday 0:00".
        /// </summary>
        private void ShowSchedule()
        {
            picSchedule.Image = Properties.Resources.tick456;
            string runAtTime;
            switch (initClass.Schedule)
            {
                case "Multiple":
                    runAtTime = "Multiple times in a day.";
                    break;
                case "Daily":
                    runAtTime = "Daily at " + initClass.Time;
                    break;
                case "Weekly":
                    runAtTime = "Weekly at " + initClass.Weekname + " 0:00";
                    break;
                default:
                    runAtTime = "Monthly at 0:00 the first day of the month.";
                    break;
            }
            lblScheduleText.Text = runAtTime;
        }

        /// <summary>
        /// With saved credentials, fills the login fields and calls the click handler, which takes
        /// the verify path while the caption reads "Verify"; with none, the settings tab stays
        /// disabled.
        /// </summary>
        private void Login()
        {
            if (!String.IsNullOrEmpty(initClass.UserName))
            {
                txtUserID.Text = initClass.UserName;
                txtPwd.Text = Decrypt(initClass.Password);
                btnLogin_Click(btnLogin, EventArgs.Empty);
            }
            else
            {
                picStatus.Image = Properties.Resources.cross456;
                tabControl.TabPages[1].Enabled = false;
            }
        }

        private List<CranberryStruct> GetSiteNameCatalogByID()
        {
            // Asks services for the model of the current userID and returns its site list, each
            // entry pairing a SiteName with a Catalog.
            return services.GetCranBerryModelByUserID(userID).cranberrySiteList;
        }

        /// <summary>
        /// Combines date and hour/minute as the export handler does and returns true only when
        /// start is strictly before end. Example: 09:00 to 09:00 on the same day shows "Same as the
        /// start date!" beside the end picker and returns false; a later start flags the start
        /// picker instead.
        /// </summary>
        private bool ValidateDateRange()
        {
            DateTime dtFrom = pickerDateFrom.Value.Date.AddHours(pickerTimeFrom.Value.Hour).AddMinutes(pickerTimeFrom.Value.Minute);
            DateTime dtTo = pickerDateTo.Value.Date.AddHours(pickerTimeTo.Value.Hour).AddMinutes(pickerTimeTo.Value.Minute);

            if (dtFrom > dtTo)
            {
                lblDateFrom.Text = "Later than the end date!";
                lblDateFrom.Visible = true;
            }
            else if (dtFrom == dtTo)
            {
                lblDateTo.Text = "Same as the start date!";
                lblDateTo.Visible = true;
            }
            return dtFrom < dtTo;
        }

        /// <summary>
        /// Copies the SQL textboxes into initClass with the password in plain text;
        /// comboDBName.Text is the displayed database name.
        /// </summary>
        private void WriteDBParamToInitClass()
        {
            initClass.DBServerName = comBoServerName.Text;
            initClass.DBLoginID = txtSQLUserID.Text;
            initClass.DBPassword = txtSQLPwd.Text;
            initClass.DBName = comboDBName.Text;
        }

        /// <summary>
        /// Encryption and decryption are delegated to the shared Cipher class, so the service and
        /// this form read the same stored values.
        /// </summary>
        private string Encrypt(string text)
        {
            return global::iServerExpress.Cipher.Encrypt(text);
        }

        private string Decrypt(string text)
        {
            return global::iServerExpress.Cipher.Decrypt(text);
        }

        /// <summary>
        /// Refresh is needed because ServiceController caches Status. Any exception, such as the
        /// service not being installed, is shown as "Service is not available.".
        /// </summary>
        private string ServiceStatus()
        {
            try
            {
                serviceController.Refresh();
                bool running = serviceController.Status == ServiceControllerStatus.Running;
                picService.Image = running ? Properties.Resources.tick456 : Properties.Resources.cross456;
                return running ? "Service is running." : "Service is stopped.";
            }
            catch (Exception)
            {
                picService.Image = Properties.Resources.cross456;
                return "Service is not available.";
            }
        }

        /// <summary>
        /// Stops only if the service is not already stopped and waits up to 30 seconds; a timeout
        /// or error is logged and not rethrown.
        /// </summary>
        private void StopService()
        {
            try
            {
                serviceController.Refresh();
                if (serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
            }
            catch (Exception ex)
            {
                WriteEvent("Stop service failed: " + ex.Message);
            }
        }

        /// <summary>
        /// The result reflects only the start: stop failures are logged and ignored, and if the
        /// service is still running Start throws and the method returns false.
        /// </summary>
        private bool RestartService()
        {
            StopService();
            try
            {
                serviceController.Start();
                serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                return true;
            }
            catch (Exception ex)
            {
                WriteEvent("Start service failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Win32_Service.Change takes eleven arguments; slots 6 and 7 are the log-on account and
        /// password, and null slots leave the other settings unchanged. A nonzero return code is
        /// logged as a failure, as is any exception.
        /// </summary>
        private void SetWindowsServiceCreds(string serviceName, string userName, string password)
        {
            try
            {
                using (ManagementObject service = new ManagementObject("Win32_Service.Name='" + serviceName + "'"))
                {
                    object[] changeParams = new object[11];
                    changeParams[6] = userName;
                    changeParams[7] = password;
                    object result = service.InvokeMethod("Change", changeParams);
                    if (Convert.ToInt32(result) != 0)
                        WriteEvent("Set service log on account failed: " + result);
                }
            }
            catch (Exception ex)
            {
                WriteEvent("Set service log on account failed: " + ex.Message);
            }
        }

        private void GrantUserLogOnAsAService(string userName)
        {
            try
            {
                // Passes the user and SeServiceLogonRight, the Windows "log on as a service"
                // right, to LsaWrapper.SetRight; any exception is logged, not rethrown.
                new LsaWrapper().SetRight(userName, "SeServiceLogonRight");
            }
            catch (Exception ex)
            {
                WriteEvent("Grant log on as a service failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends one line to the eventlog file in currentDir. The en-US culture fixes the "/" and
        /// ":" separators so the timestamp does not follow the machine's regional settings; I/O
        /// exceptions are not caught here and reach the caller, including callers inside catch
        /// blocks.
        /// </summary>
        private void WriteEvent(string s)
        {
            DateTime now = DateTime.Now;
            using (StreamWriter sw = new StreamWriter(currentDir + "\\" + eventlog, true))
            {
                sw.WriteLine(now.ToString("yyyy/MM/dd HH:mm:ss", new System.Globalization.CultureInfo("en-US")) + " - " + s);
            }
        }
        #endregion
    }
}
