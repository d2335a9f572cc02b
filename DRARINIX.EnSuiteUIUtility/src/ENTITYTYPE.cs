namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Kind of a displayed or picked entity, and the render-table keys of the core-profile draw.
    /// </summary>
    public enum ENTITYTYPE
    {
        ET_UNKNOWN,
        FACE,
        EDGE,
        ENT_WIRE_EDGE,
        VERTEX,
        VERTEX_WIRE,
        POINT,
        MODELBODY,
        ENT_POINT_CLOUD,
        ENTITY_OUTLINEDATA,
        CDT_INSTVERTEX,
        CDT_INTDATPOINT,
        EDGEVERTEXTEXT,
        AXIS1D,
        REFPLANE,
        REFERENCE,
        ENT_COORD_SYSTEM,
        PMIITEM,
        DRAWING_VIEW,
        DRAWING_SHEET,
        ORTHOGONAL_BOUNDING_BOX,
        DATUMTAG,
        FACE_TRIM,
        COEDGE,
        ENTITYTYPE_REGION,
        kVirtualNode,
        ENTITY_EXETREEMNODE,
        ENTITYTYPENODE,
        ENTITYTYPETOPOLOGY,
        ENTITYTYPEANNOTATION,
        CV_POLYMESH,
        CV_CURVE,
        CV_TRIMSHEET
    }
}
