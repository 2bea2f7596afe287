// Replacement of CCommLib from the register maker's library Telbetec.ElcommLib, which cannot be
// had: only the members that EETcert calls, written from their callers. It talks to the register
// stand-in of CashRegister.cs instead of a device on the serial port.
namespace Telbetec.ElcommLib {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    public sealed class CCommLib : IDisposable {
        private static readonly string[] registerNames = { "Euro 50i", "Euro 150i", "Euro 80B" };
        private static readonly Regex portValue = new Regex(@"^(.+):\d+,[noems],[5-8],(1|1\.5|2)$", RegexOptions.IgnoreCase);
        private static readonly Dictionary<eGRetVal, string> errorTexts = new Dictionary<eGRetVal, string> {
            { eGRetVal.ER_OK, "Bez chyby." },
            { eGRetVal.NotSupportedTable, "Pokladna tuto tabulku nepodporuje." },
            { eGRetVal.UnknownAllHeaderItems, "Pokladna nezná žádnou z položek hlavičky." },
            { eGRetVal.NotSupportedOperation, "Pokladna tuto operaci nepodporuje." },
            { eGRetVal.UnsupportedCountry, "Země není podporována." },
            { eGRetVal.InvalidCashRegisterNumber, "Neplatné číslo pokladny." },
            { eGRetVal.UnknownCashRegister, "Neznámý typ pokladny." },
            { eGRetVal.UnknownConfigKey, "Neznámý konfigurační parametr." },
            { eGRetVal.InvalidConfigValue, "Neplatná hodnota konfiguračního parametru." },
            { eGRetVal.WrongOrder, "Příkaz nelze v tomto stavu provést." },
            { eGRetVal.InvalidRecord, "Záznam nebyl nalezen." },
            { eGRetVal.InvalidData, "Neplatná data." },
            { eGRetVal.CommunicationError, "Chyba komunikace s pokladnou." },
            { eGRetVal.UnknownSomeHeaderItems, "Pokladna nezná položky hlavičky: " },
            { eGRetVal.EmptyHeaderItem, "Hlavička obsahuje prázdný název položky." }
        };

        private bool initialized;
        private eCashRegisterUID? activeRegister;
        private string port;
        private CashRegister register;
        private bool receiptOpen;
        private string table;
        private string[] header;
        private string unknownColumns;

        public eGRetVal Initialize(string countryCode) {
            initialized = countryCode == "CZ";
            return initialized ? eGRetVal.ER_OK : eGRetVal.UnsupportedCountry;
        }

        public int GetCashRegisterCount() {
            return initialized ? registerNames.Length : 0;
        }

        /// <summary>number counts from 1.</summary>
        public eGRetVal GetCashRegisterName(int number, out eCashRegisterUID id, out string name) {
            id = (eCashRegisterUID)(number - 1);
            name = (number >= 1) && (number <= GetCashRegisterCount()) ? registerNames[number - 1] : null;
            return name != null ? eGRetVal.ER_OK : eGRetVal.InvalidCashRegisterNumber;
        }

        public eGRetVal SetActiveCashRegister(eCashRegisterUID id) {
            if (!initialized || !Enum.IsDefined(typeof(eCashRegisterUID), id)) {
                return eGRetVal.UnknownCashRegister;
            }
            activeRegister = id;
            return eGRetVal.ER_OK;
        }

        /// <summary>The only key is "port", "&lt;serial port&gt;:&lt;baud rate&gt;,&lt;parity&gt;,&lt;data bits&gt;,&lt;stop bits&gt;".</summary>
        public eGRetVal SetConfigValue(string key, string value) {
            if (key != "port") {
                return eGRetVal.UnknownConfigKey;
            }
            var match = portValue.Match(value ?? string.Empty);
            if (!match.Success) {
                return eGRetVal.InvalidConfigValue;
            }
            port = match.Groups[1].Value;
            return eGRetVal.ER_OK;
        }

        public eGRetVal Connect(string user, string password) {
            if (activeRegister == null || port == null || register != null) {
                return eGRetVal.WrongOrder;
            }
            return Access(() => register = CashRegister.Open(port));
        }

        public eGRetVal Disconnect() {
            if (register == null) {
                return eGRetVal.WrongOrder;
            }
            register = null;
            return eGRetVal.ER_OK;
        }

        public eGRetVal OpenReceipt(string type, string subtype) {
            if (register == null || receiptOpen || table != null) {
                return eGRetVal.WrongOrder;
            }
            if (type != "CONFIG" || subtype != "INIT") {
                return eGRetVal.NotSupportedOperation;
            }
            receiptOpen = true;
            return eGRetVal.ER_OK;
        }

        /// <summary>CERTPK takes "&lt;Base64 certificate&gt;\t&lt;Base64 DER private key&gt;".</summary>
        public eGRetVal ReceiptCommand(string command, string data) {
            if (!receiptOpen) {
                return eGRetVal.WrongOrder;
            }
            if (command != "CERTPK") {
                return eGRetVal.NotSupportedOperation;
            }
            var parts = (data ?? string.Empty).Split('\t');
            if (parts.Length != 2 || !parts.All(IsBase64)) {
                return eGRetVal.InvalidData;
            }
            register.SetCertificate(parts[0], parts[1]);
            return Access(register.Save);
        }

        public eGRetVal CloseReceipt() {
            if (!receiptOpen) {
                return eGRetVal.WrongOrder;
            }
            receiptOpen = false;
            return eGRetVal.ER_OK;
        }

        public eGRetVal OpenTable(string name) {
            if (register == null || receiptOpen || table != null) {
                return eGRetVal.WrongOrder;
            }
            if (!register.HasTable(name)) {
                return eGRetVal.NotSupportedTable;
            }
            table = name;
            header = null;
            return eGRetVal.ER_OK;
        }

        /// <summary>
        /// Columns that the register does not know are left out of the record; a warning names
        /// them.
        /// </summary>
        public eGRetVal SetHeader(string columns) {
            if (table == null) {
                return eGRetVal.WrongOrder;
            }
            var names = (columns ?? string.Empty).Split('\t');
            var given = names.Where(name => name.Length > 0).ToArray();
            var unknown = given.Where(name => !register.HasColumn(table, name)).ToArray();
            if (unknown.Length == given.Length) {
                header = null;
                return eGRetVal.UnknownAllHeaderItems;
            }
            header = names;
            if (unknown.Length > 0) {
                unknownColumns = string.Join(", ", unknown);
                return eGRetVal.UnknownSomeHeaderItems;
            }
            return names.Contains(string.Empty) ? eGRetVal.EmptyHeaderItem : eGRetVal.ER_OK;
        }

        /// <summary>The tables hold a single record, "1"; values go in header order.</summary>
        public eGRetVal SetRecord(string record, string values) {
            var result = CheckRecord(record);
            if (result != eGRetVal.ER_OK) {
                return result;
            }
            var split = (values ?? string.Empty).Split('\t');
            if (split.Length != header.Length) {
                return eGRetVal.InvalidData;
            }
            for (var i = 0; i < header.Length; i++) {
                if (register.HasColumn(table, header[i])) {
                    register.SetValue(table, header[i], split[i]);
                }
            }
            return Access(register.Save);
        }

        /// <summary>Values come in header order, empty for columns that the register lacks.</summary>
        public eGRetVal GetRecord(string record, out string values) {
            var result = CheckRecord(record);
            values = result != eGRetVal.ER_OK
                ? null
                : string.Join("\t", header.Select(name => register.HasColumn(table, name) ? register.GetValue(table, name) : string.Empty));
            return result;
        }

        private eGRetVal CheckRecord(string record) {
            if (header == null) {
                return eGRetVal.WrongOrder;
            }
            return record == "1" ? eGRetVal.ER_OK : eGRetVal.InvalidRecord;
        }

        public eGRetVal CloseTable() {
            if (table == null) {
                return eGRetVal.WrongOrder;
            }
            table = null;
            header = null;
            return eGRetVal.ER_OK;
        }

        public eGRetVal GetErrorText(eGRetVal code, out string text) {
            if (!errorTexts.TryGetValue(code, out text)) {
                text = "Neznámá chyba " + (int)code + ".";
                return eGRetVal.InvalidData;
            }
            if (code == eGRetVal.UnknownSomeHeaderItems) {
                text += unknownColumns;
            }
            return eGRetVal.ER_OK;
        }

        public eErrTypes GetErrorType(eGRetVal code) {
            switch (code) {
                case eGRetVal.ER_OK:
                    return eErrTypes.AllOk;
                case eGRetVal.UnknownSomeHeaderItems:
                case eGRetVal.EmptyHeaderItem:
                    return eErrTypes.Warning;
                default:
                    return errorTexts.ContainsKey(code) ? eErrTypes.Error : eErrTypes.Unknown;
            }
        }

        public void Dispose() {
            register = null;
        }

        private static bool IsBase64(string text) {
            try {
                return Convert.FromBase64String(text).Length > 0;
            } catch (FormatException) {
                return false;
            }
        }

        /// <summary>A register memory that cannot be read or written is a register that does not answer.</summary>
        private static eGRetVal Access(Action action) {
            try {
                action();
                return eGRetVal.ER_OK;
            } catch (IOException) {
                return eGRetVal.CommunicationError;
            } catch (UnauthorizedAccessException) {
                return eGRetVal.CommunicationError;
            }
        }
    }
}
