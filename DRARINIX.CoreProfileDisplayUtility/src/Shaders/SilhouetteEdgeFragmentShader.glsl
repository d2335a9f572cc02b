// Fragment stage of the silhouette edge program: the highlight colour, its alpha scaled by
// AlphaFactor, with the stipple pattern of LineProperties.
noperspective in float g_LineDistance;

layout(std140) uniform HighlightColor { vec4 Highlight; };
layout(std140) uniform AlphaFactor { float Alpha; };
layout(std140) uniform LineProperties { float LineWidth; uint Pattern; uint Factor; bool ConsiderStipple; };

out vec4 FragColor;

void main()
{
    // The 16-bit pattern is laid along the line in screen pixels, Factor pixels a bit.
    if (ConsiderStipple && ((Pattern >> (uint(g_LineDistance / float(max(Factor, 1u))) % 16u)) & 1u) == 0u)
        discard;
    FragColor = vec4(Highlight.rgb, Highlight.a * Alpha);
}
