/*
 * Stores warnings in insertion order in a private list of immutable records. Append adds entries
 * and Clear empties the list. The two removal methods filter the list in place. Callers see only
 * IWarningInfo, through the indexer and the enumerators.
 */
using System.Collections.Generic;
using System.Collections; 

namespace Telbetec.EETcert
{
	internal class WarningCollection :
	 IWarningCollection
	{
		private class WarningInfo : IWarningInfo
		{
			public WarningInfo(string message, int code, object identObj)
			{
				this.Message = message;
				this.Code = code;
				this.IdentObj = identObj;
			}

			public int Code { get; }
			public object IdentObj { get; }
			public string Message { get; }
		}

		private List<WarningInfo> warnings ;
		public WarningCollection()
		{
			warnings = new List<WarningInfo>();
		}

		public IWarningInfo this[int index]
		{
			get 
			{
				return warnings[index] ;
			}
		}

		public int Count
		{
			get
			{
				return warnings.Count ;
			}
		}

		public void Append(string msg, int code, object identObj)
		{
			warnings.Add(new WarningInfo(msg, code, identObj)) ;
		}

		public void Clear()
		{
			warnings.Clear() ;
		}

		public void RemoveAllByCode(int warningCode)
		{
			// The index advances only when nothing is removed, because RemoveAt shifts the next
			// item into slot i; e.g. codes [5,5,7] removing 5 leaves [7].
			for (int i = 0; i < warnings.Count; )
			{
				if (warnings[i].Code == warningCode)
					warnings.RemoveAt(i);
				else
					i++;
			}
		}

		/// <summary>
		/// Entries before startIndex are kept. Returns true if at least one entry whose code
		/// matches and whose message contains text was removed.
		/// </summary>
		public bool RemoveSpecific(int warningCode, int startIndex, string text)
		{
			bool removed = false;
			for (int i = startIndex; i < warnings.Count; )
			{
				if (warnings[i].Code == warningCode && warnings[i].Message.Contains(text))
				{
					warnings.RemoveAt(i);
					removed = true;
				}
				else
					i++;
			}
			return removed;
		}

		/// <summary>
		/// Changing the list while this enumerator is in use makes List's enumerator throw.
		/// </summary>
		public IEnumerator<IWarningInfo> GetEnumerator()
		{
			foreach (WarningInfo warning in warnings)
				yield return warning ;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return warnings.GetEnumerator() ;
		}
	}
}
