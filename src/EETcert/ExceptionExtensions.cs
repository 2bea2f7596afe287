/*
 * Reads an exception's HResult by serializing the exception into a SerializationInfo and taking
 * the stored "HResult" entry, cast to uint so it compares with unsigned hex literals.
 */
namespace Telbetec.EETcert {
    using System;
    using System.Runtime.Serialization;

    internal static class ExceptionExtensions {
        public static uint GetHResult(this Exception ex) {
            var info = new SerializationInfo(typeof(Exception), new FormatterConverter());
            ex.GetObjectData(info, default(StreamingContext));
            return (uint)info.GetInt32("HResult");
        }
    }
}
