/*
 * Wraps one CCommLib session with a single cash register and turns its return codes into
 * exceptions or collected warnings. The constructor initializes the library, selects the register,
 * sets the port and connects, in that order. Each checked result goes through IsError.
 * Warning-level codes are recorded with the current ident object and processing continues; other
 * non-OK codes become EcrCommunicationException carrying the library's error text. Each receipt or
 * table operation opens, acts and closes within one call.
 */
namespace Telbetec.EETcert {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Telbetec.ElcommLib;

    [SuppressMessage("Gendarme.Rules.Exceptions", "UseObjectDisposedExceptionRule", Justification = "internal class")]
    internal sealed class EcrComm : IDisposable {
        private readonly CCommLib ecr;
        private readonly WarningCollection warnings;
        /// <summary>
        /// Tag attached to each warning appended after SetWarningIdentObject; null until that is
        /// called.
        /// </summary>
        private object identObject;

        public IWarningCollection Warnings => warnings;

        public EcrComm(string countryCode, eCashRegisterUID ecrId, string port) {
            ecr = new CCommLib();
            warnings = new WarningCollection();

            try {
                var result = ecr.Initialize(countryCode);
                if (IsError(result)) {
                    throw GetError(result);
                }

                result = ecr.SetActiveCashRegister(ecrId);
                if (IsError(result)) {
                    throw GetError(result);
                }

#pragma warning disable CA1062 // Validate arguments of public methods
                result = ecr.SetConfigValue("port", port);
                if (IsError(result)) {
                    throw GetError(result);
                }
#pragma warning restore CA1062 // Validate arguments of public methods

                result = ecr.Connect(string.Empty, string.Empty);
                if (IsError(result)) {
                    throw GetError(result);
                }
            } catch {
                // When a setup step fails, the caller never receives the instance, so the library
                // object is disposed here before rethrowing.
                ecr.Dispose();
                throw;
            }
        }

        private string GetErrorMessage(eGRetVal result) {
            // Asks the library for the text belonging to a return code; used for both exceptions
            // and warnings.
            ecr.GetErrorText(result, out string msg);
            return msg;
        }

        private EcrCommunicationException GetError(eGRetVal result) {
            return new EcrCommunicationException(GetErrorMessage(result), result);
        }

        /// <summary>
        /// Closes any receipt and table before disconnecting, without checking their return codes.
        /// </summary>
        public void Dispose() {
            ecr.CloseReceipt();
            ecr.CloseTable();
            ecr.Disconnect();
            ecr.Dispose();
            GC.SuppressFinalize(this);
        }

        [SuppressMessage("Gendarme.Rules.Smells", "AvoidCodeDuplicatedInSameClassRule", Justification = "false positive")]
        public void SetCertificate(byte[] certificate, byte[] certPrivKey) {
            try {
                var result = ecr.OpenReceipt("CONFIG", "INIT");
                if (IsError(result)) {
                    throw GetError(result);
                }

                // Payload: the certificate and the key, each Base64-encoded, joined by a single
                // tab.
                var data = Convert.ToBase64String(certificate) + '\t' + Convert.ToBase64String(certPrivKey);
                result = ecr.ReceiptCommand("CERTPK", data);
                if (IsError(result)) {
                    throw GetError(result);
                }
            } finally {
                // The receipt is closed on every path, and its return code is not checked.
                ecr.CloseReceipt();
            }
        }

        public void SendData(string name, string header, string data) {
            eGRetVal result;
            try {
                result = ecr.OpenTable(name);
                if (IsError(result)) {
                    throw GetError(result);
                }

                result = ecr.SetHeader(header);
                if (IsError(result)) {
                    throw GetError(result);
                }

                result = ecr.SetRecord("1", data);
                if (IsError(result)) {
                    throw GetError(result);
                }
            } finally {
                // CloseTable's result replaces the last step's result and is checked after the
                // finally block. A close failure therefore throws only when the earlier steps
                // succeeded; if an earlier step threw, that exception propagates instead.
                result = ecr.CloseTable();
            }
            if (IsError(result)) {
                throw GetError(result);
            }
        }

        public string ReadSingleRecord(string name, string header) {
            try {
                var result = ecr.OpenTable(name);
                if (IsError(result)) {
                    throw GetError(result);
                }

                result = ecr.SetHeader(header);
                if (IsError(result)) {
                    throw GetError(result);
                }

                // Reads record "1", the same record number SendData writes.
                result = ecr.GetRecord("1", out string data);
                if (IsError(result)) {
                    throw GetError(result);
                }

                return data;
            } finally {
                // Unlike in SendData, CloseTable's return code is not checked here.
                ecr.CloseTable();
            }
        }

        /// <summary>
        /// Has a side effect: warning-type codes are appended to the collection before false is
        /// returned. Unknown and any unlisted error type count as errors.
        /// </summary>
        private bool IsError(eGRetVal result) {
            switch (ecr.GetErrorType(result)) {
                case eErrTypes.AllOk:
                    return false;

                case eErrTypes.Warning:
                    AppendWarning(result);
                    return false;

                case eErrTypes.Unknown:
                default:
                    return true;
            }
        }

        private void AppendWarning(eGRetVal result) {
            warnings.Append(GetErrorMessage(result), (int)result, identObject);
        }

        /// <summary>
        /// Records a warning with caller-supplied text instead of the library's error text, under
        /// the same ident object.
        /// </summary>
        public void AppendUserWarning(string message, eGRetVal result) {
            warnings.Append(message, (int)result, identObject);
        }

        public void SetWarningIdentObject(object @object) {
            identObject = @object;
        }
    }
}
