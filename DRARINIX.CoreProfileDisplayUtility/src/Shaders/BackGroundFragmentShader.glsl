// Fragment stage of the background program: the gradient between the two colours.
in vec4 v_Color;

out vec4 FragColor;

void main()
{
    FragColor = v_Color;
}
