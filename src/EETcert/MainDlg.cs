/*
 * Window logic for choosing a .p12/.pfx certificate and programming it into a cash register over a
 * serial port or TCP, together with text logo lines, identifiers and a VAT mode. MainDlg_Load
 * fills the register-type list from the CCommLib instance. Most edits end in ParametersChanged,
 * which validates and colours the fields and enables Read and Send. CertificateFile_TextChanged
 * loads the certificate into certData or asks for a password. SendButton_Click opens an EcrComm
 * and sends records in a fixed order, tagging each step with an Operations value so that messages
 * name the step. ReadButton_Click reads the same records back into the controls.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telbetec.ElcommLib;

namespace Telbetec.EETcert {
    [SuppressMessage("Gendarme.Rules.Maintainability",
                     "AvoidLackOfCohesionOfMethodsRule",
                     Justification = "GUI and handlers")]
    [SuppressMessage("Gendarme.Rules.Smells",
                     "AvoidLargeClassesRule",
                     Justification = "GUI and handlers")]
    sealed partial class MainDlg: Form {

        /// <summary>
        /// Country code passed to CCommLib.Initialize and to every EcrComm this window opens.
        /// </summary>
        const String countryCode = "CZ";

        /// <summary>
        /// Loaded certificate and key, or null when no file is loaded, loading failed or the file
        /// needs a password; in the password case SendButton_Click loads it later with the typed
        /// password.
        /// </summary>
        CertificateKeyPair certData;
        /// <summary>
        /// Backing field of PasswordRequested; ParametersChanged reads this field directly rather
        /// than the property.
        /// </summary>
        bool passwordRequested;
        /// <summary>
        /// Used only by MainDlg_Load to list register types, and disposed in Dispose together with
        /// the designer components.
        /// </summary>
        readonly CCommLib ecr;

        public MainDlg() {

            // Must run before anything else here, because it creates the controls and wires every
            // event handler the other methods rely on.
            InitializeComponent();

            this.certData = null;
            this.passwordRequested = false;

            this.ecr = new CCommLib();
        }

        [SuppressMessage("Gendarme.Rules.Portability",
                         "DoNotHardcodePathsRule",
                         Justification = "Debug only automatic load")]
        void MainDlg_Load(Object sender, EventArgs e) {
            // The list is cleared before filling, then built from the library. GetCashRegisterName
            // takes 1-based numbers, so loop index i asks for entry i + 1.
            var ecrTypes = this.ecrType.Items;
            ecrTypes.Clear();

            var result = this.ecr.Initialize(countryCode);
            if (result == eGRetVal.ER_OK) {
                var count = this.ecr.GetCashRegisterCount();
                for (var i = 0; i < count; i++) {
                    var number = i + 1;
                    String description;
                    eCashRegisterUID id;
                    // An entry whose lookup fails is skipped, so the list can end up shorter than
                    // the count.
                    if (this.ecr.GetCashRegisterName(number, out id, out description) == eGRetVal.ER_OK) {
                        ecrTypes.Add(new EcrInfo(id, description));
                    }
                }
            }
            var typeCount = ecrTypes.Count;
            // A failed Initialize or an empty list shows an error and calls Application.Exit; that
            // call does not return from this method, so the lines below still run.
            if (result != eGRetVal.ER_OK || typeCount == 0) {
                MessageBox.Show("Došlo k chybě při zjišťování seznamu pokladen!",
                                "Chyba!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                Application.Exit();
            }
            // The combo is enabled only when there is a real choice; with a single type it stays
            // fixed on index 0.
            this.ecrType.Enabled = (typeCount > 1);
            if (typeCount > 0) {
                this.ecrType.SelectedIndex = 0;
            }
            // Filling the port list can call ParametersChanged. The initial grey colour covers all
            // logo lines, including logoLine10, logoLine11 and businessPremisesId.
            this.UpdateSerialPortList();
            this.SetLogoColour(SystemColors.GradientInactiveCaption, true);

            this.Text += " (v" + GetVersion(2) + " CZ)";
        }

        static String GetVersion(Int32 count) {
            var version = Application.ProductVersion;
            var position = -1;
            for (; count > 0; count--) {
                var next = version.IndexOf('.', position + 1);
                if (next <= 0) {
                    break;
                }
                position = next;
            }
            if (position > 0) {
                return version.Remove(position);
            }
            return version;
        }

        /// <summary>
        /// Rebuilds the combo from SerialPort.GetPortNames. It keeps the previous choice by name if
        /// that port still exists, otherwise it selects the first port. It shows the red hint when
        /// there is no port.
        /// </summary>
        void UpdateSerialPortList() {
            String portNameBefore;
            // The name is saved before Clear, because clearing the items also resets the selection
            // index.
            if (this.portName.SelectedIndex >= 0) {
                portNameBefore = this.portName.Text;
            } else {
                portNameBefore = null;
            }
            var comPorts = this.portName.Items;
            comPorts.Clear();
            comPorts.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            if (!String.IsNullOrEmpty(portNameBefore)) {
                for (var i = 0; i < comPorts.Count; i++) {
                    if (Object.Equals(comPorts[i], portNameBefore)) {
                        this.portName.SelectedIndex = i;
                        break;
                    }
                }
            }
            // This runs only when there are ports but no selection. Passing this as sender makes
            // ParametersChanged skip its issued-to lookup, which is done only for the certificate
            // and password boxes.
            if ((comPorts.Count > 0) && (this.portName.SelectedIndex < 0)) {
                this.portName.SelectedIndex = 0;
                this.ParametersChanged(this, EventArgs.Empty); // To reload certificate data
            }
            if (comPorts.Count < 1) {
                this.Enable(this.noPortFoundLabel);
            } else {
                this.Disable(this.noPortFoundLabel);
            }
        }

        [SuppressMessage("Microsoft.Design",
                         "CA1031:DoNotCatchGeneralExceptionTypes",
                         Justification = "Can not fall to system!")]
        [SuppressMessage("Gendarme.Rules.Smells",
                         "AvoidCodeDuplicatedInSameClassRule",
                         Justification = "false positive, can not be extracted (SendButton_Click, ReadButton_Click)")]
        void CertificateFile_TextChanged(Object sender, EventArgs e) {
            try {
                this.Disable(this.certificateErrorLabel);
                // The text is reset on every change because the no-private-key branch replaces it.
                this.certificateErrorLabel.Text = "Soubor nebyl nalezen!";
                var fileName = this.certificateFile.Text;
                // For a blank path the label is hidden and nothing is loaded; certData keeps any
                // earlier value.
                if (String.IsNullOrWhiteSpace(fileName)) {
                    this.Disable(this.certificateErrorLabel);
                } else if (File.Exists(fileName)) {
                    this.certData = CertificateKeyPair.Load(fileName);
                    // A certificate that loads without a password hides the password label and
                    // box.
                    this.PasswordRequested = false;
                    if (!this.certData.HasPrivateKey) {
                        this.certificateErrorLabel.Text = "Soubor neobsahuje soukromý klíč.";
                        this.Enable(this.certificateErrorLabel);
                        // Thrown on purpose so the general catch below clears certData and shows
                        // the message. The label stays visible, which also blocks sending.
                        throw new InvalidDataException("Soubor neobsahuje soukromý klíč.");
                    }
                } else {
                    this.PasswordRequested = false;
                    // For a missing file the red label is shown. ParametersChanged treats a
                    // visible error label as blocking Send.
                    this.Enable(this.certificateErrorLabel);
                }
            }
            catch (MissingPasswordException /*exp*/) {
                // The file needs a password. The password box is shown, and certData stays null
                // until SendButton_Click loads it with the typed text.
                this.certData = null;
                this.PasswordRequested = true;
            }
            catch (Exception exp) {
                this.certData = null;
                this.PasswordRequested = false;
                MessageBox.Show(exp.Message.Trim(), "Chyba!",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Revalidation always runs. Because the sender is the certificate box,
            // ParametersChanged also rereads the issued-to value.
            this.ParametersChanged(sender, e);
        }

        /// <summary>
        /// Setting the value shows or hides the password label and box together. Reading it just
        /// returns the stored flag.
        /// </summary>
        bool PasswordRequested {
            get {
                return this.passwordRequested;
            }

            set {
                this.passwordRequested = value;
                if (value) {
                    this.Enable(this.passwordLabel);
                    this.Enable(this.certificatePassword);
                } else {
                    this.Disable(this.passwordLabel);
                    this.Disable(this.certificatePassword);
                }
            }
        }

        /// <summary>
        /// Clicking the WiFi label moves focus to the Ethernet radio button.
        /// </summary>
        void WifiLabel_Click(Object sender, EventArgs e) {
            this.ethernetModeCheck.Focus();
        }

        /// <summary>
        /// The USB choice shows the port combo and refreshes it. The Ethernet choice shows the
        /// address box and hint instead. With neither checked, both sets are hidden. Every branch
        /// then revalidates.
        /// </summary>
        void ModeCheck_CheckedChanged(Object sender, EventArgs e) {
            if (this.usbModeCheck.Checked) {
                this.Disable(this.hostAddressLabel);
                this.Disable(this.hostAddressHint);
                this.Disable(this.hostAddress);
                this.Enable(this.portName);
                this.UpdateSerialPortList();
            } else if (this.ethernetModeCheck.Checked) {
                this.Enable(this.hostAddressLabel);
                this.Enable(this.hostAddressHint);
                this.Enable(this.hostAddress);
                this.Disable(this.portName);
                this.Disable(this.noPortFoundLabel);
            } else {
                this.Disable(this.noPortFoundLabel);
                this.Disable(this.hostAddressLabel);
                this.Disable(this.hostAddressHint);
                this.Disable(this.hostAddress);
                this.Disable(this.portName);
            }
            this.ParametersChanged(sender, e);
        }

        [SuppressMessage("Microsoft.Design",
                         "CA1031:DoNotCatchGeneralExceptionTypes",
                         Justification = "Can not fall to system! (Mono workaround)")]
        [SuppressMessage("Gendarme.Rules.Smells",
                         "AvoidCodeDuplicatedInSameClassRule",
                         Justification = "false positive, can not be extracted (Enable)")]
        void Disable(Control control, Boolean repeat = true) {
            try {
                if (control.Enabled) {
                    control.Enabled = false;
                }
                if (control.Visible) {
                    control.Visible = false;
                }
            }
            catch {
                if (repeat) {
                    this.BeginInvoke(new MethodInvoker(() => Disable(control, false)));
                }
            }
        }

        [SuppressMessage("Microsoft.Design",
                         "CA1031:DoNotCatchGeneralExceptionTypes",
                         Justification = "Can not fall to system! (Mono workaround)")]
        [SuppressMessage("Gendarme.Rules.Smells",
                         "AvoidCodeDuplicatedInSameClassRule",
                         Justification = "false positive, can not be extracted (Disable)")]
        void Enable(Control control, Boolean repeat = true) {
            try {
                if (!control.Enabled) {
                    control.Enabled = true;
                }
                if (!control.Visible) {
                    control.Visible = true;
                }
            }
            catch {
                if (repeat) {
                    this.BeginInvoke(new MethodInvoker(() => Enable(control, false)));
                }
            }
        }

        /// <summary>
        /// Only a right click refreshes the port list; any other button leaves the normal dropdown
        /// behaviour. The red no-port label uses this handler too.
        /// </summary>
        void Port_MouseDown(Object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) {
                return;
            }
            this.UpdateSerialPortList();
        }

        [SuppressMessage("Gendarme.Rules.Smells",
                         "AvoidCodeDuplicatedInSameClassRule",
                         Justification = "false positive, 'catch 0x80070056' can not be extracted")]
        [SuppressMessage("Microsoft.Design",
                         "CA1031:DoNotCatchGeneralExceptionTypes",
                         Justification = "Can not fall to system!")]
        void ParametersChanged(Object sender, EventArgs e) {
            Boolean sendPosible, pswdPosible = !String.IsNullOrEmpty(this.certificatePassword.Text);
            if (this.passwordRequested) {
                // Here a password only has to be non-empty. Whether it is correct is checked by
                // GetIssuedTo below, or by the load in SendButton_Click.
                sendPosible = pswdPosible;
            } else {
                sendPosible = (this.certData != null);
            }
            if (this.certificateErrorLabel.Visible) {
                sendPosible = false;
            }
            this.incorrectPasswordLabel.Visible = false;
            // The issued-to value is read only when the certificate path or password changed. Tag
            // remembers the value copied from the certificate, so that later matching text can be
            // shown green.
            if ((sender == this.certificateFile) || (sender == this.certificatePassword)) {
                this.logoLine10.Tag = null;
                try {
                    var issuedTo = CertificateKeyPair.GetIssuedTo(this.certificateFile.Text,
                                                                  this.certificatePassword.Text);
                    // A value longer than logoLine10's MaxLength of 12 is not copied, and Tag then
                    // stays null.
                    if (!String.IsNullOrWhiteSpace(issuedTo)
                        && (issuedTo.Length <= this.logoLine10.MaxLength)) {

                        this.logoLine10.Text = issuedTo;
                        this.logoLine10.Tag = issuedTo;
                    }
                }
                catch (CryptographicException exp) when (ExceptionExtensions.GetHResult(exp) == 0x80070056u) {
                    this.incorrectPasswordLabel.Visible = pswdPosible;
                    sendPosible = false;
                }
                catch {
                    sendPosible = false;
                }
            }

            // The Read button depends only on the connection settings, not on the certificate.
            var portValid = true;
            if (this.usbModeCheck.Checked) {
                if (this.portName.SelectedIndex < 0) {
                    portValid = false;
                }
            } else if (this.ethernetModeCheck.Checked) {
                if (String.IsNullOrWhiteSpace(this.hostAddress.Text)) {
                    portValid = false;
                    // The hint borrows the red colour of noPortFoundLabel while the address is
                    // empty, and the normal label colour otherwise.
                    this.hostAddressHint.ForeColor = this.noPortFoundLabel.ForeColor;
                } else {
                    this.hostAddressHint.ForeColor = this.hostAddressLabel.ForeColor;
                }
            } else {
                portValid = false;
            }
            this.readButton.Enabled = portValid;
            sendPosible = sendPosible && portValid;

            if (String.IsNullOrWhiteSpace(this.GetTextLogo())) {
                this.SetLogoColour(SystemColors.GradientInactiveCaption, false);
            } else {
                this.SetLogoColour(this.certificatePassword.BackColor, false);
            }

            // logoLine10 must be "CZ" followed by 8 to 10 digits, for example "CZ12345678"; an
            // empty value passes. It turns green only when it equals the value taken from the
            // certificate.
            if (!this.Validate(this.logoLine10, @"^CZ[0-9]{8,10}$")) {
                sendPosible = false;
            } else if (this.logoLine10.Text.Equals(this.logoLine10.Tag)) {
                this.logoLine10.BackColor = Color.LightGreen;
            }

            // logoLine11 allows 1 to 20 letters, digits, spaces and the characters . , : ; / # -
            // _.
            if (!this.Validate(this.logoLine11, @"^[0-9a-zA-Z\.,:;/#\-_ ]{1,20}$")) {
                sendPosible = false;
            }

            // businessPremisesId must be a positive number of up to nine digits with no leading
            // zero: "1" passes, while "0" and "012" fail.
            if (!this.Validate(this.businessPremisesId, @"^[1-9][0-9]{0,8}$")) {
                sendPosible = false;
            }

            this.sendButton.Enabled = sendPosible;
        }

        [SuppressMessage("Gendarme.Rules.Maintainability",
                         "AvoidUnnecessarySpecializationRule",
                         Justification = "In 'Control' the meaning of 'Text' property is " +
                         "'Caption' (program defined text) and in 'TextBox' it is value " +
                         "given by user.")]
        Boolean Validate(TextBox textControl, String pattern) {
            // A null control is treated like an empty one, and then no colour is set.
            var text = textControl?.Text;
            if (String.IsNullOrEmpty(text)) {
                if (textControl != null) {
                    textControl.BackColor = SystemColors.GradientInactiveCaption;
                }
                return true;
            }
            var retval = Regex.IsMatch(text, pattern);
            if (retval) {
                textControl.BackColor = certificatePassword.BackColor;
            } else {
                textControl.BackColor = Color.LightPink;
            }
            return retval;
        }

        void SetLogoColour(Color colour, Boolean allLines) {
            this.logoLine1.BackColor = colour;
            this.logoLine2.BackColor = colour;
            this.logoLine3.BackColor = colour;
            this.logoLine4.BackColor = colour;
            this.logoLine5.BackColor = colour;
            this.logoLine6.BackColor = colour;
            this.logoLine7.BackColor = colour;
            this.logoLine8.BackColor = colour;
            this.logoLine9.BackColor = colour;
            if (allLines) {
                this.logoLine10.BackColor = colour;
                this.logoLine11.BackColor = colour;
                this.businessPremisesId.BackColor = colour;
            }
        }

        String GetTextLogo() {
            var logoBuilder = new StringBuilder(405);

            logoBuilder.Append(this.logoLine1.Text).Append('\t');
            logoBuilder.Append(this.logoLine2.Text).Append('\t');
            logoBuilder.Append(this.logoLine3.Text).Append('\t');
            logoBuilder.Append(this.logoLine4.Text).Append('\t');
            logoBuilder.Append(this.logoLine5.Text).Append('\t');
            logoBuilder.Append(this.logoLine6.Text).Append('\t');
            logoBuilder.Append(this.logoLine7.Text).Append('\t');
            logoBuilder.Append(this.logoLine8.Text).Append('\t');
            logoBuilder.Append(this.logoLine9.Text).Append('\t');

            return logoBuilder.ToString();
        }

        [SuppressMessage("Microsoft.Reliability",
                         "CA2000:Dispose objects before losing scope",
                         Justification = "false positive; dispose is not called before references" +
                         " are out of scope")]
        [SuppressMessage("Gendarme.Rules.Smells",
                         "AvoidCodeDuplicatedInSameClassRule",
                         Justification = "false positive, 'catch 0x80070056' can not be extracted")]
        [SuppressMessage("Microsoft.Design",
                         "CA1031:DoNotCatchGeneralExceptionTypes",
                         Justification = "Can not fall to system!")]
        [SuppressMessage("Microsoft.Usage",
                         "CA2202:Do not dispose objects multiple times",
                         Justification = "false positive; dispose is used only once")]
        void SendButton_Click(Object sender, EventArgs e) {
            // Starts as Connect, so an EcrCommunicationException raised before the first step, for
            // example while opening the connection, is reported as a connection error.
            var operation = Operations.Connect;
            try {
                // When a password was requested, the certificate is loaded now with the typed
                // password and kept in certData for later clicks. A wrong password raises the
                // CryptographicException handled below.
                if (this.PasswordRequested && (this.certData == null)) {
                    this.certData = CertificateKeyPair.Load(this.certificateFile.Text,
                                                            this.certificatePassword.Text);
                }
                var cert = this.certData.GetCertificate();
                var key = this.certData.GetPrivateKey();

                IWarningCollection collection;
                // The using block closes the connection before any message box is shown. The
                // warnings are saved in collection first, because ecrComm is out of scope
                // afterwards.
                using (var ecrComm = new EcrComm(countryCode, this.GetEcrType(), this.GetPortName())) {
                    ecrComm.SetCertificate(cert, key);
                    var logo = this.GetTextLogo();
                    var tableName = String.Empty;
                    if (String.IsNullOrWhiteSpace(logo)) {
                        operation = Operations.None;
                        logo = String.Empty;
                    } else {
                        operation = Operations.TextLogo;
                        tableName = "logoline1\tlogoline2\tlogoline3\tlogoline4\tlogoline5\t"
                                    + "logoline6\tlogoline7\tlogoline8\tlogoline9\t";
                    }
                    var field = this.logoLine10.Text;
                    if (!String.IsNullOrWhiteSpace(field)) {
                        logo += field + "\t";
                        tableName += "logoline10\t";
                        // The flags add up. A logo plus logoLine10 gives LogoTpn, which
                        // GetOperationDescription and GetWarningSuffix describe as identification
                        // data.
                        operation |= Operations.Tpn;
                    }
                    field = this.logoLine11.Text;
                    if (!String.IsNullOrWhiteSpace(field)) {
                        logo += field + "\t";
                        tableName += "logoline11\t";
                        operation |= Operations.EcrId;
                    }
                    // Tags the warnings that follow with the current step, which GetWarningMessage
                    // later turns into a bracketed suffix.
                    ecrComm.SetWarningIdentObject(operation);
                    // The UP_TEXT_LOGO record is skipped when there is nothing to write.
                    if (!String.IsNullOrWhiteSpace(tableName) && !String.IsNullOrWhiteSpace(logo)) {
                        ecrComm.SendData("UP_TEXT_LOGO", tableName, logo);
                    }

                    operation = Operations.BusinessPremisesId;
                    ecrComm.SetWarningIdentObject(operation);
                    var eetValues = new EcrItemData();
                    if (!String.IsNullOrWhiteSpace(this.businessPremisesId.Text)) {
                        eetValues.Add("eet_business_premises_id", this.businessPremisesId.Text);
                    }
                    // EET_TPN_Printed is sent only while printTpn is enabled. ReadButton_Click
                    // disables it after removing a particular warning about that field.
                    if (this.printTpn.Enabled) {
                        eetValues.Add("EET_TPN_Printed", this.printTpn.Checked);
                    }
                    // When neither EET field applies, no EET record is sent.
                    if (eetValues.Count > 0) {
                        ecrComm.SendData("EET", eetValues.Header, eetValues.Values);
                    }

                    // If the register rejects TAXSETTING with either of the two codes below, the
                    // step is skipped. A warning is added only when non-payer mode was requested.
                    try {
                        operation = Operations.NonPayerOfVat;
                        ecrComm.SetWarningIdentObject(operation);
                        ecrComm.SendData("TAXSETTING",
                                         "tax_nonpayerofvat",
                                         this.nonPayerOfVat.Checked ? "1" : "0");
                    }
                    catch (EcrCommunicationException exp) when ((exp.ErrorCode == eGRetVal.NotSupportedTable)
                                                                 || (exp.ErrorCode == eGRetVal.UnknownAllHeaderItems)) {
                        
                        // obsahuje starou verzi, nic se nezmenilo
                        if (this.nonPayerOfVat.Checked) {
                            ecrComm.AppendUserWarning("Režim neplátce DPH není podporován.\n"
                                                      + "Chcete-li využívat tuto funkci, je "
                                                      + "nutná aktualizace firmwaru v pokladně.",
                                                      eGRetVal.NotSupportedOperation);
                        }
                    }

                    // Close is set so that an error thrown while the using block disposes the
                    // connection is reported as a closing error.
                    operation = Operations.Close;
                    collection = ecrComm.Warnings;
                }
                // Warnings with code 610291713 are dropped. Only the remaining ones replace the
                // success message.
                collection.RemoveAllByCode(610291713);
                if (collection.Count > 0) {
                    MessageBox.Show(GetWarningMessage(collection),
                                    "Upozornění!",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                } else {
                    MessageBox.Show("Certifikát byl naprogramován.\n\n"
                                    + "Na pokladně je nutné provést test"
                                    + " spojení s EET serverem.",
                                    this.Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (CryptographicException exp) when (ExceptionExtensions.GetHResult(exp) == 0x80070056u) {
                // Same HResult check as in ParametersChanged, reported here as a password that is
                // not valid for this certificate.
                MessageBox.Show("Zadané heslo není platné pro tento certifikát.",
                                "Chyba!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            catch (EcrCommunicationException exp) {
                // The message is prefixed with the failing step. For Close it reads "Chyba při
                // ukončování spojení", followed by a blank line and the library's message.
                MessageBox.Show(GetOperationDescription(operation)
                                + "\n\n" + exp.Message.Trim(),
                                "Chyba!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            catch (Exception exp) {
                MessageBox.Show(exp.Message.Trim(),
                                "Chyba!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Maps a step to a Czech error phrase prefixed with "Chyba při". None and unlisted values
        /// return an empty string, so the error message then starts with the blank line.
        /// </summary>
        static String GetOperationDescription(Operations operation) {
            String opDescription;
            switch (operation) {
                case Operations.Connect:
                    opDescription = "navazování spojení";
                    break;
                case Operations.Close:
                    opDescription = "ukončování spojení";
                    break;
                case Operations.TextLogo:
                    opDescription = "programování textového loga";
                    break;
                case Operations.Tpn:
                    opDescription = "programování EIČ";
                    break;
                case Operations.EcrId:
                    opDescription = "programování označení pokladny";
                    break;
                case Operations.BusinessPremisesId:
                    opDescription = "programování označení evidenční jednotky";
                    break;
                case Operations.NonPayerOfVat:
                    opDescription = "programování režimu neplátce DPH";
                    break;
                case Operations.LogoTpn:
                case Operations.LogoEcrId:
                case Operations.TpnEcrId:
                case Operations.EcrUserIdent:
                    opDescription = "programování identifikačních údajů";
                    break;
                default:
                    return String.Empty;
            }
            return "Chyba při " + opDescription;
        }

        [SuppressMessage("Gendarme.Rules.Performance",
                         "UseStringEmptyRule",
                         Justification = "constant can not be changed to 'String.Empty'")]
        static String GetWarningSuffix(Operations operation) {
            switch (operation) {
                case Operations.None:
                    return null;
                case Operations.Connect:
                    return "";
                case Operations.Close:
                    return "";
                case Operations.TextLogo:
                    return "textové logo";
                case Operations.Tpn:
                    return "EIČ";
                case Operations.EcrId:
                    return "označení pokladny";
                case Operations.BusinessPremisesId:
                    return "ident. číslo provozovny";
                case Operations.NonPayerOfVat:
                    return "režim neplátce DPH";
                case Operations.LogoTpn:
                case Operations.LogoEcrId:
                case Operations.TpnEcrId:
                case Operations.EcrUserIdent:
                    return "identifikační údaje";
                default:
                    return String.Empty;
            }
        }

        static String GetWarningMessage(IWarningCollection warnings) {
            var retval = new StringBuilder(1024);
            retval.AppendLine("Pokladna hlásí problém s programováním certifikátu:").AppendLine();
            // A single warning is shown without any step suffix. Several warnings are listed one
            // per line, each after " - " and with its suffix.
            if (warnings.Count == 1) {
                retval.Append(warnings[0].Message);
            } else {
                foreach (IWarningInfo warning in warnings) {
                    retval.Append(" - ")
                          .AppendLine(GetWarningMessage(warning));
                }
            }
            return retval.ToString();
        }

        static String GetWarningMessage(IWarningInfo warning) {
            if (warning == null) {
                return String.Empty;
            }
            String suffix;
            // IdentObj is used only when it is an Operations value. For example, a warning tagged
            // Tpn becomes "message[EIČ]", and any other tag shows the bare message.
            if (warning.IdentObj is Operations operation) {
                suffix = GetWarningSuffix(operation);
            } else {
                suffix = null;
            }
            return String.IsNullOrEmpty(suffix) ? warning.Message : (warning.Message + "[" + suffix + "]");
        }

        eCashRegisterUID GetEcrType() {
            // With no register type selected, typeItem is null and reading ID throws. The calling
            // button handlers catch this in their general catch blocks.
            var typeItem = (EcrInfo)this.ecrType.SelectedItem;
            return typeItem.ID;
        }

        String GetPortName() {
            // USB adds fixed line settings to the port name, for example "COM3" becomes
            // "COM3:38400,n,8,1".
            if (this.usbModeCheck.Checked) {
                return this.portName.Text + ":38400,n,8,1";
            }
            if (this.ethernetModeCheck.Checked && !String.IsNullOrWhiteSpace(this.hostAddress.Text)) {
                var hostAddress = this.hostAddress.Text;
                if (hostAddress.Contains("://")) {
                    return hostAddress;
                }
                return "TCP://" + hostAddress;
            }
            // Reached when neither mode applies or the Ethernet address is blank. The button
            // handlers show this as an error message.
            throw new InvalidOperationException("Nebyl vybrán žádný způsob komunikace!");
        }

        static String GetInputFile(DragEventArgs e) {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop)) {
                return null;
            }
            // Exactly one dropped file is accepted; several files, or data that is not a string
            // array, give null.
            if (!(e.Data.GetData(DataFormats.FileDrop, false) is String[] items) || (items.Length != 1)) {
                return null;
            }
            var fileExt = Path.GetExtension(items[0]);
            if (String.IsNullOrWhiteSpace(fileExt)) {
                return null;
            }
            // The extension check ignores case, so "cert.PFX" and "cert.p12" are both accepted.
            var ext = fileExt.ToUpperInvariant();
            if ((ext == ".P12") || (ext == ".PFX")) {
                return items[0];
            }
            return null;
        }

        void MainDlg_DragEnter(Object sender, DragEventArgs e) {
            if (GetInputFile(e) != null) {
                // Copy shows the drop cursor only for a file that MainDlg_DragDrop will accept.
                e.Effect = DragDropEffects.Copy;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        void MainDlg_DragDrop(Object sender, DragEventArgs e) {
            var file = GetInputFile(e);
            if (file != null) {
                // Setting Text raises CertificateFile_TextChanged, which loads the file and
                // revalidates the form.
                this.certificateFile.Text = file;
            }
        }

        void LoadCerificate_Click(Object sender, EventArgs e) {
            using (var dlg = new OpenFileDialog()) {
                dlg.Multiselect = false;
                dlg.Title = "Otevřít soubor s podpisovým certifikátem.";
                dlg.Filter = "Soubory podpisových certifikátů.|*.pfx;*.p12";
                if (dlg.ShowDialog() == DialogResult.OK) {
                    // As with drag and drop, the TextChanged handler does the loading.
                    this.certificateFile.Text = dlg.FileName;
                }
            }
        }

        [SuppressMessage("Gendarme.Rules.Smells",
                         "AvoidCodeDuplicatedInSameClassRule",
                         Justification = "false positive, can not be extracted")]
        [SuppressMessage("Microsoft.Design",
                         "CA1031:DoNotCatchGeneralExceptionTypes",
                         Justification = "Can not fall to system!")]
        [SuppressMessage("Microsoft.Usage",
                         "CA2202:Do not dispose objects multiple times",
                         Justification = "false positive; dispose is used only once")]
        [SuppressMessage("Microsoft.Reliability",
                         "CA2000:Dispose objects before losing scope",
                         Justification = "false positive; dispose is not called before references" +
                         " are out of scope")]
        void ReadButton_Click(Object sender, EventArgs e) {
            try {
                IWarningCollection warnings;
                using (var ecrComm = new EcrComm(countryCode, this.GetEcrType(), this.GetPortName())) {
                    var logo = ecrComm.ReadSingleRecord("UP_TEXT_LOGO",
                                                        "logoline1\tlogoline2\tlogoline3\tlogoline4\tlogoline5\t"
                                                        + "logoline6\tlogoline7\tlogoline8\tlogoline9\t"
                                                        + "logoline10\tlogoline11")
                                      .Split('\t');
                    this.logoLine1.Text = logo[0];
                    this.logoLine2.Text = logo[1];
                    this.logoLine3.Text = logo[2];
                    this.logoLine4.Text = logo[3];
                    this.logoLine5.Text = logo[4];
                    this.logoLine6.Text = logo[5];
                    this.logoLine7.Text = logo[6];
                    this.logoLine8.Text = logo[7];
                    this.logoLine9.Text = logo[8];
                    this.logoLine10.Text = logo[9];
                    this.logoLine11.Text = logo[10];

                    // The count is taken before the EET read, so RemoveSpecific looks only at
                    // warnings that read added.
                    var oldWarningsCount = ecrComm.Warnings.Count;
                    var eet = ecrComm.ReadSingleRecord("EET", "eet_business_premises_id\tEET_TPN_Printed")
                                     .Split('\t');
                    var discarded = false;
                    if (oldWarningsCount < ecrComm.Warnings.Count) {
                        discarded = ecrComm.Warnings.RemoveSpecific(536875009,
                                                                    oldWarningsCount,
                                                                    "EET_TPN_Printed");
                    }
                    this.businessPremisesId.Text = eet[0];
                    // If that warning was removed, printTpn is disabled, so SendButton_Click stops
                    // sending EET_TPN_Printed. Otherwise the checkbox follows the value, where "1"
                    // means checked.
                    this.printTpn.Enabled = !discarded;
                    if ((eet.Length > 1) && !discarded) {
                        this.printTpn.Checked = (eet[1] == "1");
                    }

                    try {
                        var taxSetting = ecrComm.ReadSingleRecord("TAXSETTING",
                                                                  "tax_nonpayerofvat");
                        // Trailing tabs are trimmed before an exact comparison with "1".
                        this.nonPayerOfVat.Checked = String.Equals(taxSetting.TrimEnd('\t'),
                                                                   "1",
                                                                   StringComparison.Ordinal);
                    }
                    catch (EcrCommunicationException exp) when ((exp.ErrorCode == eGRetVal.NotSupportedTable)
                                                                 || (exp.ErrorCode == eGRetVal.UnknownAllHeaderItems)) {

                        // obsahuje starou verzi, nic se nezmenilo
                        this.nonPayerOfVat.Checked = false;
                    }
                    warnings = ecrComm.Warnings;
                }
                // A clean read shows nothing; only leftover warnings are shown, and without the
                // removed one.
                if (warnings.Count > 0) {
                    MessageBox.Show(GetWarningMessage(warnings),
                                    "Upozornění!",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception exp) {
                MessageBox.Show(exp.Message.Trim(),
                                "Chyba!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
        }
    }
}
