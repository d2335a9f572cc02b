namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Key of a shader program in a display control's shader list.
    /// </summary>
    public enum ShaderProgramCategory
    {
        SHADERCATEGORY_DEFINSTANCEMODEL,
        SHADERCATEGORY_DEFTRANSPARENCYDISPLAY,
        CC_SELECT_SHADERPROGRAM,
        CC_PICK_SHADERPROGRAM,
        CC_BACKGROUND_SHADERPROGRAM,
        EDGE,
        FACE,
        SHADERCATEGORY_DEFLINE,
        CC_DISPLAYLINE_SHADERPROGRAM,
        SHADERCATEGORY_DEFSTIPPLEDLINE,
        SHADERCATEGORY_LINESTOFRONTFACE,
        CC_PMI_SHADERPROGRAM,
        CC_WORLD_AXES_SHADER,
        WORLD_AXES_PICK_SHADERPROGRAM,
        POINTCLOUD_SHADERPROGRAM,
        SilhouetteEdge
    }
}
