// Vertex stage of the storage-buffer picking program (CCESSBOPickingShader): passes on each
// vertex's entity id (in_entityId) and instance.
layout(location = 0) in vec3 in_position;
layout(location = 4) in float in_entityId;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };
layout(std140) uniform ClipPlane { vec4 PlaneCoefficient; vec3 PlaneDummy; float EnableClipping; };
layout(std140) uniform InstanceBufferOffset { int InstanceOffset; };
layout(std140) uniform DataType { int BufferType; };
uniform samplerBuffer InstancePropTexture;

flat out float v_EntityId;
flat out int v_Instance;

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
    v_EntityId = in_entityId;
    v_Instance = gl_InstanceID;
}
