// Stand-in for the cash register itself, a device that cannot be had here. Its memory (the tables
// with their columns and values, the certificate and the key) is a plain text file named after the
// port, in the folder that ELCOMM_REGISTER_DIR names (default: the system's temp folder):
//   certificate=<Base64>
//   key=<Base64>
//   [TABLE]
//   column=value
// A table or column missing from the file is one that the register's firmware lacks.
namespace Telbetec.ElcommLib {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    internal sealed class CashRegister {
        private readonly string fileName;
        private readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();
        private string certificate = string.Empty;
        private string key = string.Empty;

        private CashRegister(string fileName) {
            this.fileName = fileName;
        }

        /// <summary>
        /// Reads the register's memory; with no file yet, writes that of a new register with every
        /// table that EETcert uses, all empty.
        /// </summary>
        public static CashRegister Open(string port) {
            var folder = Environment.GetEnvironmentVariable("ELCOMM_REGISTER_DIR");
            var register = new CashRegister(Path.Combine(string.IsNullOrEmpty(folder) ? Path.GetTempPath() : folder,
                                                         Path.GetFileName(port) + ".txt"));
            if (!File.Exists(register.fileName)) {
                var logo = register.AddTable("UP_TEXT_LOGO");
                for (var i = 1; i <= 11; i++) {
                    logo["logoline" + i] = string.Empty;
                }
                var eet = register.AddTable("EET");
                eet["eet_business_premises_id"] = string.Empty;
                eet["EET_TPN_Printed"] = string.Empty;
                register.AddTable("TAXSETTING")["tax_nonpayerofvat"] = string.Empty;
                register.Save();
                return register;
            }
            Dictionary<string, string> table = null;
            foreach (var line in File.ReadAllLines(register.fileName, Encoding.UTF8)) {
                if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal)) {
                    table = register.AddTable(line.Substring(1, line.Length - 2));
                    continue;
                }
                var split = line.IndexOf('=');
                if (split < 0) {
                    continue;
                }
                var name = line.Substring(0, split);
                var value = line.Substring(split + 1);
                if (table != null) {
                    table[name] = value;
                } else if (name == "certificate") {
                    register.certificate = value;
                } else if (name == "key") {
                    register.key = value;
                }
            }
            return register;
        }

        private Dictionary<string, string> AddTable(string name) {
            return tables[name] = new Dictionary<string, string>();
        }

        public bool HasTable(string table) => tables.ContainsKey(table);

        public bool HasColumn(string table, string column) => tables[table].ContainsKey(column);

        public string GetValue(string table, string column) => tables[table][column];

        public void SetValue(string table, string column, string value) {
            tables[table][column] = value;
        }

        public void SetCertificate(string certificate, string key) {
            this.certificate = certificate;
            this.key = key;
        }

        public void Save() {
            var text = new StringBuilder();
            text.Append("certificate=").AppendLine(certificate);
            text.Append("key=").AppendLine(key);
            foreach (var table in tables) {
                text.Append('[').Append(table.Key).AppendLine("]");
                foreach (var column in table.Value) {
                    text.Append(column.Key).Append('=').AppendLine(column.Value);
                }
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(false));
        }
    }
}
