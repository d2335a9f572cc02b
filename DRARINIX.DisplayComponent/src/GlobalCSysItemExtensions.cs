using System.Collections.Generic;
using System.Drawing;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;

namespace DRARINIX.DisplayComponent
{
    /// <summary>
    /// What the view controls ask of the navigation cube (MelveTor's GlobalCSysItem): the cube entity
    /// under a pick point, and the view that a click on it turns to.
    /// </summary>
    public static class GlobalCSysItemExtensions
    {
        /// <summary>
        /// Reads the cube's pick ids at pt from the picture its pick pass drew (DrawForPick), as the
        /// model's renderer does; true when a cube entity is under pt.
        /// </summary>
        public static bool GetPickedInfo(this GlobalCSysItem cube, Dictionary<ShaderProgramCategory, ICCEShader> shaderList, Point pt,
                                         int pickFilter, ref List<PickEntityDetail> pickIds, bool isSelectOther)
        {
            ICCEPickShader pickShader = shaderList[ShaderProgramCategory.WORLD_AXES_PICK_SHADERPROGRAM] as ICCEPickShader;
            return pickShader.GetPickedEntities(pt.X, pt.Y, pickFilter, cube.mPickInstanceUniqueIdDetail, ref pickIds, 3);
        }

        /// <summary>
        /// Turns the view to the clicked face, edge or corner of the cube.
        /// </summary>
        public static void PerformViewChange(this GlobalCSysItem cube, DiceEntity pickedEntity, ICADDisplayControlBase displayControl)
        {
            (displayControl as OpenGlDisplayControl)?.SetNonStandardViews(pickedEntity);
        }
    }
}
