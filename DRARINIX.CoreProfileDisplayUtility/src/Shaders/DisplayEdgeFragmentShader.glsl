// Fragment stage of the display edge program: the vertex colour, with the stipple pattern of
// LineProperties. LineColor is bound by the program but these lines keep their own colours.
in vec4 g_Color;
noperspective in float g_LineDistance;

layout(std140) uniform LineColor { vec4 LineColour; };
layout(std140) uniform LineProperties { float LineWidth; uint Pattern; uint Factor; bool ConsiderStipple; };

out vec4 FragColor;

void main()
{
    // The 16-bit pattern is laid along the line in screen pixels, Factor pixels a bit.
    if (ConsiderStipple && ((Pattern >> (uint(g_LineDistance / float(max(Factor, 1u))) % 16u)) & 1u) == 0u)
        discard;
    FragColor = g_Color;
}
