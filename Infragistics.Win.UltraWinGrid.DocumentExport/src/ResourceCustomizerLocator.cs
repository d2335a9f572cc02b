/*
 * Exposes one shared resource customizer, created during type initialization and reused
 * afterwards.
 */
using Infragistics.Shared;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

internal class ResourceCustomizerLocator
{
	internal static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
}
