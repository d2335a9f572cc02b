// Vertex stage of the colour picking program (DRARINIXColorPickingShader). Each vertex is drawn in
// the colour of its entity's pick id, whose four bytes are R, G, B and A:
// - geometry: the id is in PickUniqueIdTexture (one vec4 of byte values per entity), at the
//   object's base offset (PickOffsetParams.x) plus the instance times the entity count
//   (PickOffsetParams.y) plus the vertex's entity index (in_entityIdIndex: the index in x, or its
//   low bytes in x, y, z; w is 1 where a mesh has no pick buffer);
// - reference entity: RefPickUniqueId holds the byte values;
// - point cloud: in_entityIdIndex holds the byte values.
layout(location = 0) in vec3 in_position;
layout(location = 3) in vec4 in_entityIdIndex;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };
layout(std140) uniform ClipPlane { vec4 PlaneCoefficient; vec3 PlaneDummy; float EnableClipping; };
layout(std140) uniform InstanceBufferOffset { int InstanceOffset; };
layout(std140) uniform DataType { int BufferType; };
layout(std140) uniform PickOffsetParams { vec4 PickOffset; };
layout(std140) uniform RefPickUniqueId { vec4 RefPickId; };
uniform samplerBuffer InstancePropTexture;
uniform samplerBuffer PickUniqueIdTexture;
uniform float PickType;

flat out vec4 v_PickColor;

vec4 Texel(samplerBuffer texture, int first)
{
    return vec4(texelFetch(texture, first).r, texelFetch(texture, first + 1).r,
                texelFetch(texture, first + 2).r, texelFetch(texture, first + 3).r);
}

void main()
{
    int first = (InstanceOffset + gl_InstanceID) * 24;
    mat4 instanceMatrix = mat4(Texel(InstancePropTexture, first), Texel(InstancePropTexture, first + 4),
                               Texel(InstancePropTexture, first + 8), Texel(InstancePropTexture, first + 12));
    vec4 position = instanceMatrix * vec4(in_position, 1.0);
    gl_Position = MVPMatrix * position;
    gl_ClipDistance[0] = EnableClipping > 0.0 ? dot(PlaneCoefficient, gl_Position) : 1.0;

    vec4 pickBytes;
    if (PickType == 1.0)
        pickBytes = RefPickId;
    else if (PickType == 2.0)
        pickBytes = in_entityIdIndex;
    else
    {
        int entityIndex = int(dot(in_entityIdIndex.xyz, vec3(1.0, 256.0, 65536.0)));
        int entity = int(PickOffset.x) + gl_InstanceID * int(PickOffset.y) + entityIndex;
        pickBytes = Texel(PickUniqueIdTexture, entity * 4);
    }
    v_PickColor = pickBytes / 255.0;
}
