// Fragment stage of the see-through model program: as the opaque one, but the colour's own alpha
// is kept and scaled by the isolate factor.
in vec4 v_Color;
in vec3 v_Normal;

uniform float in_ConsiderLights;
struct OpticalProperties { vec4 LightAmbient; vec4 LightDiffuse; vec4 LightSpecular; vec4 LightPositionShininess; };
layout(std140) uniform Light { OpticalProperties Lights[6]; };
layout(std140) uniform GlobalAmbientLight { vec4 GlobalAmbient; };
layout(std140) uniform LightIntensity { vec4 Intensity; };
layout(std140) uniform FIsolate { float IsolateFactor; };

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
    vec3 color = in_ConsiderLights > 0.0 ? Shade(v_Color.rgb, v_Normal) : v_Color.rgb;
    FragColor = vec4(color, v_Color.a * IsolateFactor);
}
