// Vertex stage of the world axes program (DRARINIXWorldAxesShader), by DrawMode (DiceDrawMode):
// 0 the three axis arrows, one instance each, placed and coloured by Arrowuniform (a colour of -1
// keeps the vertex colour); 1 the textured cube faces; 2 the cube outline; 3 the highlighted face.
layout(location = 0) in vec3 in_position;
layout(location = 1) in vec3 in_normal;
layout(location = 2) in vec4 in_vertexcolor;
layout(location = 5) in vec2 in_texCoord;

struct ArrowProperties { mat4 TransformationMat; vec4 ArrowColor; };
layout(std140) uniform MVPTransfPMIMatrix { mat4 CSysMatrix; };
layout(std140) uniform NormalTransfPMIMatrix { mat4 CSysNormalMatrix; };
layout(std140) uniform DrawMode { int Mode; };
layout(std140) uniform Arrowuniform { ArrowProperties Arrows[3]; };

out vec4 v_Color;
out vec3 v_Normal;
out vec2 v_TexCoord;

void main()
{
    v_Color = in_vertexcolor;
    if (Mode == 0)
    {
        gl_Position = Arrows[gl_InstanceID].TransformationMat * vec4(in_position, 1.0);
        if (Arrows[gl_InstanceID].ArrowColor.r >= 0.0)
            v_Color = Arrows[gl_InstanceID].ArrowColor;
    }
    else
        gl_Position = CSysMatrix * vec4(in_position, 1.0);
    v_Normal = mat3(CSysNormalMatrix) * in_normal;
    v_TexCoord = in_texCoord;
}
