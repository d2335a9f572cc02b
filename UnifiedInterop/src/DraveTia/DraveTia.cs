
/*
 * Declares the numeric codes and option layouts for a CAD translation API: unit codes, choice
 * enums, bit-flag enums, and plain structs of int, double and pointer fields. Because no field is
 * a managed reference, each struct has a fixed, blittable layout. Flag enums are combined by
 * OR-ing their values, while choice enums take exactly one member.
 */
namespace DraveTia
{
	/// <summary>
	/// Only SOURCE has an explicit value, so the others count up from it: MILLIMETER is 0, INCH 1,
	/// FOOT 24, LIGHT_YEAR 33. Inserting or reordering a member shifts every later code.
	/// </summary>
	public enum Es_FileUnit
	{
		Es_FileUnit_SOURCE = -1,
		Es_FileUnit_MILLIMETER,
		Es_FileUnit_INCH,
		Es_FileUnit_CENTIMETER,
		Es_FileUnit_METER,
		Es_FileUnit_ATTOMETER,
		Es_FileUnit_FEMTOMETER,
		Es_FileUnit_PICOMETER,
		Es_FileUnit_ANGSTROM,
		Es_FileUnit_NANOMETER,
		Es_FileUnit_MICROMETER,
		Es_FileUnit_DECIMETER,
		Es_FileUnit_DECAMETER,
		Es_FileUnit_HECTOMETER,
		Es_FileUnit_KILOMETER,
		Es_FileUnit_MEGAMETER,
		Es_FileUnit_GIGAMETER,
		Es_FileUnit_TERAMETER,
		Es_FileUnit_PETAMETER,
		Es_FileUnit_EXAMETER,
		Es_FileUnit_MICROINCH,
		Es_FileUnit_MILLIINCH,
		Es_FileUnit_THOUSANDTH,
		Es_FileUnit_HUNDREDTH,
		Es_FileUnit_TENTH,
		Es_FileUnit_FOOT,
	Es_FileUnit_YARD,
	Es_FileUnit_ROD,
	Es_FileUnit_POLE,
	Es_FileUnit_CHAIN,
	Es_FileUnit_FURLONG,
	Es_FileUnit_MILE,
	Es_FileUnit_NAUTICAL_MILE,
	Es_FileUnit_ASTRONOMICAL_UNIT,
	Es_FileUnit_LIGHT_YEAR
	};

	/// <summary>
	/// Implicitly numbered 0, 1 and 2.
	/// </summary>
	public enum Es_UnitImpl
	{
		Es_UnitImpl__NOTSET,
		Es_UnitImpl__SET,
		Es_UnitImpl__NOTIMPL
	};
	public struct GLTFOutputOptions
	{
		public int IsGeometryDefnsTobeExported;
		public int IsJSONDataTobeAttached;
		public int VerticesSizeToSplitBinaries;
	};
	public struct IGESOutputOptions
	{
		public int SolidAs;
		public int Units;
		public int TrimOption;
		public int OutputFileStructure;
	};
	public struct JTOutputOptions
	{
		public int processMultiBodyAsAssem;
		public int OutputFileStructure;
		public int Units;
	};
	/// <summary>
	/// Powers of two, so filters combine with OR: VISIBILITY | COLOR gives 6. There is no Flags
	/// attribute, so ToString on a combination prints the number.
	/// </summary>
	public enum OVERRIDE_FILTERS
	{
		PROCESS_OVERRIDES_NONE		= 0,
		PROCESS_ALL_OVERRIDES		= 1,
		PROCESS_VISIBILITY_OVERRIDES = 2,
		PROCESS_COLOR_OVERRIDES		= 4,
		PROCESS_TRANSFORMATION_OVERRIDES = 8,
		PROCESS_FLEXIBILITY_OVERRIDES = 16,
		PROCESS_TRANSPARENCY_OVERRIDES = 32
	};
	/// <summary>
	/// These are alternatives, not bits; ALWAYS_GENERATE (3) equals FROM_FILE |
	/// GENERATE_IF_NOT_AVAILABLE, so OR-ing members gives an ambiguous value.
	/// </summary>
	public enum PROCESS_TESSDATA_OPTIONS
	{
		TESSDATA_FROM_FILE							= 1,
		GENERATE_TESSDATA_IF_NOT_AVAILABLE			= 2,
		ALWAYS_GENERATE_TESSDATA					= 3
	};
	public enum PRODUCTSTRUCTURE_MODE
	{
		PRODSTRUCT_FULL							= 0,
		PRODSTRUCT_SINGLE_LEVEL						= 1,
		PRODSTRUCT_ROOT							= 2
	};
	/// <summary>
	/// Bit flags: BASIC | BBOX | GEOMETRY gives 1 + 4 + 32 = 37.
	/// </summary>
	public enum PRODUCT_DETAILS
	{
		PROD_DETAILS_BASIC							= 1,
		PROD_DETAILS_METADATA						= 2,
		PROD_DETAILS_BBOX							= 4,
		PROD_DETAILS_COMPUTED_BBOX					= 8,
		PROD_DETAILS_PREVIEWIMAGE					= 16,
		PROD_DETAILS_GEOMETRY						= 32,
		PROD_DETAILS_ROOT_PREVIEWIMAGE				= 64,
		PROD_DETAILS_COMPUTED_VOLUME_AND_SURFACEAREA = 128,
		PROD_DETAILS_GEOMETRY_DEFINITIONS     = 256,
		PROD_DETAILS_DRAFTING = 512
	};
	public struct ParasolidOutputOptions
	{
		public int ValidateSolid;
		public int SetInstanceColorToBody;
	};
	public enum  REPAIR_OPTIONS
	{
		REPAIR_OPTION_GEOMETRY						= 1,
		REPAIR_OPTION_FACES							= 2,
		REPAIR_OPTION_BODY							= 4
	};
	/// <summary>
	/// SIMPLIFY_NONE is 0, so OR-ing it into any mask leaves the mask unchanged.
	/// </summary>
	public enum  SIMPLIFY_GEOMETRY
	{
		SIMPLIFY_NONE								= 0,
		SIMPLIFY_FACE								= 1,
		SIMPLIFY_EDGE								= 2,
		REMOVE_REDUNDANT_TOPOLOGY					= 4
	};
	public struct STEPOutputOptions
	{
		public int Units;
		public int OutputFileStructure;
	};
	public struct STLOutputOptions
	{
		public int ExportColorInBinaryFormat;
	};
	/// <summary>
	/// Reading pcEntityType needs an unsafe context; the struct holds only the address, not the
	/// bytes.
	/// </summary>
	public unsafe struct SUMMARY
	{
		public sbyte* pcEntityType;
		public int   nTotal;
	};
	public struct SolidWorksOutputOptions
	{
		public int Units;
		public double CurveChordTolerence;
		public double SurfacePlaneTolerence;
		public int IsTessDataToBeExported;
		public int DisplayQuality;
	};
	public enum TEXT_ALIGNMENT
	{
		ALIGN_LEFT		= 0,
		ALIGN_CENTER	= 1,
		ALIGN_RIGHT		= 2
	};
	/// <summary>
	/// Bit values with gaps, combined with OR.
	/// </summary>
	public enum TRANSLATION_OPTIONS
	{
		TRANSLATE_DO_NOT_SEW                                    = 2,
		SEW_SOLIDS_AS_SINGLE_SHEET                              = 4,
		TRANSLATE_PREFER_KNITTING                               = 8,
		TRANSLATE_SKETCH_AS_SKETCH                              = 128, 
		USE_SUBNODE_OPTION_FOR_JT                               = 2048, 
	};
	public struct UnigraphicsOutputOptions
	{
		public int Units;
		public int processMultiBodyAsAssem;
		public int WriteInstanceProperties;
	};
	public struct V5OutputOptions
	{
		public double CurveChordTolerence;
		public double SurfacePlaneTolerence;
		public int IsTessDataToBeExported;
		public int DisplayQuality;
	};
	/// <summary>
	/// Sequential choice codes from 0 to 5, one per value.
	/// </summary>
	public enum VARIANT_TYPE
	{
		VARIANT_TYPE_NONE = 0,
		VARIANT_TYPE_MODEL = 1,
		VARIANT_TYPE_FAMILYTABLE = 2,
		VARIANT_TYPE_CONFIGURATION = 3,
		VARIANT_TYPE_REFERENCESET = 4,
		VARIANT_TYPE_REPRESENTATION = 5
	};
}
