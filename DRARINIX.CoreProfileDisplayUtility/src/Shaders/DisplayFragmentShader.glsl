// Fragment stage of the display face program.
in vec4 v_Color;

out vec4 FragColor;

void main()
{
    FragColor = v_Color;
}
