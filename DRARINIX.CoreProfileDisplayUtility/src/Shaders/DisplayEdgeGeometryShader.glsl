// Geometry stage of the display edge program: each segment carries its length in window pixels
// for the stipple pattern.
layout(lines) in;
layout(line_strip, max_vertices = 2) out;

layout(std140) uniform ViewPort { vec4 ViewPortRect; };

in vec4 v_Color[];
out vec4 g_Color;
noperspective out float g_LineDistance;

// Window position of a clip-space vertex, in pixels of the ViewPort (x, y, width, height).
vec2 WindowPoint(vec4 position)
{
    return position.xy / position.w * 0.5 * ViewPortRect.zw;
}

void main()
{
    float distance = 0.0;
    for (int i = 0; i < 2; i++)
    {
        if (i > 0)
            distance += length(WindowPoint(gl_in[i].gl_Position) - WindowPoint(gl_in[i - 1].gl_Position));
        gl_Position = gl_in[i].gl_Position;
        g_Color = v_Color[i];
        g_LineDistance = distance;
        EmitVertex();
    }
    EndPrimitive();
}
