/*
 * Declares the attribute type, with its name and namespace, that the C# compiler applies to
 * extension methods.
 */
namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
	internal sealed class ExtensionAttribute : Attribute
	{
		public ExtensionAttribute()
		{
		}
	}
}
