namespace iServerExpressUI
{
    partial class iServerExpressUI
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabHome = new System.Windows.Forms.TabPage();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.tabExport = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.picPlsWait = new System.Windows.Forms.PictureBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.picSchedule = new System.Windows.Forms.PictureBox();
            this.lblScheduleText = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.picService = new System.Windows.Forms.PictureBox();
            this.lblService = new System.Windows.Forms.Label();
            this.panScheduleExport = new System.Windows.Forms.Panel();
            this.panSaveToText = new System.Windows.Forms.Panel();
            this.panSaveToSQLServer = new System.Windows.Forms.Panel();
            this.listSetting = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSettingMsg = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panSchedule = new System.Windows.Forms.Panel();
            this.rbDaily = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.comBoWeekname = new System.Windows.Forms.ComboBox();
            this.rbMonthly = new System.Windows.Forms.RadioButton();
            this.rbMultipleDaily = new System.Windows.Forms.RadioButton();
            this.chk1 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp1 = new System.Windows.Forms.DateTimePicker();
            this.chk2 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp2 = new System.Windows.Forms.DateTimePicker();
            this.chk3 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp3 = new System.Windows.Forms.DateTimePicker();
            this.chk4 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp4 = new System.Windows.Forms.DateTimePicker();
            this.chk5 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp5 = new System.Windows.Forms.DateTimePicker();
            this.chk6 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp6 = new System.Windows.Forms.DateTimePicker();
            this.chk7 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp7 = new System.Windows.Forms.DateTimePicker();
            this.chk8 = new System.Windows.Forms.CheckBox();
            this.dtPickerGp8 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.comBoLocation = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbAccessLog = new System.Windows.Forms.RadioButton();
            this.rbDailyInOut = new System.Windows.Forms.RadioButton();
            this.rbAccessLogWEmp = new System.Windows.Forms.RadioButton();
            this.label37 = new System.Windows.Forms.Label();
            this.txtProxyURL = new System.Windows.Forms.TextBox();
            this.chkSaveToText = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbDateName = new System.Windows.Forms.RadioButton();
            this.rbFixName = new System.Windows.Forms.RadioButton();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtNetworkPath = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtNetworkLoginID = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtNetworkPassword = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbMapDrive = new System.Windows.Forms.RadioButton();
            this.rbRunAsLogon = new System.Windows.Forms.RadioButton();
            this.chkSaveAsSQL = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comBoServerName = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSQLUserID = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSQLPwd = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblNext = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboDBName = new System.Windows.Forms.ComboBox();
            this.lblCreateDB = new System.Windows.Forms.Label();
            this.lblTableName = new System.Windows.Forms.Label();
            this.lblCreateTable = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.rbDBFormatiGuardPayroll = new System.Windows.Forms.RadioButton();
            this.rbDBFormatiServer = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbDateFormat = new System.Windows.Forms.ComboBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.pickerDateFrom = new System.Windows.Forms.DateTimePicker();
            this.pickerTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pickerDateTo = new System.Windows.Forms.DateTimePicker();
            this.pickerTimeTo = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbExportAccessLog = new System.Windows.Forms.RadioButton();
            this.rbExportDailyInOut = new System.Windows.Forms.RadioButton();
            this.rbExportALWEmp = new System.Windows.Forms.RadioButton();
            this.btnManualExport = new System.Windows.Forms.Button();
            this.picPlsWaitExport = new System.Windows.Forms.PictureBox();
            this.lblExportMsg = new System.Windows.Forms.Label();
            this.panImportToSQL = new System.Windows.Forms.Panel();
            this.lblImportToSQL = new System.Windows.Forms.Label();
            this.lblImportEmp = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundExport = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabControl.SuspendLayout();
            this.tabHome.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.panScheduleExport.SuspendLayout();
            this.panSaveToText.SuspendLayout();
            this.panSaveToSQLServer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panSchedule.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panImportToSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlsWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlsWaitExport)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabHome);
            this.tabControl.Controls.Add(this.tabSetting);
            this.tabControl.Controls.Add(this.tabExport);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(752, 511);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabHome
            // 
            this.tabHome.Controls.Add(this.label6);
            this.tabHome.Controls.Add(this.txtUserID);
            this.tabHome.Controls.Add(this.label7);
            this.tabHome.Controls.Add(this.txtPwd);
            this.tabHome.Controls.Add(this.btnLogin);
            this.tabHome.Controls.Add(this.picPlsWait);
            this.tabHome.Controls.Add(this.lblMsg);
            this.tabHome.Controls.Add(this.label3);
            this.tabHome.Controls.Add(this.picStatus);
            this.tabHome.Controls.Add(this.lblStatus);
            this.tabHome.Controls.Add(this.label8);
            this.tabHome.Controls.Add(this.picSchedule);
            this.tabHome.Controls.Add(this.lblScheduleText);
            this.tabHome.Controls.Add(this.label16);
            this.tabHome.Controls.Add(this.picService);
            this.tabHome.Controls.Add(this.lblService);
            this.tabHome.Location = new System.Drawing.Point(4, 22);
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new System.Windows.Forms.Padding(3);
            this.tabHome.Size = new System.Drawing.Size(744, 485);
            this.tabHome.TabIndex = 0;
            this.tabHome.Text = "Home";
            this.tabHome.UseVisualStyleBackColor = true;
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.panScheduleExport);
            this.tabSetting.Controls.Add(this.panSaveToText);
            this.tabSetting.Controls.Add(this.panSaveToSQLServer);
            this.tabSetting.Controls.Add(this.listSetting);
            this.tabSetting.Controls.Add(this.panel2);
            this.tabSetting.Location = new System.Drawing.Point(4, 22);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetting.Size = new System.Drawing.Size(744, 485);
            this.tabSetting.TabIndex = 1;
            this.tabSetting.Text = "Setting";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // tabExport
            // 
            this.tabExport.Controls.Add(this.panel8);
            this.tabExport.Controls.Add(this.panImportToSQL);
            this.tabExport.Location = new System.Drawing.Point(4, 22);
            this.tabExport.Name = "tabExport";
            this.tabExport.Size = new System.Drawing.Size(744, 485);
            this.tabExport.TabIndex = 2;
            this.tabExport.Text = "Export";
            this.tabExport.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "User ID:";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(120, 27);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(200, 20);
            this.txtUserID.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Password:";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(120, 57);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(200, 20);
            this.txtPwd.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(340, 55);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Verify";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // picPlsWait
            // 
            this.picPlsWait.Location = new System.Drawing.Point(440, 57);
            this.picPlsWait.Name = "picPlsWait";
            this.picPlsWait.Size = new System.Drawing.Size(20, 20);
            this.picPlsWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPlsWait.TabIndex = 5;
            this.picPlsWait.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(30, 90);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(35, 13);
            this.lblMsg.TabIndex = 6;
            this.lblMsg.Text = "lblMsg";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Status:";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::iServerExpressUI.Properties.Resources.cross456;
            this.picStatus.Location = new System.Drawing.Point(120, 137);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(20, 20);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStatus.TabIndex = 8;
            this.picStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(150, 140);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(46, 13);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "lblStatus";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 170);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Schedule:";
            // 
            // picSchedule
            // 
            this.picSchedule.Image = global::iServerExpressUI.Properties.Resources.cross456;
            this.picSchedule.Location = new System.Drawing.Point(120, 167);
            this.picSchedule.Name = "picSchedule";
            this.picSchedule.Size = new System.Drawing.Size(20, 20);
            this.picSchedule.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSchedule.TabIndex = 11;
            this.picSchedule.TabStop = false;
            // 
            // lblScheduleText
            // 
            this.lblScheduleText.AutoSize = true;
            this.lblScheduleText.Location = new System.Drawing.Point(150, 170);
            this.lblScheduleText.Name = "lblScheduleText";
            this.lblScheduleText.Size = new System.Drawing.Size(82, 13);
            this.lblScheduleText.TabIndex = 12;
            this.lblScheduleText.Text = "lblScheduleText";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 200);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 13);
            this.label16.TabIndex = 13;
            this.label16.Text = "Service:";
            // 
            // picService
            // 
            this.picService.Location = new System.Drawing.Point(120, 197);
            this.picService.Name = "picService";
            this.picService.Size = new System.Drawing.Size(20, 20);
            this.picService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picService.TabIndex = 14;
            this.picService.TabStop = false;
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(150, 200);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(55, 13);
            this.lblService.TabIndex = 15;
            this.lblService.Text = "lblService";
            // 
            // panScheduleExport
            // 
            this.panScheduleExport.Controls.Add(this.label9);
            this.panScheduleExport.Controls.Add(this.panSchedule);
            this.panScheduleExport.Controls.Add(this.label1);
            this.panScheduleExport.Controls.Add(this.comBoLocation);
            this.panScheduleExport.Controls.Add(this.label17);
            this.panScheduleExport.Controls.Add(this.panel3);
            this.panScheduleExport.Controls.Add(this.label37);
            this.panScheduleExport.Controls.Add(this.txtProxyURL);
            this.panScheduleExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panScheduleExport.Location = new System.Drawing.Point(153, 3);
            this.panScheduleExport.Name = "panScheduleExport";
            this.panScheduleExport.Size = new System.Drawing.Size(588, 439);
            this.panScheduleExport.TabIndex = 0;
            // 
            // panSaveToText
            // 
            this.panSaveToText.Controls.Add(this.chkSaveToText);
            this.panSaveToText.Controls.Add(this.label5);
            this.panSaveToText.Controls.Add(this.txtFilePath);
            this.panSaveToText.Controls.Add(this.btnBrowse);
            this.panSaveToText.Controls.Add(this.label12);
            this.panSaveToText.Controls.Add(this.panel4);
            this.panSaveToText.Controls.Add(this.label24);
            this.panSaveToText.Controls.Add(this.txtNetworkPath);
            this.panSaveToText.Controls.Add(this.label26);
            this.panSaveToText.Controls.Add(this.txtNetworkLoginID);
            this.panSaveToText.Controls.Add(this.label27);
            this.panSaveToText.Controls.Add(this.txtNetworkPassword);
            this.panSaveToText.Controls.Add(this.panel7);
            this.panSaveToText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSaveToText.Location = new System.Drawing.Point(153, 3);
            this.panSaveToText.Name = "panSaveToText";
            this.panSaveToText.Size = new System.Drawing.Size(588, 439);
            this.panSaveToText.TabIndex = 1;
            // 
            // panSaveToSQLServer
            // 
            this.panSaveToSQLServer.Controls.Add(this.chkSaveAsSQL);
            this.panSaveToSQLServer.Controls.Add(this.label19);
            this.panSaveToSQLServer.Controls.Add(this.comBoServerName);
            this.panSaveToSQLServer.Controls.Add(this.label20);
            this.panSaveToSQLServer.Controls.Add(this.txtSQLUserID);
            this.panSaveToSQLServer.Controls.Add(this.label21);
            this.panSaveToSQLServer.Controls.Add(this.txtSQLPwd);
            this.panSaveToSQLServer.Controls.Add(this.btnNext);
            this.panSaveToSQLServer.Controls.Add(this.lblNext);
            this.panSaveToSQLServer.Controls.Add(this.label22);
            this.panSaveToSQLServer.Controls.Add(this.comboDBName);
            this.panSaveToSQLServer.Controls.Add(this.lblCreateDB);
            this.panSaveToSQLServer.Controls.Add(this.lblTableName);
            this.panSaveToSQLServer.Controls.Add(this.lblCreateTable);
            this.panSaveToSQLServer.Controls.Add(this.label23);
            this.panSaveToSQLServer.Controls.Add(this.rbDBFormatiGuardPayroll);
            this.panSaveToSQLServer.Controls.Add(this.rbDBFormatiServer);
            this.panSaveToSQLServer.Controls.Add(this.label32);
            this.panSaveToSQLServer.Controls.Add(this.cmbDateFormat);
            this.panSaveToSQLServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSaveToSQLServer.Location = new System.Drawing.Point(153, 3);
            this.panSaveToSQLServer.Name = "panSaveToSQLServer";
            this.panSaveToSQLServer.Size = new System.Drawing.Size(588, 439);
            this.panSaveToSQLServer.TabIndex = 2;
            // 
            // listSetting
            // 
            this.listSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.listSetting.FormattingEnabled = true;
            this.listSetting.Items.AddRange(new object[] {
            "Schedule",
            "Save to Text",
            "Save to SQL Server"});
            this.listSetting.Location = new System.Drawing.Point(3, 3);
            this.listSetting.Name = "listSetting";
            this.listSetting.Size = new System.Drawing.Size(150, 439);
            this.listSetting.TabIndex = 3;
            this.listSetting.SelectedIndexChanged += new System.EventHandler(this.listSetting_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.lblSettingMsg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(153, 442);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(588, 40);
            this.panel2.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSettingMsg
            // 
            this.lblSettingMsg.AutoSize = true;
            this.lblSettingMsg.Location = new System.Drawing.Point(100, 13);
            this.lblSettingMsg.Name = "lblSettingMsg";
            this.lblSettingMsg.Size = new System.Drawing.Size(71, 13);
            this.lblSettingMsg.TabIndex = 1;
            this.lblSettingMsg.Text = "lblSettingMsg";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Schedule:";
            // 
            // panSchedule
            // 
            this.panSchedule.Controls.Add(this.rbDaily);
            this.panSchedule.Controls.Add(this.dateTimePicker1);
            this.panSchedule.Controls.Add(this.rbWeekly);
            this.panSchedule.Controls.Add(this.comBoWeekname);
            this.panSchedule.Controls.Add(this.rbMonthly);
            this.panSchedule.Controls.Add(this.rbMultipleDaily);
            this.panSchedule.Controls.Add(this.chk1);
            this.panSchedule.Controls.Add(this.dtPickerGp1);
            this.panSchedule.Controls.Add(this.chk2);
            this.panSchedule.Controls.Add(this.dtPickerGp2);
            this.panSchedule.Controls.Add(this.chk3);
            this.panSchedule.Controls.Add(this.dtPickerGp3);
            this.panSchedule.Controls.Add(this.chk4);
            this.panSchedule.Controls.Add(this.dtPickerGp4);
            this.panSchedule.Controls.Add(this.chk5);
            this.panSchedule.Controls.Add(this.dtPickerGp5);
            this.panSchedule.Controls.Add(this.chk6);
            this.panSchedule.Controls.Add(this.dtPickerGp6);
            this.panSchedule.Controls.Add(this.chk7);
            this.panSchedule.Controls.Add(this.dtPickerGp7);
            this.panSchedule.Controls.Add(this.chk8);
            this.panSchedule.Controls.Add(this.dtPickerGp8);
            this.panSchedule.Location = new System.Drawing.Point(10, 30);
            this.panSchedule.Name = "panSchedule";
            this.panSchedule.Size = new System.Drawing.Size(560, 165);
            this.panSchedule.TabIndex = 1;
            // 
            // rbDaily
            // 
            this.rbDaily.AutoSize = true;
            this.rbDaily.Location = new System.Drawing.Point(0, 0);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Size = new System.Drawing.Size(48, 17);
            this.rbDaily.TabIndex = 0;
            this.rbDaily.TabStop = true;
            this.rbDaily.Text = "Daily";
            this.rbDaily.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(160, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(80, 20);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // rbWeekly
            // 
            this.rbWeekly.AutoSize = true;
            this.rbWeekly.Location = new System.Drawing.Point(0, 28);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(61, 17);
            this.rbWeekly.TabIndex = 2;
            this.rbWeekly.TabStop = true;
            this.rbWeekly.Text = "Weekly";
            this.rbWeekly.UseVisualStyleBackColor = true;
            // 
            // comBoWeekname
            // 
            this.comBoWeekname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoWeekname.FormattingEnabled = true;
            this.comBoWeekname.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.comBoWeekname.Location = new System.Drawing.Point(160, 27);
            this.comBoWeekname.Name = "comBoWeekname";
            this.comBoWeekname.Size = new System.Drawing.Size(120, 21);
            this.comBoWeekname.TabIndex = 3;
            // 
            // rbMonthly
            // 
            this.rbMonthly.AutoSize = true;
            this.rbMonthly.Location = new System.Drawing.Point(0, 56);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(212, 17);
            this.rbMonthly.TabIndex = 4;
            this.rbMonthly.TabStop = true;
            this.rbMonthly.Text = "Monthly (the first day of the month, 0:00)";
            this.rbMonthly.UseVisualStyleBackColor = true;
            // 
            // rbMultipleDaily
            // 
            this.rbMultipleDaily.AutoSize = true;
            this.rbMultipleDaily.Location = new System.Drawing.Point(0, 84);
            this.rbMultipleDaily.Name = "rbMultipleDaily";
            this.rbMultipleDaily.Size = new System.Drawing.Size(106, 17);
            this.rbMultipleDaily.TabIndex = 5;
            this.rbMultipleDaily.TabStop = true;
            this.rbMultipleDaily.Text = "Multiple in a day";
            this.rbMultipleDaily.UseVisualStyleBackColor = true;
            // 
            // chk1
            // 
            this.chk1.AutoSize = true;
            this.chk1.Location = new System.Drawing.Point(0, 115);
            this.chk1.Name = "chk1";
            this.chk1.Size = new System.Drawing.Size(15, 14);
            this.chk1.TabIndex = 6;
            this.chk1.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp1
            // 
            this.dtPickerGp1.Location = new System.Drawing.Point(20, 112);
            this.dtPickerGp1.Name = "dtPickerGp1";
            this.dtPickerGp1.ShowUpDown = true;
            this.dtPickerGp1.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp1.TabIndex = 7;
            // 
            // chk2
            // 
            this.chk2.AutoSize = true;
            this.chk2.Location = new System.Drawing.Point(130, 115);
            this.chk2.Name = "chk2";
            this.chk2.Size = new System.Drawing.Size(15, 14);
            this.chk2.TabIndex = 8;
            this.chk2.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp2
            // 
            this.dtPickerGp2.Location = new System.Drawing.Point(150, 112);
            this.dtPickerGp2.Name = "dtPickerGp2";
            this.dtPickerGp2.ShowUpDown = true;
            this.dtPickerGp2.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp2.TabIndex = 9;
            // 
            // chk3
            // 
            this.chk3.AutoSize = true;
            this.chk3.Location = new System.Drawing.Point(260, 115);
            this.chk3.Name = "chk3";
            this.chk3.Size = new System.Drawing.Size(15, 14);
            this.chk3.TabIndex = 10;
            this.chk3.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp3
            // 
            this.dtPickerGp3.Location = new System.Drawing.Point(280, 112);
            this.dtPickerGp3.Name = "dtPickerGp3";
            this.dtPickerGp3.ShowUpDown = true;
            this.dtPickerGp3.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp3.TabIndex = 11;
            // 
            // chk4
            // 
            this.chk4.AutoSize = true;
            this.chk4.Location = new System.Drawing.Point(390, 115);
            this.chk4.Name = "chk4";
            this.chk4.Size = new System.Drawing.Size(15, 14);
            this.chk4.TabIndex = 12;
            this.chk4.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp4
            // 
            this.dtPickerGp4.Location = new System.Drawing.Point(410, 112);
            this.dtPickerGp4.Name = "dtPickerGp4";
            this.dtPickerGp4.ShowUpDown = true;
            this.dtPickerGp4.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp4.TabIndex = 13;
            // 
            // chk5
            // 
            this.chk5.AutoSize = true;
            this.chk5.Location = new System.Drawing.Point(0, 143);
            this.chk5.Name = "chk5";
            this.chk5.Size = new System.Drawing.Size(15, 14);
            this.chk5.TabIndex = 14;
            this.chk5.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp5
            // 
            this.dtPickerGp5.Location = new System.Drawing.Point(20, 140);
            this.dtPickerGp5.Name = "dtPickerGp5";
            this.dtPickerGp5.ShowUpDown = true;
            this.dtPickerGp5.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp5.TabIndex = 15;
            // 
            // chk6
            // 
            this.chk6.AutoSize = true;
            this.chk6.Location = new System.Drawing.Point(130, 143);
            this.chk6.Name = "chk6";
            this.chk6.Size = new System.Drawing.Size(15, 14);
            this.chk6.TabIndex = 16;
            this.chk6.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp6
            // 
            this.dtPickerGp6.Location = new System.Drawing.Point(150, 140);
            this.dtPickerGp6.Name = "dtPickerGp6";
            this.dtPickerGp6.ShowUpDown = true;
            this.dtPickerGp6.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp6.TabIndex = 17;
            // 
            // chk7
            // 
            this.chk7.AutoSize = true;
            this.chk7.Location = new System.Drawing.Point(260, 143);
            this.chk7.Name = "chk7";
            this.chk7.Size = new System.Drawing.Size(15, 14);
            this.chk7.TabIndex = 18;
            this.chk7.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp7
            // 
            this.dtPickerGp7.Location = new System.Drawing.Point(280, 140);
            this.dtPickerGp7.Name = "dtPickerGp7";
            this.dtPickerGp7.ShowUpDown = true;
            this.dtPickerGp7.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp7.TabIndex = 19;
            // 
            // chk8
            // 
            this.chk8.AutoSize = true;
            this.chk8.Location = new System.Drawing.Point(390, 143);
            this.chk8.Name = "chk8";
            this.chk8.Size = new System.Drawing.Size(15, 14);
            this.chk8.TabIndex = 20;
            this.chk8.UseVisualStyleBackColor = true;
            // 
            // dtPickerGp8
            // 
            this.dtPickerGp8.Location = new System.Drawing.Point(410, 140);
            this.dtPickerGp8.Name = "dtPickerGp8";
            this.dtPickerGp8.ShowUpDown = true;
            this.dtPickerGp8.Size = new System.Drawing.Size(80, 20);
            this.dtPickerGp8.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Location:";
            // 
            // comBoLocation
            // 
            this.comBoLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoLocation.FormattingEnabled = true;
            this.comBoLocation.Location = new System.Drawing.Point(100, 207);
            this.comBoLocation.Name = "comBoLocation";
            this.comBoLocation.Size = new System.Drawing.Size(250, 21);
            this.comBoLocation.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 240);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Report:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbAccessLog);
            this.panel3.Controls.Add(this.rbDailyInOut);
            this.panel3.Controls.Add(this.rbAccessLogWEmp);
            this.panel3.Location = new System.Drawing.Point(100, 235);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(460, 25);
            this.panel3.TabIndex = 5;
            // 
            // rbAccessLog
            // 
            this.rbAccessLog.AutoSize = true;
            this.rbAccessLog.Checked = true;
            this.rbAccessLog.Location = new System.Drawing.Point(0, 3);
            this.rbAccessLog.Name = "rbAccessLog";
            this.rbAccessLog.Size = new System.Drawing.Size(78, 17);
            this.rbAccessLog.TabIndex = 0;
            this.rbAccessLog.TabStop = true;
            this.rbAccessLog.Text = "Access Log";
            this.rbAccessLog.UseVisualStyleBackColor = true;
            // 
            // rbDailyInOut
            // 
            this.rbDailyInOut.AutoSize = true;
            this.rbDailyInOut.Location = new System.Drawing.Point(110, 3);
            this.rbDailyInOut.Name = "rbDailyInOut";
            this.rbDailyInOut.Size = new System.Drawing.Size(82, 17);
            this.rbDailyInOut.TabIndex = 1;
            this.rbDailyInOut.TabStop = true;
            this.rbDailyInOut.Text = "Daily In/Out";
            this.rbDailyInOut.UseVisualStyleBackColor = true;
            // 
            // rbAccessLogWEmp
            // 
            this.rbAccessLogWEmp.AutoSize = true;
            this.rbAccessLogWEmp.Location = new System.Drawing.Point(230, 3);
            this.rbAccessLogWEmp.Name = "rbAccessLogWEmp";
            this.rbAccessLogWEmp.Size = new System.Drawing.Size(146, 17);
            this.rbAccessLogWEmp.TabIndex = 2;
            this.rbAccessLogWEmp.TabStop = true;
            this.rbAccessLogWEmp.Text = "Access Log with Employee";
            this.rbAccessLogWEmp.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 275);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(61, 13);
            this.label37.TabIndex = 6;
            this.label37.Text = "Proxy URL:";
            // 
            // txtProxyURL
            // 
            this.txtProxyURL.Location = new System.Drawing.Point(100, 272);
            this.txtProxyURL.Name = "txtProxyURL";
            this.txtProxyURL.Size = new System.Drawing.Size(300, 20);
            this.txtProxyURL.TabIndex = 7;
            // 
            // chkSaveToText
            // 
            this.chkSaveToText.AutoSize = true;
            this.chkSaveToText.Location = new System.Drawing.Point(10, 10);
            this.chkSaveToText.Name = "chkSaveToText";
            this.chkSaveToText.Size = new System.Drawing.Size(104, 17);
            this.chkSaveToText.TabIndex = 0;
            this.chkSaveToText.Text = "Save to text file";
            this.chkSaveToText.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "File path:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(100, 42);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(300, 20);
            this.txtFilePath.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(410, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "File name:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbDateName);
            this.panel4.Controls.Add(this.rbFixName);
            this.panel4.Controls.Add(this.txtFileName);
            this.panel4.Location = new System.Drawing.Point(100, 70);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(460, 55);
            this.panel4.TabIndex = 5;
            // 
            // rbDateName
            // 
            this.rbDateName.AutoSize = true;
            this.rbDateName.Checked = true;
            this.rbDateName.Location = new System.Drawing.Point(0, 3);
            this.rbDateName.Name = "rbDateName";
            this.rbDateName.Size = new System.Drawing.Size(97, 17);
            this.rbDateName.TabIndex = 0;
            this.rbDateName.TabStop = true;
            this.rbDateName.Text = "Name with date";
            this.rbDateName.UseVisualStyleBackColor = true;
            // 
            // rbFixName
            // 
            this.rbFixName.AutoSize = true;
            this.rbFixName.Location = new System.Drawing.Point(0, 30);
            this.rbFixName.Name = "rbFixName";
            this.rbFixName.Size = new System.Drawing.Size(78, 17);
            this.rbFixName.TabIndex = 1;
            this.rbFixName.TabStop = true;
            this.rbFixName.Text = "Fixed name:";
            this.rbFixName.UseVisualStyleBackColor = true;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(110, 28);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(200, 20);
            this.txtFileName.TabIndex = 2;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 140);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(75, 13);
            this.label24.TabIndex = 6;
            this.label24.Text = "Network path:";
            // 
            // txtNetworkPath
            // 
            this.txtNetworkPath.Location = new System.Drawing.Point(100, 137);
            this.txtNetworkPath.Name = "txtNetworkPath";
            this.txtNetworkPath.Size = new System.Drawing.Size(300, 20);
            this.txtNetworkPath.TabIndex = 7;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 170);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(50, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Login ID:";
            // 
            // txtNetworkLoginID
            // 
            this.txtNetworkLoginID.Location = new System.Drawing.Point(100, 167);
            this.txtNetworkLoginID.Name = "txtNetworkLoginID";
            this.txtNetworkLoginID.Size = new System.Drawing.Size(200, 20);
            this.txtNetworkLoginID.TabIndex = 9;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 200);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Password:";
            // 
            // txtNetworkPassword
            // 
            this.txtNetworkPassword.Location = new System.Drawing.Point(100, 197);
            this.txtNetworkPassword.Name = "txtNetworkPassword";
            this.txtNetworkPassword.PasswordChar = '*';
            this.txtNetworkPassword.Size = new System.Drawing.Size(200, 20);
            this.txtNetworkPassword.TabIndex = 11;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rbMapDrive);
            this.panel7.Controls.Add(this.rbRunAsLogon);
            this.panel7.Location = new System.Drawing.Point(100, 225);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(460, 25);
            this.panel7.TabIndex = 12;
            // 
            // rbMapDrive
            // 
            this.rbMapDrive.AutoSize = true;
            this.rbMapDrive.Checked = true;
            this.rbMapDrive.Location = new System.Drawing.Point(0, 3);
            this.rbMapDrive.Name = "rbMapDrive";
            this.rbMapDrive.Size = new System.Drawing.Size(72, 17);
            this.rbMapDrive.TabIndex = 0;
            this.rbMapDrive.TabStop = true;
            this.rbMapDrive.Text = "Map drive";
            this.rbMapDrive.UseVisualStyleBackColor = true;
            // 
            // rbRunAsLogon
            // 
            this.rbRunAsLogon.AutoSize = true;
            this.rbRunAsLogon.Location = new System.Drawing.Point(110, 3);
            this.rbRunAsLogon.Name = "rbRunAsLogon";
            this.rbRunAsLogon.Size = new System.Drawing.Size(109, 17);
            this.rbRunAsLogon.TabIndex = 1;
            this.rbRunAsLogon.TabStop = true;
            this.rbRunAsLogon.Text = "Log on as service";
            this.rbRunAsLogon.UseVisualStyleBackColor = true;
            // 
            // chkSaveAsSQL
            // 
            this.chkSaveAsSQL.AutoSize = true;
            this.chkSaveAsSQL.Location = new System.Drawing.Point(10, 10);
            this.chkSaveAsSQL.Name = "chkSaveAsSQL";
            this.chkSaveAsSQL.Size = new System.Drawing.Size(119, 17);
            this.chkSaveAsSQL.TabIndex = 0;
            this.chkSaveAsSQL.Text = "Save to SQL Server";
            this.chkSaveAsSQL.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "Server:";
            // 
            // comBoServerName
            // 
            this.comBoServerName.FormattingEnabled = true;
            this.comBoServerName.Location = new System.Drawing.Point(100, 42);
            this.comBoServerName.Name = "comBoServerName";
            this.comBoServerName.Size = new System.Drawing.Size(200, 21);
            this.comBoServerName.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 75);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 3;
            this.label20.Text = "Login ID:";
            // 
            // txtSQLUserID
            // 
            this.txtSQLUserID.Location = new System.Drawing.Point(100, 72);
            this.txtSQLUserID.Name = "txtSQLUserID";
            this.txtSQLUserID.Size = new System.Drawing.Size(200, 20);
            this.txtSQLUserID.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 105);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Password:";
            // 
            // txtSQLPwd
            // 
            this.txtSQLPwd.Location = new System.Drawing.Point(100, 102);
            this.txtSQLPwd.Name = "txtSQLPwd";
            this.txtSQLPwd.PasswordChar = '*';
            this.txtSQLPwd.Size = new System.Drawing.Size(200, 20);
            this.txtSQLPwd.TabIndex = 6;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(310, 100);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblNext
            // 
            this.lblNext.AutoSize = true;
            this.lblNext.Location = new System.Drawing.Point(395, 105);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(39, 13);
            this.lblNext.TabIndex = 8;
            this.lblNext.Text = "lblNext";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 140);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 13);
            this.label22.TabIndex = 9;
            this.label22.Text = "Database:";
            // 
            // comboDBName
            // 
            this.comboDBName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDBName.FormattingEnabled = true;
            this.comboDBName.Location = new System.Drawing.Point(100, 137);
            this.comboDBName.Name = "comboDBName";
            this.comboDBName.Size = new System.Drawing.Size(200, 21);
            this.comboDBName.TabIndex = 10;
            // 
            // lblCreateDB
            // 
            this.lblCreateDB.AutoSize = true;
            this.lblCreateDB.Location = new System.Drawing.Point(310, 140);
            this.lblCreateDB.Name = "lblCreateDB";
            this.lblCreateDB.Size = new System.Drawing.Size(63, 13);
            this.lblCreateDB.TabIndex = 11;
            this.lblCreateDB.Text = "lblCreateDB";
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(100, 170);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(73, 13);
            this.lblTableName.TabIndex = 12;
            this.lblTableName.Text = "lblTableName";
            // 
            // lblCreateTable
            // 
            this.lblCreateTable.AutoSize = true;
            this.lblCreateTable.Location = new System.Drawing.Point(310, 170);
            this.lblCreateTable.Name = "lblCreateTable";
            this.lblCreateTable.Size = new System.Drawing.Size(75, 13);
            this.lblCreateTable.TabIndex = 13;
            this.lblCreateTable.Text = "lblCreateTable";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 200);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(42, 13);
            this.label23.TabIndex = 14;
            this.label23.Text = "Format:";
            // 
            // rbDBFormatiGuardPayroll
            // 
            this.rbDBFormatiGuardPayroll.AutoSize = true;
            this.rbDBFormatiGuardPayroll.Checked = true;
            this.rbDBFormatiGuardPayroll.Location = new System.Drawing.Point(100, 198);
            this.rbDBFormatiGuardPayroll.Name = "rbDBFormatiGuardPayroll";
            this.rbDBFormatiGuardPayroll.Size = new System.Drawing.Size(87, 17);
            this.rbDBFormatiGuardPayroll.TabIndex = 15;
            this.rbDBFormatiGuardPayroll.TabStop = true;
            this.rbDBFormatiGuardPayroll.Text = "iGuardPayroll";
            this.rbDBFormatiGuardPayroll.UseVisualStyleBackColor = true;
            // 
            // rbDBFormatiServer
            // 
            this.rbDBFormatiServer.AutoSize = true;
            this.rbDBFormatiServer.Location = new System.Drawing.Point(220, 198);
            this.rbDBFormatiServer.Name = "rbDBFormatiServer";
            this.rbDBFormatiServer.Size = new System.Drawing.Size(58, 17);
            this.rbDBFormatiServer.TabIndex = 16;
            this.rbDBFormatiServer.TabStop = true;
            this.rbDBFormatiServer.Text = "iServer";
            this.rbDBFormatiServer.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 230);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 17;
            this.label32.Text = "Date format:";
            // 
            // cmbDateFormat
            // 
            this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateFormat.FormattingEnabled = true;
            this.cmbDateFormat.Items.AddRange(new object[] {
            "yyyy-MM-dd",
            "yyyy/MM/dd",
            "MM/dd/yyyy",
            "dd/MM/yyyy"});
            this.cmbDateFormat.Location = new System.Drawing.Point(100, 227);
            this.cmbDateFormat.Name = "cmbDateFormat";
            this.cmbDateFormat.Size = new System.Drawing.Size(120, 21);
            this.cmbDateFormat.TabIndex = 18;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label13);
            this.panel8.Controls.Add(this.pickerDateFrom);
            this.panel8.Controls.Add(this.pickerTimeFrom);
            this.panel8.Controls.Add(this.lblDateFrom);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Controls.Add(this.pickerDateTo);
            this.panel8.Controls.Add(this.pickerTimeTo);
            this.panel8.Controls.Add(this.lblDateTo);
            this.panel8.Controls.Add(this.label15);
            this.panel8.Controls.Add(this.panel5);
            this.panel8.Controls.Add(this.btnManualExport);
            this.panel8.Controls.Add(this.picPlsWaitExport);
            this.panel8.Controls.Add(this.lblExportMsg);
            this.panel8.Location = new System.Drawing.Point(10, 10);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(680, 185);
            this.panel8.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "From:";
            // 
            // pickerDateFrom
            // 
            this.pickerDateFrom.Location = new System.Drawing.Point(100, 12);
            this.pickerDateFrom.Name = "pickerDateFrom";
            this.pickerDateFrom.Size = new System.Drawing.Size(200, 20);
            this.pickerDateFrom.TabIndex = 1;
            // 
            // pickerTimeFrom
            // 
            this.pickerTimeFrom.Location = new System.Drawing.Point(310, 12);
            this.pickerTimeFrom.Name = "pickerTimeFrom";
            this.pickerTimeFrom.ShowUpDown = true;
            this.pickerTimeFrom.Size = new System.Drawing.Size(70, 20);
            this.pickerTimeFrom.TabIndex = 2;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.ForeColor = System.Drawing.Color.Red;
            this.lblDateFrom.Location = new System.Drawing.Point(390, 15);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(64, 13);
            this.lblDateFrom.TabIndex = 3;
            this.lblDateFrom.Text = "lblDateFrom";
            this.lblDateFrom.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 45);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "To:";
            // 
            // pickerDateTo
            // 
            this.pickerDateTo.Location = new System.Drawing.Point(100, 42);
            this.pickerDateTo.Name = "pickerDateTo";
            this.pickerDateTo.Size = new System.Drawing.Size(200, 20);
            this.pickerDateTo.TabIndex = 5;
            // 
            // pickerTimeTo
            // 
            this.pickerTimeTo.Location = new System.Drawing.Point(310, 42);
            this.pickerTimeTo.Name = "pickerTimeTo";
            this.pickerTimeTo.ShowUpDown = true;
            this.pickerTimeTo.Size = new System.Drawing.Size(70, 20);
            this.pickerTimeTo.TabIndex = 6;
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.ForeColor = System.Drawing.Color.Red;
            this.lblDateTo.Location = new System.Drawing.Point(390, 45);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(54, 13);
            this.lblDateTo.TabIndex = 7;
            this.lblDateTo.Text = "lblDateTo";
            this.lblDateTo.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Report:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbExportAccessLog);
            this.panel5.Controls.Add(this.rbExportDailyInOut);
            this.panel5.Controls.Add(this.rbExportALWEmp);
            this.panel5.Location = new System.Drawing.Point(100, 75);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(460, 25);
            this.panel5.TabIndex = 9;
            // 
            // rbExportAccessLog
            // 
            this.rbExportAccessLog.AutoSize = true;
            this.rbExportAccessLog.Checked = true;
            this.rbExportAccessLog.Location = new System.Drawing.Point(0, 3);
            this.rbExportAccessLog.Name = "rbExportAccessLog";
            this.rbExportAccessLog.Size = new System.Drawing.Size(78, 17);
            this.rbExportAccessLog.TabIndex = 0;
            this.rbExportAccessLog.TabStop = true;
            this.rbExportAccessLog.Text = "Access Log";
            this.rbExportAccessLog.UseVisualStyleBackColor = true;
            // 
            // rbExportDailyInOut
            // 
            this.rbExportDailyInOut.AutoSize = true;
            this.rbExportDailyInOut.Location = new System.Drawing.Point(110, 3);
            this.rbExportDailyInOut.Name = "rbExportDailyInOut";
            this.rbExportDailyInOut.Size = new System.Drawing.Size(82, 17);
            this.rbExportDailyInOut.TabIndex = 1;
            this.rbExportDailyInOut.TabStop = true;
            this.rbExportDailyInOut.Text = "Daily In/Out";
            this.rbExportDailyInOut.UseVisualStyleBackColor = true;
            // 
            // rbExportALWEmp
            // 
            this.rbExportALWEmp.AutoSize = true;
            this.rbExportALWEmp.Location = new System.Drawing.Point(230, 3);
            this.rbExportALWEmp.Name = "rbExportALWEmp";
            this.rbExportALWEmp.Size = new System.Drawing.Size(146, 17);
            this.rbExportALWEmp.TabIndex = 2;
            this.rbExportALWEmp.TabStop = true;
            this.rbExportALWEmp.Text = "Access Log with Employee";
            this.rbExportALWEmp.UseVisualStyleBackColor = true;
            // 
            // btnManualExport
            // 
            this.btnManualExport.Location = new System.Drawing.Point(100, 115);
            this.btnManualExport.Name = "btnManualExport";
            this.btnManualExport.Size = new System.Drawing.Size(75, 23);
            this.btnManualExport.TabIndex = 10;
            this.btnManualExport.Text = "Export";
            this.btnManualExport.UseVisualStyleBackColor = true;
            this.btnManualExport.Click += new System.EventHandler(this.btnManualExport_Click);
            // 
            // picPlsWaitExport
            // 
            this.picPlsWaitExport.Location = new System.Drawing.Point(185, 117);
            this.picPlsWaitExport.Name = "picPlsWaitExport";
            this.picPlsWaitExport.Size = new System.Drawing.Size(20, 20);
            this.picPlsWaitExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPlsWaitExport.TabIndex = 11;
            this.picPlsWaitExport.TabStop = false;
            // 
            // lblExportMsg
            // 
            this.lblExportMsg.AutoSize = true;
            this.lblExportMsg.Location = new System.Drawing.Point(100, 150);
            this.lblExportMsg.Name = "lblExportMsg";
            this.lblExportMsg.Size = new System.Drawing.Size(68, 13);
            this.lblExportMsg.TabIndex = 12;
            this.lblExportMsg.Text = "lblExportMsg";
            // 
            // panImportToSQL
            // 
            this.panImportToSQL.Controls.Add(this.lblImportToSQL);
            this.panImportToSQL.Controls.Add(this.lblImportEmp);
            this.panImportToSQL.Location = new System.Drawing.Point(10, 200);
            this.panImportToSQL.Name = "panImportToSQL";
            this.panImportToSQL.Size = new System.Drawing.Size(680, 101);
            this.panImportToSQL.TabIndex = 1;
            // 
            // lblImportToSQL
            // 
            this.lblImportToSQL.AutoSize = true;
            this.lblImportToSQL.Location = new System.Drawing.Point(10, 10);
            this.lblImportToSQL.Name = "lblImportToSQL";
            this.lblImportToSQL.Size = new System.Drawing.Size(79, 13);
            this.lblImportToSQL.TabIndex = 0;
            this.lblImportToSQL.Text = "lblImportToSQL";
            // 
            // lblImportEmp
            // 
            this.lblImportEmp.AutoSize = true;
            this.lblImportEmp.Location = new System.Drawing.Point(10, 40);
            this.lblImportEmp.Name = "lblImportEmp";
            this.lblImportEmp.Size = new System.Drawing.Size(67, 13);
            this.lblImportEmp.TabIndex = 1;
            this.lblImportEmp.Text = "lblImportEmp";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // folderBrowserDialog1
            // 
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundExport
            // 
            this.backgroundExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundExport_DoWork);
            this.backgroundExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundExport_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
            // 
            // iServerExpressUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 511);
            this.Controls.Add(this.tabControl);
            this.Name = "iServerExpressUI";
            this.Text = "iServerExpress Setting";
            this.Load += new System.EventHandler(this.Cranberry_Load);
            this.tabControl.ResumeLayout(false);
            this.tabHome.ResumeLayout(false);
            this.tabHome.PerformLayout();
            this.tabSetting.ResumeLayout(false);
            this.tabExport.ResumeLayout(false);
            this.panScheduleExport.ResumeLayout(false);
            this.panScheduleExport.PerformLayout();
            this.panSaveToText.ResumeLayout(false);
            this.panSaveToText.PerformLayout();
            this.panSaveToSQLServer.ResumeLayout(false);
            this.panSaveToSQLServer.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panSchedule.ResumeLayout(false);
            this.panSchedule.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panImportToSQL.ResumeLayout(false);
            this.panImportToSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlsWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlsWaitExport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
