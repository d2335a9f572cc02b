/*
 * Holds one ResourceCustomizer instance, created during type initialization and shared through a
 * static field.
 */
using Infragistics.Shared;

namespace Infragistics
{
	//=======================================================================================================
	//	ResourceCustomizerLocator
	//=======================================================================================================
	//	
	internal class ResourceCustomizerLocator
	{
		/// <summary>
		/// Readonly, so the reference can't be replaced once set; every reader gets this same
		/// instance.
		/// </summary>
		internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
	}
}
