// Fragment stage of the point cloud program: the colour of the render mode.
layout(std140) uniform in_PointColor { vec4 PointColor; };

out vec4 FragColor;

void main()
{
    FragColor = PointColor;
}
