// Fragment stage of the line and coloured line programs.
in vec4 v_Color;

layout(std140) uniform LineColor { vec4 LineColour; };
layout(std140) uniform FIsolate { float IsolateFactor; };
layout(std140) uniform EntityType { int WireEntity; };
layout(std140) uniform ObjectColorProp { vec4 DocumentColor; vec4 BodyColor; };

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
    FragColor = LineFragmentColor(v_Color);
}
