using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MySQLConfigurator
{
    public partial class Main
    {
        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Main));
            btnRestartMySQL = new Button();
            Label1 = new Label();
            txtMySQLFile = new TextBox();
            Label2 = new Label();
            txtMaxConnections = new TextBox();
            Label3 = new Label();
            Label4 = new Label();
            btnBrowse = new Button();
            pnlOptions = new Panel();
            txtRootPassword = new TextBox();
            Label18 = new Label();
            chkWindowsFirewall = new CheckBox();
            Label17 = new Label();
            Label16 = new Label();
            PictureBox2 = new PictureBox();
            PictureBox1 = new PictureBox();
            Label14 = new Label();
            Label11 = new Label();
            Label9 = new Label();
            Label7 = new Label();
            Label5 = new Label();
            Label8 = new Label();
            pnlValues = new Panel();
            txtMaxPacketSize = new TextBox();
            chkSkipNameResolve = new CheckBox();
            txtBufferPoolSize = new TextBox();
            txtTmpTableSize = new TextBox();
            txtLogBufferSize = new TextBox();
            txtAdditionalMemPoolSize = new TextBox();
            btnManualEdit = new Button();
            btnSetRecommendedValue = new Button();
            Label12 = new Label();
            Label10 = new Label();
            Label6 = new Label();
            Label13 = new Label();
            Label15 = new Label();
            TimerStartup = new Timer(components);
            lblWindowsFirewallState = new Label();
            pnlOptions.SuspendLayout();
            ((ISupportInitialize)PictureBox2).BeginInit();
            ((ISupportInitialize)PictureBox1).BeginInit();
            pnlValues.SuspendLayout();
            SuspendLayout();
            btnRestartMySQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            btnRestartMySQL.Location = new Point(387, 351);
            btnRestartMySQL.Name = "btnRestartMySQL";
            btnRestartMySQL.Size = new Size(269, 63);
            btnRestartMySQL.TabIndex = 8;
            btnRestartMySQL.Text = "Save Changes and Restart MySQL Service";
            btnRestartMySQL.UseVisualStyleBackColor = true;
            Label1.AutoSize = true;
            Label1.Location = new Point(27, 136);
            Label1.Name = "Label1";
            Label1.Size = new Size(103, 13);
            Label1.TabIndex = 0;
            Label1.Text = "MySQL INI File Path";
            txtMySQLFile.Enabled = false;
            txtMySQLFile.Location = new Point(136, 133);
            txtMySQLFile.Name = "txtMySQLFile";
            txtMySQLFile.Size = new Size(530, 20);
            txtMySQLFile.TabIndex = 1;
            Label2.AutoSize = true;
            Label2.Location = new Point(109, 95);
            Label2.Name = "Label2";
            Label2.Size = new Size(90, 13);
            Label2.TabIndex = 5;
            Label2.Text = "max_connections";
            txtMaxConnections.Location = new Point(21, 36);
            txtMaxConnections.Name = "txtMaxConnections";
            txtMaxConnections.Size = new Size(109, 20);
            txtMaxConnections.TabIndex = 6;
            Label3.AutoSize = true;
            Label3.Location = new Point(410, 95);
            Label3.Name = "Label3";
            Label3.Size = new Size(147, 13);
            Label3.TabIndex = 7;
            Label3.Text = "Recommended number: 1900";
            Label4.AutoSize = true;
            Label4.Location = new Point(110, 69);
            Label4.Name = "Label4";
            Label4.Size = new Size(101, 13);
            Label4.TabIndex = 2;
            Label4.Text = "Skip-Name-Resolve";
            btnBrowse.Location = new Point(686, 131);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.TabIndex = 11;
            btnBrowse.Text = "Browse";
            btnBrowse.UseVisualStyleBackColor = true;
            pnlOptions.Controls.Add(lblWindowsFirewallState);
            pnlOptions.Controls.Add(txtRootPassword);
            pnlOptions.Controls.Add(Label18);
            pnlOptions.Controls.Add(chkWindowsFirewall);
            pnlOptions.Controls.Add(Label17);
            pnlOptions.Controls.Add(Label16);
            pnlOptions.Controls.Add(PictureBox2);
            pnlOptions.Controls.Add(PictureBox1);
            pnlOptions.Controls.Add(Label14);
            pnlOptions.Controls.Add(Label11);
            pnlOptions.Controls.Add(Label9);
            pnlOptions.Controls.Add(Label7);
            pnlOptions.Controls.Add(Label5);
            pnlOptions.Controls.Add(Label3);
            pnlOptions.Controls.Add(Label8);
            pnlOptions.Controls.Add(pnlValues);
            pnlOptions.Controls.Add(btnManualEdit);
            pnlOptions.Controls.Add(btnSetRecommendedValue);
            pnlOptions.Controls.Add(Label12);
            pnlOptions.Controls.Add(Label10);
            pnlOptions.Controls.Add(Label6);
            pnlOptions.Controls.Add(Label4);
            pnlOptions.Controls.Add(Label2);
            pnlOptions.Controls.Add(btnRestartMySQL);
            pnlOptions.Location = new Point(30, 186);
            pnlOptions.Name = "pnlOptions";
            pnlOptions.Size = new Size(796, 428);
            pnlOptions.TabIndex = 12;
            txtRootPassword.Location = new Point(112, 391);
            txtRootPassword.Name = "txtRootPassword";
            txtRootPassword.Size = new Size(166, 20);
            txtRootPassword.TabIndex = 31;
            txtRootPassword.UseSystemPasswordChar = true;
            Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label18.Location = new Point(110, 351);
            Label18.Name = "Label18";
            Label18.Size = new Size(271, 44);
            Label18.TabIndex = 30;
            Label18.Text = "Please enter your MySQL Server ROOT password";
            chkWindowsFirewall.Checked = true;
            chkWindowsFirewall.CheckState = CheckState.Checked;
            chkWindowsFirewall.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            chkWindowsFirewall.Location = new Point(112, 276);
            chkWindowsFirewall.Name = "chkWindowsFirewall";
            chkWindowsFirewall.Size = new Size(439, 62);
            chkWindowsFirewall.TabIndex = 29;
            chkWindowsFirewall.Text = "Windows Firewall:  If enabled, allow inbound connections to MySQL (port 3306) on the PRIVATE and DOMAIN profiles.  REQUIRED for workstations to connect to your MySQL Server.\r\n";
            chkWindowsFirewall.UseVisualStyleBackColor = true;
            Label17.AutoSize = true;
            Label17.Location = new Point(410, 245);
            Label17.Name = "Label17";
            Label17.Size = new Size(168, 13);
            Label17.TabIndex = 28;
            Label17.Text = "Recommended value: 524288000";
            Label16.AutoSize = true;
            Label16.Location = new Point(110, 245);
            Label16.Name = "Label16";
            Label16.Size = new Size(107, 13);
            Label16.TabIndex = 27;
            Label16.Text = "max_allowed_packet";
            PictureBox2.Image = MySQLConfigurator.My.Resources.Resources.red_arrow;
            PictureBox2.Location = new Point(32, 351);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(68, 29);
            PictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox2.TabIndex = 26;
            PictureBox2.TabStop = false;
            PictureBox1.Image = MySQLConfigurator.My.Resources.Resources.red_arrow;
            PictureBox1.Location = new Point(32, 18);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(68, 29);
            PictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox1.TabIndex = 25;
            PictureBox1.TabStop = false;
            Label14.AutoSize = true;
            Label14.Location = new Point(410, 70);
            Label14.Name = "Label14";
            Label14.Size = new Size(133, 13);
            Label14.TabIndex = 24;
            Label14.Text = "Recommended CHECKED";
            Label11.AutoSize = true;
            Label11.Location = new Point(410, 214);
            Label11.Name = "Label11";
            Label11.Size = new Size(141, 13);
            Label11.TabIndex = 20;
            Label11.Text = "Recommended value: 686M";
            Label9.AutoSize = true;
            Label9.Location = new Point(410, 182);
            Label9.Name = "Label9";
            Label9.Size = new Size(129, 13);
            Label9.TabIndex = 17;
            Label9.Text = "Recommended value: 7M";
            Label7.AutoSize = true;
            Label7.Location = new Point(410, 153);
            Label7.Name = "Label7";
            Label7.Size = new Size(135, 13);
            Label7.TabIndex = 14;
            Label7.Text = "Recommended value: 15M";
            Label5.AutoSize = true;
            Label5.Location = new Point(410, 123);
            Label5.Name = "Label5";
            Label5.Size = new Size(141, 13);
            Label5.TabIndex = 11;
            Label5.Text = "Recommended value: 205M";
            Label8.AutoSize = true;
            Label8.Location = new Point(110, 153);
            Label8.Name = "Label8";
            Label8.Size = new Size(168, 13);
            Label8.TabIndex = 12;
            Label8.Text = "innodb_additional_mem_pool_size";
            pnlValues.Controls.Add(txtMaxPacketSize);
            pnlValues.Controls.Add(chkSkipNameResolve);
            pnlValues.Controls.Add(txtBufferPoolSize);
            pnlValues.Controls.Add(txtMaxConnections);
            pnlValues.Controls.Add(txtTmpTableSize);
            pnlValues.Controls.Add(txtLogBufferSize);
            pnlValues.Controls.Add(txtAdditionalMemPoolSize);
            pnlValues.Location = new Point(264, 56);
            pnlValues.Name = "pnlValues";
            pnlValues.Size = new Size(152, 213);
            pnlValues.TabIndex = 23;
            txtMaxPacketSize.Location = new Point(21, 186);
            txtMaxPacketSize.Name = "txtMaxPacketSize";
            txtMaxPacketSize.Size = new Size(109, 20);
            txtMaxPacketSize.TabIndex = 21;
            chkSkipNameResolve.AutoSize = true;
            chkSkipNameResolve.Location = new Point(21, 13);
            chkSkipNameResolve.Name = "chkSkipNameResolve";
            chkSkipNameResolve.Size = new Size(15, 14);
            chkSkipNameResolve.TabIndex = 20;
            chkSkipNameResolve.UseVisualStyleBackColor = true;
            txtBufferPoolSize.Location = new Point(21, 155);
            txtBufferPoolSize.Name = "txtBufferPoolSize";
            txtBufferPoolSize.Size = new Size(109, 20);
            txtBufferPoolSize.TabIndex = 19;
            txtTmpTableSize.Location = new Point(21, 64);
            txtTmpTableSize.Name = "txtTmpTableSize";
            txtTmpTableSize.Size = new Size(109, 20);
            txtTmpTableSize.TabIndex = 10;
            txtLogBufferSize.Location = new Point(21, 123);
            txtLogBufferSize.Name = "txtLogBufferSize";
            txtLogBufferSize.Size = new Size(109, 20);
            txtLogBufferSize.TabIndex = 16;
            txtAdditionalMemPoolSize.Location = new Point(21, 94);
            txtAdditionalMemPoolSize.Name = "txtAdditionalMemPoolSize";
            txtAdditionalMemPoolSize.Size = new Size(109, 20);
            txtAdditionalMemPoolSize.TabIndex = 13;
            btnManualEdit.Location = new Point(264, 10);
            btnManualEdit.Name = "btnManualEdit";
            btnManualEdit.Size = new Size(152, 41);
            btnManualEdit.TabIndex = 22;
            btnManualEdit.Text = "Manual Edit";
            btnManualEdit.UseVisualStyleBackColor = true;
            btnSetRecommendedValue.BackColor = Color.Lime;
            btnSetRecommendedValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            btnSetRecommendedValue.Location = new Point(106, 10);
            btnSetRecommendedValue.Name = "btnSetRecommendedValue";
            btnSetRecommendedValue.Size = new Size(152, 41);
            btnSetRecommendedValue.TabIndex = 21;
            btnSetRecommendedValue.Text = "Set Recommended Values";
            btnSetRecommendedValue.UseVisualStyleBackColor = false;
            Label12.AutoSize = true;
            Label12.Location = new Point(109, 214);
            Label12.Name = "Label12";
            Label12.Size = new Size(122, 13);
            Label12.TabIndex = 18;
            Label12.Text = "innodb_buffer_pool_size";
            Label10.AutoSize = true;
            Label10.Location = new Point(109, 182);
            Label10.Name = "Label10";
            Label10.Size = new Size(116, 13);
            Label10.TabIndex = 15;
            Label10.Text = "innodb_log_buffer_size";
            Label6.AutoSize = true;
            Label6.Location = new Point(109, 123);
            Label6.Name = "Label6";
            Label6.Size = new Size(77, 13);
            Label6.TabIndex = 9;
            Label6.Text = "tmp_table_size";
            Label13.AutoSize = true;
            Label13.Location = new Point(133, 159);
            Label13.Name = "Label13";
            Label13.Size = new Size(482, 13);
            Label13.TabIndex = 13;
            Label13.Text = "In a normal installation this file is called \"MY.INI\" and is located in your MySQL Server Program Folder";
            Label15.BackColor = Color.FromArgb(255, 255, 128);
            Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            Label15.Location = new Point(24, 15);
            Label15.Name = "Label15";
            Label15.Padding = new Padding(5);
            Label15.Size = new Size(802, 96);
            Label15.TabIndex = 14;
            Label15.Text = resources.GetString("Label15.Text");
            TimerStartup.Enabled = true;
            TimerStartup.Interval = 500;
            lblWindowsFirewallState.BackColor = Color.Red;
            lblWindowsFirewallState.BorderStyle = BorderStyle.FixedSingle;
            lblWindowsFirewallState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblWindowsFirewallState.ForeColor = Color.White;
            lblWindowsFirewallState.Location = new Point(540, 282);
            lblWindowsFirewallState.Name = "lblWindowsFirewallState";
            lblWindowsFirewallState.Size = new Size(191, 56);
            lblWindowsFirewallState.TabIndex = 32;
            lblWindowsFirewallState.Text = "NOTE:  Windows Firewall is currently turned off within the Windows Control Panel.";
            lblWindowsFirewallState.TextAlign = ContentAlignment.MiddleCenter;
            lblWindowsFirewallState.Visible = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(862, 644);
            Controls.Add(Label15);
            Controls.Add(Label13);
            Controls.Add(pnlOptions);
            Controls.Add(btnBrowse);
            Controls.Add(txtMySQLFile);
            Controls.Add(Label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MySQL / DalreVik Configuration Utility";
            pnlOptions.ResumeLayout(false);
            pnlOptions.PerformLayout();
            ((ISupportInitialize)PictureBox2).EndInit();
            ((ISupportInitialize)PictureBox1).EndInit();
            pnlValues.ResumeLayout(false);
            pnlValues.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        [AccessedThroughProperty("btnRestartMySQL")]
        private Button _btnRestartMySQL;

        internal virtual Button btnRestartMySQL
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnRestartMySQL;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnRestartMySQL_Click;
                var _btnRestartMySQL_Old = _btnRestartMySQL;
                if (_btnRestartMySQL_Old is object)
                {
                    _btnRestartMySQL_Old.Click -= value1;
                }

                _btnRestartMySQL = value;
                if (_btnRestartMySQL is object)
                {
                    _btnRestartMySQL.Click += value1;
                }
            }
        }

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        internal virtual Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("txtMySQLFile")]
        private TextBox _txtMySQLFile;

        internal virtual TextBox txtMySQLFile
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtMySQLFile;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtMySQLFile = value;
            }
        }

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        internal virtual Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        [AccessedThroughProperty("txtMaxConnections")]
        private TextBox _txtMaxConnections;

        internal virtual TextBox txtMaxConnections
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtMaxConnections;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtMaxConnections = value;
            }
        }

        [AccessedThroughProperty("Label3")]
        private Label _Label3;

        internal virtual Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        [AccessedThroughProperty("Label4")]
        private Label _Label4;

        internal virtual Label Label4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        [AccessedThroughProperty("btnBrowse")]
        private Button _btnBrowse;

        internal virtual Button btnBrowse
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnBrowse;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnBrowse_Click;
                var _btnBrowse_Old = _btnBrowse;
                if (_btnBrowse_Old is object)
                {
                    _btnBrowse_Old.Click -= value1;
                }

                _btnBrowse = value;
                if (_btnBrowse is object)
                {
                    _btnBrowse.Click += value1;
                }
            }
        }

        [AccessedThroughProperty("pnlOptions")]
        private Panel _pnlOptions;

        internal virtual Panel pnlOptions
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlOptions;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pnlOptions = value;
            }
        }

        [AccessedThroughProperty("Label5")]
        private Label _Label5;

        internal virtual Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        [AccessedThroughProperty("txtTmpTableSize")]
        private TextBox _txtTmpTableSize;

        internal virtual TextBox txtTmpTableSize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtTmpTableSize;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtTmpTableSize = value;
            }
        }

        [AccessedThroughProperty("Label6")]
        private Label _Label6;

        internal virtual Label Label6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label6;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        [AccessedThroughProperty("btnManualEdit")]
        private Button _btnManualEdit;

        internal virtual Button btnManualEdit
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnManualEdit;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnManualEdit_Click;
                var _btnManualEdit_Old = _btnManualEdit;
                if (_btnManualEdit_Old is object)
                {
                    _btnManualEdit_Old.Click -= value1;
                }

                _btnManualEdit = value;
                if (_btnManualEdit is object)
                {
                    _btnManualEdit.Click += value1;
                }
            }
        }

        [AccessedThroughProperty("btnSetRecommendedValue")]
        private Button _btnSetRecommendedValue;

        internal virtual Button btnSetRecommendedValue
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _btnSetRecommendedValue;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnSetRecommendedValue_Click;
                var _btnSetRecommendedValue_Old = _btnSetRecommendedValue;
                if (_btnSetRecommendedValue_Old is object)
                {
                    _btnSetRecommendedValue_Old.Click -= value1;
                }

                _btnSetRecommendedValue = value;
                if (_btnSetRecommendedValue is object)
                {
                    _btnSetRecommendedValue.Click += value1;
                }
            }
        }

        [AccessedThroughProperty("Label11")]
        private Label _Label11;

        internal virtual Label Label11
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label11;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label11 = value;
            }
        }

        [AccessedThroughProperty("txtBufferPoolSize")]
        private TextBox _txtBufferPoolSize;

        internal virtual TextBox txtBufferPoolSize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtBufferPoolSize;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtBufferPoolSize = value;
            }
        }

        [AccessedThroughProperty("Label12")]
        private Label _Label12;

        internal virtual Label Label12
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label12;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        [AccessedThroughProperty("Label9")]
        private Label _Label9;

        internal virtual Label Label9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label9;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        [AccessedThroughProperty("txtLogBufferSize")]
        private TextBox _txtLogBufferSize;

        internal virtual TextBox txtLogBufferSize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtLogBufferSize;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtLogBufferSize = value;
            }
        }

        [AccessedThroughProperty("Label10")]
        private Label _Label10;

        internal virtual Label Label10
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label10;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        [AccessedThroughProperty("Label7")]
        private Label _Label7;

        internal virtual Label Label7
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label7;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        [AccessedThroughProperty("txtAdditionalMemPoolSize")]
        private TextBox _txtAdditionalMemPoolSize;

        internal virtual TextBox txtAdditionalMemPoolSize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtAdditionalMemPoolSize;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtAdditionalMemPoolSize = value;
            }
        }

        [AccessedThroughProperty("Label8")]
        private Label _Label8;

        internal virtual Label Label8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label8;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        [AccessedThroughProperty("pnlValues")]
        private Panel _pnlValues;

        internal virtual Panel pnlValues
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnlValues;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pnlValues = value;
            }
        }

        [AccessedThroughProperty("Label13")]
        private Label _Label13;

        internal virtual Label Label13
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label13;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label13 = value;
            }
        }

        [AccessedThroughProperty("Label14")]
        private Label _Label14;

        internal virtual Label Label14
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label14;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label14 = value;
            }
        }

        [AccessedThroughProperty("chkSkipNameResolve")]
        private CheckBox _chkSkipNameResolve;

        internal virtual CheckBox chkSkipNameResolve
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkSkipNameResolve;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkSkipNameResolve = value;
            }
        }

        [AccessedThroughProperty("Label15")]
        private Label _Label15;

        internal virtual Label Label15
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label15;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label15 = value;
            }
        }

        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        internal virtual PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        [AccessedThroughProperty("PictureBox2")]
        private PictureBox _PictureBox2;

        internal virtual PictureBox PictureBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        [AccessedThroughProperty("Label16")]
        private Label _Label16;

        internal virtual Label Label16
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label16;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label16 = value;
            }
        }

        [AccessedThroughProperty("txtMaxPacketSize")]
        private TextBox _txtMaxPacketSize;

        internal virtual TextBox txtMaxPacketSize
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtMaxPacketSize;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtMaxPacketSize = value;
            }
        }

        [AccessedThroughProperty("Label17")]
        private Label _Label17;

        internal virtual Label Label17
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label17;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label17 = value;
            }
        }

        [AccessedThroughProperty("chkWindowsFirewall")]
        private CheckBox _chkWindowsFirewall;

        internal virtual CheckBox chkWindowsFirewall
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkWindowsFirewall;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkWindowsFirewall = value;
            }
        }

        [AccessedThroughProperty("txtRootPassword")]
        private TextBox _txtRootPassword;

        internal virtual TextBox txtRootPassword
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtRootPassword;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtRootPassword = value;
            }
        }

        [AccessedThroughProperty("Label18")]
        private Label _Label18;

        internal virtual Label Label18
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label18;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label18 = value;
            }
        }

        [AccessedThroughProperty("TimerStartup")]
        private Timer _TimerStartup;

        internal virtual Timer TimerStartup
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TimerStartup;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = TimerStartup_Tick;
                var _TimerStartup_Old = _TimerStartup;
                if (_TimerStartup_Old != null)
                {
                    _TimerStartup_Old.Tick -= value1;
                }

                _TimerStartup = value;
                if (_TimerStartup != null)
                {
                    _TimerStartup.Tick += value1;
                }
            }
        }

        [AccessedThroughProperty("lblWindowsFirewallState")]
        private Label _lblWindowsFirewallState;

        internal virtual Label lblWindowsFirewallState
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblWindowsFirewallState;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWindowsFirewallState = value;
            }
        }
    }
}
