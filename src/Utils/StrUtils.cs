/*
 * Returns true for a null or empty string, or one that trims to empty.
 */
using System;

namespace Telbetec.Utils
{
	internal static class StrUtils
	{
		public static bool IsNullOrWhiteSpace(string value)
		{
			if (String.IsNullOrEmpty(value))
				return true;
			return String.IsNullOrEmpty(value.Trim());
		}
	}
}
