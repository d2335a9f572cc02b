// Vertex stage of the opaque and alpha model programs (DRARINIXModelDisplayShader). Each instance
// has six vec4 texels in InstancePropTexture, from InstanceBufferOffset on: the four rows of its
// transform, its colour and its type. A colour component of -1 means no override.
layout(location = 0) in vec3 in_position;
layout(location = 1) in vec3 in_normal;
layout(location = 2) in vec4 in_VertexColor;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };
layout(std140) uniform NormalTransfMatrix { mat4 NormalMatrix; };
layout(std140) uniform ClipPlane { vec4 PlaneCoefficient; vec3 PlaneDummy; float EnableClipping; };
layout(std140) uniform InstanceBufferOffset { int InstanceOffset; };
layout(std140) uniform DataType { int BufferType; };
layout(std140) uniform TopLevelColor { vec4 TopColor; };
layout(std140) uniform ObjectColorProp { vec4 DocumentColor; vec4 BodyColor; };
uniform samplerBuffer InstancePropTexture;

out vec4 v_Color;
out vec3 v_Normal;

vec4 InstanceTexel(int first)
{
    return vec4(texelFetch(InstancePropTexture, first).r, texelFetch(InstancePropTexture, first + 1).r,
                texelFetch(InstancePropTexture, first + 2).r, texelFetch(InstancePropTexture, first + 3).r);
}

void main()
{
    int first = (InstanceOffset + gl_InstanceID) * 24;
    mat4 instanceMatrix = mat4(InstanceTexel(first), InstanceTexel(first + 4), InstanceTexel(first + 8), InstanceTexel(first + 12));
    vec4 instanceColor = InstanceTexel(first + 16);
    vec4 position = instanceMatrix * vec4(in_position, 1.0);
    gl_Position = MVPMatrix * position;
    gl_ClipDistance[0] = EnableClipping > 0.0 ? dot(PlaneCoefficient, gl_Position) : 1.0;
    v_Normal = mat3(NormalMatrix) * mat3(instanceMatrix) * in_normal;

    v_Color = in_VertexColor;
    if (DocumentColor.r >= 0.0)
        v_Color = DocumentColor;
    if (BodyColor.r >= 0.0)
        v_Color = BodyColor;
    if (instanceColor.r >= 0.0)
        v_Color.rgb = instanceColor.rgb;
    if (instanceColor.a >= 0.0)
        v_Color.a = instanceColor.a;
    if (TopColor.r >= 0.0)
        v_Color = TopColor;
}
