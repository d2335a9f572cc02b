/*
 * Holds compile-time constant strings that identify this assembly, its product and description,
 * its build configuration, its resource base name and the design-time assembly it refers to. The
 * names are built by joining a shared private prefix with fixed suffixes.
 */
using System;
using Infragistics.Shared;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.DocumentExport.strings";

	private const string AssemblyPrefix = "Infragistics4";

	/// <summary>
	/// A fully qualified assembly name whose version, culture and public key token must all match
	/// the design assembly for it to load.
	/// </summary>
	public const string Design = AssemblyRef.AssemblyPrefix + ".Win.v23.2.Design, Version=23.2.20232.81, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	internal const string AssemblyName = AssemblyRef.AssemblyPrefix + ".Win.UltraWinGrid.DocumentExport.v23.2";

	internal const string AssemblyProduct = AssemblyRef.AssemblyPrefix + ".Win.UltraWinGrid.DocumentExport";

	internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Document Export class library";

	internal const string Configuration = "Release";

	internal const string ProductTitleSuffix = "";
}
