// Vertex stage of the PMI program (CCEPMIShader), with the coordinate-system transform.
layout(location = 0) in vec3 in_position;
layout(location = 2) in vec4 in_vertexcolor;

layout(std140) uniform MVPTransfPMIMatrix { mat4 PMIMatrix; };

out vec4 v_Color;

void main()
{
    gl_Position = PMIMatrix * vec4(in_position, 1.0);
    v_Color = in_vertexcolor;
}
