/*
 * Checks sending and reading register data through EcrComm against the register whose memory is a
 * text file per port name. Each test uses its own port name and so its own file, in a folder that
 * is new for each run and that the static constructor publishes before any register is opened.
 * Reading tests write the file first, so they control exactly which tables and columns the
 * register has; sending tests start with no file, so Open creates a new register, and then read
 * the file back.
 */
namespace Telbetec.EETcert.Tests {
    using System;
    using System.IO;
    using Telbetec.ElcommLib;
    using Xunit;

    /// <summary>
    /// Send and Read through EcrComm as MainDlg joins it, over the ElcommLib replacement, whose
    /// register stand-in keeps its memory in ELCOMM_REGISTER_DIR.
    /// </summary>
    public class RegisterTests {
        /// <summary>
        /// A new folder for each run means that no file left from an earlier run is read in place
        /// of the new register that Open creates.
        /// </summary>
        private static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "eetcert-tests-" + Guid.NewGuid())).FullName;

        /// <summary>
        /// The static constructor runs before the first test of the class touches a static member,
        /// and each Open reads the variable, so every register opened here uses this folder.
        /// </summary>
        static RegisterTests() {
            Environment.SetEnvironmentVariable("ELCOMM_REGISTER_DIR", folder);
        }

        /// <summary>
        /// The pattern part after the colon only has to match the port format; the name before it
        /// becomes the file, so "send" opens send.txt in the folder.
        /// </summary>
        private static EcrComm Connect(string port) {
            return new EcrComm("CZ", eCashRegisterUID.Euro150i, port + ":38400,n,8,1");
        }

        [Fact]
        public void SendProgramsCertificateKeyAndValues() {
            var certificate = CertificateKeyPair.Load("Data/key.p12");
            IWarningCollection warnings;
            using (var ecrComm = Connect("send")) {
                ecrComm.SetCertificate(certificate.GetCertificate(), certificate.GetPrivateKey());
                // The header ends with a tab, so it has eleven names, the last one empty, matching
                // eleven values; the empty name brings the EmptyHeaderItem warning, and its value
                // is skipped because no column has that name.
                ecrComm.SendData("UP_TEXT_LOGO", "logoline1\tlogoline2\tlogoline3\tlogoline4\tlogoline5\tlogoline6\tlogoline7\tlogoline8\tlogoline9\tlogoline10\t",
                                 "Firma s.r.o.\t\tUlice 1\t\t\t\t\t\t\tCZ12345678\t");
                var eet = new EcrItemData();
                eet.Add("eet_business_premises_id", "42");
                // True is sent as 1, as the collection tests show.
                eet.Add("EET_TPN_Printed", true);
                ecrComm.SendData("EET", eet.Header, eet.Values);
                ecrComm.SendData("TAXSETTING", "tax_nonpayerofvat", "1");
                warnings = ecrComm.Warnings;
            }
            // Removes the warning from the logo header's empty name; no other warning is expected.
            warnings.RemoveAllByCode(610291713);
            Assert.Equal(0, warnings.Count);

            var memory = File.ReadAllLines(Path.Combine(folder, "send.txt"));
            Assert.Contains("certificate=" + Convert.ToBase64String(certificate.GetCertificate()), memory);
            // The key line must be the Base64 of Data/key.der, so GetPrivateKey is expected to
            // give the private key as those DER bytes.
            Assert.Contains("key=" + Convert.ToBase64String(File.ReadAllBytes("Data/key.der")), memory);
            Assert.Contains("logoline1=Firma s.r.o.", memory);
            Assert.Contains("logoline3=Ulice 1", memory);
            Assert.Contains("logoline10=CZ12345678", memory);
            // Logoline11 keeps the empty value that the new register was created with, since the
            // empty header name wrote nothing there.
            Assert.Contains("logoline11=", memory);
            Assert.Contains("eet_business_premises_id=42", memory);
            Assert.Contains("EET_TPN_Printed=1", memory);
            Assert.Contains("tax_nonpayerofvat=1", memory);
        }

        [Fact]
        public void ReadGivesWhatTheRegisterHolds() {
            // With no certificate or key lines, Open leaves both empty; only the tables are read.
            File.WriteAllLines(Path.Combine(folder, "read.txt"), new[] {
                "[UP_TEXT_LOGO]", "logoline1=Firma", "logoline2=", "logoline3=", "logoline4=", "logoline5=", "logoline6=",
                "logoline7=", "logoline8=", "logoline9=Konec", "logoline10=CZ12345678", "logoline11=POK 1",
                "[EET]", "eet_business_premises_id=7", "EET_TPN_Printed=1", "[TAXSETTING]", "tax_nonpayerofvat=1"
            });
            using (var ecrComm = Connect("read")) {
                var logo = ecrComm.ReadSingleRecord("UP_TEXT_LOGO", "logoline1\tlogoline2\tlogoline3\tlogoline4\tlogoline5\tlogoline6\tlogoline7\tlogoline8\tlogoline9\tlogoline10\tlogoline11");
                // Empty values keep their places, so eleven fields are joined by ten tabs.
                Assert.Equal("Firma\t\t\t\t\t\t\t\tKonec\tCZ12345678\tPOK 1", logo);
                Assert.Equal("7\t1", ecrComm.ReadSingleRecord("EET", "eet_business_premises_id\tEET_TPN_Printed"));
                Assert.Equal("1", ecrComm.ReadSingleRecord("TAXSETTING", "tax_nonpayerofvat"));
                Assert.Equal(0, ecrComm.Warnings.Count);
            }
        }

        [Fact]
        public void OlderRegisterLacksTaxSettingAndTpnPrinted() {
            // The old register lacks TAXSETTING and EET_TPN_Printed; the newer one has TAXSETTING
            // but none of its columns.
            File.WriteAllLines(Path.Combine(folder, "old.txt"), new[] { "[EET]", "eet_business_premises_id=7" });
            File.WriteAllLines(Path.Combine(folder, "newer.txt"), new[] { "[EET]", "eet_business_premises_id=7", "[TAXSETTING]" });
            using (var ecrComm = Connect("old")) {
                // One of the two names is unknown, so the read succeeds with a warning and gives 7
                // and an empty value for the unknown column.
                var eet = ecrComm.ReadSingleRecord("EET", "eet_business_premises_id\tEET_TPN_Printed").Split('\t');
                Assert.Equal(new[] { "7", string.Empty }, eet);
                Assert.Equal(1, ecrComm.Warnings.Count);
                // The warning text ends with the unknown column names, so a search from index 0
                // for EET_TPN_Printed finds it.
                Assert.True(ecrComm.Warnings.RemoveSpecific(536875009, 0, "EET_TPN_Printed"));
                Assert.Equal(0, ecrComm.Warnings.Count);

                // The register has no TAXSETTING table, so the call is expected to throw with
                // NotSupportedTable and the stub's text for that code.
                var error = Assert.Throws<EcrCommunicationException>(() => ecrComm.SendData("TAXSETTING", "tax_nonpayerofvat", "1"));
                Assert.Equal(eGRetVal.NotSupportedTable, error.ErrorCode);
                Assert.Equal("Pokladna tuto tabulku nepodporuje.", error.Message);
                // The table is closed again, so the next step works.
                Assert.Equal("7", ecrComm.ReadSingleRecord("EET", "eet_business_premises_id"));
            }
            using (var ecrComm = Connect("newer")) {
                // With no known column, every given name is unknown, which is an error and not a
                // warning, so reading throws.
                var error = Assert.Throws<EcrCommunicationException>(() => ecrComm.ReadSingleRecord("TAXSETTING", "tax_nonpayerofvat"));
                Assert.Equal(eGRetVal.UnknownAllHeaderItems, error.ErrorCode);
            }
        }

        [Fact]
        public void CertificateWithoutPrivateKeyCannotBeSent() {
            // This file holds a certificate without a private key, so asking for the key throws.
            var certificate = CertificateKeyPair.Load("Data/nokey.p12");
            Assert.False(certificate.HasPrivateKey);
            Assert.Throws<InvalidDataException>(() => certificate.GetPrivateKey());
        }
    }
}
