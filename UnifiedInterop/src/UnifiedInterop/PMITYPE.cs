using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Members have no explicit values, so each takes its position from zero; inserting or
    /// reordering entries shifts every later value seen by COM clients.
    /// </summary>
    [ComVisible(true)]
    public enum PMITYPE
    {
        /// <summary>
        /// UNKNOWN is zero, so a default or uninitialised value reads as unknown.
        /// </summary>
        UNKNOWN,
        WELD,                                //weld
        SPOT_WELD,                           //spot weld
        LINE_WELD,                           //line weld 
        GROOVE_WELD,                         //groove weld
        FILLET_WELD,                         //fillet weld
        SLOT_WELD,                           //slot weld
        EDGE_WELD,                           //edge weld
        ARC_SPOT_WELD,                       //ARC SPOT WELD
        RESISTANCE_SPOT_WELD,                //RESISTANCE SPOT WELD
        RESISTANCE_SEAM_WELD,                //RESISTANCE SEAM WELD
        STRUCTURAL_ADHESIVE_BEAD_SHAPED,
        STRUCTURAL_ADHESIVE_TAPE_SHAPED,
        STRUCTURAL_ADHESIVE_DOLLOP_SHAPED,
        MECHANICAL_CLINCH_CONNECTOR,
        ROUGHNESS_SYMBOL,
        MEASUREMENT_POINT,
        DATUM_LOCATOR,
        CERTIFICATION_POINT,
        GEOMETRIC_DIMENSIONING_AND_TOLERANCING,
        GEOMETRIC_TOLERANCE,
        DIMENSION,
        DATUM_FEATURE,
        DATUM_TARGET,
        /// <summary>
        /// Only this note kind is described as user editable; the face attribute and model view
        /// label notes below are separate kinds.
        /// </summary>
        NOTE,                       //UserEditable notes,which are freely positionable in 3D
        FACE_ATTRIBUTE_NOTE,        //face attribute notes
        MODEL_VIEW_LABEL_NOTE,      //model view label notes
        COORDINATE_SYSTEM,
        REFERENCE_GEOMETRY,
        USER_DEFINED,
        MEASUREMENT_LOCATOR,
        DATUM_POINT,
        SURFACE_VECTOR_MEASUREMENT_POINT,
        HOLE_VECTOR_MEASUREMENT_POINT,
        TRIMMED_SHEET_VECTOR_MEASUREMENT_POINT,
        HEM_VECTOR_MEASUREMENT_POINT,
        FASTENER,
        MATERIAL_SPECIFICATION,
        PROCESS_SPECIFICATION,
        PART_SPECIFICATION,
        BALLOON_NOTE,
        CIRCLE_CENTER,
        COORDINATE_NOTE,
        ATTRIBUTE_NOTE,
        BUNDLE_DRESSING_NOTE,
        CUTTING_PLANE_SYMBOL,
        CROSS_HATCH_SYMBOL,
        E_MARKING,
        ORGANIZATION,
        REGION,
        SECTION,
        CENTERLINE,
        /// <summary>
        /// Attaches to a linear or angular size dimension rather than standing alone.
        /// </summary>
        FIT_DESIGNATION,//a fit designation attached to either a linear size dimension or an angular size dimension
        /// <summary>
        /// The GTOL entries that follow are finer kinds alongside the general GEOMETRIC_TOLERANCE
        /// value.
        /// </summary>
        COMPOSITE_GTOL,
        FLATNESS_GTOL,
        STRAIGHTNESS_GTOL,
        CIRCULARITY_GTOL,
        CYLINDRICITY_GTOL,
        ANGULARITY_GTOL,
        PERPENDICULARITY_GTOL,
        PARALLELISM_GTOL,
        POSITION_GTOL,
        CONCENTRICITY_GTOL,
        CIRCULAR_RUNOUT_GTOL,
        TOTAL_RUNOUT_GTOL,
        LINE_PROFILE_GTOL,
        SURFACE_PROFILE_GTOL,
        SYMMETRY_GTOL,
        FLAG_NOTE,
        BASIC_DIMENSION,
        LINEAR_SIZE_DIMENSION,
        DATUM_REFERENCE_FRAME,
        GENERIC_NON_SEMANTIC
    }
}
