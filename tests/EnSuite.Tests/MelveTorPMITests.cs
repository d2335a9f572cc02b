/*
 * Tests PMI nodes in a MelveTor document. Most tests call NoteUnderAFile, which makes a new
 * document in a folder of its own for each test instance. It adds a file node with a JT platform
 * property and a PMINote under it, and sets the note's data from XML. It also sets the opened
 * field, which the tests then use to add datum features, datum targets and other PMI nodes under
 * the same file node. Private layout and drawing methods are reached by reflection, and their
 * results are read from bounding boxes, the private FrameAnchorPointsList field, or the arrays
 * passed in. Dispose removes the folder after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using DraveTia;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MelveTor;
using DRARINIX.MelveTor.PMI;
using UnifiedInterop;
using Xunit;

namespace EnSuite.Tests
{
    // PMI in MelveTor's tree: an entity the translator adds under a file node is kept in the saved
    // document and built again from it as a node of its own kind; its frame styles and notes draw from
    // their data.
    public class MelveTorPMITests : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each test instance its own folder, so tests that run side by
        /// side do not share a document.
        /// </summary>
        readonly string documents = Path.Combine(Path.GetTempPath(), "MelveTorPMITests" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit calls Dispose after each test; the existence check covers tests that never wrote
        /// anything to the folder.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(documents))
                Directory.Delete(documents, true);
        }

        [Fact]
        public void GenericPmiAddedByTheTranslatorReadsBackFromTheSavedDocument()
        {
            // This test saves and reopens its document, so it makes and removes a folder of its
            // own rather than using documents.
            string folder = Path.Combine(Path.GetTempPath(), "MelveTorPMITests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string document = Path.Combine(folder, "part.es3d");
                MelveTor opened = new MelveTor(document);
                // The basic XML is loaded before any node is created, as for every document in
                // these tests.
                opened.xmlmanager.LoadBasicXmls();
                bool processed = false, documentProcessed = false;
                // The two flags are passed by ref; the test does not check them.
                FileItemNode file = (FileItemNode)opened.CreateNewFileNode(null, "part.stl", "", ref processed, ref documentProcessed);
                // The NODETYPE passed chooses the class of the node that is made.
                Assert.IsType<PMIGenericNonSemanticEntity>(opened.CreateNewNode(file, NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY, "pmi", ref processed));
                // Records the file node as the startup object, which is how the reopened document
                // finds it below.
                opened.SetStartupObjectData(file.GetEsDataObject().GetObjectFolderName(), ((FileItemObject)file.OriginalDataObject).OBJECTNAME);
                opened.xmlmanager.SaveProject();

                // A second MelveTor on the same path reads the saved document from scratch.
                MelveTor reopened = new MelveTor(document);
                reopened.xmlmanager.LoadBasicXmls();
                // All objects are read before the startup object is processed, so that its
                // children exist to be attached.
                reopened.ReadAllObjects();
                FileItemNode readBack = null;
                reopened.ProcessStartUpObject(ref readBack, new CInteropMgr(new[] { "EnSuite", "1", "" }), null);
                // The file node read back has exactly one child, and that child is built again as
                // the same PMI class.
                PMIGenericNonSemanticEntity pmi = Assert.IsType<PMIGenericNonSemanticEntity>(Assert.Single(readBack.Nodes));
                Assert.Equal(NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY, pmi.GetNodeType());
                // No text data was added, so none is read back.
                Assert.Equal(0, pmi.GetTextDataCount());
            }
            finally
            {
                // Runs even after a failed assertion, so the saved document does not stay in the
                // temp folder.
                Directory.Delete(folder, true);
            }
        }

        // A frame style keeps the line type it is given, as the product writes it.
        [Fact]
        public void FrameStyleLineTypeReadsBackAsWritten()
        {
            XmlDocument data = new XmlDocument();
            data.LoadXml("<PMIFrameStyle LineType=\"Line_Solid\"/>");
            // The style starts as Line_Solid, so each check below sees a change from the previous
            // value.
            PMIFrameStyle style = new PMIFrameStyle(data.DocumentElement);
            foreach (PMILINETYPE type in new[] { PMILINETYPE.LINE_STITCH, PMILINETYPE.LINE_CENTERLINE })
            {
                style.SetLineType(type);
                // Each value read back must be the one just set, not a neighbouring or default
                // line type.
                Assert.Equal(type, style.GetLineType());
            }
        }

        // A note with no anchor stored is drawn as a top-left one, its text turned the same way.
        [Fact]
        public void TurnedNoteWithNoAnchorTurnsItsTextAsATopLeftOne()
        {
            // An empty string leaves the note with no PMIAnchorPosition, so its anchor is unknown.
            PMINote note = NoteUnderAFile("");
            MethodInfo directions = typeof(PMINote).GetMethod("ComputeTextHorizantalAndVerticalDirection", BindingFlags.NonPublic | BindingFlags.Instance);
            // Entries 4 and 5 receive the horizontal and vertical text directions; Invoke writes
            // ref and out values back into the argument array, and filled arrays are seen there
            // too.
            object[] none = { PMIANCHORTYPE.UNKNOWN, new double[3], 0.01, 0.5, new double[3], new double[3] };
            object[] topLeft = { PMIANCHORTYPE.TOP_LEFT, new double[3], 0.01, 0.5, new double[3], new double[3] };
            directions.Invoke(note, none);
            directions.Invoke(note, topLeft);
            // The directions for the unknown anchor must match those for TOP_LEFT exactly.
            Assert.Equal((double[])topLeft[4], (double[])none[4]);
            Assert.Equal((double[])topLeft[5], (double[])none[5]);
        }

        // Drawing a centre-anchored diamond frame leaves the location it is given where it was.
        [Fact]
        public void DiamondFrameLeavesItsCentreLocationInPlace()
        {
            // The note gets a text style, and the frame below is given a DisplayType of None.
            PMINote note = NoteUnderAFile("<PMITextStyle/>");
            XmlDocument style = new XmlDocument();
            style.LoadXml("<PMIFrameStyle DisplayType=\"None\"/>");
            // The location array is passed by reference, so any shift made inside the draw would
            // show up here.
            double[] location = { 1, 2, 3 };
            typeof(PMINote).GetMethod("DrawDiamondFrame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(note,
                new object[] { location, 0.01, 0.005, new[] { 0.001, 0.001 }, new float[4], new PMIFrameStyle(style.DocumentElement), PMIANCHORTYPE.MIDDLE_CENTER });
            Assert.Equal(new double[] { 1, 2, 3 }, location);
        }

        // A circular frame's box covers the whole circle, the far half from its anchor too.
        [Fact]
        public void CircularFrameBoxCoversTheWholeCircle()
        {
            PMINote note = NoteUnderAFile("<PMITextStyle/>");
            // The box is reset before the draw, so it holds only what this draw adds.
            note.SetNodeBoundingBox(new Box3D());
            XmlDocument style = new XmlDocument();
            style.LoadXml("<PMIFrameStyle DisplayType=\"None\"/>");
            typeof(PMINote).GetMethod("DrawCircularFrame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(note,
                new object[] { new double[] { 1, 2, 3 }, 0.01, 0.005, new[] { 0.001, 0.001 }, new float[4], new PMIFrameStyle(style.DocumentElement), PMIANCHORTYPE.TOP_LEFT });
            Box3D box = note.GetNodeBoundingBox();
            // A box round a whole circle is square, so its width equals its height; a box covering
            // only the near half would be narrower in one direction.
            Assert.Equal(box.ymax - box.ymin, box.xmax - box.xmin, 9);

            // Anchored at the middle of its first line on the left, the circle is laid out as a middle-left one.
            note.SetNodeBoundingBox(new Box3D());
            typeof(PMINote).GetMethod("DrawCircularFrame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(note,
                new object[] { new double[] { 1, 2, 3 }, 0.01, 0.005, new[] { 0.001, 0.001 }, new float[4], new PMIFrameStyle(style.DocumentElement), PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT });
            // A middle-left circle starts at the given point, so the box's left side is the
            // location's x, 1.
            Assert.Equal(1, note.GetNodeBoundingBox().xmin, 9);

            // A datum feature's circular frame likewise.
            bool processed = false;
            // The opened field was set by NoteUnderAFile, so the datum is made under the same file
            // node as the note.
            PMIDatumFeature datum = (PMIDatumFeature)opened.CreateNewNode((ITreeNode)note.Parent, NODETYPE.PMI_DATUM_FEATURE, "datum", ref processed);
            XmlDocument data = new XmlDocument();
            // The datum lies in the xy plane at the origin with a top-left frame anchor.
            data.LoadXml("<esData><PMIDatumFeature><PMIPlane zShift=\"0\"><Location>0 0 0</Location><xAxis>1 0 0</xAxis><yAxis>0 1 0</yAxis></PMIPlane>" +
                "<PMITextStyle/><PMIAnchorPosition AnchorLine=\"Top\" AnchorElement=\"Frame\" AnchorType=\"Top_Left\"/></PMIDatumFeature></esData>");
            ((PMIDatumFeatureObject)datum.OriginalDataObject).SetEsDataXMLNode(data.DocumentElement);
            datum.SetNodeBoundingBox(new Box3D());
            // The datum's DrawCircularFrame takes no frame style, so it has one argument fewer
            // than the note's.
            typeof(PMIDatumFeature).GetMethod("DrawCircularFrame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(datum,
                new object[] { new double[] { 1, 2, 3 }, 0.01, 0.005, new[] { 0.001, 0.001 }, new float[4], PMIANCHORTYPE.TOP_LEFT });
            box = datum.GetNodeBoundingBox();
            // The datum's box must be square as well.
            Assert.Equal(box.ymax - box.ymin, box.xmax - box.xmin, 9);
        }

        // A leader placed below the bottom line starts its stub from the closest of the frame's
        // bottom anchors: from the last one it runs on outward along x.
        [Fact]
        public void LeaderStubFromTheLastBottomAnchorRunsOutward()
        {
            PMINote note = NoteUnderAFile("<PMITextStyle/>");
            note.SetNodeBoundingBox(new Box3D());
            // Reaches the private list of frame anchors so the test can set the anchors itself
            // instead of drawing a frame.
            List<double[]> anchors = (List<double[]>)typeof(PMINote).GetField("FrameAnchorPointsList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(note);
            // Three bottom anchors at y = 1 with x = 1, 2 and 3; the leader start at (3,0.5,1)
            // lies below them and is closest to the last one.
            anchors.AddRange(new[] { new double[] { 1, 1, 1 }, new double[] { 2, 1, 1 }, new double[] { 3, 1, 1 } });
            XmlDocument leader = new XmlDocument();
            leader.LoadXml("<PMILeader><PMILeaderPlacement AttachPosition=\"Below_Bottom_Line_Closest_Side\" LeaderUnderline=\"No\" FrameAnchorPointNumber=\"0\"/>" +
                "<PMILeaderLineSegments StubLineLength=\"1\"><StartPoint esDataPointType=\"Model_Space_3d\">3 0.5 1</StartPoint>" +
                "<TerminatorPoint esDataPointType=\"Model_Space_3d\">3 0.5 1</TerminatorPoint></PMILeaderLineSegments></PMILeader>");
            // Draws the leader alone, using the anchors set above.
            typeof(PMINote).GetMethod("DrawLeaderLineSegments", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(note,
                new object[] { new PMILeader(leader.DocumentElement), 1.0, new float[4], false, 0 });
            // From the last anchor at x = 3, a stub of length 1 running outward along +x ends at
            // 4, which becomes the box's xmax.
            Assert.Equal(4, note.GetNodeBoundingBox().xmax, 9);
        }

        // The ValueType overloads hand the gap and jog points they read back to the caller.
        [Fact]
        public void LeaderSegmentsGiveBackTheirGapAndJogPoints()
        {
            XmlDocument data = new XmlDocument();
            data.LoadXml("<PMILeaderLineSegments><GapPoints><GapPoint esDataPointType=\"Model_Space_3d\">1 2 3</GapPoint></GapPoints>" +
                "<JogPoints><JogPoint esDataPointType=\"Model_Space_3d\">4 5 6</JogPoint></JogPoints></PMILeaderLineSegments>");
            PMILeaderLineSegments segments = new PMILeaderLineSegments(data.DocumentElement);
            // The points come back boxed through ValueType references.
            ValueType gap = null, jog = null;
            segments.GetGapPointsAt(0, ref gap);
            segments.GetJogPointsAt(0, ref jog);
            // Unboxing as PMIPoint gives the coordinates exactly as written in the XML.
            Assert.Equal(new double[] { 1, 2, 3 }, ((PMIPoint)gap).Coordinates);
            Assert.Equal(new double[] { 4, 5, 6 }, ((PMIPoint)jog).Coordinates);
        }

        // A straight or arc dimension line with a single end point (arrows known) draws nothing
        // for the unpaired point.
        [Fact]
        public unsafe void DimensionLineWithOneEndPointDraws()
        {
            // The point's coordinates live on this method's stack, which is fine only because
            // every call that reads them returns before the method does.
            double* coordinates = stackalloc double[] { 1, 2, 3 };
            ESCCE_Point end = new ESCCE_Point { DRARINIXNoPoints = 3, DRARINIXPointData = coordinates };
            // One dimension point and its end point, with the prefix and suffix marked as known.
            ESCCEDimensionLineInfo line = new ESCCEDimensionLineInfo { NoDimensionPoint = 1, DimEndPoints = &end, IsPrefixSufixKnown = 1 };
            // Runs the same single-point line through both a linear and an angle-arc dimension.
            foreach (DRARINIX_DIMENSION_TYPE type in new[] { DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_LINEAR, DRARINIX_DIMENSION_TYPE.DRARINIX_DIMENSION_DRAW_ANGLE_ARC })
            {
                CCEPMICallout callout = new CCEPMICallout();
                // Sets an identity plane, given row by row.
                callout.SetPlaneDetails(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
                // Both reflective calls go through this one reference, so the dimension type set
                // first is the one DrawDimensionLine sees.
                object boxed = callout;
                typeof(CCEPMICallout).GetMethod("SetDimensionType", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(boxed, new object[] { type });
                // There is no assertion: the test passes if drawing does not throw.
                typeof(CCEPMICallout).GetMethod("DrawDimensionLine", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(boxed,
                    new object[] { line, 0, 0.0, 0.0, 0, DRARINIX_DIMENSION_FUNNEL_SIDE.DRARINIX_DIMENSION_FUNNEL_BOTHSIDE });
            }
        }

        // Drawn again, a note's or a datum feature's frame holds the anchor points of that draw alone.
        [Fact]
        public void PmiDrawnAgainKeepsOneDrawOfFrameAnchors()
        {
            // The note has a circular frame with a top-left anchor and one leader attached to the
            // closest side below the bottom line.
            PMINote note = NoteUnderAFile("<PMITextStyle/><PMIAnchorPosition AnchorLine=\"Top\" AnchorElement=\"Frame\" AnchorType=\"Top_Left\"/>" +
                "<PMIFrameStyle FrameType=\"Circle\" DisplayType=\"None\"/><PMILeaders><PMILeader><PMILeaderPlacement AttachPosition=\"Below_Bottom_Line_Closest_Side\" LeaderUnderline=\"No\" FrameAnchorPointNumber=\"0\"/>" +
                "<PMILeaderLineSegments StubLineLength=\"1\"><StartPoint esDataPointType=\"Model_Space_3d\">3 0.5 1</StartPoint>" +
                "<TerminatorPoint esDataPointType=\"Model_Space_3d\">3 0.5 1</TerminatorPoint></PMILeaderLineSegments></PMILeader></PMILeaders>");
            note.SetNodeBoundingBox(new Box3D());
            MethodInfo display = typeof(PMINote).GetMethod("DisplayPMINote", BindingFlags.NonPublic | BindingFlags.Instance);
            // The note is displayed twice at the same location.
            display.Invoke(note, new object[] { new double[] { 1, 2, 3 } });
            display.Invoke(note, new object[] { new double[] { 1, 2, 3 } });
            // Three anchors after two displays shows the list is refilled on each draw rather than
            // added to, which would give six.
            Assert.Equal(3, ((List<double[]>)typeof(PMINote).GetField("FrameAnchorPointsList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(note)).Count);

            ITreeNode file = (ITreeNode)note.Parent;
            bool processed = false;
            PMIDatumFeature datum = (PMIDatumFeature)opened.CreateNewNode(file, NODETYPE.PMI_DATUM_FEATURE, "datum", ref processed);
            XmlDocument data = new XmlDocument();
            data.LoadXml("<esData><PMIDatumFeature><PMIPlane zShift=\"0\"><Location>0 0 0</Location><xAxis>1 0 0</xAxis><yAxis>0 1 0</yAxis></PMIPlane>" +
                "<PMIBasePoint esDataPointType=\"Model_Space_3d\">1 2 3</PMIBasePoint><PMITextStyle/><PMIAnchorPosition AnchorLine=\"Top\" AnchorElement=\"Frame\" AnchorType=\"Top_Left\"/></PMIDatumFeature></esData>");
            ((PMIDatumFeatureObject)datum.OriginalDataObject).SetEsDataXMLNode(data.DocumentElement);
            datum.SetNodeBoundingBox(new Box3D());
            // The datum feature is drawn twice as well.
            datum.DrawPMIDatumFeature();
            datum.DrawPMIDatumFeature();
            // Nine anchors after two draws is the count of a single draw.
            Assert.Equal(9, ((List<double[]>)typeof(PMIDatumFeature).GetField("FrameAnchorPointsList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(datum)).Count);
        }

        // A datum feature's or a datum target's leader placed at an undefined anchor with no stub lines stored,
        // or under standard behaviour at an anchor other than its two sides, starts beside its frame, not at the
        // model's origin; a note's leader under standard behaviour likewise.
        [Fact]
        public void PmiLeadersStartBesideTheirFrame()
        {
            PMINote note = NoteUnderAFile("<PMITextStyle/>");
            ITreeNode file = (ITreeNode)note.Parent;
            // The {0} in the leader's placement element is filled in with the placement attributes
            // under test.
            string leader = "<PMIBasePoint esDataPointType=\"Model_Space_3d\">1 2 3</PMIBasePoint><PMITextStyle><esTextSize Size=\"0.01\" Unit=\"Model\"/></PMITextStyle>" +
                "<PMIAnchorPosition AnchorLine=\"Top\" AnchorElement=\"Frame\" AnchorType=\"Top_Left\"/><PMILeaders><PMILeader><PMILeaderPlacement AttachPosition=\"Specified_Anchor_Point\" " +
                "LeaderUnderline=\"No\" {0}/><PMILeaderLineSegments StubLineLength=\"0.01\"><StartPoint esDataPointType=\"Model_Space_3d\">1 1.9 3</StartPoint>" +
                "<TerminatorPoint esDataPointType=\"Model_Space_3d\">1 1.5 3</TerminatorPoint></PMILeaderLineSegments></PMILeader></PMILeaders>";
            // Four cases in all: each of the two node types with each of the two placements.
            foreach (NODETYPE type in new[] { NODETYPE.PMI_DATUM_FEATURE, NODETYPE.PMI_DATUM_TARGET })
            foreach (string placement in new[] { "FrameAnchorPointNumber=\"0\"", "FrameAnchorPointNumber=\"3\" StandardBehavior=\"Yes\"" })
            {
                bool processed = false;
                // The node is handled through its shared base class, since it may be either a
                // datum feature or a datum target.
                PMIEntityItemNode datum = (PMIEntityItemNode)opened.CreateNewNode(file, type, "datum", ref processed);
                string element = type == NODETYPE.PMI_DATUM_FEATURE ? "PMIDatumFeature" : "PMIDatumTarget";
                XmlDocument data = new XmlDocument();
                data.LoadXml("<esData><" + element + "><PMIPlane zShift=\"0\"><Location>0 0 0</Location><xAxis>1 0 0</xAxis><yAxis>0 1 0</yAxis></PMIPlane>" + string.Format(leader, placement) + "</" + element + "></esData>");
                // SetEsDataXMLNode is called by reflection because the data object's class differs
                // between the two node types.
                datum.OriginalDataObject.GetType().GetMethod("SetEsDataXMLNode").Invoke(datum.OriginalDataObject, new object[] { data.DocumentElement });
                datum.SetNodeBoundingBox(new Box3D());
                // A datum feature is drawn in full, which fills its frame anchors; a datum target
                // only has its frame anchors worked out for a top-left frame at (1,2,3).
                if (datum is PMIDatumFeature)
                    ((PMIDatumFeature)datum).DrawPMIDatumFeature();
                else
                    typeof(PMIDatumTarget).GetMethod("GetFrameAnchorPoints", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(datum, new object[] { new double[] { 1, 2, 3 }, PMIANCHORTYPE.TOP_LEFT });
                IPMILeader placed = (IPMILeader)datum.GetType().GetMethod("GetLeaderAt").Invoke(datum, new object[] { 0 });
                // The leader start is worked out for a terminator at (1,1.5,3).
                double[] start = (double[])datum.GetType().GetMethod("ComputeLeaderstartPoint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(datum,
                    new object[] { placed.GetPlacement(), placed.GetLineSegments(), new double[3], new double[] { 1, 1.5, 3 } });
                // The frame sits at x = 1, so a start between 0.5 and 1.5 is beside it; the model
                // origin, x = 0, falls outside that range.
                Assert.InRange(start[0], 0.5, 1.5);
            }

            XmlDocument style = new XmlDocument();
            style.LoadXml("<PMIFrameStyle DisplayType=\"None\"/>");
            // Drawing the diamond frame first gives the note the frame anchors that the leader
            // start is taken from.
            typeof(PMINote).GetMethod("DrawDiamondFrame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(note,
                new object[] { new double[] { 1, 2, 3 }, 0.01, 0.005, new[] { 0.001, 0.001 }, new float[4], new PMIFrameStyle(style.DocumentElement), PMIANCHORTYPE.TOP_LEFT });
            // The parameter types pick the GetLeaderStartPoint overload that takes a placement.
            double[] noteStart = (double[])typeof(PMINote).GetMethod("GetLeaderStartPoint", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(double[]), typeof(double), typeof(double[]), typeof(PMILeaderPlacement) }, null).Invoke(note,
                new object[] { new double[] { 1, 2, 3 }, 0.01, new double[] { 1, 1.5, 3 }, new PMILeaderPlacement { FrameAnchorPointNumber = 3, StandardBehaviourStatus = PMIBOOLTYPE.YES } });
            // The note's leader under standard behaviour must also start near x = 1.
            Assert.InRange(noteStart[0], 0.5, 1.5);
        }

        // A datum PMI with neither upper nor lower text, and an annotation whose tail runs until the text but
        // which has no leader, draw without failing.
        [Fact]
        public unsafe void PmiWithNoTextOrNoLeaderDraws()
        {
            // The note itself is not used; only the file node it sits under is.
            ITreeNode file = (ITreeNode)NoteUnderAFile("").Parent;
            bool processed = false;
            // NODETYPE.PMI gives a plain PMIItemNode.
            PMIItemNode datum = Assert.IsType<PMIItemNode>(opened.CreateNewNode(file, NODETYPE.PMI, "datum", ref processed));
            // An empty generic datum has neither upper nor lower text; the test passes if drawing
            // it does not throw.
            typeof(PMIItemNode).GetMethod("Draw_DRARINIXGenericDatumData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(datum, new object[] { new ESCCEGenericPMIDatum() });

            ESCCETail tail = new ESCCETail { DRARINIXTail_Type = DRARINIX_TAIL_TYPE.DRARINIX_TAIL_UNTILTEXT };
            // One until-text tail through a pointer to a local, and no leader; the pointer is only
            // valid inside this method.
            ESCCEGenericPMIAnnotation annotation = new ESCCEGenericPMIAnnotation { CCEPMI_NoTail = 1, CCEPMI_Tail = &tail };
            // The parameter types, including the pointer type, pick this DrawPolyLineData
            // overload, and the callout position is passed as null.
            typeof(PMIItemNode).GetMethod("DrawPolyLineData", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(ESCCEGenericPMIAnnotation),
                typeof(double[]), typeof(float[]), typeof(CCEPMICallout), typeof(DRARINIX_CALLOUT_POSITION*) }, null).Invoke(datum, new object[] { annotation, new double[16], new float[4], new CCEPMICallout(), null });
        }

        // Under a culture whose decimal separator is a comma, a PMI entity's text data and a note's text style
        // read the numbers of their document as written, and write them back in the same form; the note's
        // leader reads its stub length and points as written too.
        [Fact]
        public void PmiTextNumbersReadAndWriteAlikeUnderACommaCulture()
        {
            // The thread's culture is saved so the finally block can put it back for later tests
            // on the same thread.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so parsing that depends on the culture would
            // misread "0.5".
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                PMINote note = NoteUnderAFile("<PMITextStyle LineSpacing=\"0.5\"/><PMILeaders><PMILeader><PMILeaderLineSegments StubLineLength=\"0.01\">" +
                    "<StartPoint esDataPointType=\"Model_Space_3d\">1.5 0 0</StartPoint></PMILeaderLineSegments></PMILeader></PMILeaders>");
                // The stub length 0.01 and the start point's 1.5 must read as written, not be
                // misread under the comma culture.
                Assert.Equal(0.01, note.GetLeaderAt(0).GetLineSegments().GetStubLine());
                Assert.Equal(1.5, note.GetLeaderAt(0).GetLineSegments().GetStartPoint().Coordinates[0]);
                Assert.Equal(0.5, note.GetTextStyle().GetLineSpacing());
                note.GetTextStyle().SetLineSpacing(0.75);
                // The new line spacing is written with a point, in the same form it was read in.
                Assert.Equal("0.75", ((PMITextStyle)note.GetTextStyle()).TextStyleNode.Attributes["LineSpacing"].Value);

                ITreeNode file = (ITreeNode)note.Parent;
                bool processed = false;
                PMIGenericNonSemanticEntity pmi = (PMIGenericNonSemanticEntity)opened.CreateNewNode(file, NODETYPE.PMI_GENERIC_NONSEMANTIC_ENTITY, "pmi", ref processed);
                XmlDocument data = new XmlDocument();
                data.LoadXml("<esData><PMIGenericNonSemanticEntity><PMITextDataCollection><PMITextData TextHeight=\"0.5\" Color=\"0.2 0.5 1\"/></PMITextDataCollection></PMIGenericNonSemanticEntity></esData>");
                ((PMIGenericNonSemanticEntityObject)pmi.OriginalDataObject).SetEsDataXMLNode(data.DocumentElement);
                // The entity's first text data is read from the XML just set.
                IPMITextData text = pmi.GetTextDataAt(0);
                Assert.Equal(0.5, text.GetTextHeight());
                // The colour's first component, 0.2, must read as written as well.
                Assert.Equal(0.2, text.GetColor().Red);
                text.SetTextHeight(0.25);
                // Setting the height writes into the same XmlDocument the data came from, so
                // reading the attribute by XPath sees the new value.
                Assert.Equal("0.25", data.SelectSingleNode("//PMITextData/@TextHeight").Value);
            }
            finally
            {
                // Runs even after a failed assertion, so the comma culture never leaks into other
                // tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // A note under a file node of a new document, lying in the xy plane, with the given further PMINote children.
        MelveTor opened;
        /// <summary>
        /// Each call makes a new document at the same path and replaces opened, so a test must call
        /// this before it uses opened.
        /// </summary>
        PMINote NoteUnderAFile(string noteXml)
        {
            opened = new MelveTor(Path.Combine(documents, "part.es3d"));
            opened.xmlmanager.LoadBasicXmls();
            bool processed = false, documentProcessed = false;
            FileItemNode file = (FileItemNode)opened.CreateNewFileNode(null, "part.stl", "", ref processed, ref documentProcessed);
            // The file node is given a PLATFORM property of JT before the note is created under
            // it.
            file.AddInternalProperty(PROPERTY.PLATFORM, "JT", default(UNITS), VALUE_TYPE.VALUE_TYPE_STRING);
            PMINote note = (PMINote)opened.CreateNewNode(file, NODETYPE.PMI_NOTE, "note", ref processed);
            XmlDocument data = new XmlDocument();
            // The given XML is placed after a plane that lies in xy at the origin, inside the
            // note's esData element.
            data.LoadXml("<esData><PMINote><PMIPlane zShift=\"0\"><Location>0 0 0</Location><xAxis>1 0 0</xAxis><yAxis>0 1 0</yAxis></PMIPlane>" + noteXml + "</PMINote></esData>");
            ((PMINoteObject)note.OriginalDataObject).SetEsDataXMLNode(data.DocumentElement);
            return note;
        }
    }
}
