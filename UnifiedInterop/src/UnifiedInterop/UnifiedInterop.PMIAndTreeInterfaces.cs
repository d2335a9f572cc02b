/*
 * Declares COM-visible interfaces through which annotation objects (leaders, notes, roughness
 * symbols, text and graphic data), reference geometry, tessellation data and tree nodes are built
 * and read back. Building runs top-down: a parent's Create or Add method returns a child
 * interface, for example IPMINote.AddLeader gives an IPMILeader whose CreateLineSegments gives an
 * IPMILeaderLineSegments, and the caller fills each child through setters. Reading runs the other
 * way, through Get and Is methods and count-then-index pairs such as GetLeadersCount with
 * GetLeaderAt. Bulk numeric data crosses as raw pointers with no length attached, so callers need
 * unsafe code and must take extents from separate count methods. Each interface carries a fixed
 * GUID and ComVisible(true), which gives it a COM identity.
 */
using System;
using System.Runtime.InteropServices;

namespace UnifiedInterop
{
    /// <summary>
    /// Describes one leader line. CreateLineSegments, CreateTerminatorStyle and
    /// CreateTerminatorEntity hand back child objects that GetLineSegments, GetTerminatorStyle and
    /// GetTerminatorEntity return later. The GUID is the interface's COM identity, so changing it
    /// makes COM clients see a different interface. Dual COM interfaces bind by slot order, so
    /// members keep their declared order.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("53f3ff65-ea18-4148-b3cb-46fdbec618be")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMILeader
    {

        void SetType(UnifiedInterop.PMILEADERTYPE LeaderType_in);

        void SetPlacement(UnifiedInterop.PMILeaderPlacement LeaderPlacement_in);

        UnifiedInterop.IPMILeaderLineSegments CreateLineSegments();

        void SetTaperSymbolType(UnifiedInterop.PMITAPER_SYMBOLTYPE TaperSymbolType_in);

        void SetApplicationZoneSymbolType(UnifiedInterop.PMIAPPLICATION_ZONE_SYMBOLTYPE ApplicationZoneSymbolType_in);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        void SetLineType(UnifiedInterop.PMILINETYPE Type_in);

        /// <summary>
        /// The thickness goes in as an sbyte pointer with a VALUE_TYPE tag, but GetLineThickness
        /// returns it as a managed string with the same tag. The pointer carries no length, and the
        /// call needs an unsafe context.
        /// </summary>
        unsafe void SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in);

        UnifiedInterop.IPMITerminatorStyle CreateTerminatorStyle();

        UnifiedInterop.IEntityReferencePath CreateTerminatorEntity();

        /// <summary>
        /// The result is itself an IPMILeader, so sub-leaders can nest to any depth. GetSubLeaderAt
        /// hands back a jog index alongside each sub-leader it returns.
        /// </summary>
        UnifiedInterop.IPMILeader AddSubLeader(int JogPointIndex_in);

        void SetDatumPortionOfDotTerminatedLeader(UnifiedInterop.PMIDatumPortionOfDotTerminatedLeader DtumPortionTermLeader_in);

        /// <summary>
        /// On an expression typed as this interface, GetType() binds to this member and yields a
        /// PMILEADERTYPE, not a System.Type. Cast to object to get the runtime type.
        /// </summary>
        UnifiedInterop.PMILEADERTYPE GetType();

        UnifiedInterop.PMILeaderPlacement GetPlacement();

        UnifiedInterop.IPMILeaderLineSegments GetLineSegments();

        UnifiedInterop.PMITAPER_SYMBOLTYPE GetTaperSymbolType();

        UnifiedInterop.PMIAPPLICATION_ZONE_SYMBOLTYPE GetApplicationZoneSymbolType();

        UnifiedInterop.DRARINIXColor GetColor();

        UnifiedInterop.PMILINETYPE GetLineType();

        /// <summary>
        /// Both parameters are out, so the implementation must assign them and the caller need not
        /// initialise them.
        /// </summary>
        void GetLineThickness(out string Value_out, out UnifiedInterop.VALUE_TYPE ValueType_out);

        UnifiedInterop.IPMITerminatorStyle GetTerminatorStyle();

        UnifiedInterop.IEntityReferencePath GetTerminatorEntity();

        /// <summary>
        /// The count is written through a pointer rather than returned. The caller passes the
        /// address of a local, as in int n; GetSubLeadersCount(&amp;n);, and uses n to bound the
        /// index given to GetSubLeaderAt.
        /// </summary>
        unsafe void GetSubLeadersCount(int* SubLeadersCount_out);

        /// <summary>
        /// JogIndex_out is ref, not out, so C# requires the caller to assign it before the call
        /// even though it is read as a result.
        /// </summary>
        UnifiedInterop.IPMILeader GetSubLeaderAt(int Index_in, ref int JogIndex_out);

        UnifiedInterop.PMIDatumPortionOfDotTerminatedLeader GetDatumPortionOfDotTerminatedLeader();
    }

    /// <summary>
    /// Holds the geometry of one leader's path: start and stub start points, jog points, a
    /// terminator point, stub lines, an extension line and interruptions. A Set method replaces a
    /// single value, while the Add methods pair with count and index getters.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("a7c1f075-ef29-42fd-a6d6-9bdf89d79642")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMILeaderLineSegments
    {

        void SetStubLine(double StubLineLength_in);

        /// <summary>
        /// Unlike SetStubLine, this call attaches the length to a frame anchor point number.
        /// GetStubLinesCount and GetStubLineAt read these entries back.
        /// </summary>
        void AddStubLine(int FrameAnchorPointNumber_in, double StubLineLength_in);

        void SetStartPoint(UnifiedInterop.PMIPoint StartPoint_in);

        void SetStubStartPoint(UnifiedInterop.PMIPoint StartPoint_in);

        /// <summary>
        /// Pairs with GetJogPointsCount and GetJogPointsAt for reading back.
        /// </summary>
        void AddJogPoints(UnifiedInterop.PMIPoint JogPoints_in);

        void SetTerminatorPoint(UnifiedInterop.PMIPoint TerminatorPoint_in);

        void SetLeaderExtensionLine(UnifiedInterop.PMILeaderExtensionLine LeaderExtensionLine_in);

        /// <summary>
        /// A single count accompanies both pointers: one int array of segment indices and one
        /// double array of ratios.
        /// </summary>
        unsafe void SetInterruptions(int nInterruptions_in, int* LineSegmentIndices_in, double* LineSegmentInterruptionRatios_in);

        unsafe void GetJogPointsCount(int* NoJogPoints_out);

        UnifiedInterop.PMIPoint GetJogPointsAt(int Index_in);

        double GetStubLine();

        int GetStubLinesCount();

        /// <summary>
        /// Returns the stub length and writes the frame anchor point number through the pointer, so
        /// the caller supplies the address of a writable int.
        /// </summary>
        unsafe double GetStubLineAt(int Index_in, int* FrameAnchorPoint_out);

        UnifiedInterop.PMIPoint GetStubStartPoint();

        UnifiedInterop.PMIPoint GetStartPoint();

        UnifiedInterop.PMIPoint GetTerminatorPoint();

        UnifiedInterop.PMILeaderExtensionLine GetLeaderExtensionLine();

        int GetInterruptionsCount();

        /// <summary>
        /// The implementation writes both pointers. Their extent comes from GetInterruptionsCount,
        /// not from this call. Because the parameters are ref, the caller's pointer variables must
        /// be assigned, for example to null, before the call.
        /// </summary>
        unsafe void GetInterruptions(ref int* LineSegmentIndices_out, ref double* LineSegmentInterruptionRatios_out);
    }

    /// <summary>
    /// Defines a target by two points, each with a setter and a getter. It declares no base
    /// interface, so it has no member in common with IPMITargetDefinition.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ab279bc7-1f76-4da1-82db-106ea86f701e")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMILineTargetDefinition
    {
        void SetStartPoint(UnifiedInterop.PMIPoint StartPoint_in);

        void SetEndPoint(UnifiedInterop.PMIPoint EndPoint_in);

        UnifiedInterop.PMIPoint GetStartPoint();

        UnifiedInterop.PMIPoint GetEndPoint();
    }

    /// <summary>
    /// Lines are appended one at a time by AddTextLine. They are read back by getting the count
    /// through a pointer and then calling GetTextLineAt for each index. Input is an sbyte pointer
    /// and output a managed string.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("884836bb-cfb4-4a84-9f46-f758154dd6f0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMIMultiLineText
    {
        unsafe void AddTextLine(sbyte* Text_in);

        unsafe void GetTextLinesCount(int* TextLinesCount_out);

        string GetTextLineAt(int LineIndex_in);
    }

    /// <summary>
    /// AddGraphicData creates and returns an IPMIGraphicData of the requested kind.
    /// GetGraphicDataCount and GetGraphicDataAt enumerate what was added. Color, line type and
    /// thickness follow the same pattern as IPMILeader.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("731c9b98-8995-46a2-b5ce-8c5866e29b10")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMINonTextData
    {

        UnifiedInterop.IPMIGraphicData AddGraphicData(UnifiedInterop.PMIGRAPHICDATATYPE Type_in);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        void SetLineType(UnifiedInterop.PMILINETYPE Type_in);

        unsafe void SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in);

        /// <summary>
        /// As with IPMILeader.GetType, this member hides object.GetType on expressions typed as
        /// this interface and returns a PMINONTEXTDATATYPE.
        /// </summary>
        UnifiedInterop.PMINONTEXTDATATYPE GetType();

        int GetGraphicDataCount();

        UnifiedInterop.IPMIGraphicData GetGraphicDataAt(int Index_in);

        UnifiedInterop.DRARINIXColor GetColor();

        UnifiedInterop.PMILINETYPE GetLineType();

        void GetLineThickness(out string Value_out, out UnifiedInterop.VALUE_TYPE ValueType_out);
    }

    /// <summary>
    /// A note placed on a plane at a base point and anchor position. Its content and look come from
    /// child objects made by CreateText, CreateSecondaryText, CreateTextStyle and CreateFrameStyle,
    /// which the matching Get methods return later. Leaders, associated entities and hyperlinks
    /// build up through Add calls and are read back by count-then-index pairs.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("23dac3fe-65e4-4992-b4fd-a1b24bb7acd0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMINote
    {
        void SetPMIPlane(UnifiedInterop.PMIPlane PMIPlane_in);

        void SetBasePoint(UnifiedInterop.PMIPoint BasePoint_in);

        void SetAnchorPosition(UnifiedInterop.PMIAnchorPosition AnchorPosition_in);

        UnifiedInterop.IPMIMultiLineText CreateText();

        UnifiedInterop.IPMITextStyle CreateTextStyle();

        UnifiedInterop.IPMIFrameStyle CreateFrameStyle();

        UnifiedInterop.IPMIMultiLineText CreateSecondaryText();

        /// <summary>
        /// Title and link go in as two raw pointers in one call. GetHyperLinksAt returns them as a
        /// pair of managed strings for one index.
        /// </summary>
        unsafe void AddHyperLinks(sbyte* Title_in, sbyte* Hyperlink_in);

        /// <summary>
        /// Flags use the PMIBOOLTYPE enum, not bool, here and in the matching IsFlatToScreen and
        /// IsFixedOnScreen getters.
        /// </summary>
        void SetFlatToScreen(UnifiedInterop.PMIBOOLTYPE IsFlatToScreen_in);

        void SetFixedOnScreen(UnifiedInterop.PMIBOOLTYPE IsFixedOnScreen_in);

        void SetSubType(UnifiedInterop.PMINOTESUBTYPE SubType_in);

        unsafe void SetComment(sbyte* Comment_in);

        UnifiedInterop.IPMILeader AddLeader();

        UnifiedInterop.IEntityReferencePath AddAssociatedEntity();

        void SetOrientationAngle(double OrientationAngle_in);

        UnifiedInterop.PMIPlane GetPMIPlane();

        UnifiedInterop.PMIPoint GetBasePoint();

        UnifiedInterop.PMIAnchorPosition GetAnchorPosition();

        UnifiedInterop.IPMIMultiLineText GetText();

        UnifiedInterop.IPMITextStyle GetTextStyle();

        UnifiedInterop.IPMIFrameStyle GetFrameStyle();

        UnifiedInterop.IPMIMultiLineText GetSecondaryText();

        /// <summary>
        /// Writes the count through the pointer argument, as GetLeadersCount and
        /// GetAssociatedEntitiesCount below also do. The caller passes the address of a local int.
        /// </summary>
        unsafe void GetHyperLinksCount(int* A_0);

        /// <summary>
        /// The index selects one entry, and both strings come back as out values.
        /// </summary>
        void GetHyperLinksAt(int Index_in, out string Title_out, out string Hyperlink_out);

        UnifiedInterop.PMIBOOLTYPE IsFlatToScreen();

        UnifiedInterop.PMIBOOLTYPE IsFixedOnScreen();

        UnifiedInterop.PMINOTESUBTYPE GetSubType();

        string GetComment();

        unsafe void GetLeadersCount(int* A_0);

        UnifiedInterop.IPMILeader GetLeaderAt(int Index_in);

        unsafe void GetAssociatedEntitiesCount(int* A_0);

        UnifiedInterop.IEntityReferencePath GetAssociatedEntityAt(int Index_in);

        double GetOrientationAngle();
    }

    /// <summary>
    /// Carries polygon data in the same shape as the strip members of ITesselationItemNode.
    /// SetStripData stores vertex and normal arrays, and each CreateNewShapeNode call adds an
    /// ITesselationShape of the given strip type, enumerated by GetShapeCount and GetShapeAtIndex.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("98fdea14-c68e-40eb-af2b-d3da85923b0d")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMIPolygonGraphicData
    {
        void SetDimension(UnifiedInterop.PMIPOINTDIMENSION Dimension_in);

        /// <summary>
        /// The vertex count and the normal count are passed separately, each beside its own float
        /// pointer.
        /// </summary>
        unsafe void SetStripData(int NoVerteices_in, float* Vertices_in, int NoNormal_in, float* Normals_in);

        UnifiedInterop.ITesselationShape CreateNewShapeNode(UnifiedInterop.TESSELATIONSTRIPTYPE StripType_in);

        UnifiedInterop.PMIPOINTDIMENSION GetDimension();

        unsafe void GetVerticesCount(int* NoVerteices_out);

        unsafe void GetNormalCount(int* NoNormal_out);

        /// <summary>
        /// The implementation sets both pointers. Callers bound their reads with GetVerticesCount
        /// and GetNormalCount, which report their counts through pointer arguments.
        /// </summary>
        unsafe void GetStripData(ref float* Vertices_out, ref float* Normals_out);

        int GetShapeCount();

        UnifiedInterop.ITesselationShape GetShapeAtIndex(int ShapeAtIndex_in);
    }

    /// <summary>
    /// Carries a polyline as three independent arrays: double points, int primitive indices and int
    /// primitive types. Each has a setter taking a count and a pointer, a count getter returning
    /// int, and a getter writing a pointer.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("948ceec1-676d-46ec-a516-eae60dea5a30")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMIPolylineGraphicData
    {
        void SetDimension(UnifiedInterop.PMIPOINTDIMENSION Dimension_in);

        void SetPolylineType(UnifiedInterop.PMIPOLYLINETYPE PolylineType_in);

        /// <summary>
        /// The count travels beside the pointer. GetPointsCount returns the stored count later, and
        /// GetPoints returns only a pointer.
        /// </summary>
        unsafe void SetPoints(int NoPoints_in, double* Points_in);

        unsafe void SetPrimitiveIndices(int NoPrimitiveIndices_in, int* PrimitiveIndices_in);

        unsafe void SetPrimitiveTypes(int NoPrimitiveTypes_in, int* PrimitiveTypes_in);

        UnifiedInterop.PMIPOINTDIMENSION GetDimension();

        UnifiedInterop.PMIPOLYLINETYPE GetPolylineType();

        int GetPointsCount();

        unsafe void GetPoints(ref double* Points_out);

        int GetPrimitiveIndicesCount();

        unsafe void GetPrimitiveIndices(ref int* PrimitiveIndices_out);

        int GetPrimitiveTypesCount();

        unsafe void GetPrimitiveTypes(ref int* PrimitiveTypes_out);
    }

    /// <summary>
    /// Width, height and a planar flag, each with a setter and a getter. Like the line target, it
    /// declares no base interface.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2cb8561b-ebdf-4783-9f84-f63064f28215")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMIRectangularTargetDefinition
    {
        void SetWidth(double Width_in);

        void SetHeight(double Height_in);

        void SetPlanar(UnifiedInterop.PMIBOOLTYPE IsPlanar_in);

        double GetWidth();

        double GetHeight();

        UnifiedInterop.PMIBOOLTYPE IsPlanar();
    }

    /// <summary>
    /// Set up like IPMINote, with a plane, base point, anchor position and orientation angle, and
    /// with leaders and associated entities added one by one. It also holds a single placement
    /// entity made by CreatePlacementEntity and returned by GetPlacementEntity, and a list of
    /// roughness attributes.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("223d9e45-68ba-4cbb-9f3f-8fefb12b61cf")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMIRoughnessSymbol
    {
        void SetPMIPlane(UnifiedInterop.PMIPlane PMIPlane_in);

        void SetBasePoint(UnifiedInterop.PMIPoint BasePoint_in);

        void SetAnchorPosition(UnifiedInterop.PMIAnchorPosition AnchorPosition_in);

        void SetRoughnessSymbolType(UnifiedInterop.PMIROUGHNESS_SYMBOL RoughnessSymbol_in);

        void SetOrientationAngle(double Angle_in);

        /// <summary>
        /// Read back through GetTrianglesCount, whose name differs from this setter's.
        /// </summary>
        void SetNumberOfTriangles(int nTriangles_in);

        void SetAllAround(UnifiedInterop.PMIBOOLTYPE IsAllAround_in);

        void SetInvert(UnifiedInterop.PMIBOOLTYPE IsInverted_in);

        void SetPerpendicular(UnifiedInterop.PMIBOOLTYPE IsPerpendicular_in);

        /// <summary>
        /// Each call appends one attribute-type, value-type and value triple, read back by
        /// GetRoughnessAttributesAt. The value type comes before the value pointer here, the
        /// reverse of the SetLineThickness order.
        /// </summary>
        unsafe void AddRoughnessAttribute(UnifiedInterop.PMIROUGHNESS_ATTRIBUTE Attrib_in, UnifiedInterop.VALUE_TYPE RoughnessValueType, sbyte* Value_in);

        void SetParenthesisType(UnifiedInterop.PMIPARENTHESIS_TYPE ParenthesisType_in);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        void SetLineType(UnifiedInterop.PMILINETYPE Type_in);

        unsafe void SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in);

        UnifiedInterop.IPMITextStyle CreateTextStyle();

        UnifiedInterop.IEntityReferencePath AddAssociatedEntity();

        UnifiedInterop.IPMILeader AddLeader();

        UnifiedInterop.IEntityReferencePath CreatePlacementEntity();

        UnifiedInterop.PMIPlane GetPMIPlane();

        UnifiedInterop.PMIPoint GetBasePoint();

        UnifiedInterop.PMIAnchorPosition GetAnchorPosition();

        UnifiedInterop.PMIROUGHNESS_SYMBOL GetRoughnessSymbolType();

        double GetOrientationAngle();

        int GetTrianglesCount();

        UnifiedInterop.PMIBOOLTYPE IsAllAround();

        UnifiedInterop.PMIBOOLTYPE IsPerpendicular();

        UnifiedInterop.PMIBOOLTYPE IsInverted();

        int GetRoughnessAttributesCount();

        void GetRoughnessAttributesAt(int AttributeIndex_in, out UnifiedInterop.PMIROUGHNESS_ATTRIBUTE Attrib_out, out UnifiedInterop.VALUE_TYPE RoughnessValueType_out, out string Value_out);

        UnifiedInterop.PMIPARENTHESIS_TYPE GetParenthesisType();

        UnifiedInterop.DRARINIXColor GetColor();

        UnifiedInterop.PMILINETYPE GetLineType();

        void GetLineThickness(out string Value_out, out UnifiedInterop.VALUE_TYPE ValueType_out);

        UnifiedInterop.IPMITextStyle GetTextStyle();

        /// <summary>
        /// Here the leader count is returned as int, while IPMINote.GetLeadersCount writes it
        /// through a pointer. The same name has different call shapes on the two interfaces.
        /// </summary>
        int GetLeadersCount();

        UnifiedInterop.IPMILeader GetLeaderAt(int Index_in);

        /// <summary>
        /// Unlike GetLeadersCount just above, this count is written through the pointer argument.
        /// </summary>
        unsafe void GetAssociatedEntitiesCount(int* A_0);

        UnifiedInterop.IEntityReferencePath GetAssociatedEntityAt(int Index_in);

        UnifiedInterop.IEntityReferencePath GetPlacementEntity();
    }

    /// <summary>
    /// A symbol placed by a float position and an arrow direction passed as pointers, with size and
    /// semi-included angle as plain floats. The pointer getters write a pointer the caller then
    /// reads.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("23ea16b5-7e41-4813-bd35-274fde5fce99")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMISymbol2DGraphicData
    {
        void SetSymbolType(UnifiedInterop.PMISYMBOLTYPE Type_in);

        /// <summary>
        /// The pointer carries no length, and the implementation decides how many floats it reads.
        /// </summary>
        unsafe void SetSymbolPosition(float* Position_in);

        void SetSymbolSize(float Size_in);

        unsafe void SetArrowDirection(float* Direction_in);

        void SetSemiIncludedAngle(float Angle_in);

        UnifiedInterop.PMISYMBOLTYPE GetSymbolType();

        unsafe void GetSymbolPosition(ref float* Position_out);

        float GetSymbolSize();

        unsafe void GetArrowDirection(ref float* Direction_out);

        float GetSemiIncludedAngle();
    }

    /// <summary>
    /// Exposes only the target's PMIDATUM_TARGETTYPE, with no setter on this interface.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4ace8af1-9355-42b5-96a7-2df15081ac59")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMITargetDefinition
    {
        UnifiedInterop.PMIDATUM_TARGETTYPE GetTargetType();
    }

    /// <summary>
    /// Same colour, line type and thickness members as IPMILeader, plus a terminator symbol type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("f9b08b53-0389-4481-b718-b2842d04b632")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMITerminatorStyle
    {
        void SetTerminatorSymbolType(UnifiedInterop.PMITERMINATOR_SYMBOLTYPE Type_in);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        void SetLineType(UnifiedInterop.PMILINETYPE Type_in);

        /// <summary>
        /// As elsewhere, the thickness goes in as an sbyte pointer with a tag and comes back from
        /// GetLineThickness as a string with a tag.
        /// </summary>
        unsafe void SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in);

        UnifiedInterop.PMITERMINATOR_SYMBOLTYPE GetTerminatorSymbolType();

        UnifiedInterop.DRARINIXColor GetColor();

        UnifiedInterop.PMILINETYPE GetLineType();

        void GetLineThickness(out string Value_out, out UnifiedInterop.VALUE_TYPE ValueType_out);
    }

    /// <summary>
    /// Text placed by a 2D anchor point and text box passed as double pointers, sized and shaped by
    /// scalar width, height, spacing, slant and compression values. Graphic data is attached
    /// through AddGraphicData and enumerated by count and index.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3d0a380f-7aa6-46c9-a7ed-c22f0fb3459b")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMITextData
    {

        /// <summary>
        /// The pointer carries no length. Get2DAnchorPoint later returns a pointer to the stored
        /// values.
        /// </summary>
        unsafe void Set2DAnchorPoint(double* AnchorPoint_in);

        unsafe void SetFont(sbyte* Font_in);

        /// <summary>
        /// The setter is Set2DTextBox but the getter is Get2DTextBoxPoints, so search by both names
        /// when pairing them.
        /// </summary>
        unsafe void Set2DTextBox(double* TextBoxPoints_in);

        void SetTextWidth(double Width_in);

        void SetTextHeight(double Height_in);

        void SetTextSpacingFactor(double SpacingFactor_in);

        void SetTextSlantAngle(double SlantAngle_in);

        void SetTextCompressionCoefficient(double CompressionCoefficient_in);

        /// <summary>
        /// Works like IPMINonTextData.AddGraphicData: each call returns a new IPMIGraphicData of
        /// the given type.
        /// </summary>
        UnifiedInterop.IPMIGraphicData AddGraphicData(UnifiedInterop.PMIGRAPHICDATATYPE GraphicType_in);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        void SetBold(UnifiedInterop.PMIBOOLTYPE IsBold_in);

        void SetItalic(UnifiedInterop.PMIBOOLTYPE IsItalic_in);

        void SetUnderLine(UnifiedInterop.PMIBOOLTYPE IsUnderLine_in);

        void SetStrikeThrough(UnifiedInterop.PMIBOOLTYPE IsStrikeThrough_in);

        string GetText();

        unsafe void Get2DAnchorPoint(ref double* AnchorPoint_out);

        string GetFont();

        unsafe void Get2DTextBoxPoints(ref double* TextBoxPoints_out);

        double GetTextWidth();

        double GetTextHeight();

        double GetTextSpacingFactor();

        double GetTextSlantAngle();

        double GetTextCompressionCoefficient();

        int GetGraphicDataCount();

        UnifiedInterop.IPMIGraphicData GetGraphicDataAt(int Index_in);

        UnifiedInterop.DRARINIXColor GetColor();

        UnifiedInterop.PMIBOOLTYPE IsBold();

        UnifiedInterop.PMIBOOLTYPE IsItalic();

        UnifiedInterop.PMIBOOLTYPE IsUnderLine();

        UnifiedInterop.PMIBOOLTYPE IsStrikeThrough();
    }

    /// <summary>
    /// Style flags are PMIBOOLTYPE, metrics are doubles, and justification, mirroring, line spacing
    /// and text path are enums. Several getters are named differently from their setters, such as
    /// GetSubscriptOffset for SetSubScriptOffset, IsSuperScripted for SetSuperScript and
    /// IsKerningApplied for SetKerning, so pair them by meaning, not by exact name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("797a98d8-7c87-448e-b801-74d06eff5687")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPMITextStyle
    {

        /// <summary>
        /// The font name goes in as an sbyte pointer and comes back from GetFont as a managed
        /// string.
        /// </summary>
        unsafe void SetFont(sbyte* FontName_in);

        void SetTextSize(UnifiedInterop.PMITextSize TextSize_in);

        void SetAspectRatio(double AspectRatio_in);

        void SetBold(UnifiedInterop.PMIBOOLTYPE IsBold_in);

        void SetItalic(UnifiedInterop.PMIBOOLTYPE IsItalic_in);

        void SetSlantAngle(double Angle_in);

        void SetUnderLine(UnifiedInterop.PMIBOOLTYPE IsUnderLine_in);

        void SetStrikeThrough(UnifiedInterop.PMIBOOLTYPE IsStrikeThrough_in);

        void SetOverLine(UnifiedInterop.PMIBOOLTYPE IsOverLine_in);

        void SetSubScript(UnifiedInterop.PMIBOOLTYPE IsSubScript_in);

        void SetSubScriptOffset(double SubScriptOffset_in);

        void SetSubScriptSize(double SubScriptSize_in);

        void SetSuperScript(UnifiedInterop.PMIBOOLTYPE IsSuperScript_in);

        void SetSuperScriptOffset(double SuperScriptOffset_in);

        void SetSuperScriptSize(double SuperScriptSize_in);

        void SetCharSpacing(double CharSpacing_in);

        void SetLetteringAngle(double LetteringAngle_in);

        void SetKerning(UnifiedInterop.PMIBOOLTYPE IsKerning_in);

        void SetVariablePitch(UnifiedInterop.PMIBOOLTYPE IsVariablePitch_in);

        void SetHorizontalJustificationType(UnifiedInterop.PMITEXT_HOR_JUSTIFICATION HorizontalJustification_in);

        void SetVerticalJustificationType(UnifiedInterop.PMITEXT_VER_JUSTIFICATION VerticalJustification_in);

        void SetMirroringType(UnifiedInterop.PMITEXT_MIRRORING Mirroring_in);

        /// <summary>
        /// Sets the mode only. The spacing amount is a separate double set by SetLineSpacing.
        /// </summary>
        void SetLineSpacingMode(UnifiedInterop.PMITEXT_LINE_SPACING LineSpacingMode_in);

        void SetLineSpacing(double LineSpacing_in);

        /// <summary>
        /// The flag and the wrapping width are set separately through SetWrappingWidth.
        /// </summary>
        void SetWrapping(UnifiedInterop.PMIBOOLTYPE IsTextWrapped_in);

        void SetWrappingWidth(double WrappingWidth_in);

        void SetUnitsDisplay(UnifiedInterop.PMIBOOLTYPE IsUnitsDisplayed_in);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        unsafe void SetLineThickness(sbyte* Value_in, UnifiedInterop.VALUE_TYPE ValueType_in);

        void SetTextPath(UnifiedInterop.PMITEXTPATH_DIRECTION TextPathDirection_in);

        string GetFont();

        UnifiedInterop.PMITextSize GetTextSize();

        double GetAspectRatio();

        UnifiedInterop.PMIBOOLTYPE IsBold();

        UnifiedInterop.PMIBOOLTYPE IsItalic();

        double GetSlantAngle();

        UnifiedInterop.PMIBOOLTYPE IsUnderLine();

        UnifiedInterop.PMIBOOLTYPE IsStrikeThrough();

        UnifiedInterop.PMIBOOLTYPE IsOverLine();

        UnifiedInterop.PMIBOOLTYPE IsSubScript();

        double GetSubscriptOffset();

        double GetSubScriptSize();

        UnifiedInterop.PMIBOOLTYPE IsSuperScripted();

        double GetSuperScriptOffset();

        double GetSuperScriptSize();

        double GetCharSpacing();

        double GetLetteringAngle();

        UnifiedInterop.PMIBOOLTYPE IsKerningApplied();

        UnifiedInterop.PMIBOOLTYPE IsVariablePitch();

        UnifiedInterop.PMITEXT_HOR_JUSTIFICATION GetHorizontalJustificationType();

        UnifiedInterop.PMITEXT_VER_JUSTIFICATION GetVerticalJustificationType();

        UnifiedInterop.PMITEXT_MIRRORING GetMirroringType();

        UnifiedInterop.PMITEXT_LINE_SPACING GetLineSpacingMode();

        double GetLineSpacing();

        UnifiedInterop.PMIBOOLTYPE IsTextWrapped();

        double GetWrappingWidth();

        UnifiedInterop.PMIBOOLTYPE IsUnitsDisplayed();

        UnifiedInterop.DRARINIXColor GetColor();

        void GetLineThickness(out string Value_out, out UnifiedInterop.VALUE_TYPE ValueType_out);

        UnifiedInterop.PMITEXTPATH_DIRECTION GetTextPath();
    }

    /// <summary>
    /// Origin and normal direction each go in and out through double pointers, with no length.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5F368004-552A-43C8-A80C-0A0555DF74E4")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPlane
    {

        unsafe void SetOrigin(double* Origin_in);

        unsafe void SetNormalDirection(double* NormalDirection_in);

        /// <summary>
        /// The implementation writes the pointer. The caller's variable must be assigned first,
        /// because the parameter is ref.
        /// </summary>
        unsafe void GetOrigin(ref double* Origin_out);

        unsafe void GetNormalDirection(ref double* NormalDirection_out);
    }

    /// <summary>
    /// Point data is read by getting a count through ref uint and then calling GetPointCloudData
    /// per uint index. Each call returns a short and writes X, Y and Z through ref doubles, which
    /// the caller must initialise first.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("48a61be9-0467-3a7c-98a9-8567e899e2a0")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IPointCloudItemNode
    {

        void GetPointCloudCount(ref uint Count_out);

        short GetPointCloudData(uint Index_in, ref double PointX_out, ref double PointY_out, ref double PointZ_out);

        UnifiedInterop.DRARINIXColor GetColor();

        void SetColor(UnifiedInterop.DRARINIXColor DRARINIXColor_in);

        /// <summary>
        /// Returns the box directly, while ITreeNode.GetBoundingBox fills a ref argument instead.
        /// </summary>
        UnifiedInterop.BoundingBox GetBoundingBox();
    }

    /// <summary>
    /// Name, read-only here, plus a colour setter and getter.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A8F05BB4-6846-4576-B458-3559FCB85C4B")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IReferenceEntity
    {

        string GetName();

        void SetColor(UnifiedInterop.DRARINIXColor DRARINIXColor_in);

        UnifiedInterop.DRARINIXColor GetColor();
    }

    /// <summary>
    /// Location and direction each go in and out through double pointers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("66A66EDB-9BE1-43e9-91E3-937009C4F593")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IReferenceEntityAxis
    {

        unsafe void SetLocation(double* Location_in);

        unsafe void SetDirection(double* Direction_in);

        unsafe void GetLocation(ref double* Location_out);

        unsafe void GetDirection(ref double* Direction_out);
    }

    /// <summary>
    /// Same member list as IReferenceEntityPlane but a different GUID. COM treats the two as
    /// distinct interfaces, and a cast to one does not give the other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("598AE8BD-2E7E-4962-97D5-2846619768A4")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IReferenceEntityCoordSys
    {

        unsafe void SetLocation(double* Location_in);

        unsafe void SetNormalDirection(double* NormalDirection_in);

        unsafe void SetReferenceDirection(double* ReferenceDirection_in);

        unsafe void GetLocation(ref double* Location_out);

        unsafe void GetNormalDirection(ref double* NormalDirection_out);

        unsafe void GetReferenceDirection(ref double* ReferenceDirection_out);
    }

    [System.Runtime.InteropServices.GuidAttribute("7123276C-FF53-4842-8D08-ADC6B10AB040")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IReferenceEntityPlane
    {

        unsafe void SetLocation(double* Location_in);

        unsafe void SetNormalDirection(double* NormalDirection_in);

        unsafe void SetReferenceDirection(double* ReferenceDirection_in);

        unsafe void GetLocation(ref double* Location_out);

        unsafe void GetNormalDirection(ref double* NormalDirection_out);

        unsafe void GetReferenceDirection(ref double* ReferenceDirection_out);
    }

    /// <summary>
    /// Location only, set and read through double pointers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("886AA58E-D87B-48ba-9820-A461149AAB40")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface IReferenceEntityPoint
    {

        unsafe void SetLocation(double* Location_in);

        unsafe void GetLocation(ref double* Location_out);
    }

    /// <summary>
    /// Location, reference direction and normal direction are set together in one call and read
    /// together in one call. The getter writes three pointers, each a ref the caller must
    /// initialise.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ba1dbeb9-6d2e-40a3-96c9-19a4d06bc424")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ISketchFolderItemNode
    {

        unsafe void SetReferencePlaneData(double* Location_in, double* ReferenceDirection_in, double* NormalDirection_in);

        unsafe void GetReferencePlaneData(ref double* Location_out, ref double* ReferenceDirection_out, ref double* NormalDirection_out);
    }

    /// <summary>
    /// Center as a double pointer and radius as a scalar.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8338BEC7-951F-455E-82ED-E572EDB2EE11")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ISphere
    {
        unsafe void SetCenter(double* Center_in);

        void SetRadius(double Radius_in);

        unsafe void GetCenter(ref double* Center_out);

        double GetRadius();
    }

    /// <summary>
    /// Indexes tessellated faces and edges. A texture and an associated geometry can be created and
    /// read per face index, and an associated geometry per edge index. The edge members have the
    /// same signatures as ITesselationLineSet's.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("30d59fb4-709a-38e4-816a-9e4e9a76b1e9")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITesselationFaceSet
    {
        /// <summary>
        /// Takes an index and returns an int despite the Set prefix.
        /// </summary>
        int SetFaceCumulativeStripCount(int Index_in);

        UnifiedInterop.TesselationFace GetTesselatedFaceAt(int Index_in);

        int GetFaceCount();

        /// <summary>
        /// Both CreateTexture and GetTexture are keyed by face index, so the same index ties a
        /// texture to its face.
        /// </summary>
        UnifiedInterop.ITexture CreateTexture(int FaceIndex_in);

        UnifiedInterop.ITexture GetTexture(int FaceIndex_in);

        UnifiedInterop.IAssociatedGeometry CreateFaceGeometry(int TessFaceIndex_in);

        UnifiedInterop.IAssociatedGeometry GetFaceGeometry(int TessFaceIndex_in);

        int SetEdgeCumulativeStripCount(int Index_in);

        int GetEdgeCount();

        UnifiedInterop.TesselationEdge GetTesselatedEdgeAt(int Index_in);

        UnifiedInterop.IAssociatedGeometry CreateEdgeGeometry(int TessEdgeIndex_in);

        UnifiedInterop.IAssociatedGeometry GetEdgeGeometry(int TessEdgeIndex_in);
    }

    /// <summary>
    /// Holds shared vertex, normal and texture-coordinate arrays, set by SetStripData and
    /// SetTextureCoordinates. Each CreateNewShapeNode call adds an ITesselationShape whose strip
    /// type is fixed by the argument. It also keeps a bounding box, colour, volume, surface area
    /// and a closed-mesh flag.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ebf35384-68a3-3ba0-bf94-1fe348ac5a48")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITesselationItemNode
    {

        UnifiedInterop.ITesselationShape CreateNewShapeNode(UnifiedInterop.TESSELATIONSTRIPTYPE StripType_in);

        void SetBoundingBox(UnifiedInterop.BoundingBox StripBoxValue_in);

        int GetShapeCount();

        UnifiedInterop.ITesselationShape GetShapeAtIndex(int ShapeAtIndex_in);

        UnifiedInterop.BoundingBox GetBoundingBox();

        void SetEsDataSubtype(UnifiedInterop.ESDATASUBTYPE EsDataType_in);

        /// <summary>
        /// Vertex and normal counts are independent values, each passed beside its own float
        /// pointer.
        /// </summary>
        unsafe void SetStripData(int NoVerteices_in, float* Vertices_in, int NoNormal_in, float* Normals_in);

        /// <summary>
        /// The count travels with the pointer. GetTextCoordinatesCount later reports it through a
        /// pointer argument.
        /// </summary>
        unsafe void SetTextureCoordinates(int NoTextCoordinates_in, double* TextCoordinates);

        unsafe void GetTextCoordinatesCount(int* NoTextCoordinates_out);

        unsafe void GetTextCoordinates(ref double* TextCoordinates_out);

        unsafe void GetVerticesCount(int* NoVerteices_out);

        unsafe void GetNormalCount(int* NoNormal_out);

        /// <summary>
        /// Both pointers are written by the implementation. Bound reads with GetVerticesCount and
        /// GetNormalCount.
        /// </summary>
        unsafe void GetStripData(ref float* Vertices_out, ref float* Normals_out);

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        UnifiedInterop.DRARINIXColor GetColor();

        void SetVolume(double StripVolume_in);

        void SetSurfaceArea(double StripSurfaceArea_in);

        double GetVolume();

        double GetSurfaceArea();

        /// <summary>
        /// Stored as the CLOSEDMESH enum, not as a bool.
        /// </summary>
        void SetIsClosedMesh(UnifiedInterop.CLOSEDMESH ClosedMesh_in);

        UnifiedInterop.CLOSEDMESH GetIsClosedMesh();
    }

    /// <summary>
    /// Edge-only counterpart of the edge members in ITesselationFaceSet, with the same signatures.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2319203b-9191-3acb-bb90-37cbf9b9bfcf")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITesselationLineSet
    {

        int SetEdgeCumulativeStripCount(int Index_in);

        int GetEdgeCount();

        UnifiedInterop.TesselationEdge GetTesselatedEdgeAt(int Index_in);

        UnifiedInterop.IAssociatedGeometry CreateEdgeGeometry(int TessEdgeIndex_in);

        UnifiedInterop.IAssociatedGeometry GetEdgeGeometry(int TessEdgeIndex_in);
    }

    /// <summary>
    /// One strip within a tessellation. It holds vertex and normal index arrays, texture-coordinate
    /// indices, colour and transparency. The strip type has a getter but no setter, so it is fixed
    /// by the argument given to CreateNewShapeNode.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("e4c98d97-11d1-344e-835a-e4e68e61ba70")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITesselationShape
    {

        void SetColor(UnifiedInterop.DRARINIXColor Color_in);

        UnifiedInterop.DRARINIXColor GetColor();

        UnifiedInterop.TESSELATIONSTRIPTYPE GetTesselationStripType();

        /// <summary>
        /// Vertex and normal index arrays each carry their own count in the same call.
        /// </summary>
        unsafe void SetStripIndices(int NoVertexIndices_in, int* StripVertexIndices_in, int NoNormalIndices_in, int* StripNormalIndices_in);

        unsafe void SetStripTextCoordinateIndices(int NoTextCoordinateIndices_in, int* StripTextCoordinateIndices_in);

        unsafe void GetVertexIndicesCount(int* NoVertexIndices_out);

        unsafe void GetNormalIndicesCount(int* NoNormalIndices_out);

        /// <summary>
        /// The implementation writes both pointers. Their extents come from GetVertexIndicesCount
        /// and GetNormalIndicesCount.
        /// </summary>
        unsafe void GetStripIndices(ref int* StripVerticalIndices_out, ref int* StripNormalIndices_out);

        unsafe void GetTextCoordinateIndicesCount(int* NoTextCoordinateIndices_out);

        /// <summary>
        /// The extent comes from GetTextCoordinateIndicesCount.
        /// </summary>
        unsafe void GetStripTextCoordinateIndices(ref int* StripTextCoordinateIndices_out);

        void SetTransparency(double Transparency_in);

        double GetTransparency();
    }

    /// <summary>
    /// Image, transparency, units, and scale, offset, mirror, rotation and weight values for a
    /// texture. The XY pairs go in and out through pointers, while rotation and weight are scalars.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("86bd912f-2d55-4f6e-a673-dbe69a953a47")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITexture
    {

        unsafe void SetImage(sbyte* ImagePath_in);

        /// <summary>
        /// The image path goes in as sbyte but comes out as char*. A C# char is a 16-bit UTF-16
        /// unit, so the result must be read in 2-byte units.
        /// </summary>
        unsafe char* GetImage();

        void SetTransparentColor(UnifiedInterop.DRARINIXColor Color_in);

        UnifiedInterop.DRARINIXColor GetTransparentColor();

        /// <summary>
        /// The flag is a short, not a bool, in both the setter and GetTransparentFlag.
        /// </summary>
        void SetTransparentFlag(short TransparentFlag_in);

        short GetTransparentFlag();

        void SetUnitType(UnifiedInterop.TEXTUREUNITS TextureUnits_in);

        UnifiedInterop.TEXTUREUNITS GetUnitType();

        unsafe void SetScale(double* ScaleXY_in);

        unsafe void GetScale(ref double* ScaleXY_out);

        unsafe void SetOffset(double* OffsetXY_in);

        unsafe void GetOffset(ref double* OffsetXY_out);

        /// <summary>
        /// Mirror values travel as a short pointer, with no length attached.
        /// </summary>
        unsafe void SetMirror(short* MirrorXY_in);

        unsafe void GetMirror(ref short* MirrorXY_out);

        void SetRotation(double Rotation_in);

        double GetRotation();

        void SetWeight(double Weight_in);

        double GetWeight();
    }

    /// <summary>
    /// Origin and axis direction through double pointers; major and minor radii as scalars.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("93B0E48B-CAA0-4C51-8470-2A0C9635BBB6")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITorus
    {
        unsafe void SetOrigin(double* Origin_in);

        unsafe void SetAxisDirection(double* Direction_in);

        void SetMajorRadius(double MajorRadius_in);

        void SetMinorRadius(double MinorRadius_in);

        unsafe void GetOrigin(ref double* Origin_out);

        unsafe void GetAxisDirection(ref double* Direction_out);

        double GetMajorRadius();

        double GetMinorRadius();
    }

    /// <summary>
    /// A node in a tree. GetChildCount and GetChild walk down, GetParent walks up, and
    /// put_ChildItem attaches a child. Properties are added by name or by PROPERTY enum and read
    /// back through two separate count-then-index pairs.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("35c94192-a9d4-38a1-917c-912d1edafb9c")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITreeNode
    {
        int GetChildCount();
        /// <summary>
        /// The child is passed by ref, so the caller's variable must hold a node before the call.
        /// </summary>
        void put_ChildItem(ref UnifiedInterop.ITreeNode ChildTreeNode_in);
        UnifiedInterop.ITreeNode GetChild(int Index_in);
        /// <summary>
        /// The property name is a raw pointer here, while AddInternalProperty identifies the
        /// property by the PROPERTY enum.
        /// </summary>
        unsafe void AddMetaProperty(sbyte* Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType);
        unsafe void AddInternalProperty(UnifiedInterop.PROPERTY Property_in, sbyte* Value_in, UnifiedInterop.UNITS ValueUnits_in, UnifiedInterop.VALUE_TYPE ValueType);
        /// <summary>
        /// Unlike most inputs in this namespace, the name is a managed string. The ref bool must be
        /// assigned before the call and reports whether the node was already processed.
        /// </summary>
        UnifiedInterop.ITreeNode GetNewNode(UnifiedInterop.NODETYPE NodeType_in, string NodeName_in, ref bool IsNodeAlreadyProcessed_out);
        UnifiedInterop.NODETYPE GetNodeType();
        /// <summary>
        /// Visibility and blanking are shorts, not bools, in both setters and getters.
        /// </summary>
        short IsVisible();
        void SetVisible(short IsNodeVisible_in);
        short IsBlank();
        void SetBlank(short IsNodeBlanked_in);
        unsafe void SetSourceID(sbyte* SourceID_in);
        /// <summary>
        /// Fills a caller-supplied box through ref instead of returning one.
        /// </summary>
        void GetBoundingBox(ref UnifiedInterop.BoundingBox BoundingBox_out);
        int GetPropertiesCount();
        /// <summary>
        /// The first argument is passed by value and selects the property. Name, value, units and
        /// value type come back as out parameters.
        /// </summary>
        void GetPropertyAt(int NoProperties_out, out string PropertyNames_out, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValuesUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValuesType_out);
        int GetGeneralPropertiesCount();
        void GetGeneralPropertyAt(int NoProperties_out, out string PropertyNames_out, out string PropertyValue_out, out UnifiedInterop.UNITS PropertyValuesUnit_out, out UnifiedInterop.VALUE_TYPE PropertyValuesType_out);
        UnifiedInterop.ITreeNode GetParent();
        short IsOverridePresent();
        /// <summary>
        /// Takes a reference node. ITreeNode1 offers a parameterless GetUniqueRef instead.
        /// </summary>
        string GetUniqueRef(UnifiedInterop.ITreeNode ReferenceFileItemNode);
    }

    /// <summary>
    /// Declares no base interface, so a node is reached through this interface by a separate cast
    /// and not through ITreeNode.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2A4A442B-CF5F-423d-8D0B-02755D68E033")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public interface ITreeNode1
    {
        string GetUniqueRef();

        string GetNodeId();
    }
}
