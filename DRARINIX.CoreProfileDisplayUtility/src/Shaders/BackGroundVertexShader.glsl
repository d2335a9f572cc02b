// Vertex stage of the background program (DRARINIXBackGroundShader): the window-sized quad with
// the bottom and top colours.
layout(location = 0) in vec3 in_WindowPosition;
layout(location = 2) in vec4 in_BackgroundColor;

layout(std140) uniform ProjectionMatrix { mat4 Projection; };

out vec4 v_Color;

void main()
{
    gl_Position = Projection * vec4(in_WindowPosition, 1.0);
    v_Color = in_BackgroundColor;
}
