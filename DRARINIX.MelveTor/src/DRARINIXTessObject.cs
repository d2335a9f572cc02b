using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.DisplayUtility;

namespace DRARINIX.MelveTor
{
    #region ITesselationShapeDisplay

    /// <summary>
    /// ITesselationShapeDisplay interface
    /// Interface defining the methods to be implemented by Tesselation objects, so that tesselation shape can be displayed.
    /// </summary>
    public interface ITesselationShapeDisplay
    {
        /// <summary>
        /// Vertex and normal data are flat float lists, three floats for each point, and
        /// Transformation places the shape in the world.
        /// </summary>
        void CreateDisplayItem([In] List<float> VertexData, [In] List<float> NormalData, [In] double[,] Transformation, [In] bool IsSelected);
    }
    #endregion

    #region ITesselationShapeGeomInfo

    /// <summary>
    /// ITesselationShapeGeomInfo interface
    /// Interface defining the methods to be implemented by Tesselation objects, so that misc calculations can be done.
    /// </summary>
    public interface ITesselationShapeGeomInfo
    {
        double GetStripSurfaceArea();
        /// <summary>
        /// Adds up the signed volumes of the triangles against the origin. The total matches the
        /// enclosed volume only for a closed mesh.
        /// </summary>
        double VolumeSubtendedAtOrigin();
        /// <summary>
        /// Returns the centre weighted by volume and gives the volume back through the ref
        /// argument, which saves a second pass.
        /// </summary>
        double[] WeightedCenterOfGravity(ref double volume);
    }

    #endregion

    #region ITessGeometry

    /// <summary>
    /// ITessGeometry interface
    /// Interface defining the methods to be implemented by itesselation objects, so that it can access its tesselation item object holder.
    /// </summary>
    public interface ITessGeometry
    {
        TESSGEOMETRYTYPE GetTessGeometryType();

        /// <summary>
        /// Gives access to the tessellation item object that holds this geometry.
        /// </summary>
        TesselationItemObject GETPARENT
        {
            get;
        }
    }
    #endregion
}
