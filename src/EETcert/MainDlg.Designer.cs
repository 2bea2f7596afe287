using System;
using System.Diagnostics.CodeAnalysis;

namespace Telbetec.EETcert {
    sealed partial class MainDlg {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;
        System.Windows.Forms.Label certificateLabel;
        System.Windows.Forms.TextBox certificateFile;
        System.Windows.Forms.Button loadCerificate;
        System.Windows.Forms.Label passwordLabel;
        System.Windows.Forms.TextBox certificatePassword;
        System.Windows.Forms.TextBox hostAddress;
        System.Windows.Forms.Label hostAddressLabel;
        System.Windows.Forms.RadioButton ethernetModeCheck;
        System.Windows.Forms.RadioButton usbModeCheck;
        System.Windows.Forms.ComboBox ecrType;
        System.Windows.Forms.Label ecrTypeLabel;
        System.Windows.Forms.ComboBox portName;
        System.Windows.Forms.Button sendButton;
        System.Windows.Forms.Label wifiLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing) {
            if (disposing) {
                this.components?.Dispose();
                this.ecr.Dispose();
            }
            base.Dispose(disposing);
        }

        System.Windows.Forms.Label noPortFoundLabel;
        System.Windows.Forms.Label certificateErrorLabel;
        System.Windows.Forms.Label hostAddressHint;
        System.Windows.Forms.Label textLogoLabel;
        System.Windows.Forms.TextBox logoLine1;
        System.Windows.Forms.TextBox logoLine2;
        System.Windows.Forms.TextBox logoLine3;
        System.Windows.Forms.TextBox logoLine4;
        System.Windows.Forms.TextBox logoLine8;
        System.Windows.Forms.TextBox logoLine7;
        System.Windows.Forms.TextBox logoLine6;
        System.Windows.Forms.TextBox logoLine5;
        System.Windows.Forms.TextBox logoLine9;
        System.Windows.Forms.TextBox logoLine10;
        System.Windows.Forms.Label userIdentCodeLabel;
        System.Windows.Forms.TextBox logoLine11;
        System.Windows.Forms.Label businessPremisesIdLabel;
        System.Windows.Forms.Button readButton;
        System.Windows.Forms.Label incorrectPasswordLabel;
        System.Windows.Forms.TextBox businessPremisesId;
        System.Windows.Forms.Label cashRegisterNumberLabel;
        System.Windows.Forms.CheckBox nonPayerOfVat;
        System.Windows.Forms.Label ecrPortLabel;
        System.Windows.Forms.CheckBox printTpn;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDlg));
            this.certificateLabel = new System.Windows.Forms.Label();
            this.certificateFile = new System.Windows.Forms.TextBox();
            this.loadCerificate = new System.Windows.Forms.Button();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.certificatePassword = new System.Windows.Forms.TextBox();
            this.hostAddress = new System.Windows.Forms.TextBox();
            this.hostAddressLabel = new System.Windows.Forms.Label();
            this.ethernetModeCheck = new System.Windows.Forms.RadioButton();
            this.usbModeCheck = new System.Windows.Forms.RadioButton();
            this.ecrType = new System.Windows.Forms.ComboBox();
            this.ecrTypeLabel = new System.Windows.Forms.Label();
            this.portName = new System.Windows.Forms.ComboBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.wifiLabel = new System.Windows.Forms.Label();
            this.noPortFoundLabel = new System.Windows.Forms.Label();
            this.certificateErrorLabel = new System.Windows.Forms.Label();
            this.hostAddressHint = new System.Windows.Forms.Label();
            this.textLogoLabel = new System.Windows.Forms.Label();
            this.logoLine1 = new System.Windows.Forms.TextBox();
            this.logoLine2 = new System.Windows.Forms.TextBox();
            this.logoLine3 = new System.Windows.Forms.TextBox();
            this.logoLine4 = new System.Windows.Forms.TextBox();
            this.logoLine8 = new System.Windows.Forms.TextBox();
            this.logoLine7 = new System.Windows.Forms.TextBox();
            this.logoLine6 = new System.Windows.Forms.TextBox();
            this.logoLine5 = new System.Windows.Forms.TextBox();
            this.logoLine9 = new System.Windows.Forms.TextBox();
            this.logoLine10 = new System.Windows.Forms.TextBox();
            this.userIdentCodeLabel = new System.Windows.Forms.Label();
            this.logoLine11 = new System.Windows.Forms.TextBox();
            this.businessPremisesIdLabel = new System.Windows.Forms.Label();
            this.readButton = new System.Windows.Forms.Button();
            this.incorrectPasswordLabel = new System.Windows.Forms.Label();
            this.businessPremisesId = new System.Windows.Forms.TextBox();
            this.cashRegisterNumberLabel = new System.Windows.Forms.Label();
            this.nonPayerOfVat = new System.Windows.Forms.CheckBox();
            this.ecrPortLabel = new System.Windows.Forms.Label();
            this.printTpn = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // certificateLabel
            // 
            this.certificateLabel.AutoSize = true;
            this.certificateLabel.Location = new System.Drawing.Point(12, 82);
            this.certificateLabel.Name = "certificateLabel";
            this.certificateLabel.Size = new System.Drawing.Size(51, 13);
            this.certificateLabel.TabIndex = 11;
            this.certificateLabel.Text = "Certifikát:";
            // 
            // certificateFile
            // 
            this.certificateFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.certificateFile.Location = new System.Drawing.Point(12, 97);
            this.certificateFile.Name = "certificateFile";
            this.certificateFile.Size = new System.Drawing.Size(468, 20);
            this.certificateFile.TabIndex = 12;
            this.certificateFile.TextChanged += new System.EventHandler(this.CertificateFile_TextChanged);
            // 
            // loadCerificate
            // 
            this.loadCerificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.loadCerificate.Location = new System.Drawing.Point(486, 94);
            this.loadCerificate.Name = "loadCerificate";
            this.loadCerificate.Size = new System.Drawing.Size(24, 24);
            this.loadCerificate.TabIndex = 13;
            this.loadCerificate.Text = "...";
            this.loadCerificate.UseVisualStyleBackColor = true;
            this.loadCerificate.Click += new System.EventHandler(this.LoadCerificate_Click);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 132);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(37, 13);
            this.passwordLabel.TabIndex = 15;
            this.passwordLabel.Text = "Heslo:";
            this.passwordLabel.Visible = false;
            // 
            // certificatePassword
            // 
            this.certificatePassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.certificatePassword.Location = new System.Drawing.Point(55, 129);
            this.certificatePassword.Name = "certificatePassword";
            this.certificatePassword.PasswordChar = '*';
            this.certificatePassword.Size = new System.Drawing.Size(219, 20);
            this.certificatePassword.TabIndex = 16;
            this.certificatePassword.Visible = false;
            this.certificatePassword.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // hostAddress
            // 
            this.hostAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hostAddress.Enabled = false;
            this.hostAddress.Location = new System.Drawing.Point(283, 34);
            this.hostAddress.MaxLength = 48;
            this.hostAddress.Name = "hostAddress";
            this.hostAddress.Size = new System.Drawing.Size(227, 20);
            this.hostAddress.TabIndex = 9;
            this.hostAddress.Visible = false;
            this.hostAddress.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // hostAddressLabel
            // 
            this.hostAddressLabel.AutoSize = true;
            this.hostAddressLabel.Enabled = false;
            this.hostAddressLabel.Location = new System.Drawing.Point(234, 37);
            this.hostAddressLabel.Name = "hostAddressLabel";
            this.hostAddressLabel.Size = new System.Drawing.Size(43, 13);
            this.hostAddressLabel.TabIndex = 8;
            this.hostAddressLabel.Text = "Adresa:";
            this.hostAddressLabel.Visible = false;
            // 
            // ethernetModeCheck
            // 
            this.ethernetModeCheck.AutoSize = true;
            this.ethernetModeCheck.Enabled = false;
            this.ethernetModeCheck.Location = new System.Drawing.Point(162, 35);
            this.ethernetModeCheck.Name = "ethernetModeCheck";
            this.ethernetModeCheck.Size = new System.Drawing.Size(65, 17);
            this.ethernetModeCheck.TabIndex = 6;
            this.ethernetModeCheck.Text = "Ethernet";
            this.ethernetModeCheck.UseVisualStyleBackColor = true;
            this.ethernetModeCheck.Visible = false;
            this.ethernetModeCheck.CheckedChanged += new System.EventHandler(this.ModeCheck_CheckedChanged);
            // 
            // usbModeCheck
            // 
            this.usbModeCheck.AutoSize = true;
            this.usbModeCheck.Checked = true;
            this.usbModeCheck.Enabled = false;
            this.usbModeCheck.Location = new System.Drawing.Point(162, 35);
            this.usbModeCheck.Name = "usbModeCheck";
            this.usbModeCheck.Size = new System.Drawing.Size(47, 17);
            this.usbModeCheck.TabIndex = 2;
            this.usbModeCheck.TabStop = true;
            this.usbModeCheck.Text = "USB";
            this.usbModeCheck.UseVisualStyleBackColor = true;
            this.usbModeCheck.CheckedChanged += new System.EventHandler(this.ModeCheck_CheckedChanged);
            // 
            // ecrType
            // 
            this.ecrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecrType.FormattingEnabled = true;
            this.ecrType.Location = new System.Drawing.Point(15, 31);
            this.ecrType.Name = "ecrType";
            this.ecrType.Size = new System.Drawing.Size(141, 21);
            this.ecrType.TabIndex = 1;
            // 
            // ecrTypeLabel
            // 
            this.ecrTypeLabel.AutoSize = true;
            this.ecrTypeLabel.Location = new System.Drawing.Point(12, 15);
            this.ecrTypeLabel.Name = "ecrTypeLabel";
            this.ecrTypeLabel.Size = new System.Drawing.Size(74, 13);
            this.ecrTypeLabel.TabIndex = 0;
            this.ecrTypeLabel.Text = "Typ pokladny:";
            // 
            // portName
            // 
            this.portName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portName.FormattingEnabled = true;
            this.portName.Location = new System.Drawing.Point(237, 31);
            this.portName.Name = "portName";
            this.portName.Size = new System.Drawing.Size(68, 21);
            this.portName.TabIndex = 4;
            this.portName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Port_MouseDown);
            // 
            // sendButton
            // 
            this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendButton.Enabled = false;
            this.sendButton.Location = new System.Drawing.Point(408, 393);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(101, 23);
            this.sendButton.TabIndex = 37;
            this.sendButton.Text = "Naprogramovat";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // wifiLabel
            // 
            this.wifiLabel.AutoSize = true;
            this.wifiLabel.Enabled = false;
            this.wifiLabel.Location = new System.Drawing.Point(178, 55);
            this.wifiLabel.Name = "wifiLabel";
            this.wifiLabel.Size = new System.Drawing.Size(28, 13);
            this.wifiLabel.TabIndex = 7;
            this.wifiLabel.Text = "WiFi";
            this.wifiLabel.Visible = false;
            this.wifiLabel.Click += new System.EventHandler(this.WifiLabel_Click);
            // 
            // noPortFoundLabel
            // 
            this.noPortFoundLabel.AutoSize = true;
            this.noPortFoundLabel.ForeColor = System.Drawing.Color.Red;
            this.noPortFoundLabel.Location = new System.Drawing.Point(311, 37);
            this.noPortFoundLabel.Name = "noPortFoundLabel";
            this.noPortFoundLabel.Size = new System.Drawing.Size(130, 26);
            this.noPortFoundLabel.TabIndex = 5;
            this.noPortFoundLabel.Text = "Chybí komunikační port!\nJe třeba připojit pokladnu.";
            this.noPortFoundLabel.Visible = false;
            this.noPortFoundLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Port_MouseDown);
            // 
            // certificateErrorLabel
            // 
            this.certificateErrorLabel.AutoSize = true;
            this.certificateErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.certificateErrorLabel.Location = new System.Drawing.Point(12, 119);
            this.certificateErrorLabel.Name = "certificateErrorLabel";
            this.certificateErrorLabel.Size = new System.Drawing.Size(112, 13);
            this.certificateErrorLabel.TabIndex = 14;
            this.certificateErrorLabel.Text = "Soubor nebyl nalezen!";
            this.certificateErrorLabel.Visible = false;
            // 
            // hostAddressHint
            // 
            this.hostAddressHint.AutoSize = true;
            this.hostAddressHint.Enabled = false;
            this.hostAddressHint.ForeColor = System.Drawing.Color.Red;
            this.hostAddressHint.Location = new System.Drawing.Point(280, 57);
            this.hostAddressHint.Name = "hostAddressHint";
            this.hostAddressHint.Size = new System.Drawing.Size(140, 13);
            this.hostAddressHint.TabIndex = 10;
            this.hostAddressHint.Text = "Zadejte IP adresu pokladny.";
            this.hostAddressHint.Visible = false;
            // 
            // textLogoLabel
            // 
            this.textLogoLabel.AutoSize = true;
            this.textLogoLabel.Location = new System.Drawing.Point(14, 174);
            this.textLogoLabel.Name = "textLogoLabel";
            this.textLogoLabel.Size = new System.Drawing.Size(98, 13);
            this.textLogoLabel.TabIndex = 18;
            this.textLogoLabel.Text = "Horní textové logo:";
            // 
            // logoLine1
            // 
            this.logoLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine1.Location = new System.Drawing.Point(12, 190);
            this.logoLine1.MaxLength = 42;
            this.logoLine1.Name = "logoLine1";
            this.logoLine1.Size = new System.Drawing.Size(312, 20);
            this.logoLine1.TabIndex = 19;
            this.logoLine1.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine2
            // 
            this.logoLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine2.Location = new System.Drawing.Point(12, 216);
            this.logoLine2.MaxLength = 42;
            this.logoLine2.Name = "logoLine2";
            this.logoLine2.Size = new System.Drawing.Size(312, 20);
            this.logoLine2.TabIndex = 20;
            this.logoLine2.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine3
            // 
            this.logoLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine3.Location = new System.Drawing.Point(12, 242);
            this.logoLine3.MaxLength = 42;
            this.logoLine3.Name = "logoLine3";
            this.logoLine3.Size = new System.Drawing.Size(312, 20);
            this.logoLine3.TabIndex = 21;
            this.logoLine3.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine4
            // 
            this.logoLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine4.Location = new System.Drawing.Point(12, 268);
            this.logoLine4.MaxLength = 42;
            this.logoLine4.Name = "logoLine4";
            this.logoLine4.Size = new System.Drawing.Size(312, 20);
            this.logoLine4.TabIndex = 22;
            this.logoLine4.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine8
            // 
            this.logoLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine8.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine8.Location = new System.Drawing.Point(12, 370);
            this.logoLine8.MaxLength = 42;
            this.logoLine8.Name = "logoLine8";
            this.logoLine8.Size = new System.Drawing.Size(312, 20);
            this.logoLine8.TabIndex = 26;
            this.logoLine8.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine7
            // 
            this.logoLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine7.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine7.Location = new System.Drawing.Point(12, 344);
            this.logoLine7.MaxLength = 42;
            this.logoLine7.Name = "logoLine7";
            this.logoLine7.Size = new System.Drawing.Size(312, 20);
            this.logoLine7.TabIndex = 25;
            this.logoLine7.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine6
            // 
            this.logoLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine6.Location = new System.Drawing.Point(12, 320);
            this.logoLine6.MaxLength = 42;
            this.logoLine6.Name = "logoLine6";
            this.logoLine6.Size = new System.Drawing.Size(312, 20);
            this.logoLine6.TabIndex = 24;
            this.logoLine6.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine5
            // 
            this.logoLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine5.Location = new System.Drawing.Point(12, 294);
            this.logoLine5.MaxLength = 42;
            this.logoLine5.Name = "logoLine5";
            this.logoLine5.Size = new System.Drawing.Size(312, 20);
            this.logoLine5.TabIndex = 23;
            this.logoLine5.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine9
            // 
            this.logoLine9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine9.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.logoLine9.Location = new System.Drawing.Point(12, 396);
            this.logoLine9.MaxLength = 42;
            this.logoLine9.Name = "logoLine9";
            this.logoLine9.Size = new System.Drawing.Size(312, 20);
            this.logoLine9.TabIndex = 27;
            this.logoLine9.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // logoLine10
            // 
            this.logoLine10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine10.Location = new System.Drawing.Point(330, 190);
            this.logoLine10.MaxLength = 12;
            this.logoLine10.Name = "logoLine10";
            this.logoLine10.Size = new System.Drawing.Size(180, 20);
            this.logoLine10.TabIndex = 29;
            this.logoLine10.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // userIdentCodeLabel
            // 
            this.userIdentCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.userIdentCodeLabel.AutoSize = true;
            this.userIdentCodeLabel.Location = new System.Drawing.Point(327, 174);
            this.userIdentCodeLabel.Name = "userIdentCodeLabel";
            this.userIdentCodeLabel.Size = new System.Drawing.Size(27, 13);
            this.userIdentCodeLabel.TabIndex = 28;
            this.userIdentCodeLabel.Text = "EIČ:";
            // 
            // logoLine11
            // 
            this.logoLine11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logoLine11.Location = new System.Drawing.Point(333, 294);
            this.logoLine11.MaxLength = 20;
            this.logoLine11.Name = "logoLine11";
            this.logoLine11.Size = new System.Drawing.Size(177, 20);
            this.logoLine11.TabIndex = 33;
            this.logoLine11.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // businessPremisesIdLabel
            // 
            this.businessPremisesIdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.businessPremisesIdLabel.AutoSize = true;
            this.businessPremisesIdLabel.Location = new System.Drawing.Point(333, 328);
            this.businessPremisesIdLabel.Name = "businessPremisesIdLabel";
            this.businessPremisesIdLabel.Size = new System.Drawing.Size(151, 13);
            this.businessPremisesIdLabel.TabIndex = 34;
            this.businessPremisesIdLabel.Text = "Označení evidenční jednotky:";
            // 
            // readButton
            // 
            this.readButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.readButton.Enabled = false;
            this.readButton.Location = new System.Drawing.Point(330, 393);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(72, 23);
            this.readButton.TabIndex = 36;
            this.readButton.Text = "Vyčíst";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // incorrectPasswordLabel
            // 
            this.incorrectPasswordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.incorrectPasswordLabel.AutoSize = true;
            this.incorrectPasswordLabel.ForeColor = System.Drawing.Color.Red;
            this.incorrectPasswordLabel.Location = new System.Drawing.Point(280, 132);
            this.incorrectPasswordLabel.Name = "incorrectPasswordLabel";
            this.incorrectPasswordLabel.Size = new System.Drawing.Size(90, 13);
            this.incorrectPasswordLabel.TabIndex = 17;
            this.incorrectPasswordLabel.Text = "Nesprávné heslo!";
            this.incorrectPasswordLabel.Visible = false;
            // 
            // businessPremisesId
            // 
            this.businessPremisesId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.businessPremisesId.Location = new System.Drawing.Point(333, 344);
            this.businessPremisesId.MaxLength = 9;
            this.businessPremisesId.Name = "businessPremisesId";
            this.businessPremisesId.Size = new System.Drawing.Size(177, 20);
            this.businessPremisesId.TabIndex = 35;
            this.businessPremisesId.TextChanged += new System.EventHandler(this.ParametersChanged);
            // 
            // cashRegisterNumberLabel
            // 
            this.cashRegisterNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cashRegisterNumberLabel.AutoSize = true;
            this.cashRegisterNumberLabel.Location = new System.Drawing.Point(333, 278);
            this.cashRegisterNumberLabel.Name = "cashRegisterNumberLabel";
            this.cashRegisterNumberLabel.Size = new System.Drawing.Size(103, 13);
            this.cashRegisterNumberLabel.TabIndex = 32;
            this.cashRegisterNumberLabel.Text = "Označení pokladny:";
            // 
            // nonPayerOfVat
            // 
            this.nonPayerOfVat.AutoSize = true;
            this.nonPayerOfVat.Location = new System.Drawing.Point(330, 218);
            this.nonPayerOfVat.Name = "nonPayerOfVat";
            this.nonPayerOfVat.Size = new System.Drawing.Size(95, 17);
            this.nonPayerOfVat.TabIndex = 30;
            this.nonPayerOfVat.Text = "Neplátce DPH";
            this.nonPayerOfVat.UseVisualStyleBackColor = true;
            // 
            // ecrPortLabel
            // 
            this.ecrPortLabel.AutoSize = true;
            this.ecrPortLabel.Location = new System.Drawing.Point(234, 15);
            this.ecrPortLabel.Name = "ecrPortLabel";
            this.ecrPortLabel.Size = new System.Drawing.Size(29, 13);
            this.ecrPortLabel.TabIndex = 3;
            this.ecrPortLabel.Text = "Port:";
            // 
            // printTpn
            // 
            this.printTpn.AutoSize = true;
            this.printTpn.Checked = true;
            this.printTpn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.printTpn.Location = new System.Drawing.Point(330, 241);
            this.printTpn.Name = "printTpn";
            this.printTpn.Size = new System.Drawing.Size(144, 17);
            this.printTpn.TabIndex = 31;
            this.printTpn.Text = "Tisknout EIČ na účtence";
            this.printTpn.UseVisualStyleBackColor = true;
            // 
            // MainDlg
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 428);
            this.Controls.Add(this.printTpn);
            this.Controls.Add(this.ecrPortLabel);
            this.Controls.Add(this.nonPayerOfVat);
            this.Controls.Add(this.businessPremisesId);
            this.Controls.Add(this.cashRegisterNumberLabel);
            this.Controls.Add(this.incorrectPasswordLabel);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.logoLine11);
            this.Controls.Add(this.businessPremisesIdLabel);
            this.Controls.Add(this.logoLine10);
            this.Controls.Add(this.userIdentCodeLabel);
            this.Controls.Add(this.logoLine9);
            this.Controls.Add(this.logoLine8);
            this.Controls.Add(this.logoLine7);
            this.Controls.Add(this.logoLine6);
            this.Controls.Add(this.logoLine5);
            this.Controls.Add(this.logoLine3);
            this.Controls.Add(this.logoLine4);
            this.Controls.Add(this.logoLine2);
            this.Controls.Add(this.logoLine1);
            this.Controls.Add(this.textLogoLabel);
            this.Controls.Add(this.hostAddressHint);
            this.Controls.Add(this.certificateErrorLabel);
            this.Controls.Add(this.noPortFoundLabel);
            this.Controls.Add(this.wifiLabel);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.hostAddress);
            this.Controls.Add(this.hostAddressLabel);
            this.Controls.Add(this.ethernetModeCheck);
            this.Controls.Add(this.usbModeCheck);
            this.Controls.Add(this.ecrType);
            this.Controls.Add(this.ecrTypeLabel);
            this.Controls.Add(this.portName);
            this.Controls.Add(this.certificatePassword);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.loadCerificate);
            this.Controls.Add(this.certificateFile);
            this.Controls.Add(this.certificateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainDlg";
            this.Text = "Programování certifikátu pro Euro 50i, 150i a 80B";
            this.Load += new System.EventHandler(this.MainDlg_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainDlg_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainDlg_DragEnter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
