/*
 * Picking contract extending ICCEShader. Callers set up pick mode, tag each drawn object with its
 * data, clear the buffers, and read back the picked entities. CCESSBOPickingShader implements it
 * over a storage array and an atomic counter.
 */
using System;
using System.Collections.Generic;
using DRARINIX.EnSuiteUIUtility;
using OpenTK;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public interface ICCEPickShader: ICCEShader
    {
        void SetObjectData(ItemObjectGLDataInfo objData);
        void SetUpPickMode(Matrix4 modelViewMatrix);
        void ClearPickBuffers();

        bool GetPickedEntities(int mouseX, int mouseY, int pickFilter, Dictionary<UInt32, PickEntityDetail> PickInstanceUniqueIdDetail,
            ref List<PickEntityDetail> pickedEntityInfo, int iPickAperture);
        void SetPickCategory(CoreProfileUtility.SHADERPICKCATEGORY value);
    }
}
