// Fragment stage of the world axes program: lit arrows, cube faces in their colour times the dice
// texture, the outline in its colour, and the highlighted face in the cube's accent blue.
in vec4 v_Color;
in vec3 v_Normal;
in vec2 v_TexCoord;

struct OpticalProperties { vec4 LightAmbient; vec4 LightDiffuse; vec4 LightSpecular; vec4 LightPositionShininess; };
layout(std140) uniform DrawMode { int Mode; };
// The colour set through DRARINIXWorldAxesShader.SetColor (held for the program; no draw mode reads it).
layout(std140) uniform in_pmiColor { vec4 PmiColor; };
layout(std140) uniform Light { OpticalProperties Lights[6]; };
layout(std140) uniform GlobalAmbientLight { vec4 GlobalAmbient; };
layout(std140) uniform LightIntensity { vec4 Intensity; };
uniform sampler2D textureSampler;

out vec4 FragColor;

// The first three lights, which are headlights: their directions are in eye space, and W holds
// the shininess.
vec3 Shade(vec3 color, vec3 normal)
{
    vec3 n = normalize(gl_FrontFacing ? normal : -normal);
    vec3 result = GlobalAmbient.rgb * color;
    for (int i = 0; i < 3; i++)
    {
        vec3 l = normalize(Lights[i].LightPositionShininess.xyz);
        float diffuse = max(dot(n, l), 0.0);
        float specular = diffuse > 0.0 ? pow(max(dot(n, normalize(l + vec3(0.0, 0.0, 1.0))), 0.0), Lights[i].LightPositionShininess.w) : 0.0;
        result += (Lights[i].LightAmbient.rgb + Lights[i].LightDiffuse.rgb * diffuse) * color + Lights[i].LightSpecular.rgb * specular;
    }
    return result * Intensity.rgb;
}

void main()
{
    if (Mode == 0)
        FragColor = vec4(Shade(v_Color.rgb, v_Normal), v_Color.a);
    else if (Mode == 1)
        FragColor = v_Color * texture(textureSampler, v_TexCoord);
    else if (Mode == 3)
        FragColor = vec4(0.5, 0.8, 1.0, 1.0);
    else
        FragColor = v_Color;
}
