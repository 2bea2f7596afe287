/*
 * Keeps text messages in the order they were appended, and the IMsgList interface exposes only the
 * count, indexed reads and enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Telbetec.EETcert {
    class MsgList : IMsgList {
        private List<string> messages;
        public MsgList() {
            messages = new List<string>();
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the underlying
        /// list.
        /// </summary>
        public string this[int index] { get { return messages[index]; } }
        public int Count { get { return messages.Count; } }

        public void Append(string msg) {
            messages.Add(msg);
        }
        public void Clear() {
            messages.Clear();
        }

        /// <summary>
        /// Calling Append or Clear while this enumeration is running makes the next step throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<string> GetEnumerator() {
            return messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return messages.GetEnumerator();
        }

    }

    interface IMsgList : IEnumerable<string> {
        int Count { get; }
        String this[int index] { get; }
    }
}
