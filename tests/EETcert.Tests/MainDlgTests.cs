/*
 * Drives MainDlg through reflection on its nonpublic members, because the tests need its controls
 * and helpers without public access. Most tests show the form and then set a control's Text, so
 * its change handlers run exactly as when a user types. Together they check the listed register
 * types, error texts built from operation flags, reading the tax id from a certificate file, field
 * colours that block sending, a deferred retry in Enable and the port rescan.
 */
namespace Telbetec.EETcert.Tests {
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class MainDlgTests {
        /// <summary>
        /// GetMethod gives null for a renamed or missing method, so a rename fails here at run time
        /// with a NullReferenceException, not at compile time.
        /// </summary>
        private static object Call(string method, params object[] args) {
            return typeof(MainDlg).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        /// <summary>
        /// Builds a value of the nonpublic nested Operations enum from raw bits, so the tests can
        /// combine flags as ints, as in 0x08 | 0x10.
        /// </summary>
        private static object Operation(int flags) {
            return Enum.ToObject(typeof(MainDlg).GetNestedType("Operations", BindingFlags.NonPublic), flags);
        }

        /// <summary>
        /// The names are those of the dialog's control fields, so renaming a control breaks the
        /// tests only when they run.
        /// </summary>
        private static T Field<T>(MainDlg dialog, string name) {
            return (T)typeof(MainDlg).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
        }

        [Fact]
        public void StartListsTheLibrarysRegisterTypesAndSelectsTheFirst() {
            using (var dialog = new MainDlg()) {
                // Show raises the form's Load event, after which the list is expected to hold the
                // three names that CCommLib gives, the first one selected.
                dialog.Show();
                var ecrType = Field<ComboBox>(dialog, "ecrType");
                Assert.Equal(new[] { "Euro 50i", "Euro 150i", "Euro 80B" }, new[] { ecrType.Items[0].ToString(), ecrType.Items[1].ToString(), ecrType.Items[2].ToString() });
                Assert.Equal(3, ecrType.Items.Count);
                Assert.Equal(0, ecrType.SelectedIndex);
                // The title is expected to end with the country code in brackets.
                Assert.EndsWith(" CZ)", dialog.Text);
            }
        }

        [Fact]
        public void ErrorsNameTheStepAndCombinedStepsShareOne() {
            // Flag 0x08 alone and together with 0x10 give the same text, and no flag at all gives
            // an empty string.
            Assert.Equal("Chyba při programování EIČ", Call("GetOperationDescription", Operation(0x08)));
            Assert.Equal("Chyba při programování identifikačních údajů", Call("GetOperationDescription", Operation(0x08 | 0x10)));
            Assert.Equal(string.Empty, Call("GetOperationDescription", Operation(0)));
        }

        [Fact]
        public void ChoosingACertificateFillsTheTaxIdOrShowsTheFileIsMissing() {
            using (var dialog = new MainDlg()) {
                dialog.Show();
                var taxId = Field<TextBox>(dialog, "logoLine10");
                var errorLabel = Field<Label>(dialog, "certificateErrorLabel");
                var certificateFile = Field<TextBox>(dialog, "certificateFile");
                // Setting Text runs the change handler at once; the certificate in Data/key.p12 is
                // expected to give CZ12345678 in logoLine10, shown in light green.
                certificateFile.Text = "Data/key.p12";
                Assert.Equal("CZ12345678", taxId.Text);
                Assert.Equal(Color.LightGreen, taxId.BackColor);
                Assert.False(errorLabel.Visible);

                // A path that does not exist shows the label and disables sending.
                certificateFile.Text = "Data/missing.p12";
                Assert.True(errorLabel.Visible);
                Assert.Equal("Soubor nebyl nalezen!", errorLabel.Text);
                Assert.False(Field<Button>(dialog, "sendButton").Enabled);
            }
        }

        [Fact]
        public void FieldRulesColourWrongValuesAndBlockSending() {
            using (var dialog = new MainDlg()) {
                dialog.Show();
                Field<TextBox>(dialog, "certificateFile").Text = "Data/key.p12";
                var sendButton = Field<Button>(dialog, "sendButton");
                // Each field has a wrong and a right value; every field is set right first, so
                // that only the one field made wrong can block sending.
                var fields = new[] { "logoLine10", "logoLine11", "businessPremisesId" };
                var wrong = new[] { "CZ12", "POK+1", "012" };
                var right = new[] { "CZ1234567890", "POK 1/A", "42" };
                for (var i = 0; i < fields.Length; i++) {
                    Field<TextBox>(dialog, fields[i]).Text = right[i];
                }
                for (var i = 0; i < fields.Length; i++) {
                    var field = Field<TextBox>(dialog, fields[i]);
                    field.Text = wrong[i];
                    // A wrong value colours the field pink and disables sending; putting the right
                    // value back removes the pink.
                    Assert.Equal(Color.LightPink, field.BackColor);
                    Assert.False(sendButton.Enabled);
                    field.Text = right[i];
                    Assert.NotEqual(Color.LightPink, field.BackColor);
                }
                // With all fields right, sending depends only on a port being selected, so on a
                // machine without serial ports the button stays disabled.
                Assert.Equal(Field<ComboBox>(dialog, "portName").SelectedIndex >= 0, sendButton.Enabled);
            }
        }

        /// <summary>
        /// Throws from its first EnabledChanged only, so the first change of state fails and later
        /// changes go through.
        /// </summary>
        private sealed class ThrowingOnceLabel : Label {
            public bool ThrowOnce;

            protected override void OnEnabledChanged(EventArgs e) {
                if (ThrowOnce) {
                    ThrowOnce = false;
                    throw new InvalidOperationException();
                }
                base.OnEnabledChanged(e);
            }
        }

        [Fact]
        public void ShowingAControlWhoseFirstChangeThrowsIsRetriedLater() {
            using (var dialog = new MainDlg()) {
                dialog.Show();
                // Starts disabled and hidden, so Enable has to change both properties.
                var label = new ThrowingOnceLabel { Enabled = false, Visible = false, ThrowOnce = true };
                dialog.Controls.Add(label);
                // The first change throws inside Enable; the label is expected to be enabled and
                // visible only after DoEvents has run the queued messages, so the change is
                // retried later.
                typeof(MainDlg).GetMethod("Enable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { label, true });
                Application.DoEvents();
                Assert.True(label.Enabled);
                Assert.True(label.Visible);
            }
        }

        [Fact]
        public void OnlyARightClickRescansThePorts() {
            using (var dialog = new MainDlg()) {
                dialog.Show();
                var portName = Field<ComboBox>(dialog, "portName");
                var mouseDown = typeof(MainDlg).GetMethod("Port_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                // The list is cleared first, so a rescan after a left click would show up as
                // items.
                portName.Items.Clear();
                mouseDown.Invoke(dialog, new object[] { portName, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                Assert.Empty(portName.Items);

                // A right click is expected to list exactly the names from
                // SerialPort.GetPortNames, in the same order, and to show the no-port label only
                // when there are none.
                mouseDown.Invoke(dialog, new object[] { portName, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
                var ports = SerialPort.GetPortNames();
                var listed = new object[portName.Items.Count];
                portName.Items.CopyTo(listed, 0);
                Assert.Equal<object>(ports, listed);
                Assert.Equal(ports.Length == 0, Field<Label>(dialog, "noPortFoundLabel").Visible);
            }
        }
    }
}
