// Vertex stage of the line program (DRARINIXLineShader): edges of each instance, placed by the
// instance transform in InstancePropTexture (six vec4 texels per instance). Lines are black unless
// the instance has a colour.
layout(location = 0) in vec3 in_position;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };
layout(std140) uniform ClipPlane { vec4 PlaneCoefficient; vec3 PlaneDummy; float EnableClipping; };
layout(std140) uniform InstanceBufferOffset { int InstanceOffset; };
layout(std140) uniform DataType { int BufferType; };
uniform samplerBuffer InstancePropTexture;

out vec4 v_Color;

vec4 InstanceTexel(int first)
{
    return vec4(texelFetch(InstancePropTexture, first).r, texelFetch(InstancePropTexture, first + 1).r,
                texelFetch(InstancePropTexture, first + 2).r, texelFetch(InstancePropTexture, first + 3).r);
}

void main()
{
    int first = (InstanceOffset + gl_InstanceID) * 24;
    mat4 instanceMatrix = mat4(InstanceTexel(first), InstanceTexel(first + 4), InstanceTexel(first + 8), InstanceTexel(first + 12));
    vec4 position = instanceMatrix * vec4(in_position, 1.0);
    gl_Position = MVPMatrix * position;
    gl_ClipDistance[0] = EnableClipping > 0.0 ? dot(PlaneCoefficient, gl_Position) : 1.0;
    vec4 instanceColor = InstanceTexel(first + 16);
    v_Color = instanceColor.r >= 0.0 ? vec4(instanceColor.rgb, 1.0) : vec4(0.0, 0.0, 0.0, 1.0);
}
