/*
 * Overlays eleven per-format option structs at offset 0, so the union is as large as its largest
 * member and every write reuses the same bytes. Only the member last written holds meaningful
 * data. For example, setting ACISOptions.Units also sets C4Options.OutFileType, because both are
 * the Int32 at offset 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;

namespace DraveTia {
	[StructLayout(LayoutKind.Explicit, Pack=16)]
	public struct ES_OutputOptions {
	  [FieldOffset(0)]
	  public ParasolidOutputOptions PSOptions;
	  [FieldOffset(0)]
	  public UnigraphicsOutputOptions UGOptions;
	  [FieldOffset(0)]
	  public CATIAV4OutputOptions C4Options;
	  [FieldOffset(0)]
	  public IGESOutputOptions IGSOptions;
	  [FieldOffset(0)]
	  public STEPOutputOptions STPOptions;
	  [FieldOffset(0)]
	  public JTOutputOptions JTOptions;
	  [FieldOffset(0)]
	  public SolidWorksOutputOptions SWOptions;
	  [FieldOffset(0)]
	  public STLOutputOptions STLOptions;
	  [FieldOffset(0)]
	  public V5OutputOptions V5Options;
	  [FieldOffset(0)]
	  public GLTFOutputOptions GLTFOptions;
	  [FieldOffset(0)]
	  public ACISOutputOptions ACISOptions;
	}
}
