using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;


namespace Infragistics.Shared
{
	internal sealed class AssemblyVersion
	{
		public const string MajorMinor = "12.2";
		public const string Build = "20122";
		public const string Revision = "1006";
		/// <summary>
		/// Typed as one literal rather than built from MajorMinor, Build and Revision, so all four
		/// must be kept in step by hand.
		/// </summary>
		public const string Version = "12.2.20122.1006";

		public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2.";
		public const string CompanyName = "Infragistics Inc.";
		public const string EndCopyrightYear = "2012";
		public const string SatelliteContractVersion = "12.2.0.0";
		public const string Configuration = "Release";

		internal const string PublicKeyToken = "7dd5c3163f2cd0cb";

		private AssemblyVersion()
		{
		}
	}
}
