// Replacement of the result, error type and register type enumerations of the register maker's
// library Telbetec.ElcommLib, which cannot be had: only the values that EETcert and CCommLib use.
namespace Telbetec.ElcommLib {
    public enum eGRetVal {
        ER_OK = 0,

        // Errors.
        NotSupportedTable = 1,
        UnknownAllHeaderItems = 2,
        NotSupportedOperation = 3,
        UnsupportedCountry = 4,
        InvalidCashRegisterNumber = 5,
        UnknownCashRegister = 6,
        UnknownConfigKey = 7,
        InvalidConfigValue = 8,
        WrongOrder = 9,
        InvalidRecord = 10,
        InvalidData = 11,
        CommunicationError = 12,

        // Warnings: the call succeeded.
        UnknownSomeHeaderItems = 536875009,
        EmptyHeaderItem = 610291713
    }

    public enum eErrTypes {
        AllOk,
        Warning,
        Error,
        Unknown
    }

    public enum eCashRegisterUID {
        Euro50i,
        Euro150i,
        Euro80B
    }
}
