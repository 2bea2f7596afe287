/*
 * Exception thrown by EcrComm when a CCommLib call returns an error. The message is the library's
 * error text, and ErrorCode keeps the original return value so callers can tell failures apart.
 */
namespace Telbetec.EETcert {
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Telbetec.ElcommLib;

    [SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic", Justification = "Not needed")]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable", Justification = "Not needed")]
    [SuppressMessage("Gendarme.Rules.Serialization", "MissingSerializationConstructorRule", Justification = "Not needed")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "Not needed; collision with CA1811")]
    internal sealed class EcrCommunicationException : ApplicationException {
        private readonly eGRetVal errorCode;

        public EcrCommunicationException(string message, eGRetVal result) : base(message) {
            errorCode = result;
        }

        public eGRetVal ErrorCode {
            [DebuggerStepThrough]
            get { return errorCode; }
        }
    }
}
