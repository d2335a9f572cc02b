/*
 * Renders a CAD document into an OpenGL compatibility-profile window with fixed-function calls and
 * precompiled display lists, and handles view navigation, section clipping and selection-mode
 * picking. Each frame, DrawScene clears the buffers and paints a 2D gradient background. It then
 * draws the orientation triad under its own unscaled projection, sets the zoomed view volume, and
 * calls Draw3D, which applies the view-centre translation, the section clip, the isolate list and
 * entity processing. Pan, rotate, spin and zoom only edit m_ViewportData (centre, scale, radius,
 * clip extents) or the modelview matrix and then redraw; several of them also copy the matrix to
 * shared controls. Picking redraws the combined lists in select mode with the same centre
 * translation and decodes OpenGL hit records from m_SelBuff. Display list ids are kept in uint
 * fields where 0 means no list, and disposeGlList deletes them when the control is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using DRARINIX.DisplayUtility;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.OpenGL;
using DRARINIX.MathUtil;
using OpenTK.Platform;
using DRARINIX.MelveTor;
using Infragistics.Win.UltraWinTree;
using DRARINIX.LorlaLio;
using UnifiedInterop;

namespace DRARINIX.DisplayComponent
{
    public partial class ImmediateModeGLControl : OpenGlDisplayControl, IDisplayControlBase, ICADDisplayControlBase
    {
        #region Private & Protected Members

        /// <summary>
        /// Bit flags tested with AND against a pick filter, so one filter can combine several: 3
        /// asks for vertices and edges, and 224 asks for coordinate systems, planes and axes
        /// together.
        /// </summary>
        private const int PICKFILTER_VERTEX = 1;
        private const int PICKFILTER_EDGE = 2;
        private const int PICKFILTER_CSYSTEM = 32;
        private const int PICKFILTER_PLANE = 64;
        private const int PICKFILTER_AXIS = 128;

        /// <summary>
        /// Selection buffer reused by every pick. An OpenGL hit record holds its name count, min
        /// depth, max depth and then the names, so a two-name hit takes 5 ints and the buffer fits
        /// PickableEntitiesCount such hits.
        /// </summary>
        int[] m_SelBuff = new int[LoadSettings.PickableEntitiesCount * 5];
        
        /// <summary>
        /// Display list ids for the combined document geometry, where 0 means no list.
        /// disposeGlList deletes each one, but skips the all-faces and section-cap ids when they
        /// equal the opaque id, so a list reached through two fields is not deleted twice.
        /// </summary>
        private uint m_combinedFaceList;
        private uint m_combinedTransparentFaceList;
        private uint m_CombinedFaceList_All;
        private uint m_combinedNormalEdgeList;

        /// <summary>
        /// ClearSilhoutteList sets this to 0 or to a fresh tag. It is drawn in wireframe and both
        /// hidden-line modes, and is shared ahead of the edges with controls that only receive
        /// edges.
        /// </summary>
        private uint m_CombinedGrayOrHiddenOptID = 0;  // Silhouette toggle gray list id
        private uint m_combinedPointBodyList;
        private uint m_CombineVertextList;
        /// <summary>
        /// Faces that the stencil pass in Do_Clipping draws twice. SetUpSectionCap sets this to the
        /// all-faces list for 3D CAD documents, and otherwise builds it from the document tree.
        /// </summary>
        private uint m_FacesForSecviewCap;
        /// <summary>
        /// SetSharedWireFrameList deletes this list and allocates a new id each time it shares
        /// faces, so at most one shared transparent list exists at a time.
        /// </summary>
        private uint m_SharedTransparentList;  // Transparent list last compiled for the shared controls
        /// <summary>
        /// Plane type the section arrow was last built for. DrawSectionArrow compares the current
        /// plane against it, and ClearSectionArrow resets it to None so the next draw rebuilds the
        /// arrow.
        /// </summary>
        private ClipPlane.PlaneType currentPlane = ClipPlane.PlaneType.None;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ImmediateModeGLControl()
            : base()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            InitializeUI();
        }
        #endregion
        #region OpenGLDisplayControl Abstract methods

        /// <summary>
        /// Device context of the current rendering context, the same value OpenGLSetup passes to
        /// the text setup calls.
        /// </summary>
        public override int DOCUMENTCURRENTDC
        {
            get { return ((IOpenGLContext)m_renderingContext).DC; }
        }

        /// <summary>
        /// Plain accessors over the list id fields, with no allocation or deletion.
        /// ProcessGeometry, DrawForGlPick, NeedShareLists and disposeGlList read them and treat 0
        /// as no list.
        /// </summary>
        public uint COMBINEVERTEXTLIST
        {
            get
            {
                return m_CombineVertextList;
            }
            set
            {
                m_CombineVertextList = value;
            }
        }

        public uint COMBINED_FACELIST_Opaque
        {
            get
            {
                return m_combinedFaceList;
            }
            set
            {
                m_combinedFaceList = value;
            }
        }


        public uint COMBINED_FACELIST_Translucent
        {
            get
            {
                return m_combinedTransparentFaceList;
            }
            set
            {
                m_combinedTransparentFaceList = value;
            }
        }

        public uint COMBINED_FACELIST_All
        {
            get
            {
                return m_CombinedFaceList_All;
            }
            set
            {
                m_CombinedFaceList_All = value;
            }
        }

        public uint COMBINEDEDGELIST
        {
            get
            {
                return m_combinedNormalEdgeList;
            }
            set
            {
                m_combinedNormalEdgeList = value;
            }
        }

        public uint COMBINEDPOINTLIST
        {
            get
            {
                return m_combinedPointBodyList;
            }
            set
            {
                m_combinedPointBodyList = value;
            }
        }

        /// <summary>
        /// ClearSilhoutteList is the shown code that assigns this id; ProcessGeometry and
        /// SetSharedWireFrameList only call or share it.
        /// </summary>
        public uint COMBINEDGRAYORHIDDENOPTID
        {
            get
            {
                return m_CombinedGrayOrHiddenOptID;
            }
            set
            {
                m_CombinedGrayOrHiddenOptID = value;
            }
        }

        /// <summary>
        /// Can hold the same id as COMBINED_FACELIST_All after SetUpSectionCap runs for a 3D CAD
        /// document.
        /// </summary>
        public uint FACE_SEC_CAP
        {
            get
            {
                return m_FacesForSecviewCap;
            }
            set
            {
                m_FacesForSecviewCap = value;
            }
        }

        #endregion

        #region OpenGlDisplayControl Methods (Drawing methods)
        /// <summary>
        /// Setup some basic settings.
        /// </summary>
        ///     
        protected override void OpenGLSetup()
        {
            
            // The context is created first, because every gl call after it acts on the context
            // that is current.
            m_renderingContext = new CompatibilityProfileContext(
                this, 32, 24, 8);


            // Opaque white clear colour. Any part of the window that the gradient quad in
            // DrawBackground does not cover stays this colour.
            gl.ClearColor(1.0f, 1.0f, 1.0f, 1.0f);

            gl.ShadeModel(gl.SMOOTH);
            GlUtility.SetSolidFaceProperty();

            // Lighting is on from the start. InitializeLights first blanks LIGHT0 to LIGHT2, and
            // SetUpMultipleLights then sets the values that are used.
            gl.Enable(gl.LIGHTING);
            InitializeLights();
            SetUpMultipleLights();
            // The depth comparison is GREATER, the reverse of OpenGL's default LESS. Every
            // projection here passes +radius as near and -radius as far, which maps larger eye z
            // (nearer the viewer) to larger window depth. GREATER therefore keeps the nearest
            // fragment.
            gl.DepthFunc(gl.GREATER);
            gl.Enable(gl.DEPTH_TEST);
            // Lighting scheme 0 turns polygon offset on once for the life of the context. Scheme 2
            // instead turns it on and off around entity drawing in Draw3D.
            if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 0)
            {
                gl.Enable(gl.POLYGON_OFFSET_FILL);
                gl.PolygonOffset(-1f, -1f);
            }

            // OpenGL clamps the clear depth to [0,1], so the depth buffer clears to 0, the
            // farthest value under this convention. Any fragment inside the volume then passes the
            // GREATER test the first time.
            gl.ClearDepth(-10);
            // The text list bases live on GlUtility and are only allocated while they are still 0.
            // One block of 256 tags per base is reserved once and reused by every control that
            // runs this setup.
            if (GlUtility.GL_3D_LISTBASE == 0)
            {
                GlUtility.GL_3D_LISTBASE = UniqueIDGenerator.GetUniqueTags(256);
            }

            if (GlUtility.GL_2D_LISTBASE == 0)
            {
                GlUtility.GL_2D_LISTBASE = UniqueIDGenerator.GetUniqueTags(256);
            }
            // Text setup needs the device context of the context created above, so it must run
            // after that creation.
            GlUtility.Setup3DText(((IOpenGLContext)m_renderingContext).DC);
            GlUtility.Setup2DText(((IOpenGLContext)m_renderingContext).DC);
        }

        /// <summary>
        /// Sets the ambient, diffuse, specular and position of LIGHT0, LIGHT1 and LIGHT2 to
        /// (0,0,0,1), so no light carries a leftover value before SetUpMultipleLights configures
        /// them.
        /// </summary>
        private void InitializeLights()
        {
            float[] black = new float[4] { 0, 0, 0, 1 };
            gl.Lightfv(gl.LIGHT0, gl.AMBIENT, black);
            gl.Lightfv(gl.LIGHT0, gl.DIFFUSE, black);
            gl.Lightfv(gl.LIGHT0, gl.SPECULAR, black);
            gl.Lightfv(gl.LIGHT0, gl.POSITION, black);

            gl.Lightfv(gl.LIGHT1, gl.AMBIENT, black);
            gl.Lightfv(gl.LIGHT1, gl.DIFFUSE, black);
            gl.Lightfv(gl.LIGHT1, gl.SPECULAR, black);
            gl.Lightfv(gl.LIGHT1, gl.POSITION, black);

            gl.Lightfv(gl.LIGHT2, gl.AMBIENT, black);
            gl.Lightfv(gl.LIGHT2, gl.DIFFUSE, black);
            gl.Lightfv(gl.LIGHT2, gl.SPECULAR, black);
            gl.Lightfv(gl.LIGHT2, gl.POSITION, black);
        }
        /// <summary>
        /// Sets up LIGHT0 and LIGHT1 as positional lights (w = 1) with fixed grey intensities and
        /// enables both. It then sets a front material with white specular and shininess 100.
        /// </summary>
        private void SetUpOldSchemeLights()
        {

            float[] light0Position = new float[4] { -0.25f, 0.25f, 0.75f, 1.0f };
            float[] light0Ambient = new float[4] { 0.2f, 0.2f, 0.2f, 1.0f };
            float[] light0Diffuse = new float[4] { 0.45f, 0.45f, 0.45f, 1.0f };
            float[] light0Specular = new float[4] { 0.2f, 0.2f, 0.2f, 1.0f };

            float[] light1Position = new float[4] { 1.7f, -0.27f, -1.8f, 1.0f };
            float[] light1diffuselight = new float[4] { 0.88f, 0.88f, 0.88f, 1.0f };
            float[] light1specularlight = new float[4] { 0.85f, 0.85f, 0.85f, 1.0f };
            float[] light1ambientlight = new float[4] { 0.13f, 0.13f, 0.13f, 1.0f };


            gl.Lightfv(gl.LIGHT0, gl.AMBIENT, light0Ambient);
            gl.Lightfv(gl.LIGHT0, gl.DIFFUSE, light0Diffuse);
            gl.Lightfv(gl.LIGHT0, gl.SPECULAR, light0Specular);
            gl.Lightfv(gl.LIGHT0, gl.POSITION, light0Position);
            gl.Enable(gl.LIGHT0);

            gl.Lightfv(gl.LIGHT1, gl.DIFFUSE, light1diffuselight);
            gl.Lightfv(gl.LIGHT1, gl.SPECULAR, light1specularlight);
            gl.Lightfv(gl.LIGHT1, gl.AMBIENT, light1ambientlight);
            gl.Lightfv(gl.LIGHT1, gl.POSITION, light1Position);
            gl.Enable(gl.LIGHT1);


            float[] frontMaterialAmbient = new float[] { 0.29f, 0.29f, 0.29f, 1.0f };
            float[] frontMaterialSpecular = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            // ColorMaterial makes front ambient and diffuse follow the current colour. That
            // tracking only takes effect while COLOR_MATERIAL is enabled.
            gl.ColorMaterial(gl.FRONT, gl.AMBIENT_AND_DIFFUSE);
            gl.Materialfv(gl.FRONT, gl.AMBIENT, frontMaterialAmbient);
            gl.Materialfv(gl.FRONT, gl.SPECULAR, frontMaterialSpecular);
            gl.Materiali(gl.FRONT, gl.SHININESS, 100);
        }

        /// <summary>
        /// Draws one frame in a fixed order. First the background, under a window-sized 2D
        /// projection with depth test off so it can never hide geometry. Next the triad, lit by
        /// LIGHT0 only, under its own volume. Then SetViewVolume installs the zoomed projection
        /// before Draw3D, and SwapBuffers shows the frame.
        /// </summary>
        protected override void DrawScene()
        {
            gl.Clear(gl.COLOR_BUFFER_BIT | gl.DEPTH_BUFFER_BIT);
            // The viewport is set from the control size every frame, so it always matches the
            // control after a resize.
            ViewportSetup(Width, Height);
            SceneSetup2D();
            gl.Disable(gl.DEPTH_TEST);
            DrawBackground();
            gl.Enable(gl.DEPTH_TEST);

            gl.Enable(gl.LIGHT0);
            gl.Disable(gl.LIGHT1);
            gl.Disable(gl.LIGHT2);

            // setting a independent orthographics view for CSys 
            SetCSysViewVolume();
            DisplayCoordinateSystem();
            // SetCSysViewVolume wrote unscaled clipX and clipY into m_ViewportData. This call
            // overwrites them with the zoomed values that Pan, ZoomArea and ZoomAtMousePos read,
            // so it has to come after the triad is drawn.
            SetViewVolume();
            Draw3D();
            m_renderingContext.SwapBuffers();
        }

        /// <summary>
        /// Renders entities (called by DrawScene())
        /// </summary>
        protected void Draw3D()
        {
            // The push and pop bracket the translation by minus the view centre. The translation
            // is applied fresh each frame and never builds up in the stored modelview, so moving
            // the centre needs no matrix edit.
            gl.PushMatrix();
            gl.Translated(-m_ViewportData.centX, -m_ViewportData.centY, -m_ViewportData.centZ);
            // Under lighting scheme 2, polygon offset is on only while entities are drawn; it is
            // turned off again before the matrix is popped.
            if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
            {
                gl.Enable(gl.POLYGON_OFFSET_FILL);
                gl.PolygonOffset(-1f, -1f);
            }
            // Clipping is set after the centre translation. OpenGL transforms a clip plane
            // equation by the modelview current when ClipPlane is called, so the plane
            // coefficients are read in model coordinates.
            Do_Clipping();
            // Lighting, LIGHT1 and LIGHT2 come back on here because DrawScene left only LIGHT0 on
            // for the triad.
            gl.Enable(gl.LIGHTING);
            gl.Enable(gl.LIGHT1);
            gl.Enable(gl.LIGHT2);
            
            // The isolate list, if any, is drawn before the regular entity pass.
            DisplayIsolatedEntities();

            // Display nodes are redrawn only when a view change has set the flag. The flag is
            // cleared right away, so later frames skip the redraw until the next change.
            if (NedDrawDisplyNode)
            {
                DrawDisplayNodes();
                NedDrawDisplyNode = false;
            }

            // The class implements IDisplayControlBase, so this check passes and ProcessEntities
            // runs on every frame.
            if (this is IDisplayControlBase)
            {
                ((IDisplayControlBase)this).ProcessEntities();
            }
            if (LoadSettings.m_LoadSettings.displayQuality.lightingScheme == 2)
            {
                gl.Disable(gl.POLYGON_OFFSET_FILL);
            }
            gl.PopMatrix();
        }

        protected override void DisplayIsolatedEntities()
        {
            // An id of 0 means nothing is isolated, and no list is called.
            if (m_iIsolateFaceList != 0)
            {
                gl.CallList((uint)(m_iIsolateFaceList));
            }
       }

        /// <summary>
        /// A minimised control can report a height of 0; the viewport then uses 1 instead.
        /// </summary>
        private static void ViewportSetup(int width, int height)
        {
            if (height == 0)
            {
                height = 1;
            }
            gl.Viewport(0, 0, width, height);
        }

        /// <summary>
        /// The projection spans -Width to Width and -Height to Height, twice the pixel size, so one
        /// pixel covers two units. DrawBackground's vertices use these same bounds.
        /// </summary>
        private void SceneSetup2D()
        {
            gl.MatrixMode(gl.PROJECTION);
            gl.LoadIdentity();
            // Near and far are +radius and -radius, the same reversed order as the 3D volume, so
            // the GREATER depth convention holds here too.
            gl.Ortho(-Width, Width, -Height, Height, m_ViewportData.sphereRadius,
                -m_ViewportData.sphereRadius);
        }

        /// <summary>
        /// Draws the background as a gradient quad. The clip plane and lighting are turned off and
        /// the modelview is reset to identity, so the quad is flat, unlit and never cut by a
        /// section. Push and pop keep the view matrix, but lighting stays off until Draw3D turns it
        /// back on.
        /// </summary>
        private void DrawBackground()
        {
            gl.Disable(gl.CLIP_PLANE0);
            gl.MatrixMode(gl.MODELVIEW);
            gl.PushMatrix();
            gl.LoadIdentity();
            gl.Disable(gl.LIGHTING);
            gl.Begin(gl.QUADS);

            gl.Color3ub(m_backgroundBottomColor.R, m_backgroundBottomColor.G, m_backgroundBottomColor.B);
            // A custom background is either the flag being set or a top colour whose first
            // component is above -1. In that case the bottom colour starts at the lower edge.
            // Otherwise the bottom vertices sit at -Height/2 in the doubled coordinates, a quarter
            // of the window height above the bottom, and the strip below keeps the clear colour.
            if (CADSettings.m_CADSettings.NeedCADBackGroundColor ||
                (CADSettings.m_CADSettings.BackGroundTopColor!=null&&CADSettings.m_CADSettings.BackGroundTopColor[0]>-1))
            {
                gl.Vertex2f(-Width, -Height);
                gl.Vertex2f(Width, -Height);
            }
            else
            {
                gl.Vertex2f(-Width, -Height / 2);
                gl.Vertex2f(Width, -Height / 2);
            }
            // The top colour sits at the upper edge, and the smooth shading chosen in setup blends
            // the two colours vertically.
            gl.Color3ub(m_backgroundTopColor.R, m_backgroundTopColor.G, m_backgroundTopColor.B);
            gl.Vertex2f(Width, Height);
            gl.Vertex2f(-Width, Height);

            gl.End();
            gl.PopMatrix();
        }

        private void DisplayCoordinateSystem()
        {
            // The type stays -1 when there is no document or it is not an IDocument, and the triad
            // is still shown. Only 2D CAD documents hide it.
            short _documentType = -1;
            if (CADDOCUMENT != null && CADDOCUMENT is IDocument)
                _documentType = ((IDocument)CADDOCUMENT).GetDocumentType();
            if (ShowCoordinateSystem && (_documentType != DOCUMENTTYPE.CAD2D))
            {
                gl.PushMatrix();
                DrawCoordinateSystem();
                gl.PopMatrix();
            }
        }

        private void DrawCoordinateSystem()
        {
            // Lighting is off while the triad is built, so the plain Color3f colours of the axes
            // show unshaded. It is turned back on afterwards.
            GlUtility.LightsOFF();
            MakeCoordinateSystem();
            GlUtility.LightsON();
        }

        /// <summary>
        /// Builds the axis triad in a screen corner. Its size follows the smaller clip extent:
        /// min(clipX, clipY) = 100 gives tempInfo 20 and wunit 0.008. That makes a 0.6-radius shaft
        /// 12 long, a cone of radius 1.6 and length 3.6, and a centre sphere of radius 1.8.
        /// </summary>
        private void MakeCoordinateSystem()
        {
            double unitlen = 4.0e-4;
            double tempInfo = Math.Min(CurrentViewPortData.clipX, CurrentViewPortData.clipY);
            tempInfo = tempInfo / 5.0;
            double wunit = unitlen * tempInfo;
            double rad = wunit * 100;
            double trad = wunit * 1000;
            double sphereRad = wunit * 150 * 1.5;


            int slices = 10;
            int stacks = 200;

            // Removing the translation leaves only the view orientation. That rotation is read
            // back, and after the move to the corner it is applied again.
            RemoveModelViewMatrixTranslation();

            // Get the current viewing transformation without translation   
            double[] rotationMatrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, rotationMatrix);
            gl.LoadIdentity();
            // With the camera toolbar docked right, the triad goes to the bottom-left corner;
            // otherwise it goes to the top-right. It is inset by 1.2*tempInfo on each axis. The z
            // offset of 49 radii stays inside the ±50 radii depth range of the triad volume.
            if (CameratoolbarDockStyle == TOOLBAR_DOCK_STYLE.RIGHT)
            {
                gl.Translated(-(CurrentViewPortData.clipX - tempInfo * 1.2),
                    (-CurrentViewPortData.clipY + tempInfo * 1.2),
                    CurrentViewPortData.sphereRadius * 49);
            }
            else
            {
                gl.Translated((CurrentViewPortData.clipX - tempInfo * 1.2),
                    (CurrentViewPortData.clipY - tempInfo * 1.2),
                    CurrentViewPortData.sphereRadius * 49);
            }
            // The rotation is multiplied in after the corner translation, so the triad turns about
            // its own centre and not about the view origin.
            gl.MultMatrixd(rotationMatrix);

            // One quadric is used for the sphere and for every shaft, disk and cone.
            IntPtr quad = glu.NewQuadric();

            gl.Color3f(0.6f, 0.6f, 0.6f);
            glu.Sphere(quad, sphereRad, stacks, slices);
            // x axis drawing
            gl.Color3f(1.0f, 0.0f, 0.0f);
            // GLU cylinders and cones run along local +Z, so each axis first turns +Z onto its own
            // direction; 90° about Y maps +Z onto +X.
            gl.Rotatef(90.0f, 0, 1, 0);// rotate in y axis
            glu.Cylinder(quad, rad * 0.75, rad * 0.75, trad * 1.5, stacks, slices);
            // draw the x axis disk
            gl.Translated(0, 0, (unitlen * 10) * tempInfo * 100 * 1.5);
            // The move just before this equals the shaft length, unitlen*tempInfo*1500, so the
            // disk and cone start at the shaft tip. The 180° turn makes the disk face backwards to
            // close the base of the cone, and the next rotation undoes it.
            gl.Rotatef(180.0f, 0, 1, 0);
            glu.Disk(quad, 0.0f, rad * 2, 10, 5);
            gl.Rotatef(-180.0f, 0, 1, 0);
            //draw the x axis arrow
            glu.Cylinder(quad, rad * 2, 0.0f, trad * 3 * 1.5 / 10, stacks, slices);
            // The label position is an offset along the axis in the frame at the shaft tip: 60% of
            // the shaft length for X and Z, and 40% for Y.
            double[] xPosition = { 0, 0, (unitlen * 6) * tempInfo * 100 * 1.5 };
            GlUtility.GenXList(xPosition);
            // reset the matrix
            gl.Translated(0, 0, -(unitlen * 10) * tempInfo * 100 * 1.5);

            //y axis
            gl.Color3f(0.0f, 1.0f, 0.0f);
            // -90° about Y undoes the X turn, and -90° about X then maps +Z onto +Y.
            gl.Rotatef(-90.0f, 0, 1, 0);
            gl.Rotatef(-90.0f, 1, 0, 0);
            glu.Cylinder(quad, rad * 0.75, rad * 0.75, trad * 1.5, stacks, slices);
            // draw the y axis disk
            gl.Translated(0, 0, (unitlen * 10) * tempInfo * 100 * 1.5);
            gl.Rotatef(180.0f, 1, 0, 0);
            glu.Disk(quad, 0.0f, rad * 2, 10, 5);
            gl.Rotatef(-180.0f, 1, 0, 0);
            //draw the y axis arrow
            glu.Cylinder(quad, rad * 2, 0.0f, trad * 3 * 1.5 / 10, stacks, slices);
            xPosition[0] = 0; xPosition[1] = 0; xPosition[2] = (unitlen * 4) * tempInfo * 100 * 1.5;

            GlUtility.GenYList(xPosition);
            // reset the matrix
            gl.Translated(0, 0, -(unitlen * 10) * tempInfo * 100 * 1.5);


            // z axis
            gl.Color3f(0.0f, 0.0f, 1.0f);
            // Another -90° about X (−180° in total) together with 180° about Y maps local +Z back
            // onto +Z, so the blue shaft lies on the view's Z axis.
            gl.Rotatef(-90.0f, 1, 0, 0);
            gl.Rotatef(180f, 0, 1, 0);
            glu.Cylinder(quad, rad * 0.75, rad * 0.75, trad * 1.5, stacks, slices);
            // draw the z axis disk
            gl.Translated(0, 0, (unitlen * 10) * tempInfo * 100 * 1.5);
            gl.Rotatef(180.0f, 1, 0, 0);
            glu.Disk(quad, 0.0f, rad * 2, 10, 5);
            gl.Rotatef(-180.0f, 1, 0, 0);
            //draw the z axis arrow
            glu.Cylinder(quad, rad * 2, 0.0f, trad * 3 * 1.5 / 10, stacks, slices);
            // The Z label position is passed in the frame rotated 180° about Z.
            gl.Rotatef(180f, 0, 0, 1);
            xPosition[0] = 0; xPosition[1] = 0; xPosition[2] = (unitlen * 6) * tempInfo * 100 * 1.5;

            GlUtility.GenZList(xPosition);


            // Black is left as the current colour for whatever is drawn next.
            gl.Color3f(0.0f, 0.0f, 0.0f);

        }

        /// <summary>
        /// In OpenGL's column-major matrix, elements 12 to 14 hold the translation and elements 3,
        /// 7 and 11 the projective row. Setting them to zero leaves only the 3x3 rotation, with
        /// element 15 untouched.
        /// </summary>
        private void RemoveModelViewMatrixTranslation()
        {
            double[] rotationMatrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, rotationMatrix);
            rotationMatrix[3] = rotationMatrix[7] = rotationMatrix[11] =
                rotationMatrix[12] = rotationMatrix[13] = rotationMatrix[14] = 0;
            gl.LoadIdentity();
            gl.MultMatrixd(rotationMatrix);

            rotationMatrix = null;
        }

        public override void MakeRenderingContextCurrent()
        {
            // UpdateSharedControlsMatrix uses this to make this control's context current again
            // after it has switched to the shared controls.
            m_renderingContext.MakeCurrent(null);
        }
        //to Fit to screen
        public override void Fit()
        {
            // FitWindow recentres on the bounding box, resets the scale and removes the
            // translation, but it does not redraw; a refresh must follow.
            FitWindow();
        }
        /// <returns>returns no value.method used for display purpose</returns>
        public override void RefreshDisplay()
        {
            // Draws this control, then the shared controls, and clears the display-node flag so a
            // redraw caused by a view change happens only once.
            DrawScene();
            // Reset it to be used in future
            RefreshSharedControls();
            NedDrawDisplyNode = false;
        }
        #endregion

        #region Methods (Event handling methods from <OpenGlDisplayControl>)

        /// <summary>
        /// Switches to zoom, pan or rotate while the middle button is held down.
        /// </summary>
        public void OnDisplayMouseDown(Point pt, MouseButtons mousebutton)
        {
            // A middle-button drag borrows an operation. The current handler is saved in temp and
            // put back on middle-button up. Shift alone picks zoom, Ctrl alone picks pan, and any
            // other combination, including both keys or neither, picks rotate.
            if (mousebutton == MouseButtons.Middle && MouseEventInterface != null)
            {
                // The VisualBasic Keyboard class reads the live state of the modifier keys at the
                // moment of the press.
                Microsoft.VisualBasic.Devices.Keyboard key = new Microsoft.VisualBasic.Devices.Keyboard();
                temp = MouseEventInterface;
                if (key.CtrlKeyDown == false && key.ShiftKeyDown)
                    MouseEventInterface = m_OperationObjList[DRARINIXOperations.ZOOMINOUTON] as IMouseEvents;
                else if (key.ShiftKeyDown == false && key.CtrlKeyDown)
                    MouseEventInterface = m_OperationObjList[DRARINIXOperations.PAN] as IMouseEvents;
                else
                    MouseEventInterface = m_OperationObjList[DRARINIXOperations.ROTATE] as IMouseEvents;
                if (key != null)
                    key = null;
            }
        }

        public void OnDisplayMouseMove(Point pt, MouseButtons mousebutton)
        {

        }

        public void OnDisplayMouseUp(Point pt, MouseButtons mousebutton)
        {
            if (mousebutton == MouseButtons.Middle)
            {
                // Puts back the handler saved when the middle button went down, then clears the
                // saved copy.
                MouseEventInterface = temp;
                temp = null;
            }
        }

        public void OnDisplayMouseWheel(Point pt, MouseButtons mousebutton)
        {

        }
        #endregion
        #region Operation Methods

        public void Pan(Point startPt, Point endPt)
        {
            // Pans the view centre by the screen distance the mouse moved. Example: with a
            // viewport 800 wide and clipX 10, a drag of 80 px to the right gives delta.X -80 and
            // panX 2. With an identity rotation, centX drops by 2, so the model moves right by 2
            // units, which is 80 px.
            Point delta = new Point(startPt.X - endPt.X, startPt.Y - endPt.Y);
            int[] viewport = new int[4];

            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);

            // The volume spans 2*clip across the full viewport, so the pixel fraction times 2*clip
            // converts pixels to view units. X is negated and Y is not, because screen Y grows
            // downwards.
            double panX = -((double)(delta.X) /
                (double)viewport[2]) * 2.0f * m_ViewportData.clipX;
            double panY = ((double)(delta.Y) /
                (double)(viewport[3])) * 2.0f * m_ViewportData.clipY;

            double[] matrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);

            // Elements 0, 4 and 8 are the first row of the column-major rotation, and 1, 5 and 9
            // the second. Each sum is therefore a component of the transposed rotation times
            // (panX, panY, 0), which maps the screen offset into model axes.
            m_ViewportData.centX = m_ViewportData.centX - (float)(matrix[0] * panX + matrix[1] * panY);
            m_ViewportData.centY = m_ViewportData.centY - (float)(matrix[4] * panX + matrix[5] * panY);
            m_ViewportData.centZ = m_ViewportData.centZ - (float)(matrix[8] * panX + matrix[9] * panY);

            matrix = null;
            viewport = null;
            RefreshDisplay();
        }

        public override void Rotate(Point startPt, Point endPt)
        {
            // Starting a rotate turns off the Spin tool in the camera toolbar.
            ToolbarUtility.SetToolEnableState(cameraToolbarsManager, "Spin", false);
            double rotX, rotY;
            int deltaX, deltaY;

            deltaX = startPt.X - endPt.X;
            deltaY = startPt.Y - endPt.Y;

            // Each pixel of drag turns 0.4°. Dragging 10 px right gives deltaX -10 and rotX -4, a
            // 4° turn about screen Y.
            rotX = -(double)(deltaX) * (-0.4);
            rotY = -(double)(deltaY) * (-0.4);

            double[] matrix = new double[16];
            gl.MatrixMode(gl.MODELVIEW);
            // With no spin centre, the rotation is pre-multiplied onto the current modelview, so
            // it turns about the screen axes. Draw3D later applies the centre translation, so the
            // turn pivots on the view centre.
            if (SpinCenterPoint == null)
            {
                gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);
                gl.LoadIdentity();
                gl.Rotated(rotX, 0, 1, 0);
                gl.Rotated(rotY, 1, 0, 0);
                gl.MultMatrixd(matrix);
            }
            else
            {
                // With a spin centre, the offset from that point to the view centre brackets the
                // rotation. Degrees are converted to radians for ComputeSpinCenterRotate, and the
                // translation is reversed after the result is loaded.
                double offsetX = m_ViewportData.centX - SpinCenterPoint.X;
                double offsetY = m_ViewportData.centY - SpinCenterPoint.Y;
                double offsetZ = m_ViewportData.centZ - SpinCenterPoint.Z;
                rotX = (rotX * Math.PI) / 180;
                rotY = (rotY * Math.PI) / 180;

                // set it for the rotation origin to the cutting plane 's center point
                gl.Translated(-offsetX, -offsetY, -offsetZ);

                gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);
                        
                double[] lmatrix = ComputeSpinCenterRotate(matrix, rotX, rotY);
                
                gl.LoadIdentity();
                gl.MultMatrixd(lmatrix);
                gl.Translated(offsetX, offsetY, offsetZ);
                
            }
            // After the orientation changes, the screen axis transforms are recomputed, display
            // nodes are flagged, the frame is redrawn and the matrix is pushed to shared controls.
            // resetToolbar runs last, and only if it is set.
            ComputeScreenXYZAxesTransform();
            NedDrawDisplyNode = true;
            RefreshDisplay();
            UpdateSharedControlsMatrix();
            matrix = null;
            if (resetToolbar != null)
                resetToolbar();
        }


        public void Spin(Point startPt, Point endPt)
        {

            // Spin does nothing unless the Spin tool is checked. Its pivot is the bounding box
            // centre, or SpinCenterPoint when that is set.
            if (!ToolbarUtility.GetToolCheckedState(cameraToolbarsManager, "Spin"))
                return;

            Box3D l_bBoundingBox = this.BoundingBox;
            double[] ModelCentre = new double[3] { (l_bBoundingBox.xmax + l_bBoundingBox.xmin) / 2, (l_bBoundingBox.ymax + l_bBoundingBox.ymin) / 2, (l_bBoundingBox.zmax + l_bBoundingBox.zmin) / 2 };

            if(SpinCenterPoint!=null)
            {               
                 ModelCentre = new double[] { SpinCenterPoint.X, SpinCenterPoint.Y, SpinCenterPoint.Z };

            }
            double[] winCoords = new double[3];
            // The pivot is projected with the view-centre translation applied, as Draw3D does. The
            // translation is then undone so the modelview is unchanged.
            gl.Translated(-m_ViewportData.centX, -m_ViewportData.centY, -m_ViewportData.centZ);
            int[] viewport = new int[4];
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
            GlUtility.ConvertGlPntToScreenPnt(ModelCentre, winCoords);
            gl.Translated(m_ViewportData.centX, m_ViewportData.centY, m_ViewportData.centZ);
            // The flip moves Y to a top-left origin to match mouse points: with a viewport 600
            // high, a projected y of 400 becomes 200.
            winCoords[1] = viewport[3] - winCoords[1];


            // Z is forced to 0 so the pivot and both mouse points lie in the screen plane.
            EsPoint Center3D = new EsPoint(winCoords[0], winCoords[1], winCoords[2]) { Z = 0.0 };
            EsPoint startCord3D = new EsPoint(startPt.X, startPt.Y, 0.0);
            EsPoint endCord3D = new EsPoint(endPt.X, endPt.Y, 0.0);

            // Unit vectors run from each mouse point to the pivot. Their cross product is
            // perpendicular to the screen, so its k is +1 or -1 and sets the direction, and the
            // angle between the vectors sets the size. iAngle*pAngle is the signed turn.
            var dist = (Center3D - startCord3D).GetUnitVector();
            var dest = (Center3D - endCord3D).GetUnitVector();
            var axsi = ((EsVector)dist * (EsVector)dest).GetUnitVector();

            double pAngle = 0.0;
            double iAngle = -1.0 * axsi.k;

            MathUtility.EsAngleBetweenUnitVectors(dist, dest, ref pAngle);

            // The offset from the pivot to the view centre. The modelview is shifted by minus this
            // offset, rotated, and shifted back, so the turn happens around the pivot.
            double CenterX = m_ViewportData.centX - ModelCentre[0];
            double CenterY = m_ViewportData.centY - ModelCentre[1];
            double CenterZ = m_ViewportData.centZ - ModelCentre[2];


            double[] tempmat = new double[16];
            gl.MatrixMode(gl.MODELVIEW);
            gl.Translated(-CenterX, -CenterY, -CenterZ);
            gl.GetDoublev(gl.MODELVIEW_MATRIX, tempmat);
            EsTransfMatrix curr = new EsTransfMatrix(tempmat);
            tempmat = null;

            double[] Xrgaxis = new double[3];
            double[] sndaxis = new double[3];
            double[] rotaxis = new double[3];
            // Only rotaxis, the third output of GetCurrentTransformation, is used as the spin
            // axis.
            GetCurrentTransformation(ref Xrgaxis, ref sndaxis, ref rotaxis);
            var dset = (EsTransfMatrix.CreateRotationAboutOrigin(rotaxis, iAngle * pAngle));
            // The order is curr * dset, as EsTransfMatrix defines multiplication. The product
            // replaces the modelview before the pivot shift is reversed.
            var csys = curr * dset;
            curr = null;
            gl.LoadIdentity();
            gl.MultMatrixd(csys.MATRIX1D);
            gl.Translated(CenterX, CenterY, CenterZ);
            ComputeScreenXYZAxesTransform();
            NedDrawDisplyNode = true;
            RefreshDisplay();
            UpdateSharedControlsMatrix();
            if (resetToolbar != null) resetToolbar();

            Xrgaxis = null;
            sndaxis = null;
            rotaxis = null;
            winCoords = null;
            viewport = null;
            dist = null;
            dest = null;
            axsi = null;


        }

        public void SetCursor(Cursor cursor)
        {
            base.Cursor = cursor;
        }

        public void ZoomArea(Point startPt, Point endPt)
        {

            // A box with zero width or zero height is ignored, which also prevents a scale ratio
            // of 0.
            if (startPt.X != endPt.X && startPt.Y != endPt.Y)
            {

                int[] viewport = new int[4];
                gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
                // These move the centre to the middle of the dragged box. With an 800-wide
                // viewport and a box from x 500 to 700, deltaX is 800-1200 = -400 and panX is
                // -0.5*clipX. The middle at 600 px lies a quarter of the width, or half a clipX,
                // right of centre.
                double deltaX = viewport[2] - (startPt.X + endPt.X);
                double deltaY = viewport[3] - (startPt.Y + endPt.Y);
                double panX = (deltaX / viewport[2]) * m_ViewportData.clipX;
                double panY = -(deltaY / viewport[3]) * m_ViewportData.clipY;

                double[] matrix = new double[16];
                gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);

                m_ViewportData.centX = m_ViewportData.centX - (matrix[0] * panX + matrix[1] * panY);
                m_ViewportData.centY = m_ViewportData.centY - (matrix[4] * panX + matrix[5] * panY);
                m_ViewportData.centZ = m_ViewportData.centZ - (matrix[8] * panX + matrix[9] * panY);

                // The larger ratio is used so the whole box fits. For a 200 px by 100 px box on an
                // 800x600 viewport the ratios are 0.25 and 0.167, so the scale is multiplied by
                // 0.25 and the visible width shrinks to a quarter.
                double ratioX = Math.Abs((double)(startPt.X - endPt.X)) / viewport[2];
                double ratioY = Math.Abs((double)(startPt.Y - endPt.Y)) / viewport[3];

                double ratio = ratioX > ratioY ? ratioX : ratioY;

                m_ViewportData.scale = m_ViewportData.scale * ratio;


                matrix = null;
                viewport = null;
                NedDrawDisplyNode = true;
                RefreshDisplay();
            }
        }
        public void ZoomInOut(Point startPt, Point endPt)
        {
            // A vertical drag changes the scale by 0.003 per pixel. Dragging down 100 px adds 0.3
            // and widens the volume (zoom out), and dragging up zooms in. A change that would
            // leave the scale at zero or below is dropped.
            double distY = (endPt.Y - startPt.Y) * 0.003;
            if (m_ViewportData.scale + distY > 0)
                m_ViewportData.scale = m_ViewportData.scale + distY;

            //Need to redraw the display nodes on zoom
            NedDrawDisplyNode = true;
            RefreshDisplay();
        }

        public void ZoomAtMousePos(Point MousePoint, bool bIsZoomIn)
        {
            // A factor of 0.8 zooms in and its inverse, 1.25, zooms out. The scale is multiplied
            // by the factor, and the centre moves toward the cursor by (1 - factor) of the
            // cursor's offset.
            double m_dFactor = 0.8;

            if (!bIsZoomIn)
                m_dFactor = 1.0 / m_dFactor;


            int[] viewport = new int[4];
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);


            // Worked case, zooming in on an 800-wide viewport with the cursor at x 600: deltaX is
            // -200 px, which is -0.5*clipX. Times 0.2 it becomes -0.1*clipX, so the centre moves
            // 0.1*clipX right. The point under the cursor is now 0.4 from the centre out of a 0.8
            // half-width, the same 0.5 fraction, so it stays under the cursor.
            double deltaX = viewport[2] / 2.0 - MousePoint.X;
            double deltaY = viewport[3] / 2.0 - MousePoint.Y;

            deltaX = deltaX / viewport[2] * m_ViewportData.clipX * 2;
            deltaY = -deltaY / viewport[3] * m_ViewportData.clipY * 2;

            double[] modelMatrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, modelMatrix);

            deltaX *= (1.0f - m_dFactor);
            deltaY *= (1.0f - m_dFactor);

            // As in Pan, the transposed rotation maps the screen offset into model axes before it
            // is taken from the centre.
            m_ViewportData.centX = m_ViewportData.centX - (modelMatrix[0] * deltaX + modelMatrix[1] * deltaY);
            m_ViewportData.centY = m_ViewportData.centY - (modelMatrix[4] * deltaX + modelMatrix[5] * deltaY);
            m_ViewportData.centZ = m_ViewportData.centZ - (modelMatrix[8] * deltaX + modelMatrix[9] * deltaY);

            m_ViewportData.scale *= m_dFactor;
            //Need to redraw the display nodes on zoom
            NedDrawDisplyNode = true;
            RefreshDisplay();

            modelMatrix = null;
            viewport = null;
        }

        public void ZoomWheel(int NumOfPixels)
        {
            // Each wheel pixel changes the scale by 0.01. A result at or below 0 instead lowers
            // the scale by 0.01, and any scale below 0.001 is then set to 0.01. Example: scale
            // 0.02 and -120 px gives -1.18, so the scale becomes 0.01.
            double tempInfo = m_ViewportData.scale + ((double)(NumOfPixels) / 100);
            //To prevent clipping while zooming with wheel
            if (tempInfo > 0)
            {
                m_ViewportData.scale = tempInfo;
            }
            else if (tempInfo <= 0)
            {
                m_ViewportData.scale = m_ViewportData.scale - 0.01;
            }
            if (m_ViewportData.scale < 0.001)
                m_ViewportData.scale = 0.01;
            //Need to redraw the display nodes on zoom
            NedDrawDisplyNode = true;
            RefreshDisplay();
        }

        public void ZoomWheel(int NumOfPixels, Point MousePt)
        {
            // A count below 1 zooms in and any other count zooms out. Both zoom about the mouse
            // point by 0.8 or 1.25 through ZoomAtMousePos.
            if (NumOfPixels < 1)
                ZoomAtMousePos(MousePt, true);
            else
                ZoomAtMousePos(MousePt, false);
        }
        #endregion

        #region PBase Abstract Operation Methods
        protected override void FitWindow()
        {
            // Recentres and resets the scale, then removes the translation but keeps the current
            // rotation, so fitting never changes the view direction.
            UpdateViewPortData();
            RemoveModelViewMatrixTranslation();
        }

        public override void SetNonStandardViews(DiceEntity pickedFace)
        {
        }
        /// <summary>
        /// Updates the view position for the fit to view
        /// </summary>
        private void UpdateViewPortData()
        {
            // Example: a box 3 by 4 by 0 gives d = sqrt(9+16)/2 = 2.5, the radius of a sphere
            // around the box.
            Box3D l_bBoundingBox = this.BoundingBox;
            
            m_ViewportData.centX = (l_bBoundingBox.xmin + l_bBoundingBox.xmax) * 0.5;
            m_ViewportData.centY = (l_bBoundingBox.ymin + l_bBoundingBox.ymax) * 0.5;
            m_ViewportData.centZ = (l_bBoundingBox.zmin + l_bBoundingBox.zmax) * 0.5;
            m_ViewportData.scale = 1.0;

            double dx = l_bBoundingBox.xmax - l_bBoundingBox.xmin;
            double dy = l_bBoundingBox.ymax - l_bBoundingBox.ymin;
            double dz = l_bBoundingBox.zmax - l_bBoundingBox.zmin;
            double d = Math.Sqrt(dx * dx + dy * dy + dz * dz) * 0.5f;
            // A zero-size box, such as a single point, gets radius sqrt(0.0003)*0.5 ≈ 0.0087, so
            // the volume never collapses to 0.
            if (d == 0)
            {
                dx = 0.0001;
                dy = 0.0001;
                dz = 0.0001;
                m_ViewportData.sphereRadius = Math.Sqrt(dx + dy + dz) * 0.5f;
            }
            else if (d < 0.000001)
            {
                dx = l_bBoundingBox.xmax;
                dy = l_bBoundingBox.ymax;
                dz = l_bBoundingBox.zmax;
                m_ViewportData.sphereRadius = Math.Sqrt(dx + dy + dz) * 0.5f;
            }
            else
            {
                m_ViewportData.sphereRadius = d;
            }
        }

        public override void GetCurrentViewDetails(out double[] viewMatrix, out double[] viewCenter, out double viewScale)
        {
            // The matrix is the stored modelview, which has no view-centre translation because
            // Draw3D applies that inside a push and pop. Centre and scale complete the snapshot
            // that SetNamedView and SetCurrentViewDetails take back.
            viewMatrix = new double[16];
            gl.MatrixMode(gl.MODELVIEW);
            gl.GetDoublev(gl.MODELVIEW_MATRIX, viewMatrix);

            viewCenter = new double[3];
            viewCenter[0] = m_ViewportData.centX;
            viewCenter[1] = m_ViewportData.centY;
            viewCenter[2] = m_ViewportData.centZ;

            viewScale = m_ViewportData.scale;
        }

        /// <summary>
        /// Same snapshot as the overload above, plus the sphere radius that SetCurrentViewDetails
        /// also restores.
        /// </summary>
        public override void GetCurrentViewDetails(out double[] viewMatrix, out double[] viewCenter, out double viewScale, out double sphereRadius)
        {
            viewMatrix = new double[16];
            gl.MatrixMode(gl.MODELVIEW);
            gl.GetDoublev(gl.MODELVIEW_MATRIX, viewMatrix);

            viewCenter = new double[3];
            viewCenter[0] = m_ViewportData.centX;
            viewCenter[1] = m_ViewportData.centY;
            viewCenter[2] = m_ViewportData.centZ;

            viewScale = m_ViewportData.scale;
            sphereRadius = m_ViewportData.sphereRadius;
        }

        public override void SetCurrentViewDetails(double[] viewMatrix, double[] viewCenter, double scale, double sphereRadius)
        {
            // Restores a full snapshot but does not redraw. It flags display nodes, calls
            // RegenerateDisplayEdgesForthisView, pushes the matrix to shared controls and
            // recomputes the screen axes.
            gl.MatrixMode(gl.MODELVIEW);
            gl.LoadIdentity();
            gl.MultMatrixd(viewMatrix);
            m_ViewportData.centX = viewCenter[0];
            m_ViewportData.centY = viewCenter[1];
            m_ViewportData.centZ = viewCenter[2];
            m_ViewportData.scale = scale;
            m_ViewportData.sphereRadius = sphereRadius;
            NedDrawDisplyNode = true;
            RegenerateDisplayEdgesForthisView();
            UpdateSharedControlsMatrix();
            ComputeScreenXYZAxesTransform();
        }

        public override void SetNamedView(double[] viewMatrix, double[] viewCenter, double scale)
        {
            // Same as SetCurrentViewDetails except that the current sphere radius, and with it the
            // depth range, is kept.
            gl.MatrixMode(gl.MODELVIEW);
            gl.LoadIdentity();
            gl.MultMatrixd(viewMatrix);
            m_ViewportData.centX = viewCenter[0];
            m_ViewportData.centY = viewCenter[1];
            m_ViewportData.centZ = viewCenter[2];
            m_ViewportData.scale = scale;
            NedDrawDisplyNode = true;
            RegenerateDisplayEdgesForthisView();
            UpdateSharedControlsMatrix();
            ComputeScreenXYZAxesTransform();
        }
        #endregion

        protected override void UpdateSharedControlsMatrix()
        {
            // Copies this control's modelview into every shared control and redraws each one. The
            // matrix is read before any context switch, because after the switch gl calls act on
            // the shared control's context. The control's own context is made current again at the
            // end.
            if (SharedControls == null || SharedControls.Count == 0)
            {
                return;
            }
            double[] matrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);
            for (int i = 0, controlCount = SharedControls.Count; i < controlCount; i++)
            {
                // Entries that are not SharedDisplayControl are skipped.
                SharedDisplayControl sharedControl = SharedControls[i] as SharedDisplayControl;
                if (sharedControl != null)
                {
                    sharedControl.MakeRenderingContextCurrent();
                    gl.MatrixMode(gl.MODELVIEW);
                    gl.LoadIdentity();
                    gl.MultMatrixd(matrix);
                    sharedControl.RefreshDisplay();
                }
            }
            MakeRenderingContextCurrent();
        }

        public override void CloseSectionView()
        {
            // The outline list is deleted only when a plane exists. Plane 0 is then given an
            // all-zero equation and disabled.
            if (m_ClipInfoFromTool.Count > 0)
            {
                ClearOutlineGlList((ClipPlane)m_ClipInfoFromTool[0]);
                GlUtility.DelGLListAndId(((ClipPlane)m_ClipInfoFromTool[0]).m_GlSecOutLineList, 1);
                double[] eqn = new double[4];
                gl.ClipPlane(gl.CLIP_PLANE0, eqn);
                gl.Disable(gl.CLIP_PLANE0);
            }
            //Reset the section data.
            if (m_ClipInfoFromTool != null)
            {
                // The clip info, the section corner fields and HIDEGEOMENTITY are reset, then the
                // frame is redrawn without the section.
                m_ClipInfoFromTool.Clear();
            }
            m_ClipPlaneDef = null;
            m_SecPlanTopleft = null;
            m_SecPlanDownleft = null;
            m_SecPlanTopRight = null;
            m_SecplanDownRight = null;
            HIDEGEOMENTITY = false;
            RefreshDisplay();
        }

        protected override void UpdateViewPortData(Box3D l_bBoundingBox)
        {
            // Fills CurrentViewPortData from a box, while the parameterless UpdateViewPortData
            // fills m_ViewportData.
            CurrentViewPortData = GetViewPortFromBBox(l_bBoundingBox);
        }


        /// <summary>
        /// Returns the views port information for the passed model extent.
        /// </summary>
        /// <param name="l_bBoundingBox">
        /// A <see cref="Box3D"/> 
        /// </param>
        /// <returns>
        /// A <see cref="ViewPortData"/>
        /// </returns>
        protected ViewPortData GetViewPortFromBBox(Box3D l_bBoundingBox)
        {
            // The centre is computed in float precision before being stored.
            ViewPortData _viewPortData = new ViewPortData();
            _viewPortData.centX = (float)(l_bBoundingBox.xmin + l_bBoundingBox.xmax) * 0.5f;
            _viewPortData.centY = (float)(l_bBoundingBox.ymin + l_bBoundingBox.ymax) * 0.5f;
            _viewPortData.centZ = (float)(l_bBoundingBox.zmin + l_bBoundingBox.zmax) * 0.5f;
            _viewPortData.scale = 1.0;

            double dx = l_bBoundingBox.xmax - l_bBoundingBox.xmin;
            double dy = l_bBoundingBox.ymax - l_bBoundingBox.ymin;
            double dz = l_bBoundingBox.zmax - l_bBoundingBox.zmin;
            _viewPortData.sphereRadius = Math.Sqrt(dx * dx + dy * dy + dz * dz) * 0.5f;
            // Each clip extent is the aspect ratio times 50 radii. For an 800x600 control and
            // radius 2.5 the ratios are 1.333 and 1, giving clipX ≈ 166.7 and clipY 125.
            double clipXPercentage = (double)Width / Math.Min(Width, Height);
            double clipYPercentage = (double)Height / Math.Min(Width, Height);
            _viewPortData.clipX = ((float)clipXPercentage * _viewPortData.sphereRadius * 50);
            _viewPortData.clipY = ((float)clipYPercentage * _viewPortData.sphereRadius * 50);
            return _viewPortData;
        }

        /// <summary>
        /// Sets the orthographic viewing volume with the appropriate clipping planes
        /// </summary>
        public override void SetViewVolume()
        {
            // Half-widths are aspect × radius × scale × mfactor. For an 800x600 control with
            // radius 2.5 and scale 1, clipX is 1.333*2.5*mfactor and clipY is 2.5*mfactor. Depth
            // runs from +50 radii (near) to -50 (far).
            double tempHeight = (Math.Min(Width, Height));
            double aspectX = (double)Width / tempHeight;
            double aspectY = (double)Height / tempHeight;
            double wClip = (m_ViewportData.sphereRadius * 50);
            m_renderingContext.MakeCurrent(null);
            gl.MatrixMode(gl.PROJECTION);
            gl.LoadIdentity();
            m_ViewportData.clipX = (aspectX * m_ViewportData.sphereRadius * m_ViewportData.scale * mfactor);
            m_ViewportData.clipY = (aspectY * m_ViewportData.sphereRadius * m_ViewportData.scale * mfactor);
            gl.Ortho(-m_ViewportData.clipX, m_ViewportData.clipX, -m_ViewportData.clipY,
                    m_ViewportData.clipY, wClip, -wClip);
            gl.MatrixMode(gl.MODELVIEW);
        }

        /// <summary>
        /// Sets the orghtographic view volume for CSys (not to cosider the scale as the user scaling the cordinate system will lead to some problem)
        /// </summary>
        public void SetCSysViewVolume()
        {
            // Leaves out scale and mfactor, so the triad keeps the same on-screen size at every
            // zoom. The values it writes to clipX and clipY last only until SetViewVolume runs.
            double tempHeight = (Math.Min(Width, Height));
            double aspectX = (double)Width / tempHeight;
            double aspectY = (double)Height / tempHeight;
            double wClip = (m_ViewportData.sphereRadius * 50);
            m_renderingContext.MakeCurrent(null);
            gl.MatrixMode(gl.PROJECTION);
            gl.LoadIdentity();
            m_ViewportData.clipX = (aspectX * m_ViewportData.sphereRadius);
            m_ViewportData.clipY = (aspectY * m_ViewportData.sphereRadius);
            gl.Ortho(-m_ViewportData.clipX, m_ViewportData.clipX, -m_ViewportData.clipY,
                    m_ViewportData.clipY, wClip, -wClip);
            gl.MatrixMode(gl.MODELVIEW);
        }

        protected override void ProcessSharedGlLists()
        {
            // Draws the lists collected for sharing. Outside the two shaded modes, each list is
            // drawn unlit in black and lighting is turned back on after each list.
            if (m_openGlList == null || m_openGlList.Count == 0)
            {
                return;
            }
            for (int i = 0, listCount = m_openGlList.Count; i < listCount; i++)
            {
                uint listId = (uint)m_openGlList[i];
                if (DisplayType != ShadeMode.ShadedWithEdges && DisplayType != ShadeMode.Shaded)
                {
                    GlUtility.LightsOFF();
                    gl.Color3f(0.0f, 0.0f, 0.0f);
                }
                gl.CallList(listId);
                if (DisplayType != ShadeMode.ShadedWithEdges && DisplayType != ShadeMode.Shaded)
                {
                    GlUtility.LightsON();
                }
            }
        }

        protected override void NeedShareLists(out bool needFaceForshareCntrl, out bool needEdgeToshareCntrl)
        {
            // Both flags start false. Shaded shares faces if either face list exists,
            // shaded-with-edges adds the edges when they exist, and wireframe shares edges only.
            // The hidden-line modes always ask for edges, even when no edge list exists.
            needFaceForshareCntrl = false;
            needEdgeToshareCntrl = false;
            switch (m_displayType)
            {
                case ShadeMode.Shaded:
                    if (COMBINED_FACELIST_Opaque > 0 || COMBINED_FACELIST_Translucent > 0)
                    {
                        needFaceForshareCntrl = true;
                    }
                    break;
                case ShadeMode.ShadedWithEdges:
                    if (COMBINED_FACELIST_Opaque > 0 || COMBINED_FACELIST_Translucent > 0)
                    {
                        needFaceForshareCntrl = true;
                    }
                    if (COMBINEDEDGELIST > 0)
                    {
                        needEdgeToshareCntrl = true;
                    }
                    break;
                case ShadeMode.WireFrame:
                    if (COMBINEDEDGELIST > 0)
                    {
                        needEdgeToshareCntrl = true;
                    }
                    break;
                case ShadeMode.HiddenLineInGray:
                case ShadeMode.HiddenLine:
                    needEdgeToshareCntrl = true;
                    break;
            }
        }

        protected override void SetModelViewMatrix(double[] modeViewMatrix)
        {
            // Replaces the modelview with the given matrix, with no redraw.
            gl.MatrixMode(gl.MODELVIEW);
            gl.LoadIdentity();
            gl.MultMatrixd(modeViewMatrix);
        }

        protected override void DisplaySecInfor(ClipPlane ClipInfo, string m_SecInfo)
        {
            // Places the section text. The anchor corner from FindSecInfoDisplayLoc is projected
            // to the screen, offset by half the text height there, and converted back to GL space.
            // It is then drawn blue, unlit and blended, with the clip plane off so the text is not
            // cut.
            double[] TextOrg = new double[3];
            double[] PropDispLoc = new double[3];
            double[] ScreenPos = new double[3];
            SizeF tempSize = GlUtility.GetTextSize(Font, m_SecInfo);
            FindSecInfoDisplayLoc(ClipInfo, ScreenPos);
            GlUtility.ConvertGlPntToScreenPnt(ScreenPos, PropDispLoc);
            PropDispLoc[1] -= tempSize.Height / 2;
            GlUtility.ConvertScreenPntToGlPnt(PropDispLoc, TextOrg);
            GlUtility.LightsOFF();
            gl.Disable(gl.CLIP_PLANE0);
            GlUtility.BlendON();
            gl.Color4d(0.0, 0.0, 1.0, 1.0);
            // The flag is set before the text box is drawn and is left set afterwards.
            if (!GlUtility.GLSettings)
            {
                GlUtility.GLSettings = true;
            }
            GlUtility.DrawAnnotationTextBox(TextOrg, Font, m_SecInfo);
            GlUtility.BlendOFF();
            GlUtility.LightsON();

            PropDispLoc = null;
            TextOrg = null;
            ScreenPos = null;
        }

        private void FindSecInfoDisplayLoc(ClipPlane ClipInfo, double[] PropDispLoc)
        {
            double[] ClipPlanTopLeft = new double[3];
            double[] ClipPlanBottomLeft = new double[3];
            double[] ClipPlanTopRight = new double[3];
            double[] ClipPlanBottomRight = new double[3];

            // Finds the corner of the clip plane that projects furthest along screen X. The
            // corners are keyed by their projected X in a Hashtable.
            Hashtable tempCoord = new Hashtable();
            GlUtility.ConvertGlPntToScreenPnt(ClipInfo.m_ClipPlanTopLeft, ClipPlanTopLeft);
            GlUtility.ConvertGlPntToScreenPnt(ClipInfo.m_ClipPlanTopRight, ClipPlanTopRight);
            GlUtility.ConvertGlPntToScreenPnt(ClipInfo.m_ClipPlanBottomLeft, ClipPlanBottomLeft);
            GlUtility.ConvertGlPntToScreenPnt(ClipInfo.m_ClipPlanBottomRight, ClipPlanBottomRight);

            EsPoint ClipPlanTopleft = new EsPoint(0, 0, 0);
            ClipPlanTopleft.X = ClipInfo.m_ClipPlanTopLeft[0];
            ClipPlanTopleft.Y = ClipInfo.m_ClipPlanTopLeft[1];
            ClipPlanTopleft.Z = ClipInfo.m_ClipPlanTopLeft[2];
            // The first corner is always added. Later corners with the same projected X are
            // skipped, so the earlier one wins, in the order top-left, top-right, bottom-left,
            // bottom-right.
            tempCoord.Add(ClipPlanTopLeft[0], ClipPlanTopleft);

            EsPoint ClipPlanTopright = new EsPoint(0, 0, 0);
            ClipPlanTopright.X = ClipInfo.m_ClipPlanTopRight[0];
            ClipPlanTopright.Y = ClipInfo.m_ClipPlanTopRight[1];
            ClipPlanTopright.Z = ClipInfo.m_ClipPlanTopRight[2];
            if (!tempCoord.ContainsKey(ClipPlanTopRight[0]))
            {
                tempCoord.Add(ClipPlanTopRight[0], ClipPlanTopright);
            }
            EsPoint ClipPlanbtmleft = new EsPoint(0, 0, 0);
            ClipPlanbtmleft.X = ClipInfo.m_ClipPlanBottomLeft[0];
            ClipPlanbtmleft.Y = ClipInfo.m_ClipPlanBottomLeft[1];
            ClipPlanbtmleft.Z = ClipInfo.m_ClipPlanBottomLeft[2];
            if (!tempCoord.ContainsKey(ClipPlanBottomLeft[0]))
            {
                tempCoord.Add(ClipPlanBottomLeft[0], ClipPlanbtmleft);
            }
            EsPoint ClipPlanbtmRight = new EsPoint(0, 0, 0);
            ClipPlanbtmRight.X = ClipInfo.m_ClipPlanBottomRight[0];
            ClipPlanbtmRight.Y = ClipInfo.m_ClipPlanBottomRight[1];
            ClipPlanbtmRight.Z = ClipInfo.m_ClipPlanBottomRight[2];
            if (!tempCoord.ContainsKey(ClipPlanBottomRight[0]))
            {
                tempCoord.Add(ClipPlanBottomRight[0], ClipPlanbtmRight);
            }
            // After the sort, index 3 holds the largest projected X, and its world-space corner is
            // written out.
            double[] tempPoints = new double[4] { ClipPlanBottomRight[0], ClipPlanBottomLeft[0], ClipPlanTopRight[0], ClipPlanTopLeft[0] };

            System.Array.Sort(tempPoints);
            EsPoint tempLoc = (EsPoint)tempCoord[tempPoints[3]];
            PropDispLoc[0] = tempLoc.X;
            PropDispLoc[1] = tempLoc.Y;
            PropDispLoc[2] = tempLoc.Z;

            tempCoord.Clear();

            ClipPlanTopLeft = null;
            ClipPlanBottomLeft = null;
            ClipPlanTopRight = null;
            ClipPlanBottomRight = null;
        }
        protected override void DisplaySectionOutLineList()
        {
            // Draws the outline list of the first plane. The caller must make sure a plane exists.
            gl.CallList(((ClipPlane)m_ClipInfoFromTool[0]).m_GlSecOutLineList);
        }

        /// <summary>
        /// updates the Isolate entities based on the passed selections list.
        /// </summary>
        /// <param name="l_aSelObject"></param>
        public override void UpdateIsolateEntities(List<Pair> l_aSelObject)
        {
            // Rebuilds the isolate list from the selection. A selection of exactly one PMI or
            // reference entity clears isolation instead, and so does a null or empty list.
            // Clearing sets the id to 0 and resets transparency to opaque.
            if (l_aSelObject != null && l_aSelObject.Count >= 1)
            {
                if (l_aSelObject.Count == 1)
                {
                    Pair tpair = l_aSelObject[0];
                    PMIItemNode pmiNode = tpair.Second as PMIItemNode;
                    IReferenceEntity refEnt = tpair.Second as IReferenceEntity;
                    if (pmiNode != null || refEnt != null)
                    {
                        if (gl.IsList((uint)(m_iIsolateFaceList)))
                        {
                            GlUtility.DelGLListAndId((uint)(m_iIsolateFaceList), 1);
                        }
                        m_iIsolateFaceList = 0;
                        TRANSPERENCY = 1.0f;
                        return;
                    }
                }
                // The old list is deleted before a new id is taken, and every selected pair adds
                // its geometry into one compiled list.
                GlUtility.DelGLListAndId((uint)(m_iIsolateFaceList), 1);
                m_iIsolateFaceList = (int)UniqueIDGenerator.GetUniqueTag();
                gl.NewList((uint)(m_iIsolateFaceList), gl.COMPILE);

                for (int i = 0; i < l_aSelObject.Count; i++)
                {
                    UpdateIsolateProperty(l_aSelObject[i]);
                }
                gl.EndList();
            }
            else
            {
                if (gl.IsList((uint)(m_iIsolateFaceList)))
                {
                    GlUtility.DelGLListAndId((uint)(m_iIsolateFaceList), 1);
                }
                m_iIsolateFaceList = 0;
                TRANSPERENCY = 1.0f;
            }
           
        }

        protected override void CreatePointLists(EsPoint Pnt)
        {
            // Draws one point in immediate mode. Inside a display list being compiled, the point
            // is recorded into that list.
            gl.Begin(gl._GL_POINTS);
            gl.Vertex3d(Pnt.X, Pnt.Y, Pnt.Z);
            gl.End();
        }

        public virtual void CreateGLOperationsObject(ITreeItem RootFileItemNode, CADDOCSUBTYPE CadDocumentSubtype)
        {
            // Creates the renderer from the root tree item, this control and the document subtype.
            CADRenderer = new DRARINIXTessGLOperations(RootFileItemNode, this, CadDocumentSubtype);

        }

        public override void SetUpPickingObject()
        {
            // The picking operation is stored under the SELECT key and also becomes the active
            // mouse handler.
            PickingCompatibilityProfile Picking = new PickingCompatibilityProfile(this);
            m_OperationObjList.Add(DRARINIXOperations.SELECT, Picking);
            MouseEventInterface = Picking as IMouseEvents;
        }
        public override void ClearIsolateEntities()
        {
            // Deletes the isolate list without first checking that it exists, then resets the id
            // and the transparency.
            GlUtility.DelGLListAndId((uint)(m_iIsolateFaceList), 1);
            m_iIsolateFaceList = 0;
            TRANSPERENCY = 1.0f;

        }

        #region Face Rendering
        public override void RegenerateSectionCapList(FileItemNode rootNode)
        {
            // The section cap list is rebuilt from the given root node's combined tessellation
            // faces.
            FACE_SEC_CAP = DRARINIXTreeNode.GetTessDocComBineGlFaces(rootNode);
        }

        /// <summary>
        /// RenderSection Cap is called when the tessGlFaces does not exists already
        /// so goes for a runtime creation.
        /// </summary>
        private void RenderSectionCap()
        {
            // Uses the first top-level node of the document tree as the root.
            DRARINIXTreeNode rootNode = (DRARINIXTreeNode)((DRARINIXTree)(CADDOCUMENT.GetDocumentTree())).Nodes[0];
            FACE_SEC_CAP = DRARINIXTreeNode.GetTessDocComBineGlFaces(rootNode);
        }

        protected override void SetUpSectionCap()
        {
            // 3D CAD documents reuse the all-faces list as the cap; other types build one from the
            // tree.
            if (((IDocument)(CADDOCUMENT)).GetDocumentType() == DOCUMENTTYPE.CAD3D)
                FACE_SEC_CAP = COMBINED_FACELIST_All;
            else
            {
                RenderSectionCap();
            }
        }

        public void ClearSilhoutteList(Int32 visibleState)
        {
            // A state of 0 clears the id. Any other state reserves a fresh tag, and no list is
            // compiled here.
            if (visibleState == 0) //we need to clear the existing list
            {
                COMBINEDGRAYORHIDDENOPTID = 0;
            }
            else //we cannot reuse so do regeneration (ChildNodes.Count) 
            {
                COMBINEDGRAYORHIDDENOPTID = (uint)UniqueIDGenerator.GetUniqueTag();
            }
        }
        #endregion

        public override DISPLAYCONTROLPROFILE DisplayControlProfileType
        {
            get
            {
                // Identifies this control as the compatibility-profile renderer.
                return DISPLAYCONTROLPROFILE.COMPATIBILITYPROFILE;
            }
        }

        /// <summary>
        /// Clears all the immediate mode gl lists used in various optimization.
        /// </summary>

        protected void disposeGlList()
        {
            // Deletes every display list this control owns: the section outline, the selection and
            // highlight lists, and the combined lists. The all-faces and cap lists are deleted
            // only when they are non-zero and not the same id as the opaque list.
            if (m_ClipInfoFromTool.Count > 0)
                GlUtility.DelGLListAndId(((ClipPlane)m_ClipInfoFromTool[0]).m_GlSecOutLineList, 1);
            //Clear selected entities and highlighted entities display lists (if any)
            ClearSelectedEntities();
            ClearHighLightedEntities();
            //free gl display lists for shaded drawings and wireframe drawings
            GlUtility.DelGLListAndId(COMBINED_FACELIST_Opaque, 1);
            GlUtility.DelGLListAndId(COMBINED_FACELIST_Translucent, 1);
            //as all the faces are combined alone but we have some faces that were combined
            //this check has to be added(combined w/a a few side lists in the Tree Creation process)
            if ((COMBINED_FACELIST_All > 0) && (COMBINED_FACELIST_All != COMBINED_FACELIST_Opaque))
            {
                GlUtility.DelGLListAndId(COMBINED_FACELIST_All, 1);
            }

            if ((FACE_SEC_CAP > 0) && (FACE_SEC_CAP != COMBINED_FACELIST_Opaque))
            {
                GlUtility.DelGLListAndId(FACE_SEC_CAP, 1);
            }
            GlUtility.DelGLListAndId(COMBINEDGRAYORHIDDENOPTID, 1);
            GlUtility.DelGLListAndId(COMBINEDEDGELIST, 1);
            GlUtility.DelGLListAndId(COMBINEDPOINTLIST, 1);
            GlUtility.DelGLListAndId(COMBINEVERTEXTLIST, 1);
            

        }

        #region Pick
        private void ClearPickBuffer()
        {
            // Zeroing the buffer before each pick means no stale records from an earlier pick
            // remain.
            int length = m_SelBuff.GetLength(0);
            for (int i = 0; i < length; i++)
            {
                m_SelBuff[i] = 0;
            }
        }

        /// <summary>
        /// The edge-only path adds the gray or hidden list before the edges, so the hidden geometry
        /// is drawn first. A new transparent list id is allocated each time faces are shared, and the
        /// one compiled for the last share is deleted.
        /// </summary>
        protected override void SetSharedWireFrameList(bool needFaceToShare, bool needEdgeToshare)
        {
            // Does nothing when there is no list or no shared control.
            if (OpenGlList != null && SharedControls.Count > 0)
            {
                OpenGlList.Clear();
                GlUtility.DelGLListAndId(m_SharedTransparentList, 1);
                m_SharedTransparentList = 0;
                if (needFaceToShare)
                {
                    // The opaque list goes first. The transparent faces are then compiled into
                    // their own list by running DisplayTransparentFaces between CreateNewList and
                    // EndList, so shared controls draw faces in the same order as this one.
                    OpenGlList.Add(COMBINED_FACELIST_Opaque);
                    //Combine the transparent gl list to the partId
                    m_SharedTransparentList = (uint)UniqueIDGenerator.GetUniqueTag();
                    GlUtility.CreateNewList(m_SharedTransparentList);
                    DisplayTransparentFaces();
                    GlUtility.EndList();
                    OpenGlList.Add(m_SharedTransparentList);
                }
                if (needFaceToShare & needEdgeToshare)
                {
                    OpenGlList.Add(COMBINEDEDGELIST);
                }
                // Edge-only sharing puts the gray or hidden list ahead of the edges.
                if (!needFaceToShare & needEdgeToshare)
                {
                    OpenGlList.Add(COMBINEDGRAYORHIDDENOPTID);
                    OpenGlList.Add(COMBINEDEDGELIST);
                }
            }
        }



        public override void ProcessGeometry()
        {
            // Transparency state is set before anything is drawn, and the point list is drawn in
            // every display mode.
            SetTransperency();
            if (COMBINEDPOINTLIST > 0)
            {
                gl.CallList(COMBINEDPOINTLIST);
            }
            switch (this.m_displayType)
            {
                case ShadeMode.Shaded:
                    DisplayCombinedFaceList();
                    break;



                case ShadeMode.ShadedWithEdges:
                    // With full opacity the edges are drawn before the faces. With transparency
                    // the faces come first and the edges after them.
                    if (TRANSPERENCY == 1)
                    {
                        DisplayCombinedEdgeList();
                        DisplayCombinedFaceList();
                    }
                    else
                    {
                        DisplayCombinedFaceList();
                        DisplayCombinedEdgeList();
                    }
                    break;
                case ShadeMode.WireFrame:
                    // Wireframe draws the edge list in black at width 1.4 when one exists. Without
                    // one, it falls back to rendering the all-faces list as wire.
                    if (COMBINEDEDGELIST > 0)
                    {
                        GlUtility.LightsOFF();
                        gl.Color3f(0.0f, 0.0f, 0.0f);
                        gl.LineWidth(1.4f);
                        gl.CallList(COMBINEDEDGELIST);
                        //No model curve is used along with combined grey list but in pmi curves
                        gl.CallList(COMBINEDGRAYORHIDDENOPTID);
                        gl.LineWidth(1.0f);
                        GlUtility.LightsON();
                    }
                    else
                    {
                        GlUtility.RenderWireFrameMode(COMBINED_FACELIST_All, new float[3] { 0.0f, 0.0f, 0.0f });
                    }
                    break;
                case ShadeMode.HiddenLineInGray:
                    gl.CallList(COMBINEDGRAYORHIDDENOPTID);
                    GlUtility.RenderHiddenLineWithGrayMode(COMBINED_FACELIST_All, COMBINEDEDGELIST);
                    break;
                case ShadeMode.HiddenLine:
                    GlUtility.RenderHiddenLineRemoveMode(COMBINED_FACELIST_All, COMBINEDEDGELIST);
                    gl.CallList(COMBINEDGRAYORHIDDENOPTID);
                    break;
            }
            //Need to share ControlList
            ShareGLLists();
            if (TRANSPERENCY < 1)
            {
                gl.Disable(gl.BLEND);
            }

            //Need to Redraw the selected and highlighted Entitys
            RenderSelecAndHighlightEntys();
        }

        protected override void SetTransperency()
        {
            // Below full opacity, blending is turned on and colour and material are set to white
            // with the transparency as alpha. Each channel evaluates to 255/255, so 0.4 gives (1,
            // 1, 1, 0.4).
            if (TRANSPERENCY < 1)
            {
                float[] op1 = new float[4] { Color.FromArgb(255, 0, 0).R / 255.0f, Color.FromArgb(0, 255, 0).G / 255.0f, Color.FromArgb(0, 0, 255).B / 255.0f, this.TRANSPERENCY };
                gl.Enable(gl.BLEND);
                gl.BlendFunc(gl.SRC_ALPHA, gl.ONE_MINUS_SRC_ALPHA);
                gl.Color4f(op1[0], op1[1], op1[2], op1[3]);
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT_AND_DIFFUSE, op1);
                gl.DepthFunc(gl.GREATER);
                op1 = null;
            }
            else
            {
                gl.Disable(gl.BLEND);
            }
        }

        private void DisplayCombinedFaceList()
        {
            // Split drawing is used only when fully opaque and the document is missing or has
            // transparent entities. Every other case draws the all-faces list.
            if ((TRANSPERENCY == 1) && (CADDOCUMENT == null || CADDOCUMENT.HasTransparentEntities))
            {
                DisplayOpaqueFaces();
                DisplayTransparentFaces();
                //need to restore the proper material as svid will not come here
                RestoreMaterialColor(gl.FRONT, gl.DIFFUSE);
                RestoreMaterialColor(gl.BACK, gl.DIFFUSE);
            }
            else
            {
                if (COMBINED_FACELIST_All > 0)
                {
                    gl.CallList(COMBINED_FACELIST_All);
                }
            }
        }

        private void DisplayOpaqueFaces()
        {
            // Culling is turned off while the opaque list is drawn if the document has transparent
            // entities, and turned back on afterwards.
            if (COMBINED_FACELIST_Opaque < 1)
            {
                return;
            }
            bool cullEnabled = CADDOCUMENT != null && CADDOCUMENT.HasTransparentEntities;
            if (cullEnabled)
            {
                gl.Disable(gl.GL_CULL_FACE);
            }
            gl.CallList(COMBINED_FACELIST_Opaque);
            if (cullEnabled)
            {
                gl.Enable(gl.GL_CULL_FACE);
            }
        }


        protected override void DisplayTransparentFaces()
        {
            // Returns early when the id is 0 or no longer names a list.
            if ((COMBINED_FACELIST_Translucent < 1) || !GlUtility.IsGLList(COMBINED_FACELIST_Translucent))
            {
                return;
            }
            // In the opaque path, transparent faces need their back faces visible and lit. Culling
            // is off, two-sided lighting is on, depth writes stop so faces behind still show, and
            // alpha blending is on. All of it is undone after the call.
            if (TRANSPERENCY == 1)
            {
                //we have facets with transparent faces hence we have to turn of culling to see the
                //the other faces of the sphere and turn on light
                gl.Disable(gl.GL_CULL_FACE);

                gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 1);
                gl.DepthMask(false);
                gl.BlendFunc(gl.SRC_ALPHA, gl.ONE_MINUS_SRC_ALPHA);
                gl.Enable(gl.BLEND);

            }
            gl.CallList(COMBINED_FACELIST_Translucent);
            if (TRANSPERENCY == 1)
            {
                gl.LightModeli(gl.LIGHT_MODEL_TWO_SIDE, 0); //default value as we are using
                gl.DepthMask(true);
                gl.Enable(gl.GL_CULL_FACE);
                gl.Disable(gl.BLEND);
            }
        }

        private void DisplayCombinedEdgeList()
        {
            // Returns early when the id is 0 or no longer names a list.
            if ((COMBINEDEDGELIST < 1) || !GlUtility.IsGLList(COMBINEDEDGELIST))
            {
                return;
            }
            if (TRANSPERENCY == 1)
            {
                GlUtility.LightsOFF();
            }
            // Edge alpha follows the model transparency, so edges fade with the faces. Lighting is
            // turned off only when fully opaque.
            gl.Color4f(0, 0, 0, TRANSPERENCY);
            gl.LineWidth(1.4f);
            gl.CallList(COMBINEDEDGELIST);
            gl.LineWidth(1.0f);
            if (TRANSPERENCY == 1)
            {
                GlUtility.LightsON();
            }
        }

        private void RestoreMaterialColor(int faceSide, int propName)
        {
            // Reads the material property and resets it to (0.8, 0.8, 0.8, 1), the OpenGL default
            // diffuse, only when it differs.
            float[] AmbientDiffuseColor = new float[4];
            gl.GetMaterialfv(faceSide, propName, AmbientDiffuseColor);
            if( AmbientDiffuseColor[0]!=0.8f||AmbientDiffuseColor[1]!=0.8f||
                AmbientDiffuseColor[2]!=0.8f||AmbientDiffuseColor[3]!=1f)
            {
                AmbientDiffuseColor[0] = AmbientDiffuseColor[1] = AmbientDiffuseColor[2] = 0.8f;
                AmbientDiffuseColor[3] = 1f;
                gl.Materialfv(faceSide, propName, AmbientDiffuseColor);
            }
            AmbientDiffuseColor = null;
        }


        #region Clipping - Sectioning


        public void Do_Clipping()
        {
            // Sets up section plane 0 and, when a cap is wanted, fills the cut with the plane
            // colour using the stencil buffer. The plane stays off while the stencil passes draw,
            // and is turned on at the end.
            if (m_ClipInfoFromTool.Count == 0)
                return;

            ClipPlane m_PlaneInfo = (ClipPlane)m_ClipInfoFromTool[0];
            gl.Disable(gl.CLIP_PLANE0);
            gl.ClipPlane(gl.CLIP_PLANE0, m_PlaneInfo.m_Coefficent);

            if (m_PlaneInfo.m_bNeedSecCap)
            {
                gl.Disable(gl.GL_CULL_FACE);
                gl.Clear(gl.STENCIL_BUFFER_BIT);
                gl.Disable(gl.POLYGON_OFFSET_FILL);

                // turn off writing to the color buffer bit.
                gl.ColorMask(false, false, false, false);

                drawCapPlane();
                gl.DepthMask(false);


                gl.Enable(gl.STENCIL_TEST);
                // Each pixel of the cap counts the faces that pass the depth test in front of the
                // plane. Visible front faces add 1 (back faces culled) and back faces subtract 1
                // (front faces culled). Where the low bit of the result is 1, the plane lies
                // inside the solid.
                gl.StencilFunc(gl._GL_ALWAYS, 0x1, 1);
                gl.StencilOp(gl.KEEP, gl.KEEP, gl.INCR);
                gl.CullFace(gl.BACK);
                gl.Enable(gl.GL_CULL_FACE);
                gl.CallList(FACE_SEC_CAP);
                gl.StencilOp(gl.KEEP, gl.KEEP, gl.DECR);
                gl.CullFace(gl.FRONT);
                gl.CallList(FACE_SEC_CAP);
                gl.Disable(gl.GL_CULL_FACE);

                // Depth is cleared and colour turned back on. The cap quad is redrawn unlit in the
                // plane colour, only where the stencil low bit is 1.
                gl.DepthMask(true);
                gl.Clear(gl.DEPTH_BUFFER_BIT);
                gl.ColorMask(true, true, true, true);


                gl.StencilFunc(gl.EQUAL, 0x1, 1);
                gl.Color3f((float)m_PlaneInfo.m_PlaneColorRGB[0],
                           (float)m_PlaneInfo.m_PlaneColorRGB[1],
                            (float)m_PlaneInfo.m_PlaneColorRGB[2]);
                GlUtility.LightsOFF();
                drawCapPlane();
                GlUtility.LightsON();
                // The state is restored for normal drawing: back-face culling, polygon offset on
                // and stencil test off.
                gl.CullFace(gl.BACK);
                gl.Enable(gl.GL_CULL_FACE);
                gl.Enable(gl.POLYGON_OFFSET_FILL);
                gl.Disable(gl.STENCIL_TEST);
            }
            gl.Enable(gl.CLIP_PLANE0);
            // Without a cap, culling is turned off so the inside of the cut body shows.
            if (!m_PlaneInfo.m_bNeedSecCap)
                gl.Disable(gl.GL_CULL_FACE);
        }

        protected override void DrawClipPlane()
        {
            // Outlines the clip plane in orange at width 1.5, fills it with orange at alpha 0.15,
            // and draws dashed centre lines and direction labels. The original line width is saved
            // and restored.
            float[] tmpLineWidth = new float[(1)];
            gl.GetFloatv(gl._GL_LINE_WIDTH, tmpLineWidth);
            ClipPlane ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
            GlUtility.LightsOFF();
            gl.Color4f(1.0f, 0.67f, 0.02f, 1.0f);
            gl.LineWidth(1.5f);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(ClipInfo.m_ClipPlanTopLeft[0],
                    ClipInfo.m_ClipPlanTopLeft[1],
                    ClipInfo.m_ClipPlanTopLeft[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanBottomLeft[0],
                    ClipInfo.m_ClipPlanBottomLeft[1],
                    ClipInfo.m_ClipPlanBottomLeft[2]);
            gl.End();

            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(ClipInfo.m_ClipPlanBottomLeft[0],
                    ClipInfo.m_ClipPlanBottomLeft[1],
                    ClipInfo.m_ClipPlanBottomLeft[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanBottomRight[0],
                    ClipInfo.m_ClipPlanBottomRight[1],
                    ClipInfo.m_ClipPlanBottomRight[2]);
            gl.End();

            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(ClipInfo.m_ClipPlanBottomRight[0],
                    ClipInfo.m_ClipPlanBottomRight[1],
                    ClipInfo.m_ClipPlanBottomRight[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanTopRight[0],
                    ClipInfo.m_ClipPlanTopRight[1],
                    ClipInfo.m_ClipPlanTopRight[2]);
            gl.End();

            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(ClipInfo.m_ClipPlanTopLeft[0],
                    ClipInfo.m_ClipPlanTopLeft[1],
                    ClipInfo.m_ClipPlanTopLeft[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanTopRight[0],
                    ClipInfo.m_ClipPlanTopRight[1],
                    ClipInfo.m_ClipPlanTopRight[2]);
            gl.End();

            gl.Color4f(1.0f, 0.67f, 0.02f, 0.15f);
            gl.Enable(gl.BLEND);
            gl.DepthFunc(gl.GREATER);

            gl.BlendFunc(gl.SRC_ALPHA, gl.ONE_MINUS_SRC_ALPHA);
            // Culling is turned off so the translucent fill shows from either side.
            gl.Disable(gl.GL_CULL_FACE);
            gl.Begin(gl.POLYGON);
            gl.Vertex3d(ClipInfo.m_ClipPlanTopLeft[0],
                ClipInfo.m_ClipPlanTopLeft[1],
                ClipInfo.m_ClipPlanTopLeft[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanBottomLeft[0],
                ClipInfo.m_ClipPlanBottomLeft[1],
                ClipInfo.m_ClipPlanBottomLeft[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanBottomRight[0],
                ClipInfo.m_ClipPlanBottomRight[1],
                ClipInfo.m_ClipPlanBottomRight[2]);
            gl.Vertex3d(ClipInfo.m_ClipPlanTopRight[0],
                ClipInfo.m_ClipPlanTopRight[1],
                ClipInfo.m_ClipPlanTopRight[2]);
            gl.End();
            gl.Disable(gl.BLEND);

            GlUtility.LightsON();
            gl.LineWidth(tmpLineWidth[0]);
            tmpLineWidth = null;
            //Dashed Lines to indicate the section plane position
            GlUtility.GlSettingsON();
            GlUtility.DrawDottedLine(ClipInfo.m_ClipPlaneTopMiddle.coord, ClipInfo.m_ClipPlaneBottomMiddle.coord, new double[4] { 1.0, 0.67, 0.02, 0.75 });
            GlUtility.DrawDottedLine(ClipInfo.m_ClipPlaneLeftMiddle.coord, ClipInfo.m_ClipPlaneRightMiddle.coord, new double[4] { 1.0, 0.67, 0.02, 0.75 });
            DrawClipPlaneArrowDirs();
            GlUtility.GLSettingsOFF();
        }

        private void DrawClipPlaneArrowDirs()
        {
            // Draws an X or Y label on each axis of the plane. Returns early without a plane or
            // when the plane's vertical direction has zero length.
            if (m_ClipInfoFromTool.Count < 1)
                return;
            ClipPlane ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
            EsVector ClipPlaneDir = ClipInfo.m_ClipPlaneTopMiddle - ClipInfo.m_ClipPlaneBottomMiddle;
            if (ClipPlaneDir.IsZeroVector())
                return;
            ClipPlaneDir.Normalize();
            EsVector RevClipPlaneDir = ClipPlaneDir.GetReversedVector();
            if (RevClipPlaneDir.IsZeroVector())
                return;
            EsVector ClipPlaneRightDir = ClipInfo.m_ClipPlaneRightMiddle - ClipInfo.m_ClipPlaneLeftMiddle;
            ClipPlaneRightDir.Normalize();
            EsVector RevClipPlaneRightDir = ClipPlaneRightDir.GetReversedVector();
            double OutlineTextSiz = 0.0;

            OutlineTextSiz = GlUtility.GL3DTextWidth;
            // A positive per-plane text size replaces the global one until the end, when the saved
            // width is restored.
            if (ClipInfo.m_TextSize > 0)
            {
                GlUtility.SetGlTextSize(ClipInfo.m_TextSize);
            }
            // A clip plane that is on is turned off while labels are drawn, so they are not cut,
            // and turned back on afterwards.
            bool m_EnbClipping = gl.IsEnabled(gl.CLIP_PLANE0);
            bool m_needToSetActive = false;
            if (m_EnbClipping == true)
            {
                m_needToSetActive = true;
                gl.Disable(gl.CLIP_PLANE0);
            }
            string tempXhr = "X";
            string tempYhr = "Y";
            float[] tempXcolor = new float[4] { 1.0f, 0.0f, 0.0f, 1.0f };
            float[] tempYcolor = new float[4] { 0.0f, 1.0f, 0.0f, 1.0f };
            GetDirectionText(ref tempXhr, ref tempYhr, ref tempXcolor, ref tempYcolor);
            // The vertical arrows get the X label and colour when they run parallel to the plane's
            // X direction; otherwise they get Y. The horizontal arrows are chosen the same way.
            if (DRARINIX.MathUtil.MathUtility.IsParallel(RevClipPlaneDir, ClipInfo.m_ClipPlaneXDir))
            {
                DrawSectionPlaneTextArrows(ClipInfo.m_ClipPlaneBottomMiddle, ClipInfo.m_ClipPlaneTopMiddle, RevClipPlaneDir, ClipPlaneDir,
                    tempXhr, tempXcolor);
            }
            else
            {
                DrawSectionPlaneTextArrows(ClipInfo.m_ClipPlaneBottomMiddle, ClipInfo.m_ClipPlaneTopMiddle, RevClipPlaneDir, ClipPlaneDir,
                    tempYhr, tempYcolor);
            }

            if (DRARINIX.MathUtil.MathUtility.IsParallel(ClipPlaneRightDir, ClipInfo.m_ClipPlaneXDir))
            {
                DrawSectionPlaneTextArrows(ClipInfo.m_ClipPlaneLeftMiddle, ClipInfo.m_ClipPlaneRightMiddle, RevClipPlaneRightDir, ClipPlaneRightDir,
                tempXhr, tempXcolor);
            }
            else
            {
                DrawSectionPlaneTextArrows(ClipInfo.m_ClipPlaneLeftMiddle, ClipInfo.m_ClipPlaneRightMiddle, RevClipPlaneRightDir, ClipPlaneRightDir,
                tempYhr, tempYcolor);
            }
            if (m_needToSetActive == true)
            {
                gl.Enable(gl.CLIP_PLANE0);
            }
            GlUtility.SetGlTextSize(OutlineTextSiz);
            tempXcolor = null;
            tempYcolor = null;
            ClipInfo = null;
        }



        private void drawCapPlane()
        {
            // Draws the cap quad from m_TopLeft and its matching corners, which are separate from
            // the corners DrawClipPlane outlines. Nothing is drawn without a plane.
            if (m_ClipInfoFromTool.Count > 0)
            {
                ClipPlane ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
                gl.Begin(gl.QUADS);
                gl.Vertex3f((float)ClipInfo.m_TopLeft[0],
                        (float)ClipInfo.m_TopLeft[1],
                        (float)ClipInfo.m_TopLeft[2]);
                gl.Vertex3f((float)ClipInfo.m_BottomLeft[0],
                        (float)ClipInfo.m_BottomLeft[1],
                        (float)ClipInfo.m_BottomLeft[2]);
                gl.Vertex3f((float)ClipInfo.m_BottomRight[0],
                        (float)ClipInfo.m_BottomRight[1],
                        (float)ClipInfo.m_BottomRight[2]);
                gl.Vertex3f((float)ClipInfo.m_TopRight[0],
                        (float)ClipInfo.m_TopRight[1],
                        (float)ClipInfo.m_TopRight[2]);
                gl.End();
            }
        }

        #endregion


        protected void OpenGlEntitySelect(int x, int y, bool isSelectother, int Pickfilter, out PickingRay ray, ref ArrayList retTag)
        {
            // Renders one pick in OpenGL select mode. All attributes are pushed, and depth is
            // compressed into 0 to 0.1, so recorded depths stay below about 4.3e8 and fit in the
            // int buffer.
            gl.PushAttrib(gl.ALL_ATTRIB_BITS);
            gl.Enable(gl.DEPTH_TEST);
            gl.DepthFunc(gl.GREATER);
            gl.Clear(gl.DEPTH_BUFFER_BIT);
            gl.DepthRange(0, 0.1);
            int hits = 0;


            int[] viewport = new int[4];
            ClearPickBuffer();
            gl.SelectBuffer(LoadSettings.PickableEntitiesCount * 5, m_SelBuff);
            gl.GetIntegerv(gl._GL_VIEWPORT, viewport);
            gl.RenderMode(gl.SELECT);
            gl.InitNames();
            // Select-other picks use a fixed 10-pixel region and return every hit; normal picks
            // use PickRadius and return one. The region is flipped to a bottom-left origin with
            // viewport height minus y.
            if (isSelectother)
            {
                gl.Viewport(x, (viewport[3] - y), 10, 10);
            }
            else
            {
                gl.Viewport(x, (viewport[3] - y), PickRadius, PickRadius);
            }
            gl.MatrixMode(gl.PROJECTION);
            gl.PushMatrix();
            gl.LoadIdentity();
            if (isSelectother)
                glu.PickMatrix(x, (viewport[3] - y), 10, 10, viewport);
            else
                glu.PickMatrix(x, (viewport[3] - y), PickRadius, PickRadius, viewport);

            // The same orthographic volume as the view, but built from CurrentViewPortData.
            double wClip = (CurrentViewPortData.sphereRadius * 50);
            gl.Ortho(-CurrentViewPortData.clipX, CurrentViewPortData.clipX, -CurrentViewPortData.clipY,
                CurrentViewPortData.clipY, wClip, -wClip);
            // Polygons are set to point mode for the pick, and put back to fill afterwards.
            gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl.POINT);
            // Culling is turned off during the pick for select-other or when a section is active.
            if (isSelectother || m_ClipInfoFromTool.Count != 0)
            {
                gl.Disable(gl.GL_CULL_FACE);
            }
            DrawForGlPick(Pickfilter);
            if (isSelectother || m_ClipInfoFromTool.Count != 0)
            {
                gl.Enable(gl.GL_CULL_FACE);
            }
            gl.MatrixMode(gl.PROJECTION);
            gl.PopMatrix();
            gl.PolygonMode(gl._GL_FRONT_AND_BACK, gl._GL_FILL);
            gl.DepthRange(0, 1);
            gl.Flush();
            // Leaving select mode returns the number of hit records, or a negative count on
            // overflow, which neither branch below treats as a hit.
            hits = gl.RenderMode(gl.RENDER);
            gl.PopAttrib();
            // Restores the full viewport, then builds the pick ray from the flipped point and the
            // view centre.
            gl.Viewport(0, 0, Width, Height);

            GlUtility.GetPickingRay(new Point(x, (viewport[3] - y)), out ray, new double[3] { CurrentViewPortData.centX, CurrentViewPortData.centY, CurrentViewPortData.centZ });

            if (hits > 0 && !isSelectother)
            {
                PickEntInfo minDepthEnty;
                minDepthEnty = new PickEntInfo();
                GetGivenDepthEntityFromHit(hits, true, Pickfilter, ref minDepthEnty);
                retTag.Add(minDepthEnty);
            }
            else
            {
                if (hits > 0)
                {
                    if (isSelectother)
                    {
                        GetAllHitEntity(hits, ref retTag);
                    }
                }
            }

        }

        private void GetGivenDepthEntityFromHit(int n_hits, bool NeedMinDepth, int Pickfilter, ref PickEntInfo MinDepthEnty)
        {
            // Chooses one two-name hit record. When the filter includes coordinate systems, planes
            // or axes, the first PMI or reference entity hit discards earlier candidates, and
            // later non-reference hits are skipped. Among the candidates, the largest min depth
            // wins, which under the GREATER convention is the nearest.
            int SelPositon = -1;
            double FrontDepth = (float)0;
            double SelectedEntyDepth = (float)0;
            int ptr = 0;
            DRARINIXTree tempTree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
            bool checkForDrfAnno = false;
            if ((Pickfilter & PICKFILTER_CSYSTEM) == PICKFILTER_CSYSTEM ||
                (Pickfilter & PICKFILTER_PLANE) == PICKFILTER_PLANE ||
                ((Pickfilter & PICKFILTER_AXIS) == PICKFILTER_AXIS))
            {
                checkForDrfAnno = true;
            }
            
            bool refentFound = false;
            for (int nhitCtr = 0; nhitCtr < n_hits; nhitCtr++)
            {
                bool excludeNode = false;
                if (checkForDrfAnno)
                {
                    // The first name of the record is used as a tree key.
                    int key = m_SelBuff[ptr + 3];
                    IPMIItem pmiRef = tempTree.GetNodeByKey(key.ToString()) as IPMIItem;
                    IReferenceEntityCoordSys _cs = tempTree.GetNodeByKey(key.ToString()) as IReferenceEntityCoordSys;
                    IReferenceEntityAxis _axis = tempTree.GetNodeByKey(key.ToString()) as IReferenceEntityAxis;
                    IReferenceEntityPlane _plane = tempTree.GetNodeByKey(key.ToString()) as IReferenceEntityPlane;
                    IReferenceEntityPoint _point = tempTree.GetNodeByKey(key.ToString()) as IReferenceEntityPoint;
                    if(pmiRef != null || _cs != null|| _axis != null || _point != null ||_plane!=null)
                    {
                        if (refentFound == false)
                        {
                            refentFound = true;
                            SelPositon = -1;
                        }
                    }
                    else
                    {
                        //This is not a tolerance, reference feature, so check if we found reference feature already
                        if (refentFound == true)
                        {
                            excludeNode = true;
                        }
                    }

                }
                if (excludeNode == false)
                {
                    SelectedEntyDepth = (float)m_SelBuff[ptr + 1];
                    if (SelPositon == -1)
                    {
                        SelPositon = ptr;
                        FrontDepth = SelectedEntyDepth;
                    }
                    else
                    {
                        if (NeedMinDepth)
                        {
                            if (SelectedEntyDepth > FrontDepth)
                            {
                                SelPositon = ptr;
                                FrontDepth = SelectedEntyDepth;
                            }
                        }
                    }
                }
                // Moves to the next record: name count plus the count and two depth slots.
                ptr += (m_SelBuff[ptr] + 3);
            }
            if (SelPositon == -1)
                return;
            // Only a record with exactly two names fills the result: parent id, data tag and
            // scaled depth. Otherwise the entry keeps its default values.
            if (m_SelBuff[SelPositon] == 2)
            {
                MinDepthEnty.ParentID = m_SelBuff[SelPositon + 3];
                MinDepthEnty.DataTagID = m_SelBuff[SelPositon + 4];
                MinDepthEnty.EntityDepth = FrontDepth / m_DepthConversion;
            }
        }

        protected void GetAllHitEntity(int n_hits, ref ArrayList SelEnty)
        {
            // Adds every hit record with exactly two names, in buffer order, with the same fields
            // as the single-pick path.
            int ptr = 0;
            int noofitems;
            for (int i = 0; i < n_hits; i++)
            {
                noofitems = m_SelBuff[ptr];
                if (noofitems == 2)
                {
                    PickEntInfo miniSelEnty = new PickEntInfo();
                    miniSelEnty.EntityDepth = (float)(m_SelBuff[ptr + 1] / m_DepthConversion);
                    miniSelEnty.ParentID = m_SelBuff[ptr + 3];
                    miniSelEnty.DataTagID = m_SelBuff[ptr + 4];
                    SelEnty.Add(miniSelEnty);
                }
                ptr = ptr + (noofitems + 3);
            }
        }

        public HybridDictionary GetPickedIDs(System.Drawing.Point pt, int pickFilter, bool isselOther)
        {
            // Turns a pick at a window point into a collection of picked data. Each hit is mapped
            // to its original id and tree node, and its point on the pick ray is computed.
            HybridDictionary selectedCollection = new HybridDictionary();
            ArrayList nodeArray = new ArrayList();
            ArrayList retTag = new ArrayList();
            PickingRay PickRay;
            OpenGlEntitySelect(pt.X, pt.Y, isselOther, pickFilter, out PickRay, ref retTag);
            DRARINIXTree doctree = (DRARINIXTree)CADDOCUMENT.GetDocumentTree();
            for (int j = 0; j < retTag.Count; j++)
            {
                PickEntInfo PickEnt = (PickEntInfo)retTag[j];
                double[] ProjectedDispPoint = new double[3];
                ProjectedDispPoint = new double[3];
                DRARINIXTreeNode node = null;
                PickEnt.DataTagID = GetOriginalPickedId(PickEnt, ref node);
                PickPositionOnEntity(PickRay, PickEnt.DataTagID, node, (float)PickEnt.EntityDepth, ref ProjectedDispPoint);
                EsPoint IntersectingPnt = new EsPoint(ProjectedDispPoint);
                PickEnt.EntityInterSecPoint = IntersectingPnt;
                if (node != null)
                {
                    // Only the listed node types add their data. Any other type is ignored, and
                    // hits with no node go to AddOtherPickedData.
                    switch (node.GetNodeType())
                    {
                        case NODETYPE.SOLIDSURFACEBODY:
                        case NODETYPE.TESSELATION_FACESET:
                        case NODETYPE.TESSELATION_POINTSET:
                        case NODETYPE.TESSELATION_LINESET:
                        case NODETYPE.FACE:
                        case NODETYPE.DATUMTAG:
                        case NODETYPE.REFERENCEENTITY_COORDSYS:
                        case NODETYPE.PMI_DATUM_FEATURE:
                        case NODETYPE.PMI_DATUM_TARGET:
                        case NODETYPE.FACETESSELATION:
                        case NODETYPE.FACETESSELATIONSHARED:
                        case NODETYPE.FACETESSELATIONASSEMBLY:
                        case NODETYPE.MODELEDGES:
                        case NODETYPE.TESSELATIONEDGES:
                        case NODETYPE.SELECTABLE_DATA:
                            ((ITreeNodeInterface)node).AddPickedDataToList(PickEnt.DataTagID, pickFilter, ref selectedCollection, IntersectingPnt, isselOther);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    AddOtherPickedData(PickEnt.DataTagID, pickFilter, ref selectedCollection, IntersectingPnt, isselOther);
                }
            }
            nodeArray.Clear();
            return selectedCollection;
        }


        public virtual void PickPositionOnEntity(PickingRay PickRay, int Entity, DRARINIXTreeNode node, float depth, ref double[] ProjectedPoint)
        {
            // When the pick type is NONE, the projected point is left as it came in, which for
            // GetPickedIDs is a new all-zero array.
            if (this.PICK_TYPE == GlUtility.PICK_POSITION.NONE)
            {
                return;
            }
            GlUtility.GetGl3dPickPosition((int)PickRay.ptX, (int)PickRay.ptY, depth, new double[]{m_ViewportData.centX
            ,m_ViewportData.centY,m_ViewportData.centZ}, ref ProjectedPoint);
        }

        public void DrawForGlPick(int Pickfilter)
        {
            // Repeats Draw3D's centre translation so picks line up with what is on screen. The
            // section outline is drawn first when that list exists.
            gl.MatrixMode(gl.MODELVIEW);
            gl.PushMatrix();
            gl.Translated(-CurrentViewPortData.centX, -CurrentViewPortData.centY, -CurrentViewPortData.centZ);
            if(m_ClipInfoFromTool.Count > 0)
            {
                ClipPlane ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
                if(gl.IsList(ClipInfo.m_GlSecOutLineList))
                {
                    gl.CallList(ClipInfo.m_GlSecOutLineList);
                }
            }
            //For all PMI and drafting annotaiton related pickings we need to push the list
            if ((Pickfilter & PICKFILTER_CSYSTEM) == PICKFILTER_CSYSTEM || (Pickfilter & PICKFILTER_VERTEX) == PICKFILTER_VERTEX
                || (Pickfilter & PICKFILTER_PLANE) == PICKFILTER_PLANE ||
                ((Pickfilter & PICKFILTER_AXIS) == PICKFILTER_AXIS))
            {
                // Vertex, coordinate system, plane or axis filters also redraw the reference
                // display nodes.
                RedrawDisplayNodes(true);
            }
            // Vertex lists need the vertex bit and edges need the edge bit, while faces are always
            // drawn. A filter of 3 draws reference nodes, vertices, points, edges and faces.
            if ((COMBINEVERTEXTLIST > 0) && ((Pickfilter & PICKFILTER_VERTEX) == PICKFILTER_VERTEX))
            {
                gl.CallList(COMBINEVERTEXTLIST);
            }
            if ((COMBINEDPOINTLIST > 0) && ((Pickfilter & PICKFILTER_VERTEX) == PICKFILTER_VERTEX))
            {
                gl.CallList(COMBINEDPOINTLIST);
            }
            if ((COMBINEDEDGELIST > 0) && ((Pickfilter & PICKFILTER_EDGE) == PICKFILTER_EDGE))
            {
                gl.CallList(COMBINEDEDGELIST);
            }
            if (COMBINED_FACELIST_All > 0)
            {
                gl.CallList(COMBINED_FACELIST_All);
            }
            gl.PopMatrix();
        }

        protected void DisplaySeltdHighltdTessEnity(Pair TessPairNode, float[] Color)
        {
            // Redraws a tessellated face with the given ambient colour, in shaded modes only.
            // Depth is set to EQUAL so the redraw lands exactly on the existing surface. First =
            // -1 redraws every face; otherwise that face id is redrawn only if the item has it.
            if (DisplayType == ShadeMode.Shaded ||
                DisplayType == ShadeMode.ShadedWithEdges)
            {
                if (TessPairNode.Second is TesselationItemNode)
                {
                    TesselationItemNode tessitem = TessPairNode.Second as TesselationItemNode;
                    List<uint> ToBeHighlitedFace = tessitem.GetFacesIDs();
                    if (((int)TessPairNode.First) == (int)-1)
                    {
                        gl.DepthFunc(gl.EQUAL);
                        gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, Color);
                        gl.Disable(gl.GL_CULL_FACE);
                        tessitem.RenderAllTesselationFace();
                        gl.Enable(gl.GL_CULL_FACE);
                    }
                    else
                    {
                        if (ToBeHighlitedFace.Contains((uint)((int)TessPairNode.First)))
                        {
                            gl.DepthFunc(gl.EQUAL);
                            gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, Color);
                            gl.Disable(gl.GL_CULL_FACE);
                            tessitem.RenderTesselationFace((uint)((int)TessPairNode.First));
                            gl.Enable(gl.GL_CULL_FACE);
                        }
                    }
                }
            }
        }

        private void DisplayHighSelNodes(List<Pair> NodeList, float[] Color)
        {
            // Blending, smoothing, a point size of 5 and the ambient colour are set around drawing
            // the display list of each display-tree node, then reset afterwards.
            if (NodeList != null && NodeList.Count > 0)
            {
                GlUtility.BlendON();
                GlUtility.Smoothnes_ON();
                gl.PointSize(5.0f);
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, Color);
            }
            foreach (Pair EntyPair in NodeList)
            {
                IDisplayTreeNode tmpNode = EntyPair.Second as IDisplayTreeNode;
                if (tmpNode != null)
                {
                    gl.CallList(tmpNode.NODE_DRAW_GLLIST);
                }
            }
            if (NodeList != null && NodeList.Count > 0)
            {
                GlUtility.BlendOFF();
                GlUtility.Smoothnes_OFF();
                GlUtility.ResetGlPointSize();
            }
        }

        private void RenderSelecAndHighlightEntys()
        {
            // Section entities come first. The clip plane is then turned off so selections and
            // highlights draw uncut, and selected and highlighted display nodes are drawn in red.
            DrawSectionEntities(false);
            gl.Disable(gl.CLIP_PLANE0);
            ((ICADDisplayControlBase)this).DisplaySelectedEntity(m_SelectedList);
            ((ICADDisplayControlBase)this).DisplayHighlightEntity(m_HighlightList);
            RedrawDisplayNodes(false);
            DisplayHighSelNodes(m_SelectedList, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
            DisplayHighSelNodes(m_HighlightList, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
        }
        #endregion


        #region Set View Operations
        public override void SetView(double[] l_dFaceNormal)
        {
            // The modelview is reset to identity first, so the matrix read back is identity. The
            // rotation computed for the face normal then becomes the whole view orientation.
            gl.MatrixMode(gl.MODELVIEW);
            gl.LoadIdentity();

            double[] matrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);

            EsVector axisOfRotation = new EsVector();
            double angleOfRotation;

            MathUtility.ComputeRotateAngle(matrix, l_dFaceNormal, ref axisOfRotation, out angleOfRotation);
            gl.Rotatef((float)OpenTK.MathHelper.RadiansToDegrees((float)angleOfRotation), (float)axisOfRotation.i, (float)axisOfRotation.j, (float)axisOfRotation.k);
            gl.MultMatrixd(matrix);
            
            // FitWindow recentres the view but does not redraw; display nodes are flagged and
            // shared controls updated.
            FitWindow();
            //Refresh the part text and pmi text data locations, when we use align to view feature
			NedDrawDisplyNode = true;
            UpdateSharedControlsMatrix();
        }

        public override void ComputeScreenXYZAxesTransform()
        {
            // Screen axis transforms are taken from the current modelview and also stored in
            // GlUtility.
            double[] matrix = new double[16];
            gl.GetDoublev(gl.MODELVIEW_MATRIX, matrix);
            GlUtility.ComputeScreenXYZAxesTransform(matrix,
                ref scrTransforms.screenX, ref scrTransforms.screenY, ref scrTransforms.screenZ);

            GlUtility.SetScreenTransforms(scrTransforms.screenX, scrTransforms.screenY, scrTransforms.screenZ);
        }
        #endregion

        /// <summary>
        /// Displays the selected entity.
        /// </summary>
        /// <param name="selectedList">A <see cref="List<Pair>"/> .</param>
        public override void DisplaySelectedEntity(List<Pair> selectedList)
        {
            // Draws each selected pair in turn.
            foreach (Pair pair in selectedList)
            {
                DisplaySelectedEntity(pair);
            }
        }

        protected void DisplaySelectedEntity(Pair pair)
        {
            // File and folder nodes recurse into their children with id -1, meaning the whole
            // child, and excluded files draw nothing. Selectable data draws one red-selected
            // point. Tessellated sets branch on entity type, and id -1 means model body.
            int id = 0;
            id = Convert.ToInt32(pair.First);
            ITreeNodeInterface tmpNode = pair.Second as ITreeNodeInterface;
            DRARINIXTreeNode node = tmpNode as DRARINIXTreeNode;
            switch (tmpNode.GetNodeType())
            {
                case NODETYPE.FILENODE:
                    if (((FileItemNode)node).ExcludedState)   //excluded nodes are not displayed
                    {
                        return;
                    }
                    id = -1;
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        List<Pair> m_SelObjects = new List<Pair>(1);
                        m_SelObjects.Add(new Pair(id, node.Nodes[i]));
                        this.DisplaySelectedEntity(m_SelObjects);
                    }
                    break;
                case NODETYPE.FOLDERNODE:
                    id = -1;
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        List<Pair> m_SelObjects = new List<Pair>(1);
                        m_SelObjects.Add(new Pair(id, node.Nodes[i]));
                        this.DisplaySelectedEntity(m_SelObjects);
                    }
                    break;
                case NODETYPE.SELECTABLE_DATA:
                    if (id == -1)
                    {
                        return;
                    }
                    GlUtility.ApplyVertexBeginProperty();
                    GlUtility.ApplyVertexSelectedColor();
                    DRARINIX_CLDPointData _CLDPointData = ((INodeDataObject)tmpNode.OriginalDataObject).GetEntityData(id) as DRARINIX_CLDPointData;
                    CreatePointLists(new EsPoint(_CLDPointData.Pnt.x, _CLDPointData.Pnt.y, _CLDPointData.Pnt.z));
                    GlUtility.ApplyVertexEndProperty();
                    break;
                case NODETYPE.TESSELATION_FACESET:
                case NODETYPE.TESSELATION_POINTSET:
                case NODETYPE.TESSELATION_LINESET:
                    {
                        ENTITYTYPE enttype = ENTITYTYPE.MODELBODY;
                        if (id != -1)
                        {
                            enttype = (ENTITYTYPE)tmpNode.GetEntityType(id);
                            // Datum tag entities are not drawn as selected.
                            if (enttype == ENTITYTYPE.DATUMTAG)
                            {
                                return;
                            }
                        }
                        switch (enttype)
                        {
                            case ENTITYTYPE.FACE:
                                DisplaySeltdHighltdTessEnity(pair, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                                break;
                            case ENTITYTYPE.EDGE:
                                DisplaySelectedTessEdge(pair);
                                break;
                            case ENTITYTYPE.MODELBODY:
                                DisplaySelHighLightTessBody(pair, new float[] { 1.0f, 0.0f, 0.0f, 1.0f });
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Displays the highlight entity.
        /// </summary>
        /// <param name="highLightList">A <see cref="List<Pair>"/> .</param>
        public override void DisplayHighlightEntity(List<Pair> highLightList)
        {
            // Draws each highlighted pair in turn.
            foreach (Pair pair in highLightList)
            {
                DisplayHighlightEntity(pair);
            }
        }

        protected void DisplayHighlightEntity(Pair pair)
        {
            // Mirrors the selection dispatch but uses highlight colours, yellow for faces and
            // bodies. The entity type is looked up from the id directly.
            int id = 0;
            id = Convert.ToInt32(pair.First);
            ITreeNodeInterface tmpNode = pair.Second as ITreeNodeInterface;
            switch (tmpNode.GetNodeType())
            {
                case NODETYPE.FILENODE:
                    {
                        //excluded nodes are not displayed
                        FileItemNode node = tmpNode as FileItemNode;
                        if (node.ExcludedState)
                        {
                            return;
                        }
                        id = -1;
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            List<Pair> m_SelObjects = new List<Pair>(1);
                            m_SelObjects.Add(new Pair(id, node.Nodes[i]));
                            this.DisplayHighlightEntity(m_SelObjects);
                            // Each one-entry list is emptied after its recursive call.
                            m_SelObjects.Clear();
                            m_SelObjects = null;
                        }
                    }
                    break;
                case NODETYPE.FOLDERNODE:
                    {
                        DRARINIXTreeNode node = tmpNode as DRARINIXTreeNode;
                        id = -1;
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            List<Pair> m_SelObjects = new List<Pair>(1);
                            m_SelObjects.Add(new Pair(id, node.Nodes[i]));
                            this.DisplayHighlightEntity(m_SelObjects);
                            m_SelObjects.Clear();
                            m_SelObjects = null;
                        }
                    }
                    break;
                case NODETYPE.SELECTABLE_DATA:
                    if (id == -1)
                    {
                        return;
                    }
                    GlUtility.ApplyVertexBeginProperty();
                    GlUtility.ApplyVertexHighlightColor();
                    DRARINIX_CLDPointData _CLDPointData = ((INodeDataObject)tmpNode.OriginalDataObject).GetEntityData(id) as DRARINIX_CLDPointData;
                    CreatePointLists(new EsPoint(_CLDPointData.Pnt.x, _CLDPointData.Pnt.y, _CLDPointData.Pnt.z));
                    GlUtility.ApplyVertexEndProperty();
                    break;
                case NODETYPE.TESSELATION_FACESET:
                case NODETYPE.TESSELATION_POINTSET:
                case NODETYPE.TESSELATION_LINESET:
                    //switch highlighted edges, faces, model bodies.
                    //could be reduced by generalizing the call to  pass a different color and tesselation
                    switch (tmpNode.GetEntityType(id))
                    {
                        case ENTITYTYPE.FACE:
                            DisplaySeltdHighltdTessEnity(pair, new float[] { 1.0f, 1.0f, 0.0f, 1.0f });
                            break;
                        case ENTITYTYPE.EDGE:
                            DisplayHighlightTessEdge(pair);
                            break;
                        case ENTITYTYPE.MODELBODY:
                            DisplaySelHighLightTessBody(pair, new float[] { 1.0f, 1.0f, 0.0f, 1.0f });
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        private void DisplaySelHighLightTessBody(Pair TessPairNode, float[] Color)
        {
            // Redraws a whole tessellated body in shaded modes. A body whose parent is a file node
            // gets its cumulative transform first. Faceset bodies redraw their faces and lineset
            // bodies their edges. SetGLCurrentMatrix runs afterwards in either case.
            if (DisplayType == ShadeMode.Shaded ||
                DisplayType == ShadeMode.ShadedWithEdges)
            {
                TesselationItemNode tessitem = TessPairNode.Second as TesselationItemNode;
                double[] tmpMatrix = null;
                if (tessitem.Parent != null && tessitem.Parent is FileItemNode)
                {
                    tmpMatrix = new double[(16)];
                    tessitem.GetTransformationCum(ref tmpMatrix);
                }
                gl.DepthFunc(gl.EQUAL);
                gl.Materialfv(gl._GL_FRONT_AND_BACK, gl.AMBIENT, Color);
                gl.Disable(gl.GL_CULL_FACE);
                if (tmpMatrix != null)
                {
                    GlUtility.SetGLTransformationMatrix(tmpMatrix);
                }
                switch (tessitem.GetNodeType())
                {
                    case NODETYPE.TESSELATION_FACESET:
                        tessitem.RenderAllTesselationFace();
                        break;
                    case NODETYPE.TESSELATION_LINESET:
                        DisplaySelectedTessWireBody(tessitem);
                        break;
                    case NODETYPE.TESSELATION_POINTSET:
                        break;
                    default:
                        break;
                }                
                GlUtility.SetGLCurrentMatrix();
                gl.Enable(gl.GL_CULL_FACE);
            }
        }

        private void DisplaySelectedTessWireBody(TesselationItemNode TessNode)
        {
            // Draws every edge of the wire body in orange at width 1.4, with the node key
            // converted to a uint component id.
            GlUtility.ApplyEdgeBeginProperty();
            gl.Color4d(1.0, 0.7f, 0.0, 1.0);
            gl.LineWidth(1.4f);
            uint compId = Convert.ToUInt32(TessNode.Key);
            TessNode.RenderAllTesselationEdge(compId);
            GlUtility.ApplyEdgeEndProperty();
            
        }

        private void DisplaySelectedTessEdge(Pair TessPairNode)
        {
            // The edge is drawn at width 2 in the selection colour, only if the item lists that
            // edge index.
            if (TessPairNode.Second is TesselationItemNode)
            {
                TesselationItemNode tessitem = TessPairNode.Second as TesselationItemNode;
                uint TesEdgeIndex = (uint)((int)TessPairNode.First);
                if (tessitem.TESSELATED_EDGELIST.Contains(TesEdgeIndex))
                {
                    GlUtility.ApplyEdgeBeginProperty();
                    GlUtility.ApplyEdgeSelectedColor();
                    gl.LineWidth(2f);
                    tessitem.RenderTesselationEdge((uint)((int)TessPairNode.First));
                    gl.LineWidth(1.0f);
                    GlUtility.ApplyEdgeEndProperty();
                }
            }
        }

        private void DisplayHighlightTessEdge(Pair TessPairNode)
        {
            // Same as DisplaySelectedTessEdge, but in the highlight colour.
            if (TessPairNode.Second is TesselationItemNode)
            {
                TesselationItemNode tessitem = TessPairNode.Second as TesselationItemNode;
                uint TesEdgeIndex = (uint)((int)TessPairNode.First);
                if (tessitem.TESSELATED_EDGELIST.Contains(TesEdgeIndex))
                {
                    GlUtility.ApplyEdgeBeginProperty();
                    GlUtility.ApplyEdgeHighlightColor();
                    gl.LineWidth(2f);
                    tessitem.RenderTesselationEdge((uint)((int)TessPairNode.First));
                    gl.LineWidth(1.0f);
                    GlUtility.ApplyEdgeEndProperty();
                }
            }
        }

        protected override void DrawSectionEntities(bool bNeedRedrawSecArrow)
        {
            // Draws the first plane's outline, label and arrow as its flags ask. The arrow is
            // removed when it is turned off or no plane exists.
            if (m_ClipInfoFromTool.Count > 0)
            {
                ClipPlane ClipInfo = (ClipPlane)m_ClipInfoFromTool[0];
                if (ClipInfo.m_bNeedClipPlane)
                {
                    DrawClipPlane();
                }
                if (ClipInfo.m_isShowOutLine)
                {
                    DisplaySectionOutLineList();
                }
                if (ClipInfo.m_ShowSecInfor)
                {
                    DisplaySecInfor(ClipInfo, ClipInfo.m_SecInformation);
                }
                if (ClipInfo.m_ShowSecArrow)
                {
                    DrawSectionArrow(ClipInfo);
                }
                else
                {
                    ClearSectionArrow();
                }
            }
            else
            {
                ClearSectionArrow();
            }

            //redraw the section arrows of PMI/DRFs.
            if (bNeedRedrawSecArrow)
            {
                // On request, the section arrows among the PMI display nodes are redrawn as well.
                for (int index = 0; index < m_DisplayNodes.Count; index++)
                {
                    IDisplayTreeNode tempNode = m_DisplayNodes[index] as IDisplayTreeNode;
                    if (tempNode != null)
                    {
                        PMIItemNode PMINode = tempNode as PMIItemNode;
                        if (PMINode != null)
                        {
                            if (PMINode.GetEsDataSubType() == ESDATASUBTYPE.SectionArrow)
                                PMINode.ReDraw();
                        }
                    }
                }
            }
        }

        private void DrawSectionArrow(ClipPlane planeInfo)
        {
            // Builds the section arrow when the plane type changes, and always sets its transform
            // from the plane point and directions. Plane type None removes the arrow when the
            // normal is all zero.
            gl.PushMatrix();

            double[] draggerLocation = planeInfo.m_PointOnPlane;
            double[] draggerDirection = planeInfo.m_PlaneNormal;
            double[] refDirection1 = new double[3];
            DRARINIX.MathUtil.Vector.FindUnitVector(planeInfo.m_TopLeft, planeInfo.m_BottomLeft, refDirection1);
            double[] refDirection2 = new double[3];
            DRARINIX.MathUtil.Vector.FindUnitVector(planeInfo.m_TopLeft, planeInfo.m_TopRight, refDirection2);
            //create the dragger arrows display list if not already.
            if (this.currentPlane != planeInfo.m_PlaneType)
            {
                this.currentPlane = planeInfo.m_PlaneType;
                CreateSectionArrowList(draggerLocation, draggerDirection, refDirection1, refDirection2);
            }
            if (this.currentPlane == ClipPlane.PlaneType.None)
            {
                if (planeInfo.m_PlaneNormal[0] == 0 && planeInfo.m_PlaneNormal[1] == 0 
                    && planeInfo.m_PlaneNormal[2] == 0)
                {
                    ClearSectionArrow();
                }
                else
                {
                    // CreateSectionArrowList only builds when no arrow exists, so repeat calls
                    // change nothing.
                    CreateSectionArrowList(draggerLocation, draggerDirection, refDirection1, refDirection2);
                }
            }

            SetDraggerArrowTransMatrix(draggerLocation, draggerDirection, refDirection1, refDirection2);
            gl.PopMatrix();
        }

         //set dragger arrows to pm dragger location
        private void SetDraggerArrowTransMatrix(double[] draggerLocation, double[] draggerDirection, 
            double[] refDirection1, double[] refDirection2)
        {
            // Listed row by row, the 16 values put the two reference directions, the reversed
            // normal and (0,0,0,1) in the rows, with the location in the fourth column. Nothing
            // happens without an arrow.
            if (m_pmiSectionArrow != null)
            {
                double[] trasnformation = new double[16] { refDirection1[0], refDirection1[1], refDirection1[2], draggerLocation[0],
                                 refDirection2[0], refDirection2[1], refDirection2[2], draggerLocation[1], -1 * draggerDirection[0],
                                 -1 * draggerDirection[1], -1 * draggerDirection[2], draggerLocation[2], 0, 0, 0, 1 };

                m_pmiSectionArrow.SetArrowTransFormation(trasnformation);
                trasnformation = null;
            }
        }
        private void CreateSectionArrowList(double[] draggerLocation, double[] draggerDirection, double[] refDirection1, double[] refDirection2)
        {
            // Creates the arrow node once: it is hidden, given its transform, added under the
            // first tree node and registered as a display node.
            if (m_pmiSectionArrow == null)
            {
                m_pmiSectionArrow = new PMIItemNode();
                PMIItemObject nodeDataObject = new PMIItemObject();
                m_pmiSectionArrow.OriginalDataObject = nodeDataObject;
                nodeDataObject.TreeNodes.Add(m_pmiSectionArrow);
                m_pmiSectionArrow.SetEsDataSubtype(ESDATASUBTYPE.SectionArrow);
                m_pmiSectionArrow.Visible = false;
                m_pmiSectionArrow.m_MoveCompPlane = null;
                SetDraggerArrowTransMatrix(draggerLocation, draggerDirection, refDirection1, refDirection2);
                m_pmiSectionArrow.CreateDisplayItem();
                ((DRARINIXTree)(CADDOCUMENT.GetDocumentTree())).Nodes[0].Nodes.Add(m_pmiSectionArrow);
                m_DisplayNodes.Add(m_pmiSectionArrow);
            }
        }

        private void ClearSectionArrow()
        {
            // Removes the arrow from the display nodes and the tree and deletes its data.
            // Highlights are cleared if it was highlighted, and selections are always cleared. The
            // plane type is reset, so the next draw rebuilds the arrow.
            if (m_pmiSectionArrow != null)
            {
                //reset the current plane
                currentPlane = ClipPlane.PlaneType.None;
                DRARINIXTree docTree = (DRARINIXTree)(CADDOCUMENT.GetDocumentTree());
                if (m_DisplayNodes.Contains(m_pmiSectionArrow))
                {
                    m_DisplayNodes.Remove(m_pmiSectionArrow);
                }
                if (docTree.Nodes[0].Nodes.Contains(m_pmiSectionArrow))
                {
                    docTree.Nodes[0].Nodes.Remove(m_pmiSectionArrow);
                }
                //Remove the arrow from the highlight list as well when it is removed from the display nodes.
                Pair tPair = new Pair(m_pmiSectionArrow.m_NodeID, m_pmiSectionArrow);
                if (DRARINIXPair.Contains(m_HighlightList, tPair))
                {
                    ClearHighLightedEntities();
                }
                m_pmiSectionArrow.DeleteNodeData();
                m_pmiSectionArrow = null;
                ClearSelectedEntities();
            }
        }
    }
}
