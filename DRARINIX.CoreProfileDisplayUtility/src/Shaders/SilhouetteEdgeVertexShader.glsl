// Vertex stage of the silhouette edge program (DRARINIXSilhouetteEdgeShader): the silhouette lines
// computed for the current view.
layout(location = 0) in vec3 in_position;

layout(std140) uniform MVPTransfMatrix { mat4 MVPMatrix; };
layout(std140) uniform ClipPlane { vec4 PlaneCoefficient; vec3 PlaneDummy; float EnableClipping; };

void main()
{
    vec4 position = vec4(in_position, 1.0);
    gl_Position = MVPMatrix * position;
    gl_ClipDistance[0] = EnableClipping > 0.0 ? dot(PlaneCoefficient, gl_Position) : 1.0;
}
