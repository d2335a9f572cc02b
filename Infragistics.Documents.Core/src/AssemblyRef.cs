using System.Diagnostics.CodeAnalysis;
using System.Reflection;

internal class AssemblyRef
{
	internal const string AssemblyPrefix = "Infragistics4";

	/// <summary>
	/// Resource lookups use this name as written; it does not follow AssemblyPrefix.
	/// </summary>
	public const string BaseResourceName = "Infragistics.Documents.Core.strings";


	/// <summary>
	/// The result is "Infragistics4.Documents.Core.v12.2". Its "v12.2" suffix is typed separately, so it
	/// must match AssemblyVersion.MajorMinor by hand.
	/// </summary>
	internal const string  AssemblyName = AssemblyRef.AssemblyPrefix + ".Documents.Core.v12.2";
	internal const string AssemblyProduct = AssemblyRef.AssemblyPrefix + ".Documents.Core";
	internal const string AssemblyDescriptionBase = "Infragistics Document Core class library";
	internal const string Configuration = "Release";
	internal const string ProductTitleSuffix = "";

}
