namespace Telbetec.EETcert {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Cryptography;

    /// <summary>
    /// The certificate file can only be opened with a password; the original exception is kept as
    /// the inner exception.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic", Justification = "Not needed")]
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable", Justification = "Not needed")]
    [SuppressMessage("Gendarme.Rules.Serialization", "MissingSerializationConstructorRule", Justification = "Not needed")]
    [SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors", Justification = "Not needed; collision with CA1811")]
    internal sealed class MissingPasswordException : ApplicationException {
        public MissingPasswordException(CryptographicException innerException)
            : base(innerException?.Message, innerException) {
        }
    }
}
