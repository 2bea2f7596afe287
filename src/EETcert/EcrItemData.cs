/*
 * Builds a header string and a value string as tab-separated columns, one column added to each per
 * Add call, so the two stay aligned by position.
 */
namespace Telbetec.EETcert {
    using System;
    using System.Diagnostics;

    [DebuggerDisplay("EcrItemData[Count]")]
    internal sealed class EcrItemData {
        private int count;
        private string header;
        private string values;

        /// <summary>
        /// An empty or null header throws, but an empty or null value still adds an empty column.
        /// Add("A","x"), Add("B",null), Add("C",true) give Header "A\tB\tC" and Values "x\t\t1".
        /// The first call assigns instead of appending, so neither string starts with a tab.
        /// </summary>
        public void Add(string header, string value) {
            if (string.IsNullOrEmpty(header)) {
                throw new ArgumentNullException(nameof(header));
            }

            if (Count == 0) {
                Header = header;
                Values = value ?? string.Empty;
            } else {
                Header = Header + '\t' + header;
                if (string.IsNullOrEmpty(value)) {
                    Values += '\t';
                } else {
                    Values = Values + '\t' + value;
                }
            }
            Count++;
        }

        /// <summary>
        /// Booleans are stored as "1" or "0".
        /// </summary>
        public void Add(string header, bool value) {
            Add(header, value ? "1" : "0");
        }

        public int Count {
            [DebuggerStepThrough]
            get { return count; }
            [DebuggerStepThrough]
            private set { count = value; }
        }

        public string Header {
            [DebuggerStepThrough]
            get { return header; }
            [DebuggerStepThrough]
            private set { header = value; }
        }

        public string Values {
            [DebuggerStepThrough]
            get { return values; }
            [DebuggerStepThrough]
            private set { values = value; }
        }
    }
}
