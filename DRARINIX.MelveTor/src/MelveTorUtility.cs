using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using UnifiedInterop;
using DRARINIX.MathUtil;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using DRARINIX.CoreProfileDisplayUtility;

namespace DRARINIX.MelveTor
{
    /// <summary>
    /// Tells whether a drawing comes from tessellated geometry or from an image.
    /// </summary>
    public enum DrawingDataSource
    { 
        TESSELLATION,
        IMAGE
    }

    /// <summary>
    /// Enum to define the curve type of generated tessellation from StandardReferenceObject.
    /// </summary>
    public enum TESSCURVETYPE
    {
        /// <summary>
        /// Zero marks a curve type that is not set. Every later member counts up from it, so the
        /// order of members must not change.
        /// </summary>
        TESSCURVE_NOTDEFINED = 0,
        TESSCURVE_LINE,
        TESSCURVE_CIRCLEARC,
        TESSCURVE_CIRCLE,
        TESSCURVE_ELLIPSEARC,
        TESSCURVE_ELLIPAE, /* Ellipse without start and end parameters, i.e. a complete ellipse*/
        TESSCURVE_BCURVE
    }

    /// <summary>
    /// Enum to define the surface type of generated tessellation from StandardReferenceObject.
    /// </summary>
    public enum TESSFACETYPE
    {
        /// <summary>
        /// Zero means there is no face type. Member order decides the numbers that follow, so new
        /// types go in before TESSFACE_UNKNOWN.
        /// </summary>
        TESSFACE_NONE = 0,
        TESSFACE_PLANE,
        TESSFACE_CYLINDER,
        TESSFACE_CONE,
        TESSFACE_TORUS,
        TESSFACE_SPHERE,
        TESSFACE_SWEPT,	            // A surface of linear extrusion, created by sweeping a curve along a given vector 
        TESSFACE_SPUN,		        // A surface of revolution, created by revolving a curve around a fixed axis 
        TESSFACE_BLEND,			    // A smooth fillet surface, created by blending two surfaces together 
        TESSFACE_SPLINE,	        // BSpline Surface (nurbs)
        TESSFACE_UNKNOWN
    }

    /// <summary>
    /// Enum to define the geometry, such curve or the face.
    /// </summary>
    public enum TESSGEOMETRYTYPE
    {
        TESS_CURVE, 
        TESS_FACE
    }

    /// <summary>
    /// Stores Material Information.
    /// Contains the Material name to display the material name.
    /// Contains the Prop Info,Individual List<float> In Material and In Texture.
    /// </summary>
    public struct MaterialInfo
    {
        /// <summary>
        /// Kept by hand as a count of entries. It is expected to match the number of entries in
        /// PropertiesList.
        /// </summary>
        public int MaterialPropertiesCnt;
        public string MaterialName;
        /// <summary>
        /// Because this is a struct, copying it copies the list references and not the lists, so
        /// every copy shares the same property data.
        /// </summary>
        public List<MATERIAL_PROPERTY> PropertiesList;
        public List<MATERIAL_PROPERTY_INFO> PropertyInfoList;
    }

    /// <summary>
    /// Stores the Faces angle information(normal and vertical direction) available in standard reference object.
    /// This information is used as additional information while displaying the triad for every stdref objects when parent graph triad is selected.
    /// </summary>
    public struct FaceAxisDetails
    {
        /// <summary>
        /// Stores the Normal Direction of the Face
        /// </summary>
        public Vector3 NormalDir;

        /// <summary>
        /// Stroes the Vertical Direction of the Face
        /// </summary>
        public Vector3 VerticalDir;
    }

    /// <summary>
    /// Object to store coordinates.
    /// </summary>
    public struct Point_Coordinate
    {
        /// <summary>
        /// Doubles are used to keep the full model precision. Vertex data for GL uses float lists.
        /// </summary>
        public double x;
        public double y;
        public double z;
    }
}
