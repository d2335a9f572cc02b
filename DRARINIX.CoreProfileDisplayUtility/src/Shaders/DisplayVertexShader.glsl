// Vertex stage of the display face program (DRARINIXDisplayFaceShader): the section plane and
// other see-through faces, in the colour of each vertex.
layout(location = 0) in vec3 in_position;
layout(location = 2) in vec4 in_VertexColor;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };

out vec4 v_Color;

void main()
{
    gl_Position = MVPMatrix * vec4(in_position, 1.0);
    v_Color = in_VertexColor;
}
