// Stand-in for the Parasolid kernel binding: the class of an entity, as ENTITY.ask_class answers it.
namespace PLMComponents.Parasolid.PK_.Unsafe
{
    /// <summary>
    /// Kernel treats CURVE through polyline as curves, surface through spline as surfaces.
    /// </summary>
    public enum CLASS_t
    {
        entity = 5000,
        assembly = 5001,
        FACE = 5002,
        loop = 5003,
        EDGE = 5004,
        vertex = 5005,
        body = 5006,
        shell = 5007,
        region = 5008,
        CURVE = 5100,
        line = 5101,
        circle = 5102,
        ellipse = 5103,
        polyline = 5104,
        surface = 5200,
        plane = 5201,
        cylinder = 5202,
        cone = 5203,
        sphere = 5204,
        TORUS = 5205,
        spline = 5206,
        point = 5300,
        transf = 5400,
        attrib = 5500,
        attdef = 5501,
        partition = 5600,
        pmark = 5601,
        mark = 5602,
        bb = 5603
    }
}
