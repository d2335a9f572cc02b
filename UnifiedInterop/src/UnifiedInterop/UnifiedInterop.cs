/*
 * Declares interfaces and integer enumerations for calls between managed code and COM clients, and
 * no type here holds state or runs logic of its own. IDataExchange creates nodes under a parent
 * ITreeNode. IDatumNode and IAssociatedGeometry tag nodes and geometry items. ICircle, ICone and
 * ICylinder set and read simple shapes. Every interface carries ComVisible(true) and a fixed
 * GuidAttribute, and both sides bind by that GUID. Points, directions and text cross as raw double
 * or sbyte pointers with no length, so those members are unsafe and the element counts rest on
 * agreement between caller and implementation. The enumerations give each name an explicit
 * integer, and that integer is the value that actually crosses the boundary.
 */
namespace UnifiedInterop {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM callers bind to this interface by its GUID, and its slots follow declaration order, so
    /// inserting, removing or reordering members changes the layout that compiled clients expect.
    /// Every member is a one-way setter with no getter, so values pushed through it cannot be read
    /// back through this interface.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("348290f4-f766-342a-90c4-ac3f9ddbc5f9")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IDatumNode {
        
        /// <summary>
        /// A plain uint rather than an enum, so the signature itself admits any value from 0 to
        /// 4294967295 and names no allowed subset.
        /// </summary>
        void SetDatumParameter(uint DatumParameter_in);
        
        /// <summary>
        /// The subtype goes in as an enum value, which C# does not range-check, so a caller can
        /// pass an integer that matches no named member.
        /// </summary>
        void SetEsDataSubtype(ESDATASUBTYPE ESDataType_in);
        
        /// <summary>
        /// The colour is a single argument of its own type, and its layout has to match on both
        /// sides of the interop call.
        /// </summary>
        void SetColor(DRARINIXColor DRARINIXColor_in);
    }

    /// <summary>
    /// NONE is -1 rather than 0, so a zero-initialised field or default(FOLDERTYPE) reads as VIEW,
    /// not NONE. Code that means "no folder" has to assign NONE explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum FOLDERTYPE {
        
        NONE = -1,
        
        VIEW = 0,
        
        PMI = 1,
        
        ENTITY = 2,
        
        SKETCH = 3,
    }
    
    /// <summary>
    /// The identifier is written as a raw sbyte pointer but read back as a managed string, so the
    /// two directions use different representations. The setter's signature gives no length for the
    /// pointed-to bytes, and it does not say whether the pointer is used only during the call or
    /// kept afterwards.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5ebc8745-5fc3-4e1a-8f43-3ef07508c872")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IAssociatedGeometry {
        
        /// <summary>
        /// Takes no argument, so the returned type can depend only on state held by the
        /// implementing object.
        /// </summary>
        TESSITEMTYPE GetTesselationItemType();
        
        /// sbyte*
        unsafe void SetIdentifier(sbyte* identifier_in);
        
        /// <summary>
        /// Returns a managed string, whereas SetIdentifier accepts a raw pointer, so a round trip
        /// changes representation.
        /// </summary>
        string GetIdentifier();
    }
    
    /// <summary>
    /// Describes a circle through a centre point, an axis direction and a radius. Centre and
    /// direction enter as double pointers with no element count, so both sides must agree on how
    /// many components each pointer addresses. Their getters hand back a pointer through a ref
    /// parameter instead of filling a caller-supplied buffer. The caller therefore receives an
    /// address whose owner and lifetime the signature does not state, and only the radius comes
    /// back by value. The pointer members are unsafe, so callers need an unsafe context and a
    /// project built with unsafe code enabled.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9b82ce8a-ffab-4f84-9f69-d14bbf82411c")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ICircle {
        
        /// double*
        unsafe void SetCenter(double* Center_in);
        
        /// double*
        unsafe void SetAxisDirection(double* Direction_in);
        
        /// double
        void SetRadius(double Radius_in);
        
        /// double
        double GetRadius();
        
        /// double*
        unsafe void GetCenter(ref double* Center_out);
        
        /// double*
        unsafe void GetAxisDirection(ref double* Direction_out);
    }

    /// <summary>
    /// Creates nodes under an existing ITreeNode and returns each new node. Names travel as sbyte
    /// pointers with no length. The bool arguments are ref, so C# requires the caller to assign
    /// them before the call, and the caller then reads whatever the implementation leaves in them.
    /// Besides the return value, these flags are the only channel through which the call reports
    /// back.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("484220c6-387e-32fd-971c-20e5eb5b5ca0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IDataExchange {
        
        /// <summary>
        /// Takes the parent, the kind of node and its name, and returns the created node.
        /// IsProcessed is both input and output: its value before the call is visible to the
        /// implementation, and its value after the call is the one to act on.
        /// </summary>
        unsafe ITreeNode CreateNewNode(ITreeNode ParentNode_in, NODETYPE NodeType, sbyte* NodeName, ref bool IsProcessed);
        
        /// <summary>
        /// Unlike CreateNewNode, no NODETYPE is passed, but a second name, VariantName, is. Two
        /// separate ref flags come back, one named for the variant and one for the document, so a
        /// single call can report each independently.
        /// </summary>
        unsafe ITreeNode CreateNewFileNode(ITreeNode ParentNode_in, sbyte* NodeName, sbyte* VariantName, ref bool IsVariantProcessed, ref bool IsDocumentProcessed);
    }

    /// <summary>
    /// UNKNOWN is 0, so an uninitialised value falls to UNKNOWN rather than to HORIZONTAL, VERTICAL
    /// or DIAGONAL.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum FOVMEASUREMODE {
        
        UNKNOWN = 0,
        
        HORIZONTAL = 1,
        
        VERTICAL = 2,
        
        DIAGONAL = 3,
    }
    
    /// <summary>
    /// NOTDEFINED takes 0, so default(FEATURE_TYPE) is NOTDEFINED. This enum, FOLDERTYPE and
    /// FOVMEASUREMODE carry ComVisible(true) themselves. The enums after it have no such attribute,
    /// so their COM visibility follows the assembly-level setting.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum FEATURE_TYPE {
        
        NOTDEFINED = 0,
        
        HOLE = 1,
        
        POCKET = 2,
        
        SLOT = 3,
        
        PATTERN = 4,
        
        THREAD = 5,
    }

    /// <summary>
    /// Member names repeat across enums with different numbers. HOLE_TYPE.SLOT is 12 while
    /// FEATURE_TYPE.SLOT is 3, and HOLE_TYPE.CLEARANCE is 4 while FIT_TYPE.CLEARANCE is 2, so
    /// converting between these enums through their integers picks the wrong member.
    /// </summary>
    public enum HOLE_TYPE {
        
        UNKNOWN = 0,
        
        SIMPLE = 1,
        
        DRILLED = 2,
        
        TAPERED = 3,
        
        CLEARANCE = 4,
        
        COUNTERSINK = 5,
        
        COUNTERBORE = 6,
        
        COUNTERDRILL = 7,
        
        SPOTFACED = 8,
        
        LEGACY = 9,
        
        STRAIGHTTAP = 10,
        
        TAPEREDTAP = 11,
        
        SLOT = 12,
        
        COUNTERBORESLOT = 13,
        
        COUNTERSINKSLOT = 14,
        
        STRAIGHT = 15,
        
        CUSTOM = 16,
        
        STANDARD = 17,
        
        SKETCHED = 18,
        
        ADVANCED = 19,
    }

    /// <summary>
    /// UNKNOWN at 0 is what a zero-initialised field of this type holds, so an unset bottom shape
    /// is never mistaken for BOTTOM_FLAT.
    /// </summary>
    public enum HOLEBOTTOM_TYPE {
        
        UNKNOWN = 0,
        
        BOTTOM_FLAT = 1,
        
        BOTTOM_V = 2,
        
        BOTTOM_TRIMMED = 3,
    }
    
    /// <summary>
    /// Only two named kinds besides UNKNOWN, with UNKNOWN as the default value at 0.
    /// </summary>
    public enum HEAD_CLEARANCE_TYPE {
        
        UNKNOWN = 0,
        
        INCREASED_CSINK = 1,
        
        ADD_TO_CBORE = 2,
    }
    
    /// <summary>
    /// NOTDEFINED is 0 and USER_DEFINED is 1, so a test for "no fit given" must compare with
    /// NOTDEFINED specifically. Every other value, USER_DEFINED included, is a named choice.
    /// </summary>
    public enum FIT_TYPE {
        
        NOTDEFINED = 0,
        
        USER_DEFINED = 1,
        
        CLEARANCE = 2,
        
        TRANSITIONAL = 3,
        
        PRESS = 4,
        
        NOMINAL = 5,
        
        CLOSE = 6,
        
        FREE = 7,
        
        MEDIUM = 8,
    }

    /// <summary>
    /// Standards run from 1 to 19, with UNKNOWN at 0. Most of these names reappear as prefixes of
    /// FASTENER_TYPE members, such as ISO_, JIS_ and GB_, but no code links the two enums.
    /// HELICOIL_INCH and HELICOIL_METRIC have no FASTENER_TYPE members with that exact prefix; the
    /// nearest are the HCOIL_ ones, so matching by string prefix would miss them.
    /// </summary>
    public enum HOLE_STANDARD_TYPE {
        
        UNKNOWN = 0,
        
        ANSI_INCH = 1,
        
        ANSI_METRIC = 2,
        
        BSI = 3,
        
        DME = 4,
        
        DIN = 5,
        
        HASCO_METRIC = 6,
        
        HELICOIL_INCH = 7,
        
        HELICOIL_METRIC = 8,
        
        ISO = 9,
        
        JIS = 10,
        
        PCS = 11,
        
        PROGRESSIVE = 12,
        
        SUPERIOR = 13,
        
        GB = 14,
        
        KS = 15,
        
        IS = 16,
        
        AS = 17,
        
        PEM_INCH = 18,
        
        PEM_METRIC = 19,
    }

	/// <summary>
	/// Values run from 0 to 406 and every one is written out, so the integer a name maps to does
	/// not depend on declaration order. Renumbering a member changes what any stored or transmitted
	/// integer means. Members sharing a prefix are not all in one run: DIN_ ones sit at 61–78,
	/// 252–257, 331–332 and 337. Code that selects one standard's fasteners by a numeric range will
	/// therefore miss members, while filtering by name or by an explicit list does not.
	/// </summary>
	public enum FASTENER_TYPE {
        
        UNKNOWN = 0,
        
        ANSI_INCH_BINDING = 1,
        
        ANSI_INCH_BUTTON = 2,
        
        ANSI_INCH_FILLISTER = 3,
        
        ANSI_INCH_HEX_BOLT = 4,
        
        ANSI_INCH_HEX_BOLT_FINISHED = 5,
        
        ANSI_INCH_HEX_BOLT_HEAVY = 6,
        
        ANSI_INCH_HEX_SCREW = 7,
        
        ANSI_INCH_HEX_WASHER_SCREW = 8,
        
        ANSI_INCH_PAN = 9,
        
        ANSI_INCH_SOCKET_CAP_SCREW = 10,
        
        ANSI_INCH_SOCKET_SHOULDER_SCREW = 11,
        
        ANSI_INCH_SQUARE = 12,
        
        ANSI_INCH_TRUSS = 13,
        
        ANSI_INCH_FLAT_SOCKET_82 = 14,
        
        ANSI_INCH_FLAT_HEAD_100 = 15,
        
        ANSI_INCH_FLAT_HEAD_82 = 16,
        
        ANSI_INCH_OVAL = 17,
        
        ANSI_INCH_HCOIL_TAP_DRILLS = 18,
        
        ANSI_INCH_ALL_DRILL_SIZES = 19,
        
        ANSI_INCH_FRACTIONAL_DRILL_SIZES = 20,
        
        ANSI_INCH_LETTER_DRILL_SIZES = 21,
        
        ANSI_INCH_PIPETAP_DRILLS = 22,
        
        ANSI_INCH_SCREW_CLEARANCES = 23,
        
        ANSI_INCH_TAP_DRILLS = 24,
        
        ANSI_INCH_NUMBER_DRILL_SIZES = 25,
        
        ANSI_INCH_TAPERED_PIPETAP = 26,
        
        ANSI_INCH_BOTTOMING_TAPPED_HOLE = 27,
        
        ANSI_INCH_TAPPED_HOLE = 28,
        
        ANSI_METRIC_BUTTON = 29,
        
        ANSI_METRIC_HEX_BOLT = 30,
        
        ANSI_METRIC_HEX_CAP_SCREW = 31,
        
        ANSI_METRIC_HEX_SCREW_FORMED = 32,
        
        ANSI_METRIC_PAN = 33,
        
        ANSI_METRIC_SOCKET_HEAD_CAP_SCREW = 34,
        
        ANSI_METRIC_SOCKET_SHOULDER_SCREW = 35,
        
        ANSI_METRIC_FLAT_SOCKET_82 = 36,
        
        ANSI_METRIC_FLAT_HEAD_82 = 37,
        
        ANSI_METRIC_OVAL = 38,
        
        ANSI_METRIC_HCOIL_TAP_DRILLS = 39,
        
        ANSI_METRIC_DRILL_SIZES = 40,
        
        ANSI_METRIC_SCREW_CLEARANCES = 41,
        
        ANSI_METRIC_TAP_DRILLS = 42,
        
        ANSI_METRIC_BOTTOMING_TAPPED_HOLE = 43,
        
        ANSI_METRIC_TAPPED_HOLE = 44,
        
        BSI_CHEESE = 45,
        
        BSI_HEX_BOLT = 46,
        
        BSI_HEX_CAP_SCREW = 47,
        
        BSI_HEX_MACHINE_SCREW = 48,
        
        BSI_PAN_HEAD = 49,
        
        BSI_SOCKET_CAP_SCREW = 50,
        
        BSI_FLAT_SOCKET_CAP = 51,
        
        BSI_FLAT_HEAD = 52,
        
        BSI_OVAL_HEAD = 53,
        
        BSI_HCOIL_TAP_DRILLS = 54,
        
        BSI_DRILL_SIZES = 55,
        
        BSI_SCREW_CLEARANCES = 56,
        
        BSI_TAP_DRILLS = 57,
        
        BSI_TAPPED_HOLE_BOTTOMING = 58,
        
        BSI_TAPPED_HOLE = 59,
        
        BSI_TAPERED_PIPETAP = 60,
        
        DIN_HEAVY_HEX_BOLT = 61,
        
        DIN_HEX_FLANGE_BOLT = 62,
        
        DIN_CHEESE_HEAD = 63,
        
        DIN_HEX_BOLT = 64,
        
        DIN_HEX_CAP_SCREW = 65,
        
        DIN_HEX_MACHINE_SCREW = 66,
        
        DIN_PAN = 67,
        
        DIN_SOCKET_HEAD_CAP = 68
        ,
        
        DIN_SOCKET_CTSK_FLAT_HEAD = 69,
        
        DIN_CTSK_FLAT_HEAD = 70,
        
        DIN_CTSK_RAISED_HEAD = 71,
        
        DIN_HCOIL_TAP_DRILLS = 72,
        
        DIN_DRILL_SIZES = 73,
        
        DIN_SCREW_CLEARANCES = 74,
        
        DIN_TAP_DRILLS = 75,
        
        DIN_TAPPED_HOLE_BOTTOMING = 76,
        
        DIN_TAPPED_HOLE = 77,
        
        DIN_TAPERED_PIPETAP = 78,
        
        DME_CCORE_PINS = 79,
        
        DME_CXCORE_PINS = 80,
        
        DME_THX_EJECTOR_PINS = 81,
        
        DME_STANDARD_LEADER_PINS = 82,
        
        DME_RETURN_PINS = 83,
        
        DME_SOCKET_CAP_SCREW = 84,
        
        DME_SUPPORT_PILLARS_HCS = 85,
        
        DME_SPRUE_PULLER_PINS = 86,
        
        DME_STRIPPER_BOLT = 87,
        
        DME_FLAT_SOCKET_82 = 88,
        
        DME_FLAT_HEAD_100 = 89,
        
        DME_FLAT_HEAD_82 = 90,
        
        DME_OVAL = 91,
        
        DME_SUPPORT_PILLAR_CLEARANCE = 92,
        
        DME_FRACTIONAL_DRILL_SIZES = 93,
        
        DME_HCOIL_TAP_DRILLS = 94,
        
        DME_ALL_DRILL_SIZES = 95,
        
        DME_LETTER_DRILL_SIZES = 96,
        
        DME_NUMBER_DRILL_SIZES = 97,
        
        DME_PIPE_TAP_DRILLS = 98,
        
        DME_SCREW_CLEARANCES = 99,
        
        DME_CCORE_PIN_CLEARANCES = 100,
        
        DME_CXCORE_PIN_CLEARANCES = 101,
        
        DME_THX_EJECTOR_PIN_CLEARANCES = 102,
        
        DME_LEADER_PIN_CLEARANCES = 103,
        
        DME_RETURN_PIN_CLEARANCES = 104,
        
        DME_SPRUE_PULLER_PIN_CLEARANCES = 105,
        
        DME_TAP_DRILLS = 106,
        
        DME_BOTTOMING_TAPPED_HOLE = 107,
        
        DME_TAPPED_HOLE = 108,
        
        DME_TAPERED_PIPETAP = 109,
        
        HASCO_METRIC_CCORE_PINS = 110,
        
        HASCO_METRIC_GUIDE_BUSHINGS = 111,
        
        HASCO_METRIC_GUIDE_PILLARS = 112,
        
        HASCO_METRIC_LOCATING_GUIDE_BUSHINGS = 113,
        
        HASCO_METRIC_LOCATING_GUIDE_PILLARS = 114,
        
        HASCO_METRIC_SOCKET_CAP_SCREW = 115,
        
        HASCO_METRIC_SHOULDER_SCREW = 116,
        
        HASCO_METRIC_CTSK_FLAT_HEAD = 117,
        
        HASCO_METRIC_DRILL_SIZES = 118,
        
        HASCO_METRIC_SCREW_CLEARANCES = 119,
        
        HASCO_METRIC_COREPINCLEARANCES = 120,
        
        HASCO_METRIC_CENTERING_SLEEVE = 121,
        
        HASCO_METRIC_EJECTOR_ROD_CLEARANCES = 122,
        
        HASCO_METRIC_BOTTOMING_TAPPED_HOLE = 123,
        
        HASCO_METRIC_TAPPED_HOLE = 124,
        
        HCOIL_INCH_INSERT_10DIA = 125,
        
        HCOIL_INCH_INSERT_15DIA = 126,
        
        HCOIL_INCH_INSERT_20DIA = 127,
        
        HCOIL_INCH_INSERT_25DIA = 128,
        
        HCOIL_INCH_INSERT_30DIA = 129,
        
        HCOIL_METRIC_INSERT_10DIA = 130,
        
        HCOIL_METRIC_INSERT_15DIA = 131,
        
        HCOIL_METRIC_INSERT_20DIA = 132,
        
        HCOIL_METRIC_INSERT_25DIA = 133,
        
        HCOIL_METRIC_INSERT_30DIA = 134,
        
        ISO_CHEESE_HEAD = 135,
        
        ISO_HEX_BOLT = 136,
        
        ISO_HEX_CAP_SCREW = 137,
        
        ISO_HEX_MACHINE_SCREW = 138,
        
        ISO_PAN = 139,
        
        ISO_SOCKET_HEAD_CAP = 140
        ,
        
        ISO_SOCKET_CTSK_FLAT_HEAD = 141,
        
        ISO_CTSK_FLAT_HEAD = 142,
        
        ISO_CTSK_RAISED_HEAD = 143,
        
        ISO_DRILL_SIZES = 144,
        
        ISO_SCREW_CLEARANCES = 145,
        
        ISO_TAP_DRILLS = 146,
        
        ISO_TAPPED_HOLE_BOTTOMING = 147,
        
        ISO_TAPPED_HOLE = 148,
        
        ISO_TAPERED_PIPE_TAP = 149,
        
        JIS_CHEESE_HEAD = 150,
        
        JIS_FILLISTER_HEAD = 151,
        
        JIS_BUTTON = 152,
        
        JIS_HEX_BOLT = 153,
        
        JIS_HEX_CAP_SCREW = 154,
        
        JIS_HEX_MACHINE_SCREW = 155,
        
        JIS_PAN = 156,
        
        JIS_SOCKET_HEAD_CAP = 157,
        
        JIS_SOCKET_SHOULDER_SCREW = 158,
        
        JIS_FLAT_CTSK_HEAD = 159,
        
        JIS_RAISED_CTSK_HEAD = 160,
        
        JIS_DRILL_SIZES = 161,
        
        JIS_SCREW_CLEARANCES = 162,
        
        JIS_TAP_DRILLS = 163,
        
        JIS_TAPPED_HOLE_BOTTOMING = 164,
        
        JIS_TAPPED_HOLE = 165,
        
        JIS_TAPERED_PIPE_TAP = 166,
        
        PCS_RETURN_PINS = 167,
        
        PCS_CORE_PINS = 168,
        
        PCS_EJECTOR_PINS = 169,
        
        PCS_STANDARD_LEADER_PINS = 170
        ,
        
        PCS_SOCKET_CAP_SCREW = 171,
        
        PCS_STRIPPER_BOLT = 172,
        
        PCS_SUPPORT_PILLARS_HCS = 173,
        
        PCS_FLAT_HEAD_100 = 174
        ,
        
        PCS_FLAT_HEAD_82 = 175,
        
        PCS_OVAL = 176,
        
        PCS_FLAT_SOCKET_82 = 177,
        
        PCS_HCOIL_TAP_DRILLS = 178,
        
        PCS_FRACTIONAL_DRILL_SIZES = 179,
        
        PCS_NUMBER_DRILLSIZES = 180,
        
        PCS_PIPE_TAP_DRILLS = 181,
        
        PCS_SCREW_CLEARANCES = 182,
        
        PCS_ALL_DRILL_SIZES = 183,
        
        PCS_EJECTOR_PIN_CLEARANCES = 184,
        
        PCS_LETTER_DRILL_SIZES = 185,
        
        PCS_SUPPORT_PILLAR_CLEARANCES = 186,
        
        PCS_CORE_PIN_CLEARANCES = 187,
        
        PCS_LEADER_PIN_CLEARANCES = 188,
        
        PCS_RETURN_PIN_CLEARANCES = 189,
        
        PCS_TAP_DRILLS = 190,
        
        PCS_BOTTOMING_TAPPED_HOLE = 191,
        
        PCS_TAPPED_HOLE = 192,
        
        PCS_TAPERED_PIPE_TAP = 193,
        
        PROGRESSIVE_SOCKET_CAP_SCREW = 194,
        
        PROGRESSIVE_RETURN_PINS = 195,
        
        PROGRESSIVE_CORE_PINS = 196,
        
        PROGRESSIVE_EJECTOR_PINS = 197,
        
        PROGRESSIVE_SPRUE_PULLER_PINS = 198,
        
        PROGRESSIVE_SUPPORT_PILLARS_HCS = 199,
        
        PROGRESSIVE_STRIPPER_BOLT = 200,
        
        PROGRESSIVE_STANDARD_LEADER_PINS = 201,
        
        PROGRESSIVE_FLAT_SOCKET_82 = 202,
        
        PROGRESSIVE_OVAL = 203,
        
        PROGRESSIVE_FLAT_HEAD_100 = 204,
        
        PROGRESSIVE_FLAT_HEAD_82 = 205,
        
        PROGRESSIVE_HCOIL_TAP_DRILLS = 206,
        
        PROGRESSIVE_FRACTIONAL_DRILL_SIZES = 207,
        
        PROGRESSIVE_NUMBER_DRILL_SIZES = 208,
        
        PROGRESSIVE_PIPE_TAP_DRILLS = 209,
        
        PROGRESSIVE_SCREW_CLEARANCES = 210,
        
        PROGRESSIVE_ALL_DRILL_SIZES = 211,
        
        PROGRESSIVE_EJECTOR_PIN_CLEARANCES = 212,
        
        PROGRESSIVE_LETTER_DRILL_SIZES = 213,
        
        PROGRESSIVE_SUPPORT_PILLAR_CLEARANCES = 214,
        
        PROGRESSIVE_CORE_PIN_CLEARANCES = 215,
        
        PROGRESSIVE_LEADER_PIN_CLEARANCES = 216,
        
        PROGRESSIVE_SPRUE_PULLER_PIN_CLEARANCES = 217,
        
        PROGRESSIVE_RETURN_PIN_CLEARANCES = 218,
        
        PROGRESSIVE_TAP_DRILLS = 219,
        
        PROGRESSIVE_TAPPEDH_OLE = 220,
        
        PROGRESSIVE_BOTTOMING_TAPPED_HOLE = 221,
        
        PROGRESSIVE_TAPERED_PIPE_TAP = 222,
        
        SUPERIOR_RETURN_PINS = 223,
        
        SUPERIOR_EJECTOR_PINS = 224,
        
        SUPERIOR_SPRUE_PULLER_PINS = 225,
        
        SUPERIOR_SUPPORT_PILLARS_HCS = 226,
        
        SUPERIOR_STRIPPER_BOLT = 227,
        
        SUPERIOR_SOCKET_CAP_SCREW = 228,
        
        SUPERIOR_STANDARD_LEADER_PINS = 229,
        
        SUPERIOR_FLAT_HEAD_100 = 230,
        
        SUPERIOR_FLAT_HEAD_82 = 231,
        
        SUPERIOR_OVAL = 232,
        
        SUPERIOR_FLAT_SOCKET_82 = 233,
        
        SUPERIOR_HCOIL_TAP_DRILLS = 234,
        
        SUPERIOR_FRACTIONAL_DRILL_SIZES = 235,
        
        SUPERIOR_NUMBER_DRILL_SIZES = 236,
        
        SUPERIOR_PIPE_TAP_DRILLS = 237,
        
        SUPERIOR_SCREW_CLEARANCES = 238,
        
        SUPERIOR_ALL_DRILL_SIZES = 239,
        
        SUPERIOR_EJECTOR_PIN_CLEARANCES = 240,
        
        SUPERIOR_LETTER_DRILL_SIZES = 241,
        
        SUPERIOR_SUPPORT_PILLAR_CLEARANCES = 242,
        
        SUPERIOR_LEADER_PIN_CLEARANCES = 243,
        
        SUPERIOR_SPRUE_PULLER_PIN_CLEARANCES = 244,
        
        SUPERIOR_RETURN_PIN_CLEARANCES = 245,
        
        SUPERIOR_TAP_DRILLS = 246,
        
        SUPERIOR_TAPPED_HOLE = 247,
        
        SUPERIOR_BOTTOMING_TAPPED_HOLE = 248,
        
        /// <summary>
        /// This prefix has two tapped-hole names (247 and 249) and two bottoming tapped-hole names
        /// (248 and 250). They are distinct values, so comparing against one does not match the
        /// other.
        /// </summary>
        SUPERIOR_TAPPED_HOLE_2 = 249,
        
        SUPERIOR_BOTTOMING_TAPPED_HOLE_2 = 250,
        
        SUPERIOR_TAPERED_PIPE_TAP = 251,
        
        /// <summary>
        /// The DIN_ prefix resumes here at 252, right after SUPERIOR_TAPERED_PIPE_TAP at 251, far
        /// from DIN_TAPERED_PIPETAP at 78.
        /// </summary>
        DIN_HEX_SOCKET_HEAD6912 = 252,
        
        DIN_STRAIGHT_PIPE_TAPPED_HOLE = 253,
        
        DIN_CONDUIT_TAPPED_HOLE = 254,
        
        DIN_ENSAT_TAPPED_HOLE_FOR_AL = 255,
        
        DIN_ENSAT_TAPPED_HOLE_FOR_CU = 256,
        
        DIN_ENSAT_TAPPED_HOLE_FOR_ST = 257,
        
        GB_DRILL_SIZES = 258,
        
        GB_SCREW_CLEARANCES = 259,
        
        GB_TAP_DRILLS = 260,
        
        GB_TAPPED_HOLE_BOTTOMING = 261,
        
        GB_TAPPED_HOLE = 262,
        
        GB_TAPERED_PIPE_TAP = 263,
        
        GB_HEXAGON_SOCKET_HEAD_CAP_SCREWS = 264,
        
        GB_HEXAGON_LOBULAR_SOCKET_COUNTERSUNK_HEAD_SCREWS = 265,
        
        GB_HEXAGON_LOBULAR_SOCKET_RAISED_COUNTERSUNK_HEAD_SCREWS = 266,
        
        GB_HEXAGON_LOBULAR_SOCKET_HEAD_CAP_SCREWS_PROPERTY_CLASS = 267,
        
        GB_SLOTTED_RAISED_COUNTERSUNK_HEAD_SCREWS = 268,
        
        GB_SLOTTED_COUNTERSINK_HEAD_WOOD_SCREWS = 269,
        
        GB_SLOTTED_RAISED_COUNTERSUNK_HEAD_WOOD_SCREWS = 270,
        
        GB_CROSS_RECESSED_COUNTERSUNK_HEAD_WOOD_SCREWS = 271,
        
        GB_CROSS_RECESSED_RAISED_COUNTERSUNK_HEAD_WOOD_SCREWS = 272,
        
        GB_SLOTTED_COUNTERSUNKHEAD_TAPPING_SCREWS = 273,
        
        GB_SLOTTED_RAISED_COUNTERSUNK_HEAD_TAPPING_SCREWS = 274,
        
        GB_CROSS_RECESSED_COUNTERSUNK_HEAD_TAPPING_SCREWS = 275,
        
        GB_CROSS_RECESSED_RAISED_COUNTERSUNK_HEAD_TAPPING_SCREWS = 276,
        
        GB_SLOTTED_CHEESE_HEAD_SCREWS = 277,
        
        GB_HEXAGON_LOBULAR_SOCKET_HEAD_CAP_SCREWS_PROPERTY_CLASS4 = 278,
        
        GB_HEXAGON_HEAD_BOLTS_GB = 279,
        
        GB_HEXAGON_HEAD_BOLTS_FULL_THREAD_PRODUCT_GRADE_C = 280,
        
        GB_HEXAGON_HEAD_BOLTS_FULL_THREAD_PRODUCT_GRADES_AB = 281,
        
        GB_HEXAGON_HEAD_BOLTS_PRODUCT_GRADE_C = 282,
        
        KS_DRILL_SIZES = 283,
        
        KS_SCREW_CLEARANCES = 284,
        
        KS_TAP_DRILLS = 285,
        
        KS_TAPERED_PIPE_TAP = 286,
        
        KS_BOTTOMING_TAPPED_HOLE = 287,
        
        KS_TAPPED_HOLE = 288,
        
        KS_FLAT_CROSS_HEAD_SCREW = 289,
        
        KS_RAISED_CROSS_HEAD_SCREW = 290,
        
        KS_SOCKET_HEAD_CAP_SCREW = 291,
        
        KS_HEX_HEAD_BOLT_A = 292,
        
        KS_HEX_HEAD_BOLT_B = 293,
        
        KS_HEX_HEAD_BOLT_C = 294,
        
        KS_CHEESE_SLOTTED_HEAD = 295,
        
        IS_DRILL_SIZES = 296,
        
        IS_SCREW_CLEARANCES = 297,
        
        IS_TAP_DRILLS = 298,
        
        IS_TAPERED_PIPE_TAP = 299,
        
        IS_BOTTOMING_TAPPED_HOLE = 300,
        
        IS_TAPPED_HOLE = 301,
        
        IS_CROSS_RECESS_FLAT_HEAD_SCREW = 302,
        
        IS_CROSS_RECESS_PAN_HEAD_SCREW = 303,
        
        IS_CROSS_RECESS_RAISED_HEAD_SCREW = 304,
        
        IS_HEXAGON_HEAD_BOLT_C = 305,
        
        IS_HEXAGON_HEAD_SCREW_A = 306,
        
        IS_HEXAGON_HEAD_SCREW_B = 307,
        
        IS_HEXAGON_HEAD_SCREW_C = 308,
        
        IS_SLOTTED_CHEESE_HEAD_SCREW = 309,
        
        IS_SOCKET_HEAD_CAP_SCREW = 310,
        
        AS_DRILL_SIZES = 311,
        
        AS_SCREW_CLEARANCES = 312,
        
        AS_TAP_DRILLS = 313,
        
        AS_TAPERED_PIPETAP = 314,
        
        AS_BOTTOMING_TAPPED_HOLE = 315,
        
        AS_TAPPED_HOLE = 316,
        
        AS_CROSS_COUNTERSUNK_HEAD_SCREW = 317,
        
        AS_RAISED_CROSS_COUNTERSUNK_HEAD_SCREW = 318,
        
        AS_PAN_CROSS_HEAD_SCREW = 319,
        
        AS_PAN_SLOTTED_HEAD_SCREW = 320,
        
        AS_CHEESE_HEAD_SCREW = 321,
        
        AS_MUSHROOM_HEAD_SCREW = 322,
        
        AS_SOCKET_HEAD_CAP_SCREW = 323,
        
        AS_HEX_BOLT_GRADES_AB = 324,
        
        AS_UNIFIED_HEX_BOLT = 325,
        
        AS_HEX_STRUCTURAL_BOLT = 326,
        
        AS_UNIFIED_HEX_SCREW = 327,
        
        AS_HEX_SCREW_GRADES_AB = 328,
        
        AS_HEX_BOLT_GRADE_C = 329,
        
        AS_HEX_SCREW_GRADE_C = 330,
        
        DIN_HEX_SOCKET_HEAD_FINE912 = 331,
        
        DIN_HEX_SOCKET_HEAD_THIN7984 = 332,
        
        /// <summary>
        /// The ten *_DOWEL_HOLE members occupy 333–342 together instead of sitting with the rest of
        /// their prefix. For example, ISO_DOWEL_HOLE is 340 while the other ISO_ members are
        /// 135–149.
        /// </summary>
        ANSI_INCH_DOWEL_HOLE = 333,
        
        ANSI_METRIC_DOWEL_HOLE = 334,
        
        AS_DOWEL_HOLE = 335,
        
        BSI_DOWEL_HOLE = 336,
        
        DIN_DOWEL_HOLE = 337,
        
        GB_DOWEL_HOLE = 338,
        
        IS_DOWEL_HOLE = 339,
        
        ISO_DOWEL_HOLE = 340,
        
        JIS_DOWEL_HOLE = 341,
        
        KS_DOWEL_HOLE = 342,
        
        /// <summary>
        /// PEM_INCH_ and PEM_METRIC_ members are interleaved: 343–362 inch, 363–393 metric, then
        /// 394 inch, 395 metric and 396–406 inch again. The unit therefore cannot be told from the
        /// number range alone.
        /// </summary>
        PEM_INCH_300_SC_NUTS = 343,
        
        PEM_INCH_ALUMINUM_SC_NUTS = 344,
        
        PEM_INCH_NON_LOCKING_NUTS = 345,
        
        PEM_INCH_SELF_CLINCHING_NUTS = 346,
        
        PEM_INCH_SELF_LOCKING_NUTS = 347,
        
        PEM_INCH_THIN_SHEET = 348,
        
        PEM_INCH_TRI_DENT = 349,
        
        PEM_INCH_WELD_NUTS = 350,
        
        PEM_INCH_BLIND_FASTENERS = 351,
        
        PEM_INCH_FLOATING = 352,
        
        PEM_INCH_MINIATURE = 353,
        
        PEM_INCH_PEMHEX_FASTENERS = 354,
        
        PEM_INCH_PEMSERT_FLUSH_FASTENERS = 355,
        
        PEM_INCH_SELF_LOCKING_FASTENERS = 356,
        
        PEM_INCH_BLIND_SO = 357,
        
        PEM_INCH_CONCEALED_STANDOFFS = 358,
        
        PEM_INCH_KEYHOLE_STANDOFFS = 359,
        
        PEM_INCH_SNAP_TOP_SB_STANDOFFS = 360,
        
        PEM_INCH_FLUSH_HEAD_PINS = 361,
        
        PEM_INCH_FLUSH_PILOT_PINS = 362,
        
        PEM_METRIC_300_SC_NUTS = 363,
        
        PEM_METRIC_ALUMINUM_SC_NUTS = 364,
        
        PEM_METRIC_NON_LOCKING_NUTS = 365,
        
        PEM_METRIC_SELF_CLINCHING_NUTS = 366,
        
        PEM_METRIC_SELF_LOCKING_NUTS = 367,
        
        PEM_METRIC_THIN_SHEET = 368,
        
        PEM_METRIC_TRI_DENT = 369,
        
        PEM_METRIC_WELD_NUTS = 370,
        
        PEM_METRIC_BLIND_FASTENERS = 371,
        
        PEM_METRIC_FLOATING = 372,
        
        PEM_METRIC_MINIATURE = 373,
        
        PEM_METRIC_PEMHEX_FASTENERS = 374,
        
        PEM_METRIC_PEMSERT_FLUSH_FASTENERS = 375,
        
        PEM_METRIC_SELF_LOCKING_FASTENERS = 376,
        
        PEM_METRIC_BLIND_SO = 377,
        
        PEM_METRIC_CONCEALED_STANDOFFS = 378,
        
        PEM_METRIC_KEYHOLE_STANDOFFS = 379,
        
        PEM_METRIC_SNAP_TOP_SB_STANDOFFS = 380,
        
        PEM_METRIC_SNAP_TOP_SC_STANDOFFS = 381,
        
        PEM_METRIC_TH_STANDOFFS = 382,
        
        PEM_METRIC_TS_STANDOFFS = 383,
        
        PEM_METRIC_U_STANDOFFS = 384,
        
        PEM_METRIC_CONCEALED_STUDS = 385,
        
        PEM_METRIC_FHDOGPOINT_STUDS = 386,
        
        PEM_METRIC_FLUSH_HEAD_STUDS = 387,
        
        PEM_METRIC_HIGH_STRENGTH_STUDS = 388,
        
        PEM_METRIC_HS_DOG_POINT_STUDS = 389,
        
        PEM_METRIC_LOW_DISPLACEMENT_STUDS = 390,
        
        PEM_METRIC_NON_FLUSH_HEAD_STUDS = 391,
        
        PEM_METRIC_FLUSH_HEAD_PINS = 392,
        
        PEM_METRIC_FLUSH_PILOT_PINS = 393,
        
        PEM_INCH_HS_ENLARGED_HEAD_STUDS = 394,
        
        PEM_METRIC_HS_ENLARGED_HEAD_STUDS = 395,
        
        PEM_INCH_SNAP_TOP_SC_STANDOFFS = 396,
        
        PEM_INCH_TH_STANDOFFS = 397,
        
        PEM_INCH_TS_STANDOFFS = 398,
        
        PEM_INCH_U_STANDOFFS = 399,
        
        PEM_INCH_CONCEALED_STUDS = 400,
        
        PEM_INCH_FH_DOG_POINT_STUDS = 401,
        
        PEM_INCH_FLUSH_HEAD_STUDS = 402,
        
        PEM_INCH_HIGH_STRENGTH_STUDS = 403,
        
        PEM_INCH_HS_DOG_POINT_STUDS = 404,
        
        PEM_INCH_LOW_DISPLACEMENT_STUDS = 405,
        
        PEM_INCH_NON_FLUSH_HEAD_STUDS = 406,
    }
    
    /// <summary>
    /// Describes a cone by its base circle's centre, axis direction, base radius and half angle. As
    /// with ICircle, centre and direction cross as double pointers with no count, and their getters
    /// return an address through ref rather than copying into caller memory. The signature does not
    /// fix the unit of the half angle, so whoever sets it and whoever reads it must use the same
    /// convention.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("53FE1A7D-D311-495B-ADF2-F7030931B986")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ICone {
        
        /// double*
        unsafe void SetBaseCircleCenter(double* BaseCircleCenter_in);
        
        /// double*
        unsafe void SetAxisDirection(double* Direction_in);
        
        /// double
        void SetBaseCircleRadius(double BaseCircleRadius_in);
        
        /// double
        void SetHalfAngle(double BaseHalfAngle_in);
        
        /// double*
        unsafe void GetBaseCircleCenter(ref double* BaseCircleCenter_out);
        
        /// double*
        unsafe void GetAxisDirection(ref double* Direction_out);
        
        /// double
        double GetBaseCircleRadius();
        
        /// double
        double GetHalfAngle();
    }

    /// <summary>
    /// Describes a cylinder by origin, axis direction and radius. It declares the same
    /// SetAxisDirection and SetRadius signatures as ICircle, but it is a separate interface with
    /// its own GUID, so an object cannot be used through one unless it actually implements that
    /// one. Origin and direction follow the same pointer rules as the other shape interfaces: no
    /// element count in, and an address rather than a copy out.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("97050C52-AA4A-4DF2-AABC-ED82CBF173A3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ICylinder {
        
        /// double*
        unsafe void SetOrigin(double* Origin_in);
        
        /// double*
        unsafe void SetAxisDirection(double* Direction_in);
        
        /// double
        void SetRadius(double Radius_in);
        
        /// double*
        unsafe void GetOrigin(ref double* Origin_out);
        
        /// double*
        unsafe void GetAxisDirection(ref double* Direction_out);
        
        /// double
        double GetRadius();
    }
}
