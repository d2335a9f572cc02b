// Fragment stage of the storage-buffer picking program: every fragment appends (object id, entity
// id, instance, depth) to PickEntities at the next count of the atomic counter, as far as the
// buffer reaches. Storage buffers and atomic counters are GL 4.3 (extensions to GLSL 3.30).
#extension GL_ARB_shader_storage_buffer_object : require
#extension GL_ARB_shader_atomic_counters : require

flat in float v_EntityId;
flat in int v_Instance;

layout(std140) uniform ObjectId { vec4 PickObjectId; };
layout(binding = 0, offset = 0) uniform atomic_uint PickCount;
layout(std430) buffer PickEntities { vec4 Entries[]; };

out vec4 FragColor;

void main()
{
    uint entry = atomicCounterIncrement(PickCount);
    if (entry < uint(Entries.length()))
        Entries[entry] = vec4(PickObjectId.x, v_EntityId, float(v_Instance), gl_FragCoord.z);
    FragColor = vec4(0.0);
}
