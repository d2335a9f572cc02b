/*
 * Process options laid out sequentially for native code. Field order and the OutputOpts union,
 * which is embedded by value, fix every offset. Reordering or removing a field, or growing any
 * option struct inside the union, shifts QuickView and every field after it. The Int32 fields are
 * not enum-typed, so a flag combination such as ENTITY_FILTERS.PROCESS_SOLIDS|PROCESS_SHEETS must
 * be cast to int before it is stored.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace DraveTia {
	public struct ES_ProcessOptions {
	  public Int32 GeometryFilters;
	  public Int32 HiddenEntities;
	  public Int32 ModelNumber;
	  public Int32 Type;
	  public ES_OutputOptions OutputOpts;
	  public Int32 QuickView;
	  public Int32 SewTrimmedSurfacesAsSolid;
	  /// <summary>
	  /// These raw pointers make the struct unsafe. The bytes they address must not move or be
	  /// freed while native code reads them.
	  /// </summary>
	  public unsafe SByte* SearchFolderPaths;
	  public unsafe SByte* VariantToBeProcessed;
	  public Int32 EmptyProductStructure;
	  public Int32 ProductDetails;
	  public Int32 ProcessFeatures;
	  public Int32 SimplifyGeometry;
	  public Int32 LogProcess;
	  public Int32 ProcessSuppressedInstance;
	  public Int32 ProcessLayers;
	  public Int32 ProcessHiddenInstances;
	  public Int32 AppendInputExtnToOuputFileName;
	  public Int32 AttributesFilter;
	  public Int32 MaxThreads;
	  public Int32 ProcessAssemblyFeatures;
	  public Int32 ProcessOverrides;
	  public Int32 StringValueAsUTF8;
	  public Int32 TranslationOptions;
	  public Int32 ExportFilters;
	  public Int32 ProcessSTLColor;
	  public Int32 ProcessTessData;
	  public Int32 ProcessTighterTolerance;
	  public Int32 Option11;
	  public Int32 Option12;
	  public Int32 Option13;
	  public Int32 Option14;
	  public Int32 Option15;
	}
}
