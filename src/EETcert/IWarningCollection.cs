/*
 * Defines the read-only view of a warning (message, numeric code, associated object) and an
 * indexable, enumerable collection of such warnings that callers can prune by code.
 */
namespace Telbetec.EETcert
{
	interface IWarningInfo
	{
		string Message{ get ; }
		int Code{ get ; }
		object IdentObj{ get ; }
	}

	interface IWarningCollection : System.Collections.Generic.IEnumerable<IWarningInfo>
	{
		int Count { get; }
		IWarningInfo this[ int index ]{ get ; }
		void RemoveAllByCode(int warningCode) ;
		bool RemoveSpecific(int warningCode, int startIndex, string text) ;
	}
}
