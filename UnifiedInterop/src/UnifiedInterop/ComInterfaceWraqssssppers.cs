/*
 * Declares COM-visible interfaces through which outside code reads and writes design variants,
 * drawing items, sheets, pictures, text, views, edges and faces, entity nodes and reference paths,
 * and feature, hole and pattern parameters. Each interface has a fixed Guid. With no InterfaceType
 * attribute, each one is exposed as a dual interface whose vtable slots follow declaration order.
 * Values passed as raw pointers (sbyte*, double*, uint*, int*, TOLERANCEDPARAM*) skip the
 * marshaler. Strings, arrays and booleans use the default COM conversions unless a MarshalAs
 * attribute overrides them. Members such as CreateEdge, CreateFace and CreateTextStyle hand out
 * other interfaces, and counts are declared beside indexed getters.
 */
using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// The Guid and the declaration order together fix the binary contract native clients compile
    /// against. Adding, removing or reordering members in any interface here shifts later vtable
    /// slots, and existing callers would then invoke the wrong method unless the Guid changes too.
    /// </summary>
    [ComVisible(true), Guid("69B13CA8-E8F0-46B5-9D4B-9ABEA53962B3")]
    public interface IDesignVariant
    {
        /// <summary>
        /// Value_in is a raw pointer the marshaler does not copy, so the caller's buffer must stay
        /// valid for the whole call. The unit and value type are separate enum arguments beside it.
        /// </summary>
        unsafe void AddVariantProperty(PROPERTY Property_in, sbyte* Value_in, UNITS ValueUnit_in, VALUE_TYPE ValueType);

        /// <summary>
        /// Unlike AddVariantProperty, the property is keyed by a caller-supplied name pointer
        /// rather than a PROPERTY enum, so a name outside that enum can be passed.
        /// </summary>
        unsafe void AddVariantMetaProperty(sbyte* PropertyName, sbyte* Value_in, UNITS ValueUnit_in, VALUE_TYPE ValueType);

        void SetActive();

        string GetVariantName();

        string GetName();

        /// <summary>
        /// The result is a 16-bit integer, not a bool, so no boolean conversion happens across the
        /// boundary and callers compare the number directly.
        /// </summary>
        short IsActive();

        /// <summary>
        /// Out strings in a COM interface marshal as BSTRs by default. The unit and value type come
        /// back in their own out parameters rather than inside the text.
        /// </summary>
        void GetVariantProperty(PROPERTY Property_in, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out);

        void GetGeneralProperty(PROPERTY Property_in, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out);

        /// <summary>
        /// Three counts are declared here, for variant, meta and general properties. Each has a
        /// matching At getter that returns name, value, unit and type for one index.
        /// </summary>
        int GetVariantPropertiesCount();

        void GetVariantPropertyAt(int Index_in, out string PropertyName_out, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out);

        int GetVariantMetaPropertiesCount();

        void GetVariantMetaPropertyAt(int Index_in, out string PropertyName_out, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out);

        int GetPropertiesCount();

        void GetPropertyAt(int Index_in, out string PropertyName_out, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out);

        unsafe void SetMaterial(sbyte* MaterialName_in);

        void AddMaterialProperty(MATERIAL_PROPERTY enumMaterialProperty_in, MATERIAL_PROPERTY_INFO MaterialPropertyInfo_out);
    }
    [Guid("4cac3686-41ca-431d-9eda-af4af9bf0885"), ComVisible(true)]
    public interface IDrawingItemNode
    {
        /// <summary>
        /// The unit goes in as text through a raw pointer but comes back from GetUnit as a
        /// marshaled string, so the two directions use different string conventions.
        /// </summary>
        unsafe void SetUnit(sbyte* Unit_in);

        unsafe void SetPreviewImage(sbyte* PreviewImagePath_in);

        /// <summary>
        /// Referenced documents form a trio: this add method, GetReferencedDocumentsCount, and
        /// GetReferencedDocumentAt with an index. IDrawingView declares the same trio for
        /// associated documents.
        /// </summary>
        unsafe void AddReferencedDocument(sbyte* ReferencedDocumentPath_in);

        string GetLocation();

        string GetValue(PROPERTY PropertyName_in);

        string GetName();

        string GetNodeName();

        string GetPreviewImage();

        int GetReferencedDocumentsCount();

        void GetReferencedDocumentAt(int index_in, out string ReferencedDocumentPath_out);

        string GetUnit();

        void GetDocumentGeneralProperty(PROPERTY Property_in, out string PropertyValue_out, out UNITS PropertyValuesUnit_out, out VALUE_TYPE PropertyValuesType_out);

        int GetDocumentPropertiesCount();

        void GetDocumentPropertyAt(int Index_in, out string PropertyName_out, out string PropertyValue_out, out UNITS PropertyValueUnit_out, out VALUE_TYPE PropertyValueType_out);

        /// <summary>
        /// The U1 attribute returns the bool as a single byte. JSONData_out is the address of the
        /// caller's pointer variable, so the callee can write a buffer address into it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool GetDetailInfo(sbyte** JSONData_out);
    }
    [Guid("E4EE6F82-F50C-4A68-AFF9-9C2CD9EA22A0"), ComVisible(true)]
    public interface IDrawingPicture
    {
        unsafe void SetImage(sbyte* PreviewImagePath_in);

        /// <summary>
        /// In a COM interface a double[] parameter marshals as a SAFEARRAY by default, so its
        /// length travels with it. The raw pointer from GetBasePoint carries no length.
        /// </summary>
        void SetBasePoint(double[] BasePoint_in);

        void SetAnchorType(PICTUREANCHORTYPE Anchortype_in);

        void SetUserPoint(double[] UserPoint_in);

        void SetReferenceDirection(REFERENCE_DIRECTIONTYPE ReferenceDirection);

        void SetRotationAngle(double dRotationAngle);

        /// <summary>
        /// MarshalAs U1 makes the flag cross as one byte. Without it, a bool in a COM interface
        /// defaults to a two-byte VARIANT_BOOL, where true is -1, and a native side expecting one
        /// byte would misread it.
        /// </summary>
        void SetIsFlipped([MarshalAs(UnmanagedType.U1)] bool bIsFlipped);

        void SetColorMode(COLORMODE ColorMode);

        void SetForegroundColor(DRARINIXColor ForegroundColor);

        void SetBackgroundColor(DRARINIXColor BackgroundColor);

        void SetTransparentColor(DRARINIXColor TransparentColor);

        void SetTransparencyType(TRANSPARANCYTYPE TansparencyType);

        void SetTransparency(double dTransparency);

        void SetTransparencyColorTolerance(double dTolerance);

        /// <summary>
        /// Height comes before width in this single setter, while the getters split them into
        /// GetPictureHeight and GetPictureWidth.
        /// </summary>
        void SetPictureSize(double dHeight, double dWidth);

        string GetImage();

        /// <summary>
        /// With ref double*, the callee can overwrite the caller's pointer variable. Nothing in the
        /// signature says how many doubles sit behind it, so the point's dimension has to be agreed
        /// by both sides.
        /// </summary>
        unsafe void GetBasePoint(ref double* BasePoint_out);

        PICTUREANCHORTYPE GetAnchorType();

        unsafe void GetUserPoint(ref double* UserPoint_out);

        REFERENCE_DIRECTIONTYPE GetReferenceDirection();

        double GetRotationAngle();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetIsFlipped();

        COLORMODE GetColorMode();

        DRARINIXColor GetForegroundColor();

        DRARINIXColor GetBackgroundColor();

        DRARINIXColor GetTransparentColor();

        TRANSPARANCYTYPE GetTransparencyType();

        double GetTransparency();

        double GetTransparencyColorTolerance();

        double GetPictureHeight();

        double GetPictureWidth();
    }
    [Guid("4efc067a-edc2-45ab-b860-3b28ac74c56a"), ComVisible(true)]
    public interface IDrawingSheet
    {
        void SetWidth(double Width_in);

        void SetHeight(double Height_in);

        void SetActive();

        string GetName();

        string GetValue(PROPERTY PropertyName_in);

        /// <summary>
        /// The matrix travels as ref double*, so its size must be given separately in
        /// MatrixSize_in. A raw pointer carries no length.
        /// </summary>
        unsafe void TransformEntity(ITreeNode TreeNode_in, int MatrixSize_in, ref double* TransMat_in);

        int GetTransformedEntitiesCount();

        /// <summary>
        /// The size is written through a caller-owned int*, so MatrixSize_out must point at valid
        /// storage. It reports, for one index, the size of the matrix that GetTransformedEntitiesAt
        /// returns for that same index.
        /// </summary>
        unsafe void GetTransformationMatrixSizeAt(int index_in, int* MatrixSize_out);

        /// <summary>
        /// Both results use ref, so the caller supplies variables for the callee to overwrite. The
        /// ITreeNode crosses as an interface pointer, and the matrix as a bare pointer whose size
        /// comes from GetTransformationMatrixSizeAt.
        /// </summary>
        unsafe void GetTransformedEntitiesAt(int index_in, ref ITreeNode TreeNode_out, ref double* TransMat_out);

        double GetWidth();

        double GetHeight();

        short IsActive();

        unsafe void SetImage(sbyte* PreviewImagePath_in);

        string GetImage();
    }
    [Guid("25b5603d-36dc-4340-8862-ec2f2f9e0a2b"), ComVisible(true)]
    public interface IDrawingTextData
    {
        void SetBasePoint(double[] BasePoint_in);

        void SetAnchorPosition(PMIAnchorPosition AnchorPosition_in);

        unsafe void SetText(sbyte* Text_in);

        /// <summary>
        /// Text style is the only member here that returns another interface rather than a value.
        /// CreateTextStyle and GetTextStyle both yield IPMITextStyle pointers.
        /// </summary>
        IPMITextStyle CreateTextStyle();

        unsafe void GetBasePoint(ref double* BasePoint_out);

        PMIAnchorPosition GetAnchorPosition();

        string GetText();

        IPMITextStyle GetTextStyle();
    }
    [Guid("34ab8579-7f3d-440c-88f5-f0db6c33e42b"), ComVisible(true)]
    public interface IDrawingView
    {
        string GetName();

        string GetValue(PROPERTY PropertyName_in);

        unsafe void AddAssociatedDocument(sbyte* AssociatedDocumentPath_in);

        int GetAssociatedDocumentsCount();

        void GetAssociatedDocumentAt(int index_in, out string AssociatedDocumentPath_out);
    }
    [Guid("2fdbeac2-46b2-4ab6-aee0-45d01cef97fd"), ComVisible(true)]
    public interface IEdge
    {
        TESS_EDGEGEOMTYPE GetGeomType();
    }
    /// <summary>
    /// CreateEdge takes the geometry type the new IEdge should have, and IEdge reports a type back
    /// through GetGeomType. GetEdge returns an IEdge without taking a type. IFaceGeometry and IFace
    /// repeat this shape for faces.
    /// </summary>
    [Guid("56936337-731e-47d8-9752-5a6ca5b7d578"), ComVisible(true)]
    public interface IEdgeGeometry
    {
        IEdge CreateEdge(TESS_EDGEGEOMTYPE type_in);

        IEdge GetEdge();
    }
    [Guid("a73b12f1-8c19-333e-a296-2ca606c05e3f"), ComVisible(true)]
    public interface IEntityItemNode
    {
        /// <summary>
        /// Entities are added by unsigned 32-bit id, one per call.
        /// </summary>
        void AddEntity(uint EntityID_in);

        /// <summary>
        /// The tag is written through a caller-owned int*, so the pointer must reference valid
        /// storage when the call is made.
        /// </summary>
        unsafe void GetOriginalPSTag(int* OriginalPSTag_out);

        string GetValue(PROPERTY PropertyName_in);

        string GetName();

        DRARINIXColor GetColor();

        void SetColor(DRARINIXColor Color_in);

        void SetEsDataSubtype(ESDATASUBTYPE EsSubDataType_in);

        ESDATASUBTYPE GetEsDataSubtype();
    }
    [Guid("8ae5976b-84ec-43a9-b7d4-c6b8ca627326"), ComVisible(true)]
    public interface IEntityReferencePath
    {
        unsafe void SetReferenceId(sbyte* ReferenceId_in);

        unsafe void SetParentId(sbyte* ParentId_in);

        /// <summary>
        /// PathIdsCount must match the number of uints available at PathId_in, because the pointer
        /// alone carries no length. Reading past the caller's buffer would otherwise be possible.
        /// </summary>
        unsafe void SetInstancePath(int PathIdsCount, uint* PathId_in);

        string GetReferenceId();

        string GetParentId();

        int GetInstancePathIdsCount();

        /// <summary>
        /// The ids come back as a bare pointer through out. Their number is obtained separately
        /// from GetInstancePathIdsCount, so the two calls are used together.
        /// </summary>
        unsafe void GetInstancePath(out uint* PathIds_out);
    }
    [Guid("b3460f1b-439b-4eee-a009-db6ca5ecb609"), ComVisible(true)]
    public interface IFace
    {
        TESS_FACEGEOMTYPE GetGeomType();
    }
    [Guid("d9e5c9fb-ddbe-47bb-af4d-1a1befaff5ff"), ComVisible(true)]
    public interface IFaceGeometry
    {
        IFace CreateFace(TESS_FACEGEOMTYPE type_in);

        IFace GetFace();
    }
    [Guid("DC8E720E-B7BB-455E-A931-40506B58ED3D"), ComVisible(true)]
    public interface IFeature
    {
        FEATURE_TYPE GetFeatureType();

        /// <summary>
        /// Each path argument is a System.ValueType passed by reference, with a count of ids and
        /// the kind of entity referenced. The same triple recurs in many IFeatureHole and
        /// IFeaturePattern setters.
        /// </summary>
        void SetAssociatedGeometry(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        unsafe void SetFeatureID(sbyte* cFeatureID);

        unsafe void SetFeatureName(sbyte* cFeatureID);
    }
    /// <summary>
    /// Setters from SetHoleDiameter through SetShaftFit each end with an ELEMENTORIENTATION_TYPE
    /// and a uint ElementIndex. Those from SetReferencePlane onward do not take that pair.
    /// </summary>
    [Guid("97978397-B814-40CF-AFB5-28B793F600D2"), ComVisible(true)]
    public interface IFeatureHole
    {
        /// <summary>
        /// TOLERANCEDPARAM* can only point at an unmanaged struct. The caller's struct must stay
        /// alive, and pinned if it lives on the managed heap, until the call returns.
        /// </summary>
        unsafe void SetHoleDiameter(TOLERANCEDPARAM* pDiameter, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetBottomType(HOLEBOTTOM_TYPE BottomType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetBottomAngle(TOLERANCEDPARAM* pBottomAngle, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        /// <summary>
        /// SetDepth, like SetExtentType, also takes an EXTENT_SIDE, which comes before the
        /// orientation and index pair.
        /// </summary>
        unsafe void SetDepth(TOLERANCEDPARAM* pDepth, EXTENT_SIDE Side, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetCounterboreDepth(TOLERANCEDPARAM* pDepth, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetCounterboreDiameter(TOLERANCEDPARAM* pCounterBoreDia, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetCounterSinkAngle(TOLERANCEDPARAM* pCounterSinkAngle, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetCounterSinkDiameter(TOLERANCEDPARAM* pCounterSinkDiameter, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetCounterSinkDepth(TOLERANCEDPARAM* pCounterSinkDepth, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetTaperAngle(TOLERANCEDPARAM* pDraftAngel, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetThreadDiameter(TOLERANCEDPARAM* pThreadDiameter, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetThreadDepth(TOLERANCEDPARAM* pThreadDepth, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetFastenerSize(sbyte* pFastenerSize, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetFastenerType(FASTENER_TYPE pFastenerType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetFitType(FIT_TYPE FitType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetFastenerFit(SCREW_CLEARANCE_TYPE ScrewClearanceType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetExtentType(EXTENT_TYPE ExtentType, EXTENT_SIDE Side, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetElementType(ELEMENT_TYPE ElementType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        /// <summary>
        /// The first orientation argument is the value being set. The second, with ElementIndex, is
        /// the same trailing pair the neighbouring setters take.
        /// </summary>
        void SetElementOrientationType(ELEMENTORIENTATION_TYPE ElementOrientType1, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetHoleStandardType(HOLE_STANDARD_TYPE HoleStandardType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetCalloutString(sbyte* pCalloutString, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetTaperedTapThreadClassType(TAPERED_TAP_THREAD_CLASS TaperedTapThreadClassType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetTaperedTapCustomSizingType(TAPERED_TAP_CUSTOM_SIZING_TYPE TaperedTapCustomSizingType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetStraightTapThreadClassType(STRAIGHT_TAP_THREAD_CLASS StraightTapThreadClassType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetStraightTapCustomSizingType(STRAIGHT_TAP_CUSTOM_SIZING_TYPE StraightTapCustomSizingType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        void SetStraightHoleFilterType(STRAIGHT_HOLE_FILTER_TYPE StraightHoleFilterType, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetHoleFit(sbyte* pHoleFit, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        unsafe void SetShaftFit(sbyte* pShaftFit, ELEMENTORIENTATION_TYPE ElementOrientType, uint ElementIndex);

        /// <summary>
        /// The plane is given by an enum kind and three separate double pointers: origin, X axis
        /// and Y axis. IFeaturePattern declares the identical signature.
        /// </summary>
        unsafe void SetReferencePlane(REFERENCE_PLANE_TYPE PlaneType, double* dpOrigin, double* dpXAxis, double* dpYAxis);

        /// <summary>
        /// The 3D and 2D centres share one pointer type, so only the method chosen tells the callee
        /// how many coordinates the buffer holds.
        /// </summary>
        unsafe void SetHoleCenterIn3D(double* dpCenter);

        unsafe void SetHoleCenterIn2D(double* dpCenter);

        void SetHoleType(HOLE_TYPE HoleType);

        void SetStandardType(STANDARD_TYPE StandardType);

        /// <summary>
        /// This is the path triple again, with an EXTENT_SIDE inserted before the entity type.
        /// </summary>
        void SetExtentLimitEntity(int PathIdsCount, ref ValueType PathId_in, EXTENT_SIDE Side, REFERENCE_ENTITY_TYPE EntityType);

        void SetExtentSideType(EXTENT_SIDE_TYPE ExtentSideType);

        void SetAnchorType(ANCHOR_TYPE AnchorType);

        unsafe void SetNearCounterSinkAngle(TOLERANCEDPARAM* pNearCounterSinkAngle);

        unsafe void SetNearCounterSinkDiameter(TOLERANCEDPARAM* pNearCounterSinkDiameter);

        unsafe void SetMidCounterSinkAngle(TOLERANCEDPARAM* pMidCounterSinkAngle);

        unsafe void SetMidCounterSinkDiameter(TOLERANCEDPARAM* pMidCounterSinkDiameter);

        unsafe void SetFarCounterSinkAngle(TOLERANCEDPARAM* pFarCounterSinkAngle);

        unsafe void SetFarCounterSinkDiameter(TOLERANCEDPARAM* pFarCounterSinkDiameter);

        unsafe void SetCounterdrillDepth(TOLERANCEDPARAM* pCounterdrillDepth);

        unsafe void SetCounterdrillAngle(TOLERANCEDPARAM* pCounterdrillAngle);

        unsafe void SetCounterdrillDiameter(TOLERANCEDPARAM* pCounterdrillDiameter);

        unsafe void SetCounterdrillCountersinkDiameter(TOLERANCEDPARAM* pCounterdrillCountersinkDiameter);

        unsafe void SetSpotFaceDiameter(TOLERANCEDPARAM* pSpotFaceDiameter);

        unsafe void SetSpotFaceDepth(TOLERANCEDPARAM* pSpotFaceDepth);

        unsafe void SetHeadClearance(TOLERANCEDPARAM* pHeadClearance);

        unsafe void SetTaperMajorDiameter(TOLERANCEDPARAM* pTaperMajorDiameter);

        unsafe void SetTaperMinorDiameter(TOLERANCEDPARAM* pTaperMinorDiameter);

        unsafe void SetTaperRValue(TOLERANCEDPARAM* pTaperRValue);

        unsafe void SetTaperLValue(TOLERANCEDPARAM* pTaperLValue);

        unsafe void SetThreadPitch(TOLERANCEDPARAM* pThreadPitch);

        unsafe void SetThreadAngle(TOLERANCEDPARAM* pThreadAngle);

        unsafe void SetThreadStandard(sbyte* pThreadStandard);

        unsafe void SetThreadDescription(sbyte* pThreadDescription);

        unsafe void SetHoleStandardDescription(sbyte* pHoleStandardDescription);

        unsafe void SetHoleStandard(sbyte* pHoleStandard);

        unsafe void SetHoleSubType(sbyte* pHoleSubType);

        unsafe void SetSize(sbyte* pSize);

        unsafe void SetFit(sbyte* pFit);

        unsafe void SetExitCountersinkDiameter(TOLERANCEDPARAM* pExitCountersinkDiameter);

        unsafe void SetExitCountersinkAngle(TOLERANCEDPARAM* pExitCountersinkAngle);

        /// <summary>
        /// Each chamfer setter takes two toleranced pointers in the order offset, then angle. The
        /// order is the same for start, end and neck chamfers.
        /// </summary>
        unsafe void SetStartChamfer(TOLERANCEDPARAM* pOffset, TOLERANCEDPARAM* pAngle);

        unsafe void SetEndChamfer(TOLERANCEDPARAM* pOffset, TOLERANCEDPARAM* pAngle);

        unsafe void SetNeckChamfer(TOLERANCEDPARAM* pOffset, TOLERANCEDPARAM* pAngle);

        unsafe void SetSlotLengthDirection(double* dpSlotDirection);

        unsafe void SetSlotLength(TOLERANCEDPARAM* pSlotLength);

        void SetHeadClearanceType(HEAD_CLEARANCE_TYPE pHeadClearanceType);

        /// <summary>
        /// The direction is a raw double pointer with no length, just like the slot direction in
        /// SetSlotLengthDirection.
        /// </summary>
        unsafe void SetHoleDirection(double* dpDirection);

        unsafe void SetDowelHoleFit(TOLERANCEDPARAM* pDowelHoleFit);

        /// <summary>
        /// These flag setters also mark their bool U1, so each crosses as one byte.
        /// </summary>
        void SetIsThreaded([MarshalAs(UnmanagedType.U1)] bool bIsThreaded);

        void SetIsLeftSideThreaded([MarshalAs(UnmanagedType.U1)] bool bIsLeftSideThreaded);

        void SetIsTechnologicalResult([MarshalAs(UnmanagedType.U1)] bool bIsTechnologicalResult);

        unsafe void SetOffset(TOLERANCEDPARAM* pOffset);

        void SetThreadBottomLimitType(THREAD_BOTTOMLIMIT_TYPE BottomType);

        unsafe void SetThreadSeries(sbyte* pThreadSeries);

        unsafe void SetScrewSize(sbyte* pScrewSize);

        void SetIsCounterbored([MarshalAs(UnmanagedType.U1)] bool bIsCounterbored);

        void SetIsCountersunk([MarshalAs(UnmanagedType.U1)] bool bIsCountersunk);

        void SetIsExitCountersunk([MarshalAs(UnmanagedType.U1)] bool bIsExitCountersunk);

        /// <summary>
        /// Placement setters are grouped by scheme: linear, radial on plane, radial on conic,
        /// coaxial and on point. Each group starts with a primary reference item, and several later
        /// items add a distance or an angle after the entity type.
        /// </summary>
        void SetLinearHolePlacementPrimaryRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetLinearHolePlacementSecondaryRefItem1(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType, double distance);

        void SetLinearHolePlacementSecondaryRefItem2(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType, double distance);

        void SetLinearHolePlacementDirRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetRadialHoleOnPlanePlacementPrimaryRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        /// <summary>
        /// Unlike its neighbours, this setter also takes a RADIALHOLE_DIM_TYPE before the entity
        /// type and a dimValue after it.
        /// </summary>
        void SetRadialHoleOnPlanePlacementAxisRefItem(int PathIdsCount, ref ValueType PathId_in, RADIALHOLE_DIM_TYPE Type, REFERENCE_ENTITY_TYPE EntityType, double dimValue);

        void SetRadialHoleOnPlanePlacementPlaneRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType, double Angle);

        void SetRadialHoleOnConicPlacementPrimaryRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetRadialHoleOnConicPlacementPlaneRefItemAngular(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType, double angle);

        void SetRadialHoleOnConicPlacementPlaneRefItemLinear(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType, double distance);

        void SetCoaxialHolePlacementPrimaryRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetCoaxialHolePlacementRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetOnPointHolePlacementPrimaryRefItem(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        /// <summary>
        /// The thread end condition reuses EXTENT_TYPE, the same enum that SetExtentType takes.
        /// </summary>
        void SetThreadEndCondition(EXTENT_TYPE ThreadEndCondition);

        void SetDepthDimensionScheme(DEPTH_DIMENSION_SCHEME DepthDimensionScheme);

        unsafe void SetDrillStandard(sbyte* pDrillStandard);

        unsafe void SetScrewStandard(sbyte* pScrewStandard);

        unsafe void SetThreadSize(sbyte* pThreadSize);

        unsafe void SetDrillSize(sbyte* pDrillSize);
    }
    /// <summary>
    /// Setters whose first argument is a DIRECTION_TYPE take that direction along with the value.
    /// The rest of the interface has no direction argument.
    /// </summary>
    [Guid("94FD1677-23C1-4A5F-BA97-83194331AEC8"), ComVisible(true)]
    public interface IFeaturePattern
    {
        void SetPatternType(PATTERN_TYPE PatternType);

        /// <summary>
        /// The seed is passed as a System.ValueType by value, not by reference as the path setters
        /// in this interface pass theirs.
        /// </summary>
        void SetSeedFeature(ValueType SeedFeature);

        void SetKeepSpecifications([MarshalAs(UnmanagedType.U1)] bool bKeepSpecifications);

        void SetSimplifiedRepresentation([MarshalAs(UnmanagedType.U1)] bool bSimplifiedRepresentation);

        void SetDirectionReference(DIRECTION_TYPE DirectionType, int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        unsafe void SetDirection(DIRECTION_TYPE DirectionType, double* dpDirection);

        void SetDirectionReversed(DIRECTION_TYPE DirectionType, [MarshalAs(UnmanagedType.U1)] bool bReverseDirection);

        void SetDirectionParametersType(DIRECTION_TYPE DirectionType, PATTERN_PARAMS_TYPE ParametersType);

        void SetDirectionInstanceCount(DIRECTION_TYPE DirectionType, int InstanceCount);

        void SetDirectionSpacing(DIRECTION_TYPE DirectionType, SPACING_AND_LENGTH_TYPE SpaceAndLenthType, double dDirectionSpacing);

        /// <summary>
        /// Unequal spacing is given one entry per call, each carrying an index and the spacing for
        /// it.
        /// </summary>
        void SetDirectionUnequalSpacing(DIRECTION_TYPE DirectionType, int iIndex, double dIndexSpacing);

        /// <summary>
        /// An instance here is addressed by two indices, one per direction. The two-int overload of
        /// SetSkippedInstances and SetSuppressedInstances use the same pair.
        /// </summary>
        void SetDirectionClockDistance(DIRECTION_TYPE DirectionType, int Direction1Index, int Direction2Index, double dClockDistance);

        void SetDirectionLength(DIRECTION_TYPE DirectionType, SPACING_AND_LENGTH_TYPE SpaceAndLenthType, double dDirectionLength);

        void SetDirectionOriginalPosition(DIRECTION_TYPE DirectionType, int OriginalPosition);

        void SetRotationAngle(double dRotationAngle);

        void SetIsEquallySpaced(DIRECTION_TYPE DirectionType, [MarshalAs(UnmanagedType.U1)] bool bEquallySpaced);

        void SetSquarePattern([MarshalAs(UnmanagedType.U1)] bool bSquarePattern);

        void SetIsDirection2PatternSeedOnly([MarshalAs(UnmanagedType.U1)] bool bSeedOnly);

        void SetRadialAlignment([MarshalAs(UnmanagedType.U1)] bool bRadialAlignment);

        /// <summary>
        /// SetSkippedInstances, like SetInstancePositions, is overloaded. COM has no overloading,
        /// so type-library export gives the later overloads decorated names such as
        /// SetSkippedInstances_2, and native callers bind to those names.
        /// </summary>
        void SetSkippedInstances(DIRECTION_TYPE DirectionType, int iInstanceIndex);

        void SetSkippedInstances(int iIndex);

        void SetSkippedInstances(int Direction1Index, int Direction2Index);

        void SetStaggeredPattern([MarshalAs(UnmanagedType.U1)] bool bStaggeredPattern);

        void SetStaggerType(STAGGER_TYPE StaggerType);

        /// <summary>
        /// The stagger step and stagger angle setters both carry a bHalfOfSpacing flag beside the
        /// value.
        /// </summary>
        void SetStaggerStep(double dStaggerStep, [MarshalAs(UnmanagedType.U1)] bool bHalfOfSpacing);

        void SetStaggerAngle(double dStaggerAngle, [MarshalAs(UnmanagedType.U1)] bool bHalfOfSpacing);

        unsafe void SetRotationCenter(double* dpCenter);

        void SetInstanceCount(int InstanceCount);

        unsafe void SetInstancePositions(DIRECTION_TYPE DirectionType, int InstanceIndex, double* dpPosition);

        unsafe void SetInstancePositions(int InstanceIndex, double* dpPosition);

        unsafe void SetAnchorPoint(double* dpPoint);

        unsafe void SetReferencePlane(REFERENCE_PLANE_TYPE PlaneType, double* dpOrigin, double* dpXAxis, double* dpYAxis);

        void SetIsDirection2Specified([MarshalAs(UnmanagedType.U1)] bool bDir2Specified);

        unsafe void SetBasePoint(double* dpPoint);

        void SetCurveMethodeType(CURVEMETHODE_TYPE CurveMethodeType);

        void SetAlignmentMethodeType(ALIGNMENTMETHODE_TYPE AlignmentMethodeType);

        void SetIsMidPlanePattern(DIRECTION_TYPE DirectionType, [MarshalAs(UnmanagedType.U1)] bool bIsMidPlane);

        void SetIsPatternOfBody([MarshalAs(UnmanagedType.U1)] bool bIsPatternOfBody);

        void SetPositionMethodeType(POSITIONINGMETHODE_TYPE PositionMethodeType);

        void SetOrientationType(ORIENTATION_TYPE OrientationType);

        /// <summary>
        /// The root point and the direction vector arrive as two separate raw pointers, each
        /// without a length.
        /// </summary>
        unsafe void SetRotationAxis(double* dpRootPoint, double* dpDirectionVec);

        void SetSuppressedInstances(int Direction1Index, int Direction2Index);

        void SetBoundaryType(BOUNDARY_TYPE BoundaryType);

        /// <summary>
        /// The boundary curve uses the same count, boxed path and entity-type triple as the other
        /// reference setters.
        /// </summary>
        void SetBoundaryCurve(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetMarginDistance(double dMarginDistance);

        void SetIsApplyMariginToInternalBoundary([MarshalAs(UnmanagedType.U1)] bool bApplyMarigin);

        void SetIsFrameOnly([MarshalAs(UnmanagedType.U1)] bool bFrameOnly);

        void SetIsStaggeredPatternShowLastLine([MarshalAs(UnmanagedType.U1)] bool bShowLastLine);

        void SetIsFollowFace([MarshalAs(UnmanagedType.U1)] bool bFollowFace);

        void SetFollowFaceProjectDirectionType(PROJECT_DIRECTION_TYPE ProjectDirection_Type);

        void SetFollowFace(int PathIdsCount, ref ValueType PathId_in, REFERENCE_ENTITY_TYPE EntityType);

        void SetIsIncludeFirstCircle([MarshalAs(UnmanagedType.U1)] bool bFirstCircle);

        /// <summary>
        /// SetPatternMethod occupies this interface's last vtable slot. Members added after it
        /// leave every earlier slot where native callers expect it.
        /// </summary>
        void SetPatternMethod(PATTERN_METHOD PatternMethod);
    }
}
