/*
 * Instance-property operations on a model shader: attaching or replacing its Vector4 instance
 * texture buffer and setting the instance offset.
 */
using OpenTK;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public interface ICCEModelShaderBase
    {
        void SetUpInstancePropertiesTextureHandle(ref ICCEBufferObject<Vector4> instancePropTexture);
        void UpdateInstancePropertiesTextureHandle(ref ICCEBufferObject<Vector4> instanceTextureBuffer);
        void SetInstanceArrayOffsetUniform(int iOffset);
    }


}
