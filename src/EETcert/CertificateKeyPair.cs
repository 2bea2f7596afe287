/*
 * Loads a certificate file with its key marked exportable and returns the raw certificate bytes,
 * the subject's common name, or the RSA private key re-encoded as DER. GetPrivateKey passes the
 * key to the nested Asn1Key helper. Asn1Key exports the RSA parameters and encodes them as a
 * sequence of integers. It then wraps that body in an outer sequence holding a version, an
 * algorithm header and an octet string. Each nested structure is first written to its own memory
 * stream, so its length is known before the tag and length bytes go to the parent.
 */
namespace Telbetec.EETcert {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    internal sealed class CertificateKeyPair {
        /// <summary>
        /// The loaded certificate, read by every accessor. It is loaded with Exportable so the
        /// private key parameters can be exported later.
        /// </summary>
        private readonly X509Certificate2 data;

        private CertificateKeyPair(X509Certificate2 certificateData) {
            data = certificateData;
        }

        [SuppressMessage("Gendarme.Rules.Exceptions", "DoNotThrowInNonCatchClausesRule", Justification = "The throw in catch is used to change exception type for better filtering when used.")]
        public static CertificateKeyPair Load(string fileName) {
            try {
                // A CryptographicException with the one HResult checked below becomes a
                // MissingPasswordException that wraps the original. Callers can therefore catch it
                // apart from other load failures. Any other exception propagates unchanged.
                return Load(fileName, null);
            } catch (CryptographicException ex) when (ex.GetHResult() == 0x80070056u) {
                throw new MissingPasswordException(ex);
            }
        }

        public static CertificateKeyPair Load(string fileName, string password) {
            // Exportable is required, because ExportParameters(true) in Asn1Key fails on a
            // non-exportable key. The single-argument overload passes a null password through
            // unchanged.
            return new CertificateKeyPair(new X509Certificate2(fileName, password, X509KeyStorageFlags.Exportable));
        }

        public byte[] GetCertificate() {
            return data.RawData;
        }

        public byte[] GetPrivateKey() {
            // A missing key and a key that is not an RSACryptoServiceProvider both raise the same
            // InvalidDataException.
            if (data.PrivateKey == null) {
                throw new InvalidDataException("Soubor neobsahuje soukromý klíč.");
            }

            var key = data.PrivateKey as RSACryptoServiceProvider;
            if (key == null) {
                throw new InvalidDataException("Soubor neobsahuje soukromý klíč.");
            }

            return Asn1Key.GetDerFormatedKey(key);
        }

        public bool HasPrivateKey => data.PrivateKey != null;

        public static string GetIssuedTo(string fileName, string password) {
            // Loads the file again on each call. It takes the text after the first ordinal,
            // case-sensitive "CN=" up to the next comma: a subject "CN=Shop 1, O=Firm" gives "Shop
            // 1". With no comma after it, the rest of the subject is returned.
            string subject = Load(fileName, password).data.Subject;
            int idx = subject.IndexOf("CN=", StringComparison.Ordinal);
            if (idx < 0) {
                throw new InvalidDataException("Missing Common Name");
            }

            subject = subject.Remove(0, idx + 3);
            idx = subject.IndexOf(',');
            return idx < 0
                ? subject
                : subject.Substring(0, idx);
        }

        /// <summary>
        /// Hand-written DER encoder for the RSA private key; tags and lengths are written byte by
        /// byte through BinaryWriter.
        /// </summary>
        private static class Asn1Key {
            private const byte asn1UnsignedIntPrefix = 0x00;
            private const byte asn1Sequence = 0x30;
            private const byte asn1SignedInteger = 0x02;
            private const byte asn1ByteString = 0x04;
            private static readonly byte[] asn1Version = {0x00};
            private static readonly byte[] rsaKeyHeader = {
                0x06,
                0x09,
                0x2a,
                0x86,
                0x48,
                0x86,
                0xf7,
                0x0d,
                0x01,
                0x01,
                0x01,
                0x05,
                0x00
            };

            [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Disposed multiple times, but can not comply to 'do not disposed' warning and 'disposed multiple times' at once")]
            public static byte[] GetDerFormatedKey(RSACryptoServiceProvider csp) {
                if (csp == null) {
                    throw new ArgumentNullException(nameof(csp));
                }
                csp.ExportParameters(true);
                using (var stream = new MemoryStream()) {
                    using (var wr = new BinaryWriter(stream)) {
                        // Outer sequence content: INTEGER version 0, then a sequence whose content
                        // is rsaKeyHeader, then an octet string holding the body from
                        // GetPrivateKeyDerBody.
                        wr.Write(asn1Sequence);
                        int len;
                        byte[] buffer;
                        // The content is written to a second stream first because DER puts the
                        // length before the content. Its measured length is then written to the
                        // outer writer, followed by the copied bytes.
                        using (var stream2 = new MemoryStream(5)) {
                            using (var wr2 = new BinaryWriter(stream2)) {
                                WriteUnsignedInteger(wr2, asn1Version);
                                wr2.Write(asn1Sequence);
                                WriteLength(wr2, rsaKeyHeader.Length);
                                wr2.Write(rsaKeyHeader);
                                wr2.Write(asn1ByteString);
                                var keyDerBody = GetPrivateKeyDerBody(csp);
                                WriteLength(wr2, keyDerBody.Length);
                                wr2.Write(keyDerBody);
                                len = (int)stream2.Length;
                                WriteLength(wr, len);
                                // GetBuffer may hold more than was written, so only the first len
                                // bytes are copied.
                                wr.Write(stream2.GetBuffer(), 0, len);
                            }
                        }
                        wr.Flush();
                        len = (int)stream.Length;
                        stream.SetLength(len);
                        wr.Close();
                        // GetBuffer returns the stream's whole internal array, which can be larger
                        // than the written data. It is returned directly only when the sizes
                        // match; otherwise a trimmed copy is made.
                        buffer = stream.GetBuffer();
                        if (buffer.Length == len) {
                            return buffer;
                        }
                        // trim buffer:
                        var newArray = new byte[len];
                        Array.Copy(buffer, newArray, len);
                        return newArray;
                    }
                }
            }

            [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Disposed multiple times, but can not comply to 'do not disposed' warning and 'disposed multiple times' at once")]
            private static byte[] GetPrivateKeyDerBody(RSACryptoServiceProvider csp) {
                // Only a key with private parts can be encoded, since ExportParameters(true) below
                // needs them.
                if (csp.PublicOnly) {
                    throw new ArgumentException("Soubor neobsahuje soukromý klíč.", nameof(csp));
                }
                var param = csp.ExportParameters(true);
                using (var stream = new MemoryStream()) {
                    using (var wr = new BinaryWriter(stream)) {
                        wr.Write(asn1Sequence);
                        int len;
                        byte[] buffer;
                        using (var stream2 = new MemoryStream()) {
                            using (var wr2 = new BinaryWriter(stream2)) {
                                // Field order: version 0, modulus, public exponent, private
                                // exponent D, primes P and Q, exponents DP and DQ, then InverseQ.
                                // Each field is written as an INTEGER.
                                WriteUnsignedInteger(wr2, asn1Version);
                                WriteUnsignedInteger(wr2, param.Modulus);
                                WriteUnsignedInteger(wr2, param.Exponent);
                                WriteUnsignedInteger(wr2, param.D);
                                WriteUnsignedInteger(wr2, param.P);
                                WriteUnsignedInteger(wr2, param.Q);
                                WriteUnsignedInteger(wr2, param.DP);
                                WriteUnsignedInteger(wr2, param.DQ);
                                WriteUnsignedInteger(wr2, param.InverseQ);
                                len = (int)stream2.Length;
                                WriteLength(wr, len);
                                wr.Write(stream2.GetBuffer(), 0, len);
                            }
                        }
                        wr.Flush();
                        len = (int)stream.Length;
                        stream.SetLength(len);
                        wr.Close();
                        buffer = stream.GetBuffer();
                        if (buffer.Length == len) {
                            return buffer;
                        }
                        // trim buffer:
                        var newArray = new byte[len];
                        Array.Copy(buffer, newArray, len);
                        return newArray;
                    }
                }
            }

            /// <summary>
            /// Writes a DER length. Values below 128 take one byte; larger values take a byte of
            /// 0x80 plus the count of length bytes, then the length big-endian. For example, 300
            /// (0x012C) is written 0x82 0x01 0x2C, and 128 becomes 0x81 0x80.
            /// </summary>
            private static void WriteLength(BinaryWriter stream, int length) {
                if (length < 0) {
                    throw new ArgumentOutOfRangeException(nameof(length), "Neznámá chyba při zpracování souboru se soukromým klíčem.");
                }
                if (length < 128) {
                    stream.Write((byte)length);
                } else {
                    var temp = length;
                    var bytesCount = 0;
                    // Counts the significant bytes by shifting right until nothing is left.
                    while (temp > 0) {
                        temp >>= 8;
                        bytesCount++;
                    }
                    stream.Write((byte)(bytesCount | 0x80));
                    for (var index = bytesCount - 1; index >= 0; index--) {
                        stream.Write((byte)((length >> (8 * index)) & 0xff));
                    }
                }
            }

            /// <summary>
            /// Writes an INTEGER from an unsigned big-endian array that must hold at least one
            /// byte. Leading zero bytes are skipped, but the last byte is always kept, so {0x00}
            /// stays one zero byte. If the first kept byte has its top bit set, 0x00 is prepended
            /// so the value is not read as negative. For example, {0x00, 0x81, 0x05} gives index 1
            /// and is written 02 03 00 81 05.
            /// </summary>
            private static void WriteUnsignedInteger(BinaryWriter stream, byte[] value) {
                stream.Write(asn1SignedInteger);
                var index = 0;
                for (; index < value.Length - 1; index++) { // at least one octet needs to remain (even if zero)
                    if (value[index] != 0) {
                        break;
                    }
                }
                if ((value[index] & 0x80) != 0) {
                    WriteLength(stream, value.Length - index + 1);
                    stream.Write(asn1UnsignedIntPrefix);
                } else {
                    WriteLength(stream, value.Length - index);
                }
                for (var i = index; i < value.Length; i++) {
                    stream.Write(value[i]);
                }
            }
        }
    }
}
