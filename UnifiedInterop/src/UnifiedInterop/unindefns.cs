using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace UnifiedInterop
{
    /// <summary>
    /// Enumerator Dimensions Types.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_DIMENSION_TYPE
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order. Values cross the COM boundary
        /// as integers, so inserting or reordering members shifts every later value. New kinds
        /// belong at the end.
        /// </summary>
        DRARINIX_DIMENSION_NONE,
        DRARINIX_DIMENSION_LINEAR,
        DRARINIX_DIMENSION_ARC,
        DRARINIX_DIMENSION_DISTANCE,
        DRARINIX_DIMENSION_DISTANCE_OFFSET,
        DRARINIX_DIMENSION_LINEAR_CURVILINEAR,
        DRARINIX_DIMENSION_RADIUS,
        DRARINIX_DIMENSION_RADIUS_TANGENT,
        DRARINIX_DIMENSION_RADIUS_CYLINDER,
        DRARINIX_DIMENSION_RADIUS_EDGE,
        DRARINIX_DIMENSION_DIAMETER,
        DRARINIX_DIMENSION_DIAMETER_TANGENT,
        DRARINIX_DIMENSION_DIAMETER_CYLINDER,
        DRARINIX_DIMENSION_EDGE,
        DRARINIX_DIMENSION_CONE,
        DRARINIX_DIMENSION_CHAMFER,
        DRARINIX_DIMENSION_SLOPE,
        DRARINIX_DIMENSION_LENGTH_CIRCULAR,
        DRARINIX_DIMENSION_RADIUS_FILLET,
        DRARINIX_DIMENSION_DIAMETER_TORUS,
        DRARINIX_DIMENSION_RADIUS_TORUS,
        DRARINIX_DIMENSION_DISTANCE_MIN,
        DRARINIX_DIMENSION_DRAW_ANGLE_ARC,
        DRARINIX_DIMENSION_DRAW_LENGTH_CIRCULAR,
        DRARINIX_DIMENSION_DRAW_FILLET
    }

    /// <summary>
    /// Tail position is a property of the leader.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_LEADERTAIL_POSIOTION
    {
        /// <summary>
        /// The NONE/AUTOMATIC values come first, followed by a 3x3 grid of positions in
        /// horizontal-major order (left, middle, right), each split into top, middle, bottom. Any
        /// code deriving a position arithmetically depends on this order.
        /// </summary>
        CCELEADERTAIL_NONE,
        CCELEADERTAIL_AUTOMATIC,
        CCELEADERTAIL_LEFTTOP,
        CCELEADERTAIL_LEFTMIDDLE,
        CCELEADERTAIL_LEFTBOTTOM,
        CCELEADERTAIL_MIDDLETOP,
        CCELEADERTAIL_MIDDLEMIDDLE,
        CCELEADERTAIL_MIDDLEBOTTOM,
        CCELEADERTAIL_RIGHTTOP,
        CCELEADERTAIL_RIGHTMIDDLE,
        CCELEADERTAIL_RIGHTBOTTOM
    }

    /// <summary>
    /// Enumerator Calling standard.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_PMI_STANDARD
    {
        /// <summary>
        /// NOTSET is 0, so a default-initialised field reads as no standard chosen.
        /// </summary>
        DRARINIX_PMI_STANDARD_NOTSET,
        DRARINIX_PMI_STANDARD_ISO,
        DRARINIX_PMI_STANDARD_ANSI,
        DRARINIX_PMI_STANDARD_JIS
    }

    /// <summary>
    /// Struct containing a number of points and a pointer to their coordinates
    /// </summary>
    [ComVisible(true)]
    public struct DRARINIX_Point
    {
        /// <summary>
        /// DRARINIXNoPoints is an element count, independent of the pointer. Readers of DRARINIXPointData
        /// must not step past the buffer that DRARINIXNoPoints and the coordinate layout describe.
        /// </summary>
        public Int32 DRARINIXNoPoints;    // this variable is for number of points
        /// <summary>
        /// This is an unmanaged pointer with no length or lifetime of its own. Whoever fills the
        /// struct owns the buffer, and it must stay valid while any reader dereferences it. Reading
        /// it requires an unsafe context.
        /// </summary>
        public unsafe double* DRARINIXPointData; // pointer to the point data
    }

    /// <summary>
    /// Enumerator ROUGHNESS SURFACE LAY SYMBOLS.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL
    {
        /// <summary>
        /// Values are implicit from 0. USERDEFINED stays last so that the predefined lay symbols
        /// keep their numbers.
        /// </summary>
        DRARINIX_ROUGHNESS_SURFACELAY_NONE,
        DRARINIX_ROUGHNESS_SURFACELAY_PARALLEL,
        DRARINIX_ROUGHNESS_SURFACELAY_PERPENDICULAR,
        DRARINIX_ROUGHNESS_SURFACELAY_CROSS,
        DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_M,
        DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_C,
        DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_P,
        DRARINIX_ROUGHNESS_SURFACELAY_SYMBOL_R,
        DRARINIX_ROUGHNESS_SURFACELAY_USERDEFINED
    }

    /// <summary>
    /// Enumerator ROUGHNESS SYMBOLS.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_ROUGHNESS_SYMBOL
    {
        /// <summary>
        /// Values are implicit from 0. Variants are grouped by base symbol, and each group's order
        /// (plain, modified, modified all-round, all-round) is part of the numbering seen over COM.
        /// </summary>
        DRARINIX_ROUGHNESS_NONE,
        DRARINIX_ROUGHNESS_BASIC,
        DRARINIX_ROUGHNESS_MOD,
        DRARINIX_ROUGHNESS_MOD_ALLROUND,
        DRARINIX_ROUGHNESS_ALLROUND,
        DRARINIX_ROUGHNESS_MAT_REMOVAL_REQUIRED,
        DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_REQUIRED,
        DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_REQUIRED_ALLROUND,
        DRARINIX_ROUGHNESS_MAT_REMOVAL_REQUIRED_ALLROUND,
        DRARINIX_ROUGHNESS_MAT_REMOVAL_NOTREQUIRED,
        DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_NOTREQUIRED,
        DRARINIX_ROUGHNESS_MOD_MAT_REMOVAL_NOTREQUIRED_ALLROUND,
        DRARINIX_ROUGHNESS_MAT_REMOVAL_NOTREQUIRED_ALLROUND
    }

    /// <summary>
    /// Direction of the tail.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_TAIL_DIRECTION
    {
        DRARINIX_TAIL_NONE,
        DRARINIX_TAIL_TEXT_DIRECTION,
        DRARINIX_TAIL_OPPTEXT_DIRECTION,
    };

    /// <summary>
    /// Tail Length Type.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_TAIL_TYPE
    {
        DRARINIX_TAIL_TYPE_NONE,
        DRARINIX_TAIL_UNTILTEXT,
        DRARINIX_TAIL_FIXEDLENGTH,
    };

    /// <summary>
    /// Values are implicit from 0 in declaration order. The RES1 to RES4 members are last, so new
    /// tolerance kinds would go after them to keep existing numbers stable.
    /// </summary>
    [ComVisible(true)]
    public enum DRARINIX_TOLERENCE_TYPE
    {
        DRARINIX_TOLERENCE_NONE,
        DRARINIX_TOLERENCE_NUM2,
        DRARINIX_TOLERENCE_ANS_NUM2,
        DRARINIX_TOLERENCE_DIN_NUM2,
        DRARINIX_TOLERENCE_SGL_NUM2,
        DRARINIX_TOLERENCE_INC_NUM2,
        DRARINIX_TOLERENCE_ALP1,
        DRARINIX_TOLERENCE_ALP2,
        DRARINIX_TOLERENCE_ALP3,
        DRARINIX_TOLERENCE_0_7,
        DRARINIX_TOLERENCE_1_0,
        DRARINIX_TOLERENCE_ISO_NUM,
        DRARINIX_TOLERENCE_ISO_ALPH1,
        DRARINIX_TOLERENCE_ISO_ALPH2,
        DRARINIX_TOLERENCE_CPL_FLA1,
        DRARINIX_TOLERENCE_CPL_FLA3,
        DRARINIX_TOLERENCE_CPL_50A1,
        DRARINIX_TOLERENCE_CPL_50A3,
        DRARINIX_TOLERENCE_CPL_75A1,
        DRARINIX_TOLERENCE_CPL_75A3,
        DRARINIX_TOLERENCE_MTL_A1N2,
        DRARINIX_TOLERENCE_ISO_COMB,
        DRARINIX_TOLERENCE_RES1,
        DRARINIX_TOLERENCE_RES2,
        DRARINIX_TOLERENCE_RES3,
        DRARINIX_TOLERENCE_RES4,
        DRARINIX_TOLERENCE_TYPE_SYMMETRIC,
        DRARINIX_TOLERENCE_TYPE_PLUSMINUSSYMMETRIC,
        DRARINIX_TOLERENCE_TYPE_NEGATIVEPOSITIVEASYMMETRIC,
        DRARINIX_TOLERENCE_TYPE_ASYMMETRIC,
        DRARINIX_TOLERENCE_TYPE_LIMITANDFIT,
        DRARINIX_TOLERENCE_TYPE_NOMINALVALUE,
        DRARINIX_TOLERENCE_TYPE_UNILATERAL
    };

    /// <summary>
    /// UNKNOWN is 0 here and in the sibling enums below, so an unset field means "not determined"
    /// rather than a real state.
    /// </summary>
    [ComVisible(true)]
    public enum CLOSEDMESH
    {
        UNKNOWN,
        YES,
        NO
    }

    [ComVisible(true)]
    public enum COLORMODE
    {
        UNKNOWN,
        COLOR_RGB,
        GRAYSCALE,
        MONOCHROME
    }

    /// <summary>
    /// This enum is not marked ComVisible, unlike its neighbours, so it is exported or hidden under
    /// the assembly's default COM visibility.
    /// </summary>
    public enum COSMETIC_THREAD_TYPE
    {
        UNKNOWN,
        SIMPLE,
        STANDARD
    }

    public enum CURVEMETHODE_TYPE
    {
        UNKNOWN,
        OFFSET,
        TRANSFORM
    }

    public enum DEPTH_DIMENSION_SCHEME
    {
        UNKNOWN,
        TILL_SHOULDER,
        TILL_TIP
    }

    public enum DIAMETER_OPTION_TYPE
    {
        UNKNOWN,
        TAP_DRILL,
        INTERNAL_MINOR,
        NOMINAL
    }

    [ComVisible(true)]
    public enum DIMTEXT_DISP_UNIT
    {
        /// <summary>
        /// NONE is the only member. A value of 0 is therefore the only named one.
        /// </summary>
        DIMTEXTUNIT_NONE,
    }

    public enum DIRECTION_TYPE
    {
        UNKNOWN,
        FIRST_DIRECTION,
        SECOND_DIRECTION,
        AXIAL_DIRECTION,
        CROWN_DIRECTION,
        DIRECTION_1,
        DIRECTION_2
    }

    [ComVisible(true)]
    public enum DISPLAYMODE
    {
        UNKNOWN,
        CUSTOM,
        WIREFRAME,
        HIDDEN_LINES_REMOVED,
        HIDDEN_LINES_GRAYED,
        SHADED,
        SHADED_WITH_EDGES
    }

    /// <summary>
    /// These are all the various types of documents that we can have in DRARINIX. 
    /// </summary>
    [ComVisible(true)]
    public enum DOCUMENT_TYPE
    {
        /// <summary>
        /// UNKNOWN is 0, so a default value never claims to be a part, assembly or drawing.
        /// </summary>
        UNKNOWN,
        PART,
        ASSEMBLY,
        DRAWING,
        E_DT_INCREMENTAL
    };

    [ComVisible(true)]
    public enum DatumParameter
    {
        /// <summary>
        /// The values start at 1, not 0. A default-initialised DatumParameter (0) therefore matches
        /// no named member and must be treated as unset.
        /// </summary>
        Location = 1,

        Normal = 2,

        RefDirection = 3
    }

    public enum ELEMENTORIENTATION_TYPE
    {
        UNDEFINED,
        NEAR_SIDE,
        FAR_SIDE
    }

    public enum ELEMENT_TYPE
    {
        UNKNOWN,
        COUNTERBORE,
        COUNTERSINK,
        STRAIGHT,
        STRAIGHT_TAP,
        TAPER_TAP
    }

    public enum END_CONDITION_TYPE
    {
        /// <summary>
        /// END_CONDITION_TYPE has both UNKNOWN (0) and NONE (1), so "no end condition" is a real
        /// value distinct from "not determined".
        /// </summary>
        UNKNOWN,
        NONE,
        BLIND,
        THROUGH_NEXT,
        THROUGH_ALL,
        THROUGH_UNTIL,
        UP_TO_REFERENCE,
        SYMMETRIC,
        OFFSET_FROM_SURFACE,
        UP_TO_NEXT_ELEMENT,
    }

    /// <summary>
    /// More specific subset of entity type, for purposes
    /// of "filtering" entity retrievals to specific types
    /// of ESData.
    /// </summary>
    /// <seealso cref="ESDATATYPE"/>
    [ComVisible(true)]
    public enum ESDATASUBTYPE
    {
        /// <summary>		SubEntity Points		= 0,
        /// </summary>
        Points = 0,

        /// <summary>		SubEntity Curves				= 1,
        /// </summary>
        Curves = 1,

        /// <summary>		SubEntity Faces					= 2,
        /// </summary>
        Faces = 2,

        /// <summary>		SubEntity Sheets				= 3,
        /// </summary>
        Sheets = 3,

        /// <summary>		SubEntity Solids				= 4,
        /// </summary>
        Solids = 4,

        /// <summary>		SubEntity Axis					= 5,
        /// </summary>
        Axis = 5,

        /// <summary>		SubEntity Planes				= 6,
        /// </summary>
        Planes = 6,

        /// <summary>		SubEntity CSys					= 7,
        /// </summary>
        CSys = 7,

        /// <summary>		SubEntity Extrude				= 8,
        /// </summary>
        Extrude = 8,

        /// <summary>		SubEntity Fillet				= 9,
        /// </summary>
        Fillet = 9,

        /// <summary>		SubEntity Chamfer				= 10,
        /// </summary>
        Chamfer = 10,

        /// <summary>		SubEntity Group					= 11,
        /// </summary>
        Group = 11,

        /// <summary>		SubEntity Entities				= 12,
        /// </summary>
        Entities = 12,

        /// <summary>		SubEntity Datum_Entities		= 13,
        /// </summary>
        Datum_Entities = 13,

        /// <summary>		SubEntity Layer					= 14,
        /// </summary>
        Layer = 14,

        /// <summary>		SubEntity Visibility			= 15,
        /// </summary>
        Visibility = 15,

        /// <summary>		SubEntity Layer_Category		= 16,
        /// </summary>
        Layer_Category = 16,

        /// <summary>		SubEntity AnnotationNote		= 17,
        /// </summary>
        AnnotationNote = 17,

        /// <summary>		SubEntity Dimension				= 18,
        /// </summary>
        Dimension = 18,

        /// <summary>		SubEntity AnnotationNotePolyline	= 19,
        /// </summary>
        AnnotationNotePolyline = 19,

        /// <summary>		SubEntity DimensionPolyline			= 20,
        /// </summary>
        DimensionPolyline = 20,

        /// <summary>		SubEntity Datum						= 21,
        /// </summary>
        Datum = 21,

        /// <summary>		SubEntity DatumTarget				= 22,
        /// </summary>
        DatumTarget = 22,

        /// <summary>		SubEntity Roughness					= 23,
        /// </summary>
        Roughness = 23,

        /// <summary>		SubEntity GdtPmi					= 24,
        /// </summary>
        GdtPmi = 24,

        /// <summary>		SubEntity User_Defined				= 25,
        /// </summary>
        User_Defined = 25,

        /// <summary>		SubEntity Not_Defined				= 26,
        /// </summary>
        Not_Defined = 26,

        /// <summary>		SubEntity SectionArrow  			= 27,
        /// </summary>
        SectionArrow = 27,

        /// <summary>		SubEntity Hybrid					= 28,
        /// </summary>
        Hybrid = 28,

        /// <summary>		SubEntity Composite					= 29;
        /// </summary>
        Composite = 29,

        /// <summary>		SubEntity World_Axes				= 30;
        /// </summary>
        WorldAxes = 30,
        SOLIDWVOID,
        PART,
        ASM,
        ES_DATA_SUBTYPE_DIMENSION_CIRCUMFERENTIAL,
        ES_DATA_SUBTYPE_DIMENSION_ORDINATE,
        ES_DATA_SUBTYPE_DIMENSION_RADIAL,
        DD_FEATURE_REFERENCE,
        DRARINIX_PMI_DatumTargetPoint,
        PMIRRoundedCallout,
        PMIDiameterCallout,
        EXT_GREF,
        PMITESSELLATEDANNOTATION,
        DRARINIX_CSYS_LIST,
        DRARINIX_AXIS_LIST,
        DRARINIX_PLANE_LIST,
        DRARINIX_POINTS_LIST,
        DRARINIX_AREA,
        DRARINIX_AREA_LIST,
        DRARINIX_VECTOR,
        DRARINIX_VECTOR_LIST,
        DRARINIX_VARIABLE,
        DRARINIX_VARIABLE_LIST,
        ES_DATA_PMI_UNPROCESSED,
        ES_DATA_PMI_PROCESSED_MOVE_ARROW,
        ES_DATA_PMI_GEOM_POINT,
        ES_DATA_PMI_GEOM_LINE_SEGMENT,
        ES_DATA_PMI_GEOM_CIRCLE,
        ES_DATA_PMI_GEOM_ELLIPSE,
        ES_DATA_PMI_GEOM_RECTANGLE,
        ES_DATA_PMI_GEOM_POLYLINE,
        ES_DATA_PMI_GEOM_SPLINE,
        ES_DATA_PMI_EQUATION_STRING,
        ES_DATA_PMI_GEOM_OTHER,
        ES_DATA_PMI_FCF_STACK

    }

    /// <summary>
    /// Type of entity
    /// </summary>
    [ComVisible(true)]
    public enum ESDATATYPE
    {
        /// <summary>
        /// The values are explicit, so members may be reordered in source without changing what
        /// crosses COM. Duplicating or reusing a number would make two kinds indistinguishable.
        /// </summary>
        Geometry = 0,

        ESDatum = 1,

        Feature = 2,

        ESGroup = 3,

        Pmi = 4,

        PointCloud = 5,

        Tesselation = 6,

        Folder = 7,

        PmiEntity = 8,

        DrawingTextData = 9,

        DrawingSheet = 10,

        DrawingView = 11,

        DrawingPicture = 12
    }

    /// <summary>
    /// UNKNOWN is 0, and ONE and TWO follow as 1 and 2.
    /// </summary>
    public enum EXTENT_SIDE
    {
        UNKNOWN,
        ONE,
        TWO
    }

    /// <summary>
    /// The member SYMMTRIC is spelled as it stands, and callers must use this exact name.
    /// </summary>
    public enum EXTENT_SIDE_TYPE
    {
        UNKNOWN,
        POSITIVE,
        NEGATIVE,
        SYMMTRIC,
    }

    public enum EXTENT_TYPE
    {
        /// <summary>
        /// This enum and END_CONDITION_TYPE share several member names but number them differently.
        /// THROUGH_NEXT is 3 here and 3 there, but SYMMETRIC is 6 here and 7 there. Values must be
        /// mapped by name, not cast, when converting between them.
        /// </summary>
        UNKNOWN,
        BLIND,
        THROUGH,
        THROUGH_NEXT,
        THROUGH_UNTIL,
        FROM_TO,
        UP_TO_REFERENCE,
        SYMMETRIC,
        OFFSET_FROM_SURFACE,
        UP_TO_NEXT_ELEMENT,
    }
}
