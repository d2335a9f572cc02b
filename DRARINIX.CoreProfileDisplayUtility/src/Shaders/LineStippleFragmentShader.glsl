// Fragment stage of the stippled line and face-to-line programs: the line colour of the line
// program, with the stipple pattern of LineProperties.
in vec4 g_Color;
noperspective in float g_LineDistance;

layout(std140) uniform LineColor { vec4 LineColour; };
layout(std140) uniform FIsolate { float IsolateFactor; };
layout(std140) uniform EntityType { int WireEntity; };
layout(std140) uniform ObjectColorProp { vec4 DocumentColor; vec4 BodyColor; };
layout(std140) uniform LineProperties { float LineWidth; uint Pattern; uint Factor; bool ConsiderStipple; };

out vec4 FragColor;

// LineColor, once set (alpha above 0), colours every line; a wire edge (EntityType 1) takes the
// body colour; the isolate factor scales the alpha.
vec4 LineFragmentColor(vec4 color)
{
    if (WireEntity == 1 && BodyColor.r >= 0.0)
        color = BodyColor;
    if (LineColour.r >= 0.0 && LineColour.a > 0.0)
        color = LineColour;
    return vec4(color.rgb, color.a * IsolateFactor);
}

void main()
{
    // The 16-bit pattern is laid along the line in screen pixels, Factor pixels a bit.
    if (ConsiderStipple && ((Pattern >> (uint(g_LineDistance / float(max(Factor, 1u))) % 16u)) & 1u) == 0u)
        discard;
    FragColor = LineFragmentColor(g_Color);
}
