// Fragment stage of the PMI program: the colour set through CCEPMIShader.SetColor.
in vec4 v_Color;

layout(std140) uniform in_pmiColor { vec4 PmiColor; };

out vec4 FragColor;

void main()
{
    FragColor = PmiColor;
}
