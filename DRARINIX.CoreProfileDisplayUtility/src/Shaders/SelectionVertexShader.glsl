// Vertex stage of the selection program (DRARINIXModelSelectionShader): one node at a time, placed
// by CumulativeModelTransfMatrix.
layout(location = 0) in vec3 in_position;
layout(location = 1) in vec3 in_normal;
layout(location = 2) in vec4 in_VertexColor;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };
layout(std140) uniform CumulativeModelTransfMatrix { mat4 CumulativeMatrix; };
layout(std140) uniform NormalTransfMatrix { mat4 NormalMatrix; };
layout(std140) uniform ClipPlane { vec4 PlaneCoefficient; vec3 PlaneDummy; float EnableClipping; };
layout(std140) uniform ObjectColorProp { vec4 DocumentColor; vec4 BodyColor; };

out vec4 v_Color;
out vec3 v_Normal;

void main()
{
    vec4 position = CumulativeMatrix * vec4(in_position, 1.0);
    gl_Position = MVPMatrix * position;
    gl_ClipDistance[0] = EnableClipping > 0.0 ? dot(PlaneCoefficient, gl_Position) : 1.0;
    v_Normal = mat3(NormalMatrix) * mat3(CumulativeMatrix) * in_normal;
    v_Color = in_VertexColor;
    if (DocumentColor.r >= 0.0)
        v_Color = DocumentColor;
    if (BodyColor.r >= 0.0)
        v_Color = BodyColor;
}
