// Vertex stage of the world axes picking program (DRARINIXWorldAxesPickingShader): each vertex of
// the navigation cube is drawn in the colour of its DiceEntity (in_entityIdIndex.x), its bytes as
// R, G, B and A.
layout(location = 0) in vec3 in_position;
layout(location = 3) in vec4 in_entityIdIndex;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };

flat out vec4 v_PickColor;

void main()
{
    gl_Position = MVPMatrix * vec4(in_position, 1.0);
    uint id = uint(in_entityIdIndex.x);
    v_PickColor = vec4(float(id & 255u), float((id >> 8) & 255u), float((id >> 16) & 255u), float(id >> 24)) / 255.0;
}
