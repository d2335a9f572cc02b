/*
 * Declares the types that cross an interop boundary with COM or native code. IViews is a set of
 * setters that push camera and view settings one value or one pointer at a time. Plain structs and
 * integer-backed enums describe materials, node kinds, patterns and PMI annotation data. Nothing
 * here holds state or runs logic, so values travel only by their field layout and enum numbers.
 * The structs nest: PMIPoint carries a PMIPOINTTYPE, the leader and datum structs hold PMIPoint
 * values, and MATERIAL points at two parallel arrays. Many enums put UNKNOWN at zero, but several
 * begin with a real member instead.
 */
using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// This GUID identifies the interface to COM clients; changing it or reordering these methods
    /// breaks callers built against the existing layout.
    /// </summary>
    [Guid("29FCD24C-D69F-4692-ACDF-4F804DC53F51"), ComVisible(true)]
    public interface IViews
    {
        /// <summary>
        /// The scalar and enum-typed setters take their argument by value with no pointer, so the
        /// caller has no buffer to keep alive once the call returns.
        /// </summary>
        void SetViewCategory(VIEWCATEGORY ViewCategory_in);
        void SetViewType(VIEWTYPE ViewType_in);
        /// <summary>
        /// Passed as a short flag rather than bool to keep a fixed two-byte layout across the COM
        /// boundary; nonzero is treated as active.
        /// </summary>
        void SetIsActive(short IsActive_in);
        void SetDisplayMode(DISPLAYMODE DisplayMode_in);
        void SetProjectionType(PROJECTIONTYPE ProjectionType_in);
        /// <summary>
        /// The pointer is read as a direction vector of doubles supplied by the caller; the count
        /// of components is not stated in this signature, so the caller must keep the buffer alive
        /// and large enough until the call returns.
        /// </summary>
        unsafe void SetUpDirection(double* UpDirection_in);
        /// <summary>
        /// From C#, the caller can pin a double[] with a fixed statement or use stackalloc, then
        /// pass the address of its first element. Declaring, implementing or calling any unsafe
        /// member requires compiling with unsafe code enabled.
        /// </summary>
        unsafe void SetHorizontalDirection(double* HorizontalDirection_in);
        unsafe void SetTargetPoint(double* TargetPoint_in);
        /// <summary>
        /// SetZoomFactor and SetFocusDistance take a plain double. An interface declares no checks,
        /// so any limit on zero, negative or non-finite values rests with the implementation.
        /// </summary>
        void SetZoomFactor(double ZoomFactor_in);
        /// <summary>
        /// The interface sets no order among the eye point, target point and view direction
        /// setters. Any dependency between them is up to the implementation, and callers should not
        /// assume one setter updates another.
        /// </summary>
        unsafe void SetEyePoint(double* EyePoint_in);
        /// <summary>
        /// Takes a pointer to the clip plane distances rather than two named values, so the native
        /// side decides how many doubles it reads; the buffer must stay pinned for the duration of
        /// the call.
        /// </summary>
        unsafe void SetClipPlanesDistance(double* ClipPlanesDistance_in);
        /// <summary>
        /// This uses the same pointer calling pattern as the other direction setters. No length
        /// travels with the pointer, so caller and implementation must agree on the component count
        /// outside this signature.
        /// </summary>
        unsafe void SetViewDirection(double* ViewDirection_in);
        void SetFocusDistance(double FocusDistance_in);
        /// <summary>
        /// The angle is interpreted according to fovMode_in, so the same number can mean different
        /// spans depending on the mode.
        /// </summary>
        void SetFieldOfViewAngle(double fovAngle_in, FOVMEASUREMODE fovMode_in);
    }

    /// <summary>
    /// Enum values below cross the interop boundary as integers; new members belong at the end so
    /// existing numbers stay stable.
    /// </summary>
    [ComVisible(true)]
    public enum LINE_THICKNESS
    {
        /// <summary>
        /// Implicit numbering gives NORMAL 1, THICK 2 and THIN 3. The numbers are labels, not an
        /// ordering: THIN is numerically greater than THICK.
        /// </summary>
        UNKNOWN = 0,
        NORMAL,
        THICK,
        THIN
    }

    /// <summary>
    /// Copying a MATERIAL copies the two pointer values, not the arrays they address, so every copy
    /// refers to the same memory. The caller's buffers must outlive every copy that is read. A
    /// default MATERIAL has a null name, a count of zero and two null pointers.
    /// </summary>
    [ComVisible(true)]
    public struct MATERIAL
    {
        public string m_bstrMaterialName;
        /// <summary>
        /// Element count for both pointer fields below; it is the only length information the
        /// receiver gets.
        /// </summary>
        public int m_iMaterialPropertiesCount;
        /// <summary>
        /// Raw pointer to m_iMaterialPropertiesCount entries; the struct does not own or free this
        /// memory, and a count of zero means the pointer is not to be read.
        /// </summary>
        unsafe public MATERIAL_PROPERTY_INFO* m_arrayMaterialProperties;
        /// <summary>
        /// Parallel to m_arrayMaterialProperties: entry i here gives the property kind for entry i
        /// there, so both arrays must hold m_iMaterialPropertiesCount entries in the same order.
        /// </summary>
        unsafe public MATERIAL_PROPERTY* m_arrayPropertyTypes;
    }

    /// <summary>
    /// There are no explicit values, so DENSITY is 0 and MATERIAL_DUMPING_RATIO is 10. A
    /// zero-filled m_arrayPropertyTypes entry therefore reads as DENSITY, and there is no UNKNOWN
    /// member to signal an unset kind.
    /// </summary>
    [ComVisible(true)]
    public enum MATERIAL_PROPERTY
    {
        DENSITY,
        POISSONS_RATIO,
        ELASTIC_MODULUS,
        SHEAR_MODULUS,
        TENSILE_STRENGTH,
        COMPRESSIVE_STRENGTH,
        YIELD_STRENGTH,
        THERMAL_EXPANSION_COEFFICIENT,
        THERMAL_CONDUCTIVITY,
        SPECIFIC_HEAT,
        MATERIAL_DUMPING_RATIO
    }

    /// <summary>
    /// The property value is stored as a string next to m_enumValueType, and the struct has no
    /// numeric field. Any numeric property is therefore carried as text, and the reading side must
    /// parse it.
    /// </summary>
    [ComVisible(true)]
    public struct MATERIAL_PROPERTY_INFO
    {
        public string m_bstrPropertyName;
        public string m_bstrPropertyValue;
        public VALUE_TYPE m_enumValueType;
    }

    [ComVisible(true)]
    public enum NODETYPE
    {
        /// <summary>
        /// FILENODE is explicitly 0 and each later member counts up by one, so a member's number is
        /// its position in this list: ENTITYNODE is 1, DISPLAYNODE is 2 and PMI is 3. Inserting or
        /// removing a member shifts the number of every member after it.
        /// </summary>
        FILENODE = 0,
        ENTITYNODE,
        DISPLAYNODE,
        PMI,
        TESSELATION_FACESET,
        TESSELATION_LINESET,
        TESSELATION_POINTSET,
        POINTCLOUD,
        GROUP,
        FOLDERNODE,
        REFERENCEENTITY_POINT,
        REFERENCEENTITY_AXIS,
        REFERENCEENTITY_PLANE,
        REFERENCEENTITY_COORDSYS,
        FOLDERNODE_SKETCH,
        DRAWINGNODE,
        FOLDERNODE_VIEW,
        FOLDERNODE_PMI,
        PMI_GENERIC_NONSEMANTIC_ENTITY,
        PMI_NOTE,
        PMI_DATUM_TARGET,
        PMI_DATUM_FEATURE,
        PMI_ROUGHNESS_SYMBOL,
        DRAWING_TEXT_DATA,
        DRAWING_SHEET,
        DRAWING_VIEW,
        FEATURENODE,
        /// <summary>
        /// NODETYPE.PMI_COMBINE is 27, while PMIENTITYTYPE.PMI_COMBINE is 15. The two enums share
        /// some names but not numbers, so converting between them by casting gives the wrong
        /// member.
        /// </summary>
        PMI_COMBINE,
        DRAWING_PICTURE,
        DT_ASSEMBLY_FOLDER,
        DT_ES_PART_FOLDER,
        DT_ASM_INSTANCE_FOLDER,
        DT_ASM_ROOT_INSTANCE_FOLDER,
        DT_ASM_DISPLAY_LINE,
        DT_ASM_DISPLAY_LOOP,
        DT_ASM_DISPLAY_FACE,
        DT_ASM_DISPLAY_SOLID,
        DT_ASM_INSTANCE_NODE,
        NODETYPE_ASSEMBLY,
        DT_ES_FAMILYOFPARTS,
        PARTNODE,
        DT_ES_SELECTION_GROUP,
        DT_ES_3DANNOTATION,
        AXISALIGN3D,
        DIMENSIONALDATA,
        PMIALIGN3D,
        PMI_LEADERLINE,
        NT_VECTOR_GROUP,
        NT_LIFNO,
        NT_HEADER,
        NT_LAYERS,
        NT_REFERENCES,
        NT_REFERENCE,
        NT_NOTES,
        NT_GEOMETRY,
        NT_TEXT,
        NT_POINT,
        NT_MESH_PATCHGROUP,
        NT_FEATURES,
        NT_CURVE_GROUP,
        NT_GRID_DATAPOINT_GROUP,
        NT_CUSTOM,
        NT_TESSELATED_GROUP,
        NT_UVLINES_GROUP,
        XMLNODE,
        MEASUREMENTNODE,
        MARKUPNODE,
        VIEW,
        ATTRIBUTE,
        TYPE_FILE_REFERENCE_TO_PART,
        TYPE_FILE_REFERENCE_TO_ASSEMBLY,
        TYPE_PART_BODY,
        TYPE_PART_BODY_INSTANCE,
        TYPE_PART_UNDERIVED_BODY,
        TYPE_ASSEMBLY_REFERENCE_TO_PART,
        TYPE_ASSEMBLY_REFERENCE_TO_ASSEMBLY,
        TYPE_REFFERENCE,
        TYPE_FEATURE,
        INSTANCE,
        TYPE_MESH_CONTAINER,
        TYPE_MESH,
        ANNOTATIONNODE,
        TYPE_ASSOCIATIVE_TEXT,
        TYPE_COMMON_NODE,
        NODETYPE_BASETYPE_FEATREF,
        NODETYPE_BASETYPE_SOLID,
        NODETYPE_BASETYPE_CURVE,
        NODETYPE_BASETYPE_BODY,
        NODETYPE_BASETYPE_DRAWING,
        NODETYPE_BASETYPE_CAMERA,
        NODETYPE_BASETYPE_TASSEMBLY,
        NODETYPE_BASETYPE_SAVEDVIEW,
        NODETYPE_BASETYPE_REFERENCE,
        NODETYPE_BASETYPE_ANNOTATIONSET,
        NODETYPE_HLREP,
        NODETYPE_HLREP_GROUP,
        NODETYPE_GEOMETRIC_VIEW,
        NODETYPE_SAVED_VIEW_3D,
        NODETYPE_SAVED_VIEW_2D,
        NODETYPE_BASETYPE_MODEL,
        NODETYPE_BASETYPE_LAYERSTATE,
        EXCLUDED,
        OCCURRENCE,
        FEATUREDTMS,
        CUTLISTFEATURES,
        CUTLISTGROUPS,
        CUTLISTITEMS,
        CUTLISTINSTANCES,
        CUTLISTPROPERTIES,
        CUTLISTSUBPROPERTIES,
        CUTLISTUPDATEFEATURES,
        /// <summary>
        /// BODY through VERTEX are six consecutive values, 111 to 116. A range test on these
        /// numbers covers exactly these six kinds only while their order here is unchanged.
        /// </summary>
        BODY,
        FACE,
        EDGE,
        LOOP,
        COEDGE,
        VERTEX,
        PARTENTITY,
        DRAWING_ENTITY,
        GDT,
        LINE_OF_SIGHT,
        PARTFID,
        SUPPRESSED,
        COMP_SOLID_BODY,
        COMP_SHEET_BODY,
        COMP_WIREFRAME_BODY,
        COMP_FACETTED_BODY,
        NODETYPE_NURBS,
        NODETYPE_IGES,
        NODETYPE_PDB,
        NODETYPE_FEATURE_ROOT,
        SKETCH,
        DATUM_NODE,
        SURFACE,
        DOCPROPERTY,
        USERPROPERTY,
        LAYER,
        PMIREF,
        INJECTIONPROPERTY,
        APPEARANCE,
        OTHERPROPERTY,
        REFSET,
        FXVPROPERTY,
        TESSELATIONEXT,
        WORKSHEET,
        FLEXBODY,
        SOLID,
        PROPERTYSETMAPNODE,
        SINGLEWIRENODE,
        WIRENODE,
        NAMEDLAYERNODE,
        LAYERGROUPNODE,
        SEGMENTNODE,
        PROPERTYNODE,
        BREPNODE,
        PROPERTYSETNODE,
        SYMBOLNODE,
        IMPORTEDEXTERNBREPNODE,
        SHAPENAMEDLAYERNODE,
        PARTCHILDNODE,
        Siteh,
        Siteh_REF,
        PFACE,
        PARTREF,
        TERMREF,
        PartModel,
        SubassemblyModel,
        Level,
        UG_SKETCH,
        UG_BODIES,
        UG_COMPONENT,
        UG_WAVE_FEATUTRE,
        UG_WAVE_CURVE_FEATUTRE,
        UG_WAVE_REGION_FEATUTRE,
        UG_WAVE_BODY_FEATUTRE,
        UG_WAVE_FACE_FEATUTRE,
        UG_WAVE_EDGE_FEATUTRE,
        UG_WAVE_OBJECT_FEATUTRE,
        UG_WAVE_SKETCH_FEATUTRE,
        UG_WAVE_DATUM_FEATUTRE,
        NT_Joint,
        NT_Weld,
        NT_Fastener,
        REFDISTLINEAR,
        REFNOTE,
        REFDATUMPOINT,
        REFCOORD,
        REFDIMANGLE,
        REFDSTTABLE,
        REFCOORDTABLE,
        COMPONENT,
        SINGLEVERT,
        IDWPROTODRAWINGPART,
        DWGPART,
        SOLIDSURFACEBODY,
        DATUMTAG,
        FACETESSELATION,
        FACETESSELATIONSHARED,
        FACETESSELATIONASSEMBLY,
        MODELEDGES,
        TESSELATIONEDGES,
        SELECTABLE_DATA,
        NT_SHEETBODY,
        NODETYPE_CCEAPPLICATION,
        NODETYPE_GENERICBROWSERFILEITEM,
        NODETYPE_TRACK,
        NODETYPE_CURVE,
        /// <summary>
        /// NODETYPE_INFO is the last member at 207, one less than the 208 members. New kinds
        /// appended after it keep every existing number.
        /// </summary>
        NODETYPE_INFO
    }

    /// <summary>
    /// Not marked ComVisible, unlike its neighbours, so it is not exposed to COM clients through
    /// type library export.
    /// </summary>
    public enum ORIENTATION_TYPE
    {
        /// <summary>
        /// Members run 0 to 5 in declaration order, ending with CYSTOCYS at 5.
        /// </summary>
        UNKNOWN = 0,
        FIXED,
        ROTATIONAL,
        SAMEASINPUT,
        FOLLOWPATTERN,
        CYSTOCYS
    }

    /// <summary>
    /// COLOR takes 0 and OVERRIDE_UNKNOWN comes last at 5, so a zero-filled field means COLOR
    /// rather than unknown. A new property added after OVERRIDE_UNKNOWN leaves it at 5.
    /// </summary>
    [ComVisible(true)]
    public enum OVERRIDE_PROPERTY
    {
        COLOR = 0,
        VISIBILITY,
        TRANSFORMATION_MATRIX,
        TRANSPARENCY,
        ISFLEXIBLE,
        OVERRIDE_UNKNOWN
    }

    /// <summary>
    /// Not ComVisible, like the other pattern enums here.
    /// </summary>
    public enum PATTERN_METHOD
    {
        UNKNOWN = 0,
        VARIATIONAL,
        SIMPLE,
        SINGLE
    }

    /// <summary>
    /// The fourteen choices after UNKNOWN run from 1 to 14, ending with POINTS at 14. In C#, an int
    /// outside 0 to 14 still casts to this type without error but matches no member.
    /// </summary>
    public enum PATTERN_PARAMS_TYPE
    {
        UNKNOWN = 0,
        INSTANCE_COUNT_LENGTH,
        INSTANCE_COUNT_SPACING,
        SPACING_LENGTH,
        INSTANCE_COUNT_UNEQUAL_SPACING,
        INSTANCE_COUNT_TOTALANGLE,
        INSTANCE_COUNT_ANGULARSPACING,
        ANGULARSPACING_TOTALANGLE,
        COMPLETE_CROWN,
        INSTANCE_COUNT_UNEQUAL_ANGULARSPACING,
        CIRCLE_COUNT_CROWN_THICKNESS,
        CIRCLE_COUNT_CIRCLE_SPACING,
        CIRCLE_SPACING_CROWN_THICKNESS,
        LIST,
        POINTS
    }

    /// <summary>
    /// This enum has no ComVisible attribute. Its values run from UNKNOWN 0 to CURVE_DRIVEN 6.
    /// </summary>
    public enum PATTERN_TYPE
    {
        UNKNOWN = 0,
        RECTANGULAR,
        CIRCULAR,
        USER,
        LINEAR,
        SKETCH_DRIVEN,
        CURVE_DRIVEN
    }

    /// <summary>
    /// Like ORIENTATION_TYPE and the pattern enums, this enum carries no ComVisible attribute.
    /// PERCENTAGE is 1 and ABSOLUTE_VALUE is 2.
    /// </summary>
    public enum PHYSICAL_THREAD_CLEARANCE_TYPE
    {
        UNKNOWN = 0,
        PERCENTAGE,
        ABSOLUTE_VALUE
    }

    /// <summary>
    /// CLOUD_POINT is 1, the TESS_ members run 2 to 5 and the PS_ members run 6 to 10. Each group
    /// is a contiguous numeric range only as long as no member is inserted inside it.
    /// </summary>
    [ComVisible(true)]
    public enum PICKDATATYPE
    {
        UNKNOWN = 0,
        CLOUD_POINT,
        TESS_FACE,
        TESS_EDGE,
        TESS_POINT,
        TESS_ENITY,
        PS_FACE,
        PS_EDGE,
        PS_POINT,
        PS_SLD,
        PS_ENITY
    }

    /// <summary>
    /// The first ten members, UNKNOWN through BOTTOM_RIGHT, have the same names and numbers 0 to 9
    /// as in PMIANCHORTYPE. At 10 they part: USER_DEFINED here and MIDDLE_OF_FIRST_LINE_LEFT there,
    /// so a numeric cast between the two enums is correct only for 0 to 9.
    /// </summary>
    [ComVisible(true)]
    public enum PICTUREANCHORTYPE
    {
        UNKNOWN = 0,
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTER,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
        USER_DEFINED
    }

    /// <summary>
    /// This is not a flags enum. TEXT (1) ORed with FRAME (2) gives 3, which is SYMBOL, so the
    /// text-and-frame combination needs its own value, 4.
    /// </summary>
    [ComVisible(true)]
    public enum PMIANCHORELEMENT
    {
        UNKNOWN = 0,
        TEXT,
        FRAME,
        SYMBOL,
        TEXT_AND_FRAME
    }

    /// <summary>
    /// UNKNOWN (0) and NONE (1) are separate values. A zero-filled field reads as unknown, so
    /// stating that there is no anchor line requires setting 1. Many enums below use the same pair.
    /// </summary>
    [ComVisible(true)]
    public enum PMIANCHORLINE
    {
        UNKNOWN = 0,
        NONE,
        TOP,
        CAP,
        BASE,
        BOTTOM
    }

    [ComVisible(true)]
    public enum PMIANCHORTYPE
    {
        UNKNOWN = 0,
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTER,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
        MIDDLE_OF_FIRST_LINE_LEFT,
        MIDDLE_OF_SPECIFIED_LINE_LEFT,
        MIDDLE_OF_SPECIFIED_LINE_CENTER,
        MIDDLE_OF_SPECIFIED_LINE_RIGHT,
        BASE_OF_SPECIFIED_LINE_LEFT,
        BASE_OF_SPECIFIED_LINE_CENTER,
        BASE_OF_SPECIFIED_LINE_RIGHT
    }

    [ComVisible(true)]
    public enum PMIAPPLICATION_ZONE_SYMBOLTYPE
    {
        UNKNOWN = 0,
        NONE,
        ALL_AROUND,
        ALL_AROUND_PARTIAL,
        ALL_OVER,
        ALL_OVER_PARTIAL,
        ALL_ABOUT_WITH_HOR_AXIS_INDICATOR,
        ALL_ABOUT_WITH_VER_AXIS_INDICATOR,
        ALL_ABOUT_PARTIAL_WITH_HOR_AXIS_INDICATOR,
        ALL_ABOUT_PARTIAL_WITH_VER_AXIS_INDICATOR,
        TRILATERAL
    }

    /// <summary>
    /// There is no UNKNOWN member, so a default value reads as UNFILLED. These numbers do not match
    /// PMITERMINATOR_SYMBOLTYPE, where ARROW_UNFILLED is 4 and ARROW_FILLED is 6.
    /// </summary>
    [ComVisible(true)]
    public enum PMIARROWTYPE
    {
        UNFILLED = 0,
        FILLED,
        BLANKED,
        DOUBLE_OPEN,
        PMIARROWTYPE_DOT,
        PMIARROWTYPE_CROSS
    }

    /// <summary>
    /// In a default value, all three anchor enums are UNKNOWN and LineIndex is 0.
    /// </summary>
    [ComVisible(true)]
    public struct PMIAnchorPosition
    {
        public PMIANCHORTYPE enumAnchorType;
        public PMIANCHORELEMENT enumAnchorElement;
        public PMIANCHORLINE enumAnchorLine;
        /// <summary>
        /// Used by the anchor types that refer to a specified line; other anchor types do not read
        /// it.
        /// </summary>
        public int LineIndex;
    }

    /// <summary>
    /// Neither false nor true is 0 or 1: PMIFALSE is 2, PMITRUE is 4, and casting 1 yields UNDEF.
    /// Converting from a bool or a 0/1 int therefore needs an explicit mapping. NO (3) and YES (5)
    /// are separate members, so a test against PMITRUE alone does not match YES.
    /// </summary>
    [ComVisible(true)]
    public enum PMIBOOLTYPE
    {
        UNKNOWN = 0,
        UNDEF,
        PMIFALSE,
        NO,
        PMITRUE,
        YES
    }

    [ComVisible(true)]
    public enum PMIDATUM_TARGETSIZE_TEXTDISPLAY
    {
        UNKNOWN = 0,
        NONE,
        INSIDE,
        OUTSIDE,
        OUTSIDE_ABOVE_RIGHT,
        OUTSIDE_ABOVE_LEFT
    }

    [ComVisible(true)]
    public enum PMIDATUM_TARGETTYPE
    {
        UNKNOWN = 0,
        NONE,
        POINT,
        LINE,
        RECTANGULAR,
        CIRCULAR,
        ANNULAR,
        CYLINDRICAL,
        ARBITRARY,
        AREA
    }

    /// <summary>
    /// Each point carries its own PointType, and nothing here forces the start and end to use the
    /// same space. A default value has null Coordinates in both points and UNKNOWN as the
    /// terminator.
    /// </summary>
    [ComVisible(true)]
    public struct PMIDatumPortionOfDotTerminatedLeader
    {
        public PMIPoint startPoint;
        public PMIPoint endPoint;
        public PMITERMINATOR_SYMBOLTYPE enumTermSym;
    }

    /// <summary>
    /// GENERIC_NON_SEMANTIC is explicitly 0 and the rest count up to PMI_COMBINE at 15. A
    /// zero-filled field therefore reads as the generic entity type, not as an unknown one.
    /// </summary>
    [ComVisible(true)]
    public enum PMIENTITYTYPE
    {
        GENERIC_NON_SEMANTIC = 0,
        PUBLICATION_CATIA,
        STAND_ALONE_LEADER,
        NOTE,
        BALLOON,
        ROUGHNESS_SYMBOL,
        WELD_SYMBOL,
        DATUM_FEATURE,
        DATUM_TARGET,
        GEOMETRIC_TOLERANCE,
        EDGE_CONDITION_SYMBOL,
        DIMENSION_CATIA,
        DIMENSION_CREO,
        DIMENSION_SE,
        DIMENSION_SW,
        PMI_COMBINE
    }

    /// <summary>
    /// Numbering is implicit after UNKNOWN 0, so POLYGON is 31. The PMIFRAMETYPE_ prefixed members
    /// continue the same count, from PMIFRAMETYPE_Box at 32 to PMIFRAMETYPE_Sphere at 48.
    /// </summary>
    [ComVisible(true)]
    public enum PMIFRAMETYPE
    {
        UNKNOWN = 0,
        NONE,
        CIRCLE,
        ELLIPSE,
        TRIANGLE,
        RECTANGLE,
        SQUARE,
        DIAMOND,
        PENTAGON,
        HEXAGON_VERTEX,
        HEXAGON_SIDE,
        FLAG_THREE_SIDED_LEFT,
        FLAG_THREE_SIDED_RIGHT,
        FLAG_FIVE_SIDED_LEFT,
        FLAG_FIVE_SIDED_RIGHT,
        FLAG_BOTH_SIDED,
        OBLONG,
        OBLONG_LEFT,
        OBLONG_RIGHT,
        INSPECTION,
        NOTA,
        STICKING,
        CIRCLE_SCORED,
        RECTANGLE_SCORED,
        SQUARE_CIRCLE,
        PARALLELOGRAM,
        SET,
        FIXED_SUPPORT,
        SYM_PART,
        SYM_SET,
        UNDERLINE,
        POLYGON,
        PMIFRAMETYPE_Box,
        PMIFRAMETYPE_CircleAndHalfCircle,
        PMIFRAMETYPE_Cylinder,
        PMIFRAMETYPE_HalfCircleAndCircle,
        PMIFRAMETYPE_Octagon,
        PMIFRAMETYPE_Star,
        PMIFRAMETYPE_Trapezoid,
        PMIFRAMETYPE_Hole,
        PMIFRAMETYPE_Pyramid,
        PMIFRAMETYPE_RoundedBox,
        PMIFRAMETYPE_RoundedParallelogram,
        PMIFRAMETYPE_RoundedRectangle,
        PMIFRAMETYPE_Slanted,
        PMIFRAMETYPE_SlantedCircle,
        PMIFRAMETYPE_SlantedCircleAndHalfCircle,
        PMIFRAMETYPE_TriangularHole,
        PMIFRAMETYPE_Sphere
    }

    [ComVisible(true)]
    public enum PMIFRAME_DISPLAYTYPE
    {
        UNKNOWN = 0,
        NONE,
        FRAME_ONLY,
        CONTENT_ONLY,
        FRAME_AND_CONTENT,
        BLANK_BOX
    }

    /// <summary>
    /// There is no UNKNOWN member: POLYLINE is 0 and POLYGON is 4, so a default value reads as
    /// POLYLINE.
    /// </summary>
    [ComVisible(true)]
    public enum PMIGRAPHICDATATYPE
    {
        POLYLINE,
        ARC_2D,
        ARROW_2D,
        SYMBOL_2D,
        POLYGON
    }

    [ComVisible(true)]
    public enum PMILEADERTYPE
    {
        UNKNOWN = 0,
        PLAIN,
        DATUM,
        FLAG,
        EXTENSION,
        DOT_TERMINATED
    }

    /// <summary>
    /// Some names repeat from PMIANCHORTYPE, but the numbers differ: TOP_LEFT is 4 here and 1
    /// there, because CLOSEST, LEFT and RIGHT come first. SPECIFIED_ANCHOR_POINT, the last member,
    /// is 31.
    /// </summary>
    [ComVisible(true)]
    public enum PMILEADER_ATTACHPOSITION
    {
        UNKNOWN = 0,
        CLOSEST,
        LEFT,
        RIGHT,
        TOP_LEFT,
        TOP_CENTER,
        TOP_RIGHT,
        MIDDLE_LEFT,
        MIDDLE_CENTER,
        MIDDLE_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_CENTER,
        BOTTOM_RIGHT,
        MIDDLE_OF_TOP_LINE_LEFT,
        MIDDLE_OF_TOP_LINE_RIGHT,
        MIDDLE_OF_BOTTOM_LINE_LEFT,
        MIDDLE_OF_BOTTOM_LINE_RIGHT,
        MIDDLE_OF_SPECIFIED_LINE_LEFT,
        MIDDLE_OF_SPECIFIED_LINE_RIGHT,
        BELOW_TOP_LINE_LEFT,
        BELOW_TOP_LINE_RIGHT,
        BELOW_BOTTOM_LINE_LEFT,
        BELOW_BOTTOM_LINE_RIGHT,
        BELOW_BOTTOM_LINE_CLOSEST_SIDE,
        TOP_CLOSEST_SIDE,
        MIDDLE_CLOSEST_SIDE,
        BOTTOM_CLOSEST_SIDE,
        MIDDLE_OF_FIRST_FRAME_LEFT,
        MIDDLE_OF_FIRST_FRAME_RIGHT,
        MIDDLE_OF_FIRST_CELL_LEFT_OF_FRAME,
        MIDDLE_OF_FIRST_CELL_RIGHT_OF_FRAME,
        SPECIFIED_ANCHOR_POINT
    }

    [ComVisible(true)]
    public enum PMILEADER_UNDERLINE
    {
        UNKNOWN = 0,
        NO,
        ATTACHED_LINE,
        ATTACHED_LINE_EXT_MAX,
        ALL_LINES,
        ALL_LINES_EXT_MAX
    }

    [ComVisible(true)]
    public enum PMILIMITTYPE
    {
        UNKNOWN = 0,
        UPPER_LOWER_TWO_LINES,
        LOWER_UPPER_TWO_LINES,
        UPPER_LOWER_ONE_LINE,
        LOWER_UPPER_ONE_LINE
    }

    /// <summary>
    /// LINE_STYLE_UNKNOWN fills the zero slot, so a default value reads as unknown.
    /// PMILINETYPE_DIMENSION, the last member, is 20.
    /// </summary>
    [ComVisible(true)]
    public enum PMILINETYPE
    {
        LINE_STYLE_UNKNOWN = 0,
        LINE_STYLE_CUSTOM,
        LINE_SOLID,
        LINE_DASH,
        LINE_PHANTOM,
        LINE_CENTERLINE,
        LINE_CHAIN,
        LINE_DOT,
        LINE_STITCH,
        LINE_DASH_DOT,
        LINE_DASH_DOT_DOT,
        LINE_DASH_DASH_DOT,
        LINE_CHAIN_THICK_THIN,
        LINE_DASH_LONG,
        LINE_DOUBLE_CHAIN,
        LINE_AXIS_JIS,
        LINE_SMALL_DOT,
        LINE_END_GAP,
        LINE_NIAHC,
        PMILINETYPE_LEADER,
        PMILINETYPE_DIMENSION
    }

    /// <summary>
    /// In a default value, Gap and Overrun are 0 and RefPoints is null. Readers must check for null
    /// before indexing, and each point in the array carries its own PointType.
    /// </summary>
    [ComVisible(true)]
    public struct PMILeaderExtensionLine
    {
        public double Gap;
        public double Overrun;
        /// <summary>
        /// Reference points for the extension line; Gap and Overrun are lengths applied at its
        /// ends, in the same units as the coordinates.
        /// </summary>
        public PMIPoint[] RefPoints;
    }

    [ComVisible(true)]
    public struct PMILeaderPlacement
    {
        public PMILEADER_ATTACHPOSITION enumAttachPosition;
        public PMILEADER_UNDERLINE enumUnderLineType;
        /// <summary>
        /// Only meaningful with SPECIFIED_ANCHOR_POINT as the attach position.
        /// </summary>
        public int FrameAnchorPointNumber;
        /// <summary>
        /// Because this field uses the six-valued PMIBOOLTYPE, a default placement reports UNKNOWN
        /// (0) rather than PMIFALSE (2).
        /// </summary>
        public PMIBOOLTYPE StandardBehaviourStatus;
        /// <summary>
        /// Read by the attach positions that name a specified line, like LineIndex in
        /// PMIAnchorPosition.
        /// </summary>
        public int LineIndex;
    }

    [ComVisible(true)]
    public enum PMINONTEXTDATATYPE
    {
        UNKNOWN = 0,
        FRAME,
        LEADER
    }

    /// <summary>
    /// SIMPLE_NOTE is explicitly 0 and there is no UNKNOWN member, so a default value reads as a
    /// simple note.
    /// </summary>
    [ComVisible(true)]
    public enum PMINOTESUBTYPE
    {
        SIMPLE_NOTE = 0,
        FLAG_NOTE,
        COORDINATE_NOTE,
        FEATURE_NOTE
    }

    /// <summary>
    /// LEFT (2) ORed with RIGHT (3) is 3, which is RIGHT itself, so the combination needs its own
    /// value: LEFT_RIGHT is 4.
    /// </summary>
    [ComVisible(true)]
    public enum PMIPARENTHESIS_TYPE
    {
        UNKNOWN = 0,
        NONE,
        LEFT,
        RIGHT,
        LEFT_RIGHT
    }

    /// <summary>
    /// The number is not the dimension count: TWO is 0 and THREE is 1. Casting the int 3 to this
    /// type gives no named member.
    /// </summary>
    [ComVisible(true)]
    public enum PMIPOINTDIMENSION
    {
        TWO = 0,
        THREE
    }

    [ComVisible(true)]
    public enum PMIPOINTTYPE
    {
        UNKNOWN = 0,
        MODEL_SPACE_3D,
        VIEW_PLANE_2D,
        SCREEN_2D,
        /// <summary>
        /// The explicit 5 leaves 4 unused, so SURF_PARAM_SPACE_2D is 5 and CURVE_PARAM_SPACE_1D is
        /// 6; the native side is matched on these numbers, not on names.
        /// </summary>
        SURF_PARAM_SPACE_2D = 5,
        CURVE_PARAM_SPACE_1D
    }

    [ComVisible(true)]
    public enum PMIPOLYLINEARC2DTYPE
    {
        CIRCULAR = 0,
        ELLIPTIC
    }

    /// <summary>
    /// There are no explicit values, so GENERAL_LINE is 0 and TEXT_STRING is 9, and a default value
    /// reads as GENERAL_LINE.
    /// </summary>
    [ComVisible(true)]
    public enum PMIPOLYLINEPRIMITIVETYPE
    {
        GENERAL_LINE,
        GENERAL_ARROW,
        GENERAL_CIRCLE,
        GENERAL_ARC,
        EXTENDED_LINE_1,
        EXTENDED_LINE_2,
        EXTENDED_ARC,
        EXTENDED_CIRCLE,
        TEXT_LINE,
        TEXT_STRING
    }

    [ComVisible(true)]
    public enum PMIPOLYLINETYPE
    {
        STRIP = 0,
        LOOP,
        MULTILINE,
        RECTANGLE,
        POLYGON
    }

    /// <summary>
    /// All three arrays are managed, with no fixed length declared. In a default plane they are
    /// null and zShift is 0, so readers must check for null and length before indexing.
    /// </summary>
    [ComVisible(true)]
    public struct PMIPlane
    {
        public double[] location;
        public double[] xAxis;
        public double[] yAxis;
        /// <summary>
        /// Offset along the plane normal, which is the cross product of xAxis and yAxis; the axis
        /// arrays should hold three components each.
        /// </summary>
        public double zShift;
    }

    /// <summary>
    /// In a default point, PointType is UNKNOWN and Coordinates is null.
    /// </summary>
    [ComVisible(true)]
    public struct PMIPoint
    {
        public PMIPOINTTYPE PointType;
        /// <summary>
        /// Length depends on PointType: a 1D curve parameter, a 2D view, screen or surface
        /// parameter, or a 3D model-space point.
        /// </summary>
        public double[] Coordinates;
    }

    /// <summary>
    /// Implicit numbering runs from VALUE 1 to PMIROUGHNESS_ATTRIBUTE_STYLE_SPACING 33. VALUE (1),
    /// VALUE_1 (2), VALUE_2 (3) and VALUES (4) are four distinct keys.
    /// </summary>
    [ComVisible(true)]
    public enum PMIROUGHNESS_ATTRIBUTE
    {
        UNKNOWN = 0,
        VALUE,
        VALUE_1,
        VALUE_2,
        VALUES,
        MACHINING_ALLOWANCE,
        MANUFACTURING_METHOD,
        LAY_SYMBOL_TYPE,
        SAMPLING_LENGTH,
        CUTOFF,
        OTHER_ROUGHNESS_VALUES,
        ROUGHNESS_SPACING,
        TEXTURE_REQUIREMENTS,
        TEXTURE_REQUIREMENT_1,
        TEXTURE_REQUIREMENT_2,
        TEXTURE_REQUIREMENT_3,
        WAVINESS,
        WAVINESS_HEIGHT,
        WAVINESS_SPACE,
        SECONDARY_ROUGHNESS,
        TERTIARY_ROUGHNESS,
        MACHINING_ALLOWANCE_TOL_TYPE,
        MACHINING_ALLOWANCE_LIMIT_TYPE,
        MACHINING_ALLOWANCE_TOL,
        DESIGNATION,
        PMIROUGHNESS_ATTRIBUTE_TEXT,
        PMIROUGHNESS_ATTRIBUTE_ROUGHNESSSTATUS,
        PMIROUGHNESS_ATTRIBUTE_PRODUCT_VALUE,
        PMIROUGHNESS_ATTRIBUTE_LIMIT,
        PMIROUGHNESS_ATTRIBUTE_PROCESS,
        PMIROUGHNESS_ATTRIBUTE_STYLE_PEAK,
        PMIROUGHNESS_ATTRIBUTE_STYLE_VALLEY,
        PMIROUGHNESS_ATTRIBUTE_STYLE_MEAN,
        PMIROUGHNESS_ATTRIBUTE_STYLE_SPACING
    }

    [ComVisible(true)]
    public enum PMIROUGHNESS_LAYSYMBOL
    {
        UNKNOWN = 0,
        NONE,
        PERPENDICULAR,
        PARALLEL,
        PARALLEL_VERTICAL,
        PARALLEL_HORIZONTAL,
        CROSSED,
        CIRCULAR,
        RADIAL,
        PARTICULATE,
        MULTI_DIRECTIONAL
    }

    [ComVisible(true)]
    public enum PMIROUGHNESS_SYMBOL
    {
        UNKNOWN = 0,
        BASIC,
        BASIC_HORIZONTAL,
        MACHINED,
        MACHINED_HORIZONTAL,
        NO_MATERIAL_REMOVAL,
        NO_MATERIAL_REMOVAL_HORIZONTAL,
        BASIC_JIS,
        MACHINED_JIS,
        NO_MATERIAL_REMOVAL_JIS
    }

    [ComVisible(true)]
    public enum PMISYMBOLTYPE
    {
        /// <summary>
        /// UNKNOWN and NONE are negative so that CROSS starts at zero; inserting a member before
        /// CROSS would renumber every symbol after it.
        /// </summary>
        UNKNOWN = -2,
        NONE = -1,
        /// <summary>
        /// A zero-filled field therefore reads as CROSS, not as UNKNOWN or NONE. Code relying on
        /// defaults must set UNKNOWN (-2) explicitly, and PMISYMBOLTYPE_USERDEFINE ends the list at
        /// 37.
        /// </summary>
        CROSS,
        PLUS,
        CONCENTRIC,
        COINCIDENT,
        FULL_CIRCLE,
        FULL_CIRCLE_BIG,
        UNFILLED_CIRCLE,
        BLANKED_CIRCLE,
        FILLED_CIRCLE,
        CROSSED_CIRCLE,
        FULL_SQUARE,
        FULL_SQUARE_BIG,
        BLANKED_SQUARE,
        FILLED_SQUARE,
        BLANKED_TRIANGLE,
        FILLED_TRIANGLE,
        STAR,
        DOT,
        DOT_SMALL,
        ARROW_45_DEG,
        ARROW_225_DEG,
        MANIPULATOR_SQUARE,
        MANIPULATOR_DIAMOND,
        MANIPULATOR_CIRCLE,
        MANIPULATOR_TRIANGLE,
        WAVE,
        TRIANGLE,
        ARROW_OPEN,
        ARROW_UNFILLED,
        ARROW_BLANKED,
        ARROW_FILLED,
        ARROW_DOUBLE_OPEN,
        ARROW_DOUBLE_FILLED,
        DIMENSION_ORIGIN,
        INTEGRAL,
        DOT_BLANKED,
        DOT_FILLED,
        PMISYMBOLTYPE_USERDEFINE
    }

    [ComVisible(true)]
    public enum PMITAPER_SYMBOLTYPE
    {
        UNKNOWN = 0,
        NONE,
        LEFT,
        RIGHT
    }

    /// <summary>
    /// Numbering is implicit from UNKNOWN 0 to THICK_LINE 45. Shared names do not share numbers
    /// with other enums: CROSS is 35 here but 0 in PMISYMBOLTYPE.
    /// </summary>
    [ComVisible(true)]
    public enum PMITERMINATOR_SYMBOLTYPE
    {
        UNKNOWN = 0,
        NONE,
        ARROW_OPEN,
        ARROW_OPEN_WIDE,
        ARROW_UNFILLED,
        ARROW_BLANKED,
        ARROW_FILLED,
        ARROW_DOUBLE_OPEN,
        ARROW_DOUBLE_UNFILLED,
        ARROW_DOUBLE_BLANKED,
        ARROW_DOUBLE_FILLED,
        ARROW_TOP_OPEN,
        ARROW_TOP_UNFILLED,
        ARROW_TOP_FILLED,
        ARROW_BOTTOM_OPEN,
        ARROW_BOTTOM_UNFILLED,
        ARROW_BOTTOM_FILLED,
        ARROW_FLARED,
        ARROW_FLARED_TOP,
        ARROW_FLARED_BOTTOM,
        CIRCLE_UNFILLED,
        CIRCLE_BLANKED,
        CIRCLE_FILLED,
        CIRCLE_CROSSED,
        SQUARE_UNFILLED,
        SQUARE_BLANKED,
        SQUARE_FILLED,
        TRIANGLE_UNFILLED,
        TRIANGLE_BLANKED,
        TRIANGLE_FILLED,
        TRIANGLE_45_UNFILLED,
        TRIANGLE_45_BLANKED,
        TRIANGLE_45_FILLED,
        DOT_BLANKED,
        DOT_FILLED,
        CROSS,
        PLUS,
        WAVE,
        INTEGRAL,
        SLASH,
        BACK_SLASH,
        TARGET,
        CROSS_ARROW_OPEN,
        CROSS_ARROW_UNFILLED,
        CROSS_ARROW_FILLED,
        THICK_LINE
    }

    [ComVisible(true)]
    public enum PMITEXTPATH_DIRECTION
    {
        UNKNOWN = 0,
        LEFT,
        RIGHT,
        UP,
        DOWN
    }

    [ComVisible(true)]
    public enum PMITEXTSIZE_UNIT
    {
        UNKNOWN = 0,
        MODEL,
        POINT,
        RATIO_OF_SCREEN_SIZE
    }

    /// <summary>
    /// This enum is not declared with Flags. LEFT 1 and RIGHT 2 happen to OR to LEFT_RIGHT 3, but
    /// CENTER is 4, so the values should be compared as whole members.
    /// </summary>
    [ComVisible(true)]
    public enum PMITEXT_HOR_JUSTIFICATION
    {
        UNKNOWN = 0,
        LEFT,
        RIGHT,
        LEFT_RIGHT,
        CENTER
    }

    [ComVisible(true)]
    public enum PMITEXT_LINE_SPACING
    {
        UNKNOWN = 0,
        BOTTOM_TO_TOP,
        BASE_TO_CAP,
        BASE_TO_BASE
    }

    [ComVisible(true)]
    public enum PMITEXT_MIRRORING
    {
        UNKNOWN = 0,
        NONE,
        HORIZONTAL,
        VERTICAL,
        HORIZONTAL_VERTICAL
    }

    [ComVisible(true)]
    public enum PMITEXT_VER_JUSTIFICATION
    {
        UNKNOWN = 0,
        TOP,
        MIDDLE,
        BOTTOM
    }

    /// <summary>
    /// Implicit numbering runs from NOMINAL 1 to SINGLE_LIMIT_MAX 15. LIMIT (8), SINGLE_LIMIT_MIN
    /// (14) and SINGLE_LIMIT_MAX (15) are separate members.
    /// </summary>
    [ComVisible(true)]
    public enum PMITOLERANCETYPE
    {
        UNKNOWN = 0,
        NOMINAL,
        UNILATERAL_PLUS,
        UNILATERAL_PLUS_2,
        UNILATERAL_MINUS,
        UNILATERAL_MINUS_2,
        BILATERAL,
        EQUAL_BILATERAL,
        LIMIT,
        FIT,
        FIT_WITH_TOLERANCE,
        FIT_WITH_LIMITS,
        FIT_TOLERANCE_ONLY,
        BASIC,
        SINGLE_LIMIT_MIN,
        SINGLE_LIMIT_MAX
    }
}
