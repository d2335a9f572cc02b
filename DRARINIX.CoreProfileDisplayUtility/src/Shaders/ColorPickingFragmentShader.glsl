// Fragment stage of the colour picking programs: the pick colour, read back as the id.
flat in vec4 v_PickColor;

out vec4 FragColor;

void main()
{
    FragColor = v_PickColor;
}
