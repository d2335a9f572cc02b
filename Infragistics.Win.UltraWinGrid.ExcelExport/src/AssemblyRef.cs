using System;

namespace Infragistics {

	/// <summary>
	/// Private class used to reference the assembly so we can obtain version or FileVersionInfo information from it.
	/// </summary>
	internal class AssemblyRef 
	
	{

		/// <summary>
		/// Resource lookups are built from this base name, so it must match the embedded strings
		/// resource of this assembly, or display texts will not be found.
		/// </summary>
		public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.ExcelExport.strings";

		internal const string AssemblyPrefix = "Infragistics4";
		internal const string DesignAssemblyPrefix = "Infragistics4";
		/// <summary>
		/// This is a full assembly-qualified name, so any change to its version or key must match
		/// the design assembly exactly.
		/// </summary>
		public const string Design = "Infragistics4.Win.v23.2.Design, Version=23.2.20232.81, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		internal const string AssemblyName = "Infragistics4.Win.UltraWinGrid.ExcelExport.v23.2";
		internal const string AssemblyProduct = "Infragistics4.Win.UltraWinGrid.ExcelExport";
		internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Excel Export class library";
		internal const string Configuration = "Release";
		internal const string ProductTitleSuffix = "";
	}
}
