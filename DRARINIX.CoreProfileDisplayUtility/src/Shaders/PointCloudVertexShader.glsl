// Vertex stage of the point cloud program (DRARINIXPointCloudShader).
layout(location = 0) in vec3 in_position;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };

void main()
{
    gl_Position = MVPMatrix * vec4(in_position, 1.0);
}
