/*
 * Holds the state and controls of the program's main settings window and prepares the window when
 * it loads. The constructor builds the designer controls and then binds a ServiceController to a
 * Windows service by name. The load handler runs in a fixed order: it sizes the window and panels,
 * reads the settings into initClass, and clears the message labels. It then sets 24-hour time
 * formats on the pickers, defaults the export range, adds the assembly version to the title and
 * shows the schedule-export panel. Last, it starts timer1 and calls Login and then AfterReadIni.
 * Each timer tick rewrites the service status label from ServiceStatus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iServerExpressUI.BLL;
using iServerExpressUI.Common;
using iServerExpressUI.Properties;
using System.ServiceProcess;
using System.Threading;
using System.Data.Common;

namespace iServerExpressUI
{
    public partial class iServerExpressUI : System.Windows.Forms.Form
    {
        #region Data Member

        /// <summary>
        /// One services instance is created with each form object and lives as long as the form, so
        /// every handler on this window shares the same instance.
        /// </summary>
        iServerExpressUIServices services = new iServerExpressUIServices();

        private string filePath;
        private string userID;
        private string userPwd;
        private string UNCPath;
        private string UNCDomain;
        private string UNCLoginID;
        private string UNCPassword;
        /// <summary>
        /// Both flags start false, so a new window begins in the not-logged-in, not-connected state
        /// until other code sets them.
        /// </summary>
        private bool bLogined = false;
        private bool bConnectUNC = false;
        /// <summary>
        /// Stays null until the load handler assigns the result of ReadIniFile, so any code that
        /// reads initClass before the Load event runs sees null.
        /// </summary>
        private InitClass initClass;
        private bool bLoginPress = false;
        private List<string> siteLocationList = new List<string>();
        private List<string> schemaList = new List<string>();
        
        /// <summary>
        /// These table names are public and not readonly, so code outside the form can replace them
        /// at any time after construction.
        /// </summary>
        public string ACCESSLOGTABLE = "iGuardPayrollAccessLog";
        public string EMPLOYEETABLE = "iGuardPayrollEmployee";

        private List<CranberryStruct> userSiteList = new List<CranberryStruct>();
        private List<string> strAccessLogList;
        /// <summary>
        /// A bare file name with no folder; if it is handed to a file API unchanged, it resolves
        /// against the process's current directory rather than the executable's folder.
        /// </summary>
        private string iniFile = "iServerExpress.xml";
        /// <summary>
        /// Both values are fixed at midnight of the day the form object is constructed, and nothing
        /// here refreshes them if the window stays open past midnight.
        /// </summary>
        private DateTime dtFromPicker = DateTime.Today;
        private DateTime dtToPicker = DateTime.Today;

        private ServiceController serviceController;

        /// <summary>
        /// bFirstRun starts true and the selected location starts as an empty string, so the first
        /// pass through later logic can tell that no location has been chosen yet.
        /// </summary>
        private bool bFirstRun = true;
        private string strCurrentSelectedLocation = "";
        private bool bExitPress = false;
        
        private bool bValidSQLDataSource = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabSetting;
        private System.Windows.Forms.TabPage tabHome;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox picPlsWait;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lblScheduleText;
        private System.Windows.Forms.PictureBox picSchedule;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabExport;
        private System.Windows.Forms.DateTimePicker pickerTimeFrom;
        private System.Windows.Forms.DateTimePicker pickerDateFrom;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnManualExport;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox picPlsWaitExport;
        private System.ComponentModel.BackgroundWorker backgroundExport;
        private System.Windows.Forms.Label lblExportMsg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.PictureBox picService;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToWwwiguardpayrollcomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListBox listSetting;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panSaveToText;
        private System.Windows.Forms.Panel panScheduleExport;
        private System.Windows.Forms.Label lblSettingMsg;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkSaveToText;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comBoWeekname;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rbDaily;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbMonthly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comBoLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panSchedule;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbAccessLogWEmp;
        private System.Windows.Forms.RadioButton rbDailyInOut;
        private System.Windows.Forms.RadioButton rbAccessLog;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rbDateName;
        private System.Windows.Forms.RadioButton rbFixName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rbExportALWEmp;
        private System.Windows.Forms.RadioButton rbExportDailyInOut;
        private System.Windows.Forms.RadioButton rbExportAccessLog;
        private System.Windows.Forms.Panel panSaveToSQLServer;
        private System.Windows.Forms.Panel panScheduledToSaveToSQL;
        private System.Windows.Forms.ComboBox comBoServerName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkSaveAsSQL;
        private System.Windows.Forms.TextBox txtSQLPwd;
        private System.Windows.Forms.TextBox txtSQLUserID;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panEnterDBName;
        private System.Windows.Forms.Button btnCreateDB;
        private System.Windows.Forms.ComboBox comboDBName;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblCreateDB;
        private System.Windows.Forms.Panel panTableName;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnCreateTable;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblCreateTable;
        private System.Windows.Forms.TextBox txtNetworkPassword;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtNetworkLoginID;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtNetworkPath;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label28;
        private System.ComponentModel.BackgroundWorker backgroundSave;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbRunAsLogon;
        private System.Windows.Forms.RadioButton rbMapDrive;
        private System.Windows.Forms.Label lblTestConnection;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Label lblImportToSQL;
        private System.Windows.Forms.PictureBox picPlsWaitImport;
        private System.Windows.Forms.Button btnImportSQL;
        private System.ComponentModel.BackgroundWorker backgroundImport;
        private System.ComponentModel.BackgroundWorker backgroundImportEmployee;
        private System.Windows.Forms.Button btnImportEmployee;
        private System.Windows.Forms.PictureBox picPlsWaitImportEmp;
        private System.Windows.Forms.Label lblImportEmp;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton rbDBFormatiServer;
        private System.Windows.Forms.RadioButton rbDBFormatiGuardPayroll;
        private System.Windows.Forms.RadioButton rbMultipleDaily;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DateTimePicker dtPickerGp4;
        private System.Windows.Forms.CheckBox chk4;
        private System.Windows.Forms.DateTimePicker dtPickerGp3;
        private System.Windows.Forms.CheckBox chk3;
        private System.Windows.Forms.DateTimePicker dtPickerGp2;
        private System.Windows.Forms.CheckBox chk2;
        private System.Windows.Forms.DateTimePicker dtPickerGp1;
        private System.Windows.Forms.CheckBox chk1;
        private System.Windows.Forms.ComboBox cmbDateFormat;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.DateTimePicker pickerTimeTo;
        private System.Windows.Forms.DateTimePicker pickerDateTo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panImportToSQL;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DateTimePicker pickerSQLDate;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtProxyURL;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.DateTimePicker dtPickerGp8;
        private System.Windows.Forms.CheckBox chk8;
        private System.Windows.Forms.DateTimePicker dtPickerGp7;
        private System.Windows.Forms.CheckBox chk7;
        private System.Windows.Forms.DateTimePicker dtPickerGp6;
        private System.Windows.Forms.CheckBox chk6;
        private System.Windows.Forms.DateTimePicker dtPickerGp5;
        private System.Windows.Forms.CheckBox chk5;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first so that every control field is non-null before any
        /// event handler uses it.
        /// </summary>
        public iServerExpressUI()
        {
            InitializeComponent();
            // The controller is bound only by service name. Reading its status, as ServiceStatus
            // presumably does on each tick, is the point where a missing service would surface as
            // an exception.
            serviceController = new ServiceController("iServerExpress");

        }
        #endregion
        #region Form Event Handler
        /// <summary>
        /// Runs once when the form loads. The order of steps matters because the last two calls
        /// come after initClass has been read and after every label and picker has its starting
        /// value.
        /// </summary>
        private void Cranberry_Load(object sender, EventArgs e)
        {
            // This fixed size of 768 by 550 pixels replaces whatever size the designer set, and
            // the two panel sizes below are set the same way.
            Size = new System.Drawing.Size(768, 550);

            panel8.Size = new System.Drawing.Size(680, 185);
            panImportToSQL.Size = new System.Drawing.Size(680, 101);

            Icon = Resources.favicon;
            // Assigned before Login and AfterReadIni run at the end of this handler, so both of
            // those calls see the loaded settings.
            initClass = ReadIniFile();

            // Designer placeholder text is blanked here so that no stale message shows before an
            // action writes one.
            lblMsg.Text = "";
            lblSettingMsg.Text = "";
            lblExportMsg.Text = "";
            lblImportToSQL.Text = "";

            // This is the starting text only; other code is expected to replace it once a check
            // has been made.
            lblStatus.Text = "Not Verified.";
            lblScheduleText.Text = "N/A";
            lblService.Text = "";
            lblCreateDB.Text = "";
            lblTableName.Text = "";
            lblNext.Text = "";
            lblCreateTable.Text = "";
            lblImportEmp.Text = "";
                

            folderBrowserDialog1.SelectedPath = currentDir;
            // The HH:mm custom format shows 24-hour hours and minutes only, for example 14:05. The
            // picker's Value still carries a full date behind that display.
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "HH:mm";

            // All eight group time pickers, dtPickerGp1 through dtPickerGp8, get the same 24-hour
            // hours-and-minutes display as dateTimePicker1.
            dtPickerGp1.Format = DateTimePickerFormat.Custom;
            dtPickerGp1.CustomFormat = "HH:mm";
            dtPickerGp2.Format = DateTimePickerFormat.Custom;
            dtPickerGp2.CustomFormat = "HH:mm";
            dtPickerGp3.Format = DateTimePickerFormat.Custom;
            dtPickerGp3.CustomFormat = "HH:mm";
            dtPickerGp4.Format = DateTimePickerFormat.Custom;
            dtPickerGp4.CustomFormat = "HH:mm";
            dtPickerGp5.Format = DateTimePickerFormat.Custom;
            dtPickerGp5.CustomFormat = "HH:mm";
            dtPickerGp6.Format = DateTimePickerFormat.Custom;
            dtPickerGp6.CustomFormat = "HH:mm";
            dtPickerGp7.Format = DateTimePickerFormat.Custom;
            dtPickerGp7.CustomFormat = "HH:mm";
            dtPickerGp8.Format = DateTimePickerFormat.Custom;
            dtPickerGp8.CustomFormat = "HH:mm";

            // The default export range runs from yesterday to today. For example, if the window
            // opens on day D, the From picker shows D-1 and the To picker shows D.
            pickerDateFrom.Value = DateTime.Today.AddDays(-1);
            DateTime dt = DateTime.Today;
            pickerDateTo.Value = dt;

            // Setting index 0 needs at least one item already in the combo box. If the list is
            // empty, SelectedIndex throws ArgumentOutOfRangeException.
            cmbDateFormat.SelectedIndex = 0;

            pickerTimeFrom.Format = DateTimePickerFormat.Custom;
            pickerTimeFrom.CustomFormat = "HH:mm";
            // Both time pickers start at 00:00 of today. Under the HH:mm format only that 00:00 is
            // displayed, while the date part stays inside Value.
            pickerTimeFrom.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);

            pickerTimeTo.Format = DateTimePickerFormat.Custom;
            pickerTimeTo.CustomFormat = "HH:mm";
            pickerTimeTo.Value = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);

            

            String  version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = this.Text + " V." + version;

            // Docking with Fill and then calling BringToFront makes the schedule panel cover its
            // container and sit on top of the z-order. Hiding the text and SQL Server panels keeps
            // them from showing through.
            panScheduleExport.Dock = DockStyle.Fill;
            panScheduleExport.BringToFront();
            panSaveToText.Visible = false;
            panSaveToSQLServer.Visible = false;
            
            // A Windows Forms timer raises Tick on the UI thread. Its first tick therefore
            // normally runs only after this handler, including Login and AfterReadIni, has
            // returned to the message loop.
            timer1.Enabled = true;
            // Login runs before AfterReadIni, so whatever AfterReadIni does happens after the
            // login step has run.
            Login();
            AfterReadIni();
            
        }

        /// <summary>
        /// Every tick replaces the whole label text with a fresh ServiceStatus result, at whatever
        /// interval timer1 is set to, so the label tracks service changes made outside this
        /// program.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            lblService.Text = ServiceStatus();
        }
        #endregion



    }
}
