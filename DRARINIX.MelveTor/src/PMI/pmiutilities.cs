/*
 * Renders product manufacturing information graphics with immediate-mode OpenGL, and converts
 * between PMI enumerations and the strings or character codes that name them. Leader ends enter at
 * DrawPMITermiantorStyle, which reads the terminator's color and symbol type and passes the
 * geometry to arrow, double-arrow, square, circle, cross or plus helpers. Those helpers size every
 * shape in fixed model units around the terminator point. Symbol text takes a second path:
 * GetMappedSymbolcode or DRARINIXSymbolToUnicodeCharCode yields a character code, and
 * DrawSpecialSymbols either draws that code as line primitives scaled by the text size or sets it
 * on the supplied font handle and draws it as text. Every member is static and the class keeps no
 * state of its own, but the drawing methods need a current GL context, change the current GL
 * color, and several of them switch face culling off and on.
 */
using System;
using System.Collections;
using System.Xml;
using DRARINIX.MathUtil;
using DRARINIX.OpenGL;
using DRARINIX.DisplayUtility;
using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor.PMI
{
    /// <summary>
    /// Static-only helper class: nothing is cached between calls, so each call recomputes its plane
    /// axes and point lists from its arguments.
    /// </summary>
    public class PMIUtilities
    {
        #region Draw PMI Termiantor style
        /// <summary>
        /// Draws the terminator symbol of Leader at TerminatorPnt, in the plane given by Plane.
        /// LeaderStartPnt is read only by the arrow, square and filled-arrow fallback paths, to
        /// orient the shape along the leader; circles, crosses, pluses and slashes ignore it. All
        /// sizes are absolute model units, mostly 0.001 to 0.002, and are not scaled by text size
        /// or zoom.
        /// </summary>
        public static void DrawPMITermiantorStyle(UnifiedInterop.IPMILeader Leader, double[] LeaderStartPnt, double[] TerminatorPnt, PMIPlane Plane)
        {
            IPMITerminatorStyle termStyle = Leader.GetTerminatorStyle();
            // With no terminator style the leader ends bare: nothing is drawn and no GL state is
            // touched.
            if (termStyle==null)
            {
                return;
            }

            UnifiedInterop.DRARINIXColor color = termStyle.GetColor();
            // The style color is copied into an RGBA array with alpha fixed at 1.0, so terminators
            // are opaque whatever the style holds; helpers that call Color3f read only the first
            // three entries.
            float[] Colordata = new float[4];
            Colordata[0] = (float)color.Red;
            Colordata[1] = (float)color.Green;
            Colordata[2] = (float)color.Blue;
            Colordata[3] = (float)1.0;
            PMITERMINATOR_SYMBOLTYPE enumTermSymbolType = termStyle.GetTerminatorSymbolType();
            // The switch runs on the integer value so that the default branch can compare an
            // unlisted symbol numerically against PLUS.
            int iTermSymbolType = (int)enumTermSymbolType;
            switch (iTermSymbolType)
            {

                // Every arrow and triangle variant takes one path here; DrawArrowTypeTerminator
                // switches again on the same enum value to choose an open, outlined, filled, half
                // or double shape.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_OPEN: 		//2			/*	   =====		    V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_OPEN_WIDE:		//3			/*	   =====	   V V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_UNFILLED:			//4			/*	   =====	  < V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_BLANKED:		//5			/*	   =====	 A V A		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_FILLED:				//6			/*	   =====	|  \V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_OPEN:	//7			/*	  =====		.->V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_UNFILLED://8	/*		=====  .->V V . . . . . . . . . . . . . . */
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_BLANKED:	//9		/*	  =====	   V-e		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_FILLED:		//10	/*	  =====	  <-| V-e       */
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_OPEN:			//11	/*	  =====		.---V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_UNFILLED:	//12	/*	  =====	   .---V V . . . . . . . . . . . . . . */
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_FILLED:		//13	/*	  =====		 .--V-e		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_OPEN:	//14	/*	  =====	    <-.--V-e	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_UNFILLED:		//15	/*	  =====.--V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_FILLED:	//16	/*  =====.--V .--V . . . . . . . . . . . */
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_FLARED:	//17	/*	 =====.-e-V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_FLARED_TOP:		//18	/*	 =====<-.-e-V	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_FLARED_BOTTOM:						//19
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_UNFILLED:				//27			/*	  =====	   V-e		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_BLANKED:					//28		/*	  =====	  <-| V-e	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_FILLED:				//29		/*	  =====		 .--V-e		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_45_UNFILLED:			//30		/*	  =====	    <-.--V-e	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_45_BLANKED:			//31		/*	 =====.-e-V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_45_FILLED:		//32		/*	 =====<-.-e-V	*/
                    // LeaderStartPnt is passed on because the arrow's base is laid out along the
                    // direction from the terminator toward the leader start.
                    DrawArrowTypeTerminator(enumTermSymbolType, LeaderStartPnt, TerminatorPnt, Colordata, Plane);
                    break;
                // Circles and dots are built as a polygon of radius 0.001 centered on the
                // terminator point, so their size does not depend on the leader.
                case (int)PMITERMINATOR_SYMBOLTYPE.CIRCLE_UNFILLED:			//20         /*		---- e	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.CIRCLE_BLANKED:	//21        /*		---- e . . . . . . . . . . * */
                case (int)PMITERMINATOR_SYMBOLTYPE.CIRCLE_FILLED:	//22		 /*		---- e . . . . . . . . . . . * */
                case (int)PMITERMINATOR_SYMBOLTYPE.CIRCLE_CROSSED:	//23		/*		  -- e  */
                case (int)PMITERMINATOR_SYMBOLTYPE.DOT_BLANKED:		//33		/*		---- E	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.DOT_FILLED:	//34		/*		--- (e)    */
                    System.Collections.ArrayList pointList = new System.Collections.ArrayList();
                    double StartAngle=0.0;
                    double endangle=2*Math.PI;
                    // The step is 2π/100. Because the loop tests angle <= 2π on an accumulated
                    // double, it yields 100 or 101 samples depending on rounding, and when the
                    // final sample exists it repeats the first point.
                    double angleincrement=(endangle-StartAngle)/100;
                    double angle=StartAngle;
                    while(angle<=endangle)
                    {
                        // The PMIPlane overload normalizes the plane axes, so the radius is a true
                        // 0.001 even if Plane's axes are not unit length.
                        double[] circlePoint=GetPointOnArc(TerminatorPnt,angle,0.001,Plane);
                        pointList.Add(circlePoint);
                        angle+=angleincrement;
                    }
                    // DOT_BLANKED, CIRCLE_UNFILLED and CIRCLE_CROSSED draw the outline through the
                    // GlUtility circularity routine; CIRCLE_BLANKED, CIRCLE_FILLED and DOT_FILLED
                    // get a filled disc instead.
                    if(enumTermSymbolType==PMITERMINATOR_SYMBOLTYPE.DOT_BLANKED||enumTermSymbolType==PMITERMINATOR_SYMBOLTYPE.CIRCLE_UNFILLED||enumTermSymbolType==PMITERMINATOR_SYMBOLTYPE.CIRCLE_CROSSED)
                    {
                       GlUtility.DrawPMISymbolCircularity(TerminatorPnt,Colordata,pointList);
                    }
                    else
                    {
                        DrawFilledCircle(pointList,Colordata);
                    }
                    // CIRCLE_CROSSED adds an X of size 0.002. Its four stroke ends sit at
                    // ±0.000707 on each axis, which lies exactly on the 0.001 circle, so the cross
                    // spans the circle corner to corner.
                    if(enumTermSymbolType==PMITERMINATOR_SYMBOLTYPE.CIRCLE_CROSSED)
                    {
                        DrawPMISymbolCross(TerminatorPnt,0.002,Colordata,Plane);
                    }
                    break;
                // All three square variants are oriented along the leader direction, not along the
                // plane axes.
                case (int)PMITERMINATOR_SYMBOLTYPE.SQUARE_UNFILLED:			//24		/*		---- x	    */
                case (int)PMITERMINATOR_SYMBOLTYPE.SQUARE_BLANKED:	//25		/*		--   x	*/
                case (int)PMITERMINATOR_SYMBOLTYPE.SQUARE_FILLED:	//26		/*		 --->X  */
                    DrawSquareTypeTerminator(enumTermSymbolType, LeaderStartPnt, TerminatorPnt, Colordata, Plane);
                    break;
                // CROSS draws the same 0.002 X as CIRCLE_CROSSED without the surrounding circle.
                case (int)PMITERMINATOR_SYMBOLTYPE.CROSS:			//35
                    DrawPMISymbolCross(TerminatorPnt, 0.002, Colordata, Plane);
                    break;
                case (int)PMITERMINATOR_SYMBOLTYPE.PLUS:			//36
                    // PLUS draws one stroke along each normalized plane axis, reaching 0.001
                    // either side of the terminator point.
                    DrawPMISymbolPlus(TerminatorPnt, 0.002, Colordata, Plane);
                    break;
                case (int)PMITERMINATOR_SYMBOLTYPE.BACK_SLASH:
                    {
                        // BACK_SLASH runs from one step back on x and up on y to one step forward
                        // on x and down on y, with a step of 0.001 on the normalized axes; that
                        // gives a segment of about 0.00283 through the terminator point.
                        double[] xdir=Plane.xAxis;
                        MathUtil.Vector.Normalize(ref xdir);
                        double[] ydir=Plane.yAxis;
                        MathUtil.Vector.Normalize(ref ydir);
                        double[] EndPoint1=new double[3];
                        double[] EndPoint2=new double[3];
                        MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.001,xdir,EndPoint1);
                        // FindEndPoint is given the same array as start and result here, moving
                        // EndPoint1 in place along ydir after the x step.
                        MathUtil.Vector.FindEndPoint(EndPoint1,0.001,ydir,EndPoint1);
                        MathUtil.Vector.FindEndPoint(TerminatorPnt,0.001,xdir,EndPoint2);
                        MathUtil.Vector.FindEndPoint(EndPoint2,-0.001,ydir,EndPoint2);
                        // This branch and SLASH set the color with Color4f, so the fourth entry of
                        // the color array, always 1.0 here, is passed on as alpha.
                        gl.Color4f((float)Colordata[0],(float)Colordata[1],(float)Colordata[2],(float)Colordata[3]);
                        GlUtility.DrawLine(EndPoint1,EndPoint2);
                    }
                    break;
                case (int)PMITERMINATOR_SYMBOLTYPE.SLASH:
                    {
                        double[] xdir=Plane.xAxis;
                        MathUtil.Vector.Normalize(ref xdir);
                        double[] ydir=Plane.yAxis;
                        MathUtil.Vector.Normalize(ref ydir);
                        double[] EndPoint1=new double[3];
                        double[] EndPoint2=new double[3];
                        // SLASH goes from (+0.002, +0.002) to (-0.002, -0.002) in plane
                        // coordinates: it leans the other way from BACK_SLASH and has twice its
                        // half-size, about 0.00566 long.
                        MathUtil.Vector.FindEndPoint(TerminatorPnt,0.002,xdir,EndPoint1);
                        MathUtil.Vector.FindEndPoint(EndPoint1,0.002,ydir,EndPoint1);
                        MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.002,xdir,EndPoint2);
                        MathUtil.Vector.FindEndPoint(EndPoint2,-0.002,ydir,EndPoint2);
                       
                        gl.Color4f((float)Colordata[0],(float)Colordata[1],(float)Colordata[2],(float)Colordata[3]);
                        GlUtility.DrawLine(EndPoint1,EndPoint2);
                    }
                    break;
                default:
                    // A value that no case above names is drawn as a filled arrow only if it is
                    // numerically greater than PLUS; any lower unlisted value draws nothing and
                    // leaves the GL color unchanged.
                    if(iTermSymbolType>(int)PMITERMINATOR_SYMBOLTYPE.PLUS)
                    {
                        DrawFilledArrowTerminator(LeaderStartPnt,TerminatorPnt,Colordata,Plane);
                    }
                    break;
            }
        }
        /// <summary>
        /// Builds one reference triangle and draws the variant that TerminatorSymbolType selects.
        /// The tip is at TerminatorPnt, the base center lies 0.002 along LeaderDir, and the base
        /// corners lie 0.001 on either side of it, so the plain arrow is 0.002 long and 0.002 wide.
        /// Some branches move the base elsewhere before drawing.
        /// </summary>
        private static void DrawArrowTypeTerminator(UnifiedInterop.PMITERMINATOR_SYMBOLTYPE TerminatorSymbolType, double[] LeadeStartPnt, double[] TerminatorPnt,float[] Colordata, PMIPlane Plane)
        {
            double[] LeaderDir=new double[3];
            // LeaderDir is the unit direction that FindUnitVector gives from the terminator toward
            // the leader start, so the base lies on the leader side of the tip. If the two points
            // coincide, the direction and with it the arrow are undefined.
            MathUtil.Vector.FindUnitVector(TerminatorPnt,LeadeStartPnt,LeaderDir);
            MathUtil.Vector.Normalize(ref LeaderDir);
            double[] centerPnt=new double[3];
            // centerPnt is the middle of the arrow base, 0.002 from the tip toward the leader
            // start.
            MathUtil.Vector.FindEndPoint(TerminatorPnt,0.002,LeaderDir,centerPnt);
            double[] xdir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref xdir);
            double[] ydir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref ydir);
            // zdir is the plane normal, x × y. Crossing the leader direction with it gives
            // NormalDir, which lies in the plane at right angles to the leader, so the arrow opens
            // sideways within the annotation plane whatever way the leader points.
            double[] zdir=MathUtil.Vector.Cross(xdir,ydir);
            double[] NormalDir=MathUtil.Vector.Cross(LeaderDir,zdir);
            MathUtil.Vector.Normalize(ref NormalDir);
   
            double[] LeftPoint=new double[3];
            double[] RightPoint=new double[3];
            // The two base corners straddle centerPnt by 0.001 each way along NormalDir; "left" is
            // the +NormalDir side.
            MathUtil.Vector.FindEndPoint(centerPnt,0.001,NormalDir,LeftPoint);
            MathUtil.Vector.FindEndPoint(centerPnt,-0.001,NormalDir,RightPoint);
            // ptList holds the reference triangle in tip, left, right order; only ARROW_UNFILLED
            // and the default branch read it.
            System.Collections.ArrayList ptList=new System.Collections.ArrayList();
            ptList.Add(TerminatorPnt);
            ptList.Add(LeftPoint);
            ptList.Add(RightPoint);
            switch((int)TerminatorSymbolType)
            {

                // Outline of the reference triangle; LINE_LOOP closes the last corner back to the
                // tip.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_UNFILLED:			//4			/*	   =====	  < V		*/
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Begin(gl.LINE_LOOP);
                    for(int num=0;num<ptList.Count;num++)
                    {
                        gl.Vertex3dv((double[])ptList[num]);
                    }
                    gl.End();
                    break;
                // ARROW_BLANKED passes to DrawClosedSolidArrow, which ignores the points built
                // above and draws a longer filled triangle on the far side of the terminator.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_BLANKED:		//5			/*	   =====	 A V A		*/
                {
                    DrawClosedSolidArrow(TerminatorPnt,LeaderDir,NormalDir,Colordata);
                }
                    break;
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_BLANKED:					//28		/*	  =====	  <-| V-e	*/
                    // The base corners are rebuilt at the terminator point itself, so the
                    // outline's base crosses the terminator and its apex is centerPnt, 0.002 back
                    // toward the leader: the reverse of the plain arrow.
                    MathUtil.Vector.FindEndPoint(TerminatorPnt,0.001,NormalDir,LeftPoint);
                    MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.001,NormalDir,RightPoint);
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(centerPnt);
                    gl.Vertex3dv(LeftPoint);
                    gl.Vertex3dv(RightPoint);
                    gl.End();
   
                    break;
                // The same reversed triangle as TRIANGLE_BLANKED, drawn filled.
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_FILLED:				//29		/*	  =====		 .--V-e		*/
                    MathUtil.Vector.FindEndPoint(TerminatorPnt,0.001,NormalDir,LeftPoint);
                    MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.001,NormalDir,RightPoint);
                    // Culling is switched off so the triangle shows whichever face is toward the
                    // viewer, then switched on again afterwards whatever its state was before the
                    // call.
                    gl.Disable(gl.GL_CULL_FACE);
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Begin(gl.POLYGON);
                    gl.Vertex3dv(centerPnt);
                    gl.Vertex3dv(LeftPoint);
                    gl.Vertex3dv(RightPoint);
                    gl.End();
                    gl.Enable(gl.GL_CULL_FACE);
                    break;
                // ARROW_OPEN and ARROW_OPEN_WIDE draw identically: two strokes from the tip to the
                // base corners, with no base line.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_OPEN: 		//2			/*	   =====		    V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_OPEN_WIDE:		//3			/*	   =====	   V V		*/
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    GlUtility.DrawLine(TerminatorPnt,LeftPoint);
                    GlUtility.DrawLine(TerminatorPnt,RightPoint);
                    break;
            // Half arrow on the +NormalDir side: a stroke from the tip to the left corner, then
            // one back to the base center on the leader.
            case(int)PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_OPEN:			//11	/*	  =====		.---V		*/
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    GlUtility.DrawLine(TerminatorPnt,LeftPoint);
                    GlUtility.DrawLine(LeftPoint,centerPnt);
                    break;
            // Filled half arrow on the +NormalDir side: tip, left corner and base center.
            case(int)PMITERMINATOR_SYMBOLTYPE.ARROW_TOP_FILLED:		//13	/*	  =====		 .--V-e		*/
                gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                gl.Disable(gl.GL_CULL_FACE);
                gl.Begin(gl.POLYGON);
                gl.Vertex3dv(TerminatorPnt);
                gl.Vertex3dv(LeftPoint);
                gl.Vertex3dv(centerPnt);
                gl.End();
                gl.Enable(gl.GL_CULL_FACE);
                break;
            // Half arrow on the -NormalDir side, mirroring ARROW_TOP_OPEN.
            case(int)PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_OPEN:	//14	/*	  =====	    <-.--V-e	*/
                gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                GlUtility.DrawLine(TerminatorPnt,RightPoint);
                GlUtility.DrawLine(RightPoint,centerPnt);
                break;
            // Filled half arrow on the -NormalDir side, mirroring ARROW_TOP_FILLED.
            case(int)PMITERMINATOR_SYMBOLTYPE.ARROW_BOTTOM_FILLED:	//16	/*  =====.--V .--V . . . . . . . . . . . */
                gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                gl.Disable(gl.GL_CULL_FACE);
                gl.Begin(gl.POLYGON);
                gl.Vertex3dv(TerminatorPnt);
                gl.Vertex3dv(RightPoint);
                gl.Vertex3dv(centerPnt);
                gl.End();
                gl.Enable(gl.GL_CULL_FACE);
                break;
                case (int)PMITERMINATOR_SYMBOLTYPE.TRIANGLE_UNFILLED:				//27		/*	  =====	   V-e		*/
                    // centerPnt moves to 0.002 beyond the terminator, away from the leader, and
                    // the base is rebuilt there. The outline therefore has its apex at the
                    // terminator and its base past it, pointing back toward the leader. Only one
                    // case runs per call, so moving centerPnt affects no other branch.
                    MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.002,LeaderDir,centerPnt);
                    MathUtil.Vector.FindEndPoint(centerPnt,0.001,NormalDir,LeftPoint);
                    MathUtil.Vector.FindEndPoint(centerPnt,-0.001,NormalDir,RightPoint);
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(TerminatorPnt);
                    gl.Vertex3dv(LeftPoint);
                    gl.Vertex3dv(RightPoint);
                    gl.End();
                    break;
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_OPEN:	//7			/*	  =====		.->V		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_UNFILLED://8	/*		=====  .->V V . . . . . . . . . . . . . . */
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_BLANKED:	//9		/*	  =====	   V-e		*/
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_FILLED:		//10	/*	  =====	  <-| V-e       */
                {
                    // The four double variants pass on the leader and side directions, which
                    // DrawDoubleArrowTerminator uses to place both heads.
                    DrawDoubleArrowTerminator(TerminatorSymbolType,TerminatorPnt,LeaderDir,NormalDir,Colordata);
                }
                break;
                default:
                    /* for other termination symbols create a filled flag style termination */
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Disable(gl.GL_CULL_FACE);
                    gl.Begin(gl.POLYGON);
                    for(int num = 0; num < ptList.Count; num++){
                        gl.Vertex3dv((double[])ptList[num]);}
                    gl.End();
                    gl.Enable(gl.GL_CULL_FACE);
                    break;

            }	

        }
        /// <summary>
        /// Draws the same 0.002 by 0.002 filled triangle as the default branch of
        /// DrawArrowTypeTerminator and derives its directions the same way, but takes no symbol
        /// type. DrawPMITermiantorStyle uses it for unlisted values above PLUS.
        /// </summary>
        private static void DrawFilledArrowTerminator(double[] LeadeStartPnt, double[] TerminatorPnt, float[] Colordata, PMIPlane Plane)
        {
            double[] LeaderDir=new double[3];
            MathUtil.Vector.FindUnitVector(TerminatorPnt,LeadeStartPnt,LeaderDir);
            MathUtil.Vector.Normalize(ref LeaderDir);
            double[] centerPnt=new double[3];
            MathUtil.Vector.FindEndPoint(TerminatorPnt,0.002,LeaderDir,centerPnt);
            double[] xdir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref xdir);
            double[] ydir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref ydir);
            double[] zdir=MathUtil.Vector.Cross(xdir,ydir);
            double[] NormalDir=MathUtil.Vector.Cross(LeaderDir,zdir);
            MathUtil.Vector.Normalize(ref NormalDir);
            
            double[] LeftPoint=new double[3];
            double[] RightPoint=new double[3];
            MathUtil.Vector.FindEndPoint(centerPnt,0.001,NormalDir,LeftPoint);
            MathUtil.Vector.FindEndPoint(centerPnt,-0.001,NormalDir,RightPoint);
            System.Collections.ArrayList ptList=new System.Collections.ArrayList();
            ptList.Add(TerminatorPnt);
            ptList.Add(LeftPoint);
            ptList.Add(RightPoint);
            // As in the other filled shapes, culling is off only while the polygon is drawn and is
            // switched on again afterwards.
            gl.Disable(gl.GL_CULL_FACE);
            gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
            gl.Begin(gl.POLYGON);
            for(int num=0;num<ptList.Count;num++)
            {
                gl.Vertex3dv((double[])ptList[num]);
            }
            gl.End();	
             gl.Enable(gl.GL_CULL_FACE);		
        }
        #endregion
        #region DrawClosedSolidArrow
        /// <summary>
        /// Draws a filled triangle whose base crosses TerminatorPnt, 0.002 wide along NormalDir,
        /// and whose apex lies 0.005 along -ArrowDir. When called with LeaderDir, the triangle
        /// therefore points away from the leader, past the terminator. Both directions are used as
        /// given, so they must be unit length for these sizes to hold.
        /// </summary>
        private static void DrawClosedSolidArrow(double[] TerminatorPnt, double[] ArrowDir, double[] NormalDir, float[] Colordata)
        {
            double[] leftPoint=new double[3];
            double[] rightPoint=new double[3];
            double[] CenterPoint=new double[3];
            MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.005,ArrowDir,CenterPoint);
            MathUtil.Vector.FindEndPoint(TerminatorPnt,0.001,NormalDir,leftPoint);
            MathUtil.Vector.FindEndPoint(TerminatorPnt,-0.001,NormalDir,rightPoint);
            System.Collections.ArrayList ptList=new System.Collections.ArrayList();
            ptList.Add(CenterPoint);
            ptList.Add(leftPoint);
            ptList.Add(rightPoint);
            gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
            gl.Disable(gl.GL_CULL_FACE);
            gl.Begin(gl.POLYGON);
            for(int num=0;num<ptList.Count;num++)
            {
                gl.Vertex3dv((double[])ptList[num]);
            }
            gl.End();	
             gl.Enable(gl.GL_CULL_FACE);		
        }
        #endregion
        #region DrawSquareTypeTerminator
        /// <summary>
        /// Draws a square with side 0.002 centered on TerminatorPnt, with two sides parallel to the
        /// leader. centerPnt sits 0.001 toward the leader start and the far corners 0.002 back from
        /// it, so the square reaches 0.001 on each side of the terminator both along the leader and
        /// across it.
        /// </summary>
        private static void DrawSquareTypeTerminator(UnifiedInterop.PMITERMINATOR_SYMBOLTYPE TerminatorSymbolType, double[] LeadeStartPnt, double[] TerminatorPnt,float[] Colordata, PMIPlane Plane)
        {
            double[] LeaderDir=new double[3];
            MathUtil.Vector.FindUnitVector(TerminatorPnt,LeadeStartPnt,LeaderDir);
            MathUtil.Vector.Normalize(ref LeaderDir);
            double[] centerPnt=new double[3];
            MathUtil.Vector.FindEndPoint(TerminatorPnt,0.001,LeaderDir,centerPnt);
            double[] xdir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref xdir);
            double[] ydir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref ydir);
            double[] zdir=MathUtil.Vector.Cross(xdir,ydir);
            double[] NormalDir=MathUtil.Vector.Cross(LeaderDir,zdir);
            MathUtil.Vector.Normalize(ref NormalDir);
   
            double[] LeftPoint11=new double[3];
            double[] RightPoint11=new double[3];
            double[] LeftPoint22=new double[3];
            double[] RightPoint22=new double[3];

            // The corner names say nothing about position; what matters is the order in which the
            // corners are pushed into ptList below.
            MathUtil.Vector.FindEndPoint(centerPnt,0.001,NormalDir,RightPoint22);
            MathUtil.Vector.FindEndPoint(centerPnt,-0.001,NormalDir,LeftPoint11);
            // These two corners are 0.002 back along LeaderDir from the near ones, which puts them
            // 0.001 on the far side of the terminator.
            MathUtil.Vector.FindEndPoint(RightPoint22,-0.0020,LeaderDir,RightPoint11);
            MathUtil.Vector.FindEndPoint(LeftPoint11,-0.0020,LeaderDir,LeftPoint22);


            // The corners are added in perimeter order (far +N, far -N, near -N, near +N), which
            // both the polygon and the line loop need; a crossed order would draw a bow tie.
            System.Collections.ArrayList ptList=new System.Collections.ArrayList();
            ptList.Add(RightPoint11);
            ptList.Add(LeftPoint22);
            ptList.Add(LeftPoint11);
            ptList.Add(RightPoint22);
            // Only SQUARE_FILLED is filled; SQUARE_UNFILLED and SQUARE_BLANKED both get the
            // outline.
            if(TerminatorSymbolType==PMITERMINATOR_SYMBOLTYPE.SQUARE_FILLED)
            {
                gl.Disable(gl.GL_CULL_FACE);
                gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                gl.Begin(gl.POLYGON);
                for(int num=0;num<ptList.Count;num++)
                {
                    gl.Vertex3dv((double[])ptList[num]);
                }
                gl.End();	
                gl.Enable(gl.GL_CULL_FACE);		
       
            }
            else
            {
                gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                gl.Begin(gl.LINE_LOOP);
                for(int num=0;num<ptList.Count;num++)
                {
                    gl.Vertex3dv((double[])ptList[num]);
                }
                gl.End();

            }
        }
        #endregion //DrawSquareTypeTerminator
        #region GetPointOnArc
        /// <summary>
        /// Returns CentrePoint + Radius·cos(Angle)·x + Radius·sin(Angle)·y using the normalized
        /// plane axes, with Angle in radians measured from the x axis toward the y axis. Example:
        /// Angle π/2 and Radius 0.001 give CentrePoint moved 0.001 along the plane y axis.
        /// Normalizing makes the result lie on a true circle even when Plane's axes are not unit
        /// length.
        /// </summary>
        public static double[] GetPointOnArc(double[] CentrePoint, double Angle, double Radius, PMIPlane Plane)
        {
            double dX = Radius * Math.Cos(Angle);
            double dY = Radius * Math.Sin(Angle);
            double[] xdir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref xdir);
            double[] ydir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref ydir);
            return new double[3]{CentrePoint[0]+xdir[0]*dX+ydir[0]*dY,
                                 CentrePoint[1]+xdir[1]*dX+ydir[1]*dY,
                                 CentrePoint[2]+xdir[2]*dX+ydir[2]*dY};
        }
        /// <summary>
        /// Uses the same parametrization as GetPointOnArc, with dMajorRadius along the plane x axis
        /// and dMinorRadius along y. Angle is the parametric angle, which matches the polar angle
        /// of the result only at multiples of π/2. Example: Angle 0 gives the point dMajorRadius
        /// along x.
        /// </summary>
        public static double[] GetPointOnEllipse(double[] CentrePoint,double Angle,double dMajorRadius,double dMinorRadius,PMIPlane Plane)
        {
            double[] arrPnt =new double[3];
            double dX =dMajorRadius * Math.Cos(Angle);
            double dY =dMinorRadius * Math.Sin(Angle);
            double[] xdir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref xdir);
            double[] ydir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref ydir);
            arrPnt[0] =CentrePoint[0]+dX*xdir[0]+dY*ydir[0];
            arrPnt[1] =CentrePoint[1]+dX*xdir[1]+dY*ydir[1];
            arrPnt[2] =CentrePoint[2]+dX*xdir[2]+dY*ydir[2];
            return arrPnt;
            
        }

        #endregion
        #region DrawFilledCircle
        /// <summary>
        /// Fills the points in list order as one GL polygon. GL polygons must be convex and traced
        /// in order, which the circle-sampling loops in this class produce. Only the first three
        /// color entries are used.
        /// </summary>
        private static void DrawFilledCircle(System.Collections.ArrayList PointList, float[] ColorData)
        {
            gl.Disable(gl.GL_CULL_FACE);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            gl.Begin(gl.POLYGON);
            for(int i=0;i<PointList.Count;i++)
            {
                gl.Vertex3dv((double[])PointList[i]);
            }
            gl.End();	
             gl.Enable(gl.GL_CULL_FACE);		
        }
        #endregion
        #region DrawDoubleArrowTerminator
        /// <summary>
        /// Places two arrowheads along ArrowDir. The first has its tip at TerminatorPnt and its
        /// base 0.002 back; the second has its tip 0.0025 back and its base 0.0045 back, leaving a
        /// gap of 0.0005 between them. Both bases are 0.002 wide. Any symbol type other than the
        /// four double variants draws nothing.
        /// </summary>
        private static void DrawDoubleArrowTerminator(UnifiedInterop.PMITERMINATOR_SYMBOLTYPE TerminatorSymbolType,double[] TerminatorPnt, double[] ArrowDir, double[] NormalDir,float[] Colordata)
        {
            double[] CenterPoint =new double[3];
            double[] LeftPoint11 =new double[3];
            double[] RightPoint11=new double[3];
            double[] CenterPoint2=new double[3];
            double[] BasePoint22 =new double[3];
            double[] LeftPoint22 =new double[3];
            double[] RightPoint22=new double[3];

            MathUtil.Vector.FindEndPoint(TerminatorPnt,0.002,ArrowDir,CenterPoint);
            MathUtil.Vector.FindEndPoint(CenterPoint,0.001,NormalDir,LeftPoint11);
            MathUtil.Vector.FindEndPoint(CenterPoint,-0.001,NormalDir,RightPoint11);
            // CenterPoint2 is the tip of the second head; BasePoint22, 0.002 further on, is the
            // middle of its base.
            MathUtil.Vector.FindEndPoint(TerminatorPnt,0.0025,ArrowDir,CenterPoint2);
            MathUtil.Vector.FindEndPoint(CenterPoint2,0.002,ArrowDir,BasePoint22);
            MathUtil.Vector.FindEndPoint(BasePoint22,0.001,NormalDir,LeftPoint22);
            MathUtil.Vector.FindEndPoint(BasePoint22,-0.001,NormalDir,RightPoint22);
            switch((int)TerminatorSymbolType)
            {

                // Open heads: two strokes from each tip to its own base corners, with no base
                // lines.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_OPEN:	//7			/*	  =====		.->V		*/
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    GlUtility.DrawLine(TerminatorPnt, LeftPoint11);
                    GlUtility.DrawLine(TerminatorPnt, RightPoint11);
                    GlUtility.DrawLine(CenterPoint2, LeftPoint22);
                    GlUtility.DrawLine(CenterPoint2, RightPoint22);
                    break;
                // Outlined heads: each triangle is closed by its own LINE_LOOP, so there is no
                // segment between the two heads.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_UNFILLED:		//8		/*		=====  .->V V . . . . . . . . . . . . . . */
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(TerminatorPnt);
                    gl.Vertex3dv(LeftPoint11);
                    gl.Vertex3dv(RightPoint11);
                    gl.End();

                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(CenterPoint2);
                    gl.Vertex3dv(LeftPoint22);
                    gl.Vertex3dv(RightPoint22);
                    gl.End();   
                    break;
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_BLANKED:	//9		/*	  =====	   V-e		*/
                // BLANKED and FILLED both fill the two heads, and culling stays off across both
                // polygons.
                case (int)PMITERMINATOR_SYMBOLTYPE.ARROW_DOUBLE_FILLED:		//10	/*	  =====	  <-| V-e       */
                    gl.Color3f(Colordata[0],Colordata[1],Colordata[2]);
                    gl.Disable(gl.GL_CULL_FACE);
                    gl.Begin(gl.POLYGON);
                    gl.Vertex3dv(TerminatorPnt);
                    gl.Vertex3dv(LeftPoint11);
                    gl.Vertex3dv(RightPoint11);
                    gl.End();

                    gl.Begin(gl.POLYGON);
                    gl.Vertex3dv(CenterPoint2);
                    gl.Vertex3dv(LeftPoint22);
                    gl.Vertex3dv(RightPoint22);
                    gl.End();   
                    gl.Enable(gl.GL_CULL_FACE);
                    break;
                default:
                    break;
            }	

        }
        #endregion
        #region GetPMILineType
        /// <summary>
        /// Maps a stored line-type token to PMILINETYPE. A null or empty token gives LINE_SOLID,
        /// while a non-empty token that matches no case gives LINE_STYLE_UNKNOWN. Matching is exact
        /// and case-sensitive, so only the spellings listed are accepted.
        /// </summary>
        public static PMILINETYPE GetLineType(string LineType)
        {
            PMILINETYPE Type=PMILINETYPE.LINE_SOLID;
            if(!string.IsNullOrEmpty(LineType))
            {
                switch(LineType)
                {
                    case "Line_Style_Custom":
                        Type=PMILINETYPE.LINE_STYLE_CUSTOM;
                        break;
                    case "Line_Solid":
                        Type=PMILINETYPE.LINE_SOLID;
                        break;
                    case "Line_Dash":
                        Type=PMILINETYPE.LINE_DASH;
                        break;
                    case "Line_Phantom":
                        Type=PMILINETYPE.LINE_PHANTOM;
                        break;
                    case "Line_Centreline":
                    // The Centreline and Centerline spellings both map to LINE_CENTERLINE;
                    // SetLineType writes only the Centerline form.
                    case "Line_Centerline":
                        Type=PMILINETYPE.LINE_CENTERLINE;
                        break;
                    case "Line_Chain":
                        Type=PMILINETYPE.LINE_CHAIN;
                        break;
                    case "Line_Dot":
                        Type=PMILINETYPE.LINE_DOT;
                        break;
                    case "Line_Stitch":
                    // Both capitalizations of stitch are accepted; SetLineType writes the
                    // lower-case form, which this switch reads back.
                    case "Line_stitch":
                        Type=PMILINETYPE.LINE_STITCH;
                        break;
                    case "Line_Dash_Dot":
                        Type=PMILINETYPE.LINE_DASH_DOT;
                        break;
                    case "Line_Dash_Dot_Dot":
                        Type=PMILINETYPE.LINE_DASH_DOT_DOT;
                        break;
                    case "Line_Dash_Dash_Dot":
                        Type=PMILINETYPE.LINE_DASH_DASH_DOT;
                        break;
                    case "Line_Chain_Thick_Thin":
                        Type=PMILINETYPE.LINE_CHAIN_THICK_THIN;
                        break;
                    case "Line_Dash_Long":
                        Type=PMILINETYPE.LINE_DASH_LONG;
                        break;
                    case "Line_Double_Chain":
                        Type=PMILINETYPE.LINE_DOUBLE_CHAIN;
                        break;
                    case "Line_Axis_JIS":
                        Type=PMILINETYPE.LINE_AXIS_JIS;
                        break;
                    case "Line_End_Gap":
                        Type=PMILINETYPE.LINE_END_GAP;
                        break;
                    case "Line_NIAHC":
                        Type=PMILINETYPE.LINE_NIAHC;
                        break;
                    case "Line_Small_Dot":
                        Type=PMILINETYPE.LINE_SMALL_DOT;
                        break;
                    default:
                        Type=PMILINETYPE.LINE_STYLE_UNKNOWN;
                        break;
                }
            }

            return Type;
        }
        #endregion
        #region Get PMILineType
        /// <summary>
        /// The inverse of GetLineType: returns the token for each PMILINETYPE. Every value listed
        /// here comes back unchanged through GetLineType. Values outside the list are written as
        /// Line_Style_Unknown and read back as LINE_STYLE_UNKNOWN through GetLineType's default
        /// branch.
        /// </summary>
        public static string SetLineType(PMILINETYPE LineType_in)
        {
            string type=string.Empty;
            switch(LineType_in)
            {
                case PMILINETYPE.LINE_CENTERLINE:
                    type="Line_Centerline";
                    break;
                case PMILINETYPE.LINE_CHAIN:
                    type="Line_Chain";
                    break;
                case PMILINETYPE.LINE_CHAIN_THICK_THIN:
                    type="Line_Chain_Thick_Thin";	
                    break;
                case PMILINETYPE.LINE_DASH:
                    type="Line_Dash";
                    break;
                case PMILINETYPE.LINE_DASH_DASH_DOT:
                    type="Line_Dash_Dash_Dot";
                    break;
                case PMILINETYPE.LINE_DASH_DOT:
                    type="Line_Dash_Dot";	
                    break;
                case PMILINETYPE.LINE_DASH_DOT_DOT:
                    type="Line_Dash_Dot_Dot";
                    break;
                case PMILINETYPE.LINE_DASH_LONG:
                    type="Line_Dash_Long";
                    break;
                case PMILINETYPE.LINE_DOT:
                    type="Line_Dot";
                    break;
                case PMILINETYPE.LINE_DOUBLE_CHAIN:
                    type="Line_Double_Chain";
                    break;
                case PMILINETYPE.LINE_PHANTOM:
                    type="Line_Phantom";
                    break;
                case PMILINETYPE.LINE_SOLID:
                    type="Line_Solid";
                    break;
                case PMILINETYPE.LINE_STITCH:
                    type="Line_stitch";
                    break;
                case PMILINETYPE.LINE_STYLE_CUSTOM:
                    type="Line_Style_Custom";
                    break;
                case PMILINETYPE.LINE_AXIS_JIS:
                    type="Line_Axis_JIS";	
                    break;
                case PMILINETYPE.LINE_END_GAP:
                    type="Line_End_Gap";
                    break;
                case PMILINETYPE.LINE_NIAHC:
                    type="Line_NIAHC";
                    break;
                case PMILINETYPE.LINE_SMALL_DOT:
                    type="Line_Small_Dot";
                    break;
                case PMILINETYPE.LINE_STYLE_UNKNOWN:
                default:
                    type="Line_Style_Unknown";
                    break;
            }
            return type;
        }
        #endregion

        #region GD T Symbol Parallelism
        /// <summary>
        /// Draws two parallel strokes that each rise Size while moving Size/2 across: one from
        /// Location to Location + Size/2·x + Size·y, and the same stroke shifted Size/2 along x.
        /// With Size 2 from the origin they are (0,0)-(1,2) and (1,0)-(2,2). xdir and ydir are used
        /// as given, so unit vectors are needed to keep these sizes exact.
        /// </summary>
        public static void DrawPMISymbolParallelism(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            double[] point1=new double[3];
            double[] point2=new double[3];
            double[] point3=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size/2,xdir,point2);
            MathUtil.Vector.FindEndPoint(point2,Size,ydir,point1);
            MathUtil.Vector.FindEndPoint(point1,Size/2,xdir,point3);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(Location,point1);
            GlUtility.DrawLine(point2,point3);
        }
        #endregion
        #region GD T Symbol Perpendicular
        /// <summary>
        /// Draws a base of length Size along xdir and an upright of length Size rising from its
        /// midpoint, giving an inverted T. With Size 2 the base is (0,0)-(2,0) and the upright is
        /// (1,0)-(1,2).
        /// </summary>
        public static void DrawPMISymbolPerpendicularity(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            double[] point1=new double[3];
            double[] point2=new double[3];
            double[] point3=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size /2,xdir,point1);
            MathUtil.Vector.FindEndPoint(point1,Size,ydir,point3);
            MathUtil.Vector.FindEndPoint(point1,Size /2,xdir,point2);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(Location,point2);
            GlUtility.DrawLine(point1,point3);
        }
        #endregion
        #region GD T Symbol Straightness
        /// <summary>
        /// A single stroke of length Size along xdir, raised Size/2 along ydir, so it crosses the
        /// middle of a Size-by-Size cell.
        /// </summary>
        public static void DrawPMISymbolStraightness(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            double[] point1=new double[3];
            double[] point2=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size /2,ydir,point1);
            MathUtil.Vector.FindEndPoint(point1,Size,xdir,point2);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(point1,point2);
        }
        #endregion
        #region GD T Symbol Angularity
        /// <summary>
        /// Two strokes from Location: one Size along xdir, and one to (Size, Size). With
        /// orthonormal axes they open an angle of 45 degrees.
        /// </summary>
        public static void DrawPMISymbolAngularity(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            double[] point2=new double[3];
            double[] point1=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size ,xdir,point2);
            MathUtil.Vector.FindEndPoint(point2,Size,ydir,point1);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(Location,point2);
            GlUtility.DrawLine(Location,point1);
        }
        #endregion
        #region GD T Symbol Line Profile
        /// <summary>
        /// Draws a half circle of radius Size/2 centered Size/2 along xdir, sampled from 0 to π in
        /// steps of π/100. Angle 0 lands at Location + Size·x and π lands back at Location, so the
        /// arc bulges toward ydir between those two points.
        /// </summary>
        public static void DrawPMISymbolLineProfile(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            double[] centerPoint=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size/2,xdir,centerPoint);
            System.Collections.ArrayList pointList=new System.Collections.ArrayList();
            double StartAngle=0.0;
            double endangle=Math.PI;
            double angleincrement=(endangle-StartAngle)/100;
            double angle=StartAngle;
            while(angle<=endangle)
            {
                // This is the explicit-axes overload, so the arc's radius scales with the lengths
                // of xdir and ydir.
                double[] circlePoint=GetPointOnArc(centerPoint,angle,Size/2,xdir,ydir);
                pointList.Add(circlePoint);
                angle+=angleincrement;
            }
            GlUtility.DrawPMISymbolCircularity(centerPoint,ColorData,pointList);
        }
        #endregion
        #region GD T Symbol Surface Profile
        /// <summary>
        /// The line profile plus the chord from Location to Location + Size·x, which closes the
        /// half circle from below.
        /// </summary>
        public static void DrawPMISymbolSurfaceProfile(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            DrawPMISymbolLineProfile(Location,Size,ColorData,xdir,ydir);
            double[] point1=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size,xdir,point1);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(Location,point1);
        }
        #endregion
        #region GD T Symbol Position
        /// <summary>
        /// Draws a plus of two Size-long strokes crossing at Location + Size/2 along each axis,
        /// with a circle around the crossing. DrawPMISymbolCircularity turns the Size/2 it receives
        /// into a radius of Size/3. For Size 0.003 the circle radius is 0.001 and each arm reaches
        /// 0.0015 from the center.
        /// </summary>
        public static void DrawPMISymbolPosition(double[] Location, double Size, float[] ColorData, double[] xdir, double[] ydir)
        {
            double[] pnt1=new double[3];
            double[] pnt2=new double[3];
            double[] pnt3=new double[3];
            double[] pnt4=new double[3];
            double[] pnt5=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size/2,xdir,pnt1);
            MathUtil.Vector.FindEndPoint(pnt1,Size,ydir,pnt2);
            MathUtil.Vector.FindEndPoint(pnt1,Size/2,ydir,pnt5);
            MathUtil.Vector.FindEndPoint(Location,Size/2,ydir,pnt3);
            MathUtil.Vector.FindEndPoint(pnt3,Size,xdir,pnt4);
            DrawPMISymbolCircularity(pnt5,Size/2,ColorData,xdir,ydir);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(pnt1,pnt2);
            GlUtility.DrawLine(pnt3,pnt4);
        }
        #endregion
        #region GD T Circularity
        /// <summary>
        /// Samples a full circle around Location with radius two thirds of Size and hands the
        /// points to the GlUtility circularity routine to draw. Example: Size 0.0015 gives radius
        /// 0.001. The circle is centered on Location itself, not offset into a cell.
        /// </summary>
        public static void DrawPMISymbolCircularity(double[] Location, double Size, float[] ColorData, double[] XAxis, double[] YAxis)
        {
            System.Collections.ArrayList pointList=new System.Collections.ArrayList();
            double StartAngle=0.0;
            double endangle=2*Math.PI;
            double angleincrement=(endangle-StartAngle) /100;
            double angle=StartAngle;
            while(angle<=endangle)
            {
                double[] circlePoint=GetPointOnArc(Location,angle,Size*2.0/3,XAxis,YAxis);
                pointList.Add(circlePoint);
                angle+=angleincrement;
            }
            GlUtility.DrawPMISymbolCircularity(Location,ColorData,pointList);
        }
        #endregion
        #region GD T Symbol Simple Runout
        /// <summary>
        /// Offsets are given in the plane of gltransformation through TransFormPointThroPlane, with
        /// a zero third offset. The shaft runs from Location to (0.4, 0.4)·Size, and the head is
        /// the triangle (0.75, 0.75), (0.28, 0.5), (0.5, 0.28) times Size. The private
        /// DrawCircularRunOut draws the same geometry.
        /// </summary>
        public static void DrawPMISymbolSimpleRunOut(double[] Location, double Size, float[] ColorData, double[] gltransformation)
        {
            double[] pnt1=new double[3];
            double[] pnt2=new double[3];
            double[] pnt3=new double[3];
            double[] pnt4=new double[3];
            GlUtility.TransFormPointThroPlane(Location,gltransformation,Size*0.4,Size*0.4,0,ref pnt1);
            GlUtility.TransFormPointThroPlane(Location,gltransformation,3*Size/4,3*Size/4,0,ref pnt2);
            GlUtility.TransFormPointThroPlane(Location,gltransformation,Size*0.28,Size*0.5,0,ref pnt3);
            GlUtility.TransFormPointThroPlane(Location,gltransformation,Size*0.5,Size*0.28,0,ref pnt4);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(Location,pnt1);
            GlUtility.DrawLine(pnt2,pnt3);
            GlUtility.DrawLine(pnt3,pnt4);
            GlUtility.DrawLine(pnt4,pnt2);
        }
        #endregion
        #region GD T Symbol Flatness
        /// <summary>
        /// Draws a parallelogram whose sides are each 2·Size/3 long, one along the plane x axis and
        /// one at 1 radian (about 57.3 degrees) from it. pnt3 is pnt1 shifted by the same x offset,
        /// and the strip returns to Location to close the shape. Unlike the Size-second helpers
        /// above, this one takes Size as its last parameter.
        /// </summary>
        public static void DrawPMISymbolFlatness(double[] Location,float[] Color,double[] glTransformation,double Size)
        {
            double[] pnt1=new double[3];
            double[] pnt2=new double[3];
            double[] pnt3=new double[3];
            GlUtility.TransFormPointThroPlane(Location,glTransformation,2*Size/3,0,0,ref pnt2);
            GlUtility.TransFormPointThroPlane(Location,glTransformation,2*Size/3*Math.Cos(1.0),2*Size/3*Math.Sin(1.0),0,ref pnt1);
            GlUtility.TransFormPointThroPlane(pnt1,glTransformation,2*Size/3,0,0,ref pnt3);
            gl.Color3f(Color[0],Color[1],Color[2]);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(Location[0],Location[1],Location[2]);
            gl.Vertex3d(pnt2[0],pnt2[1],pnt2[2]);
            gl.Vertex3d(pnt3[0],pnt3[1],pnt3[2]);
            gl.Vertex3d(pnt1[0],pnt1[1],pnt1[2]);
            gl.Vertex3d(Location[0],Location[1],Location[2]);
            gl.End();
            pnt1=null;
            pnt2=null;
            pnt3=null;
        }
        #endregion
        #region GD T Symbol Symmetry
        /// <summary>
        /// Draws three strokes in plane coordinates: a full-width bar from (0, Size/2) to (Size,
        /// Size/2) between two shorter bars running from Size/4 to 3·Size/4 at heights Size/4 and
        /// 3·Size/4.
        /// </summary>
        public static void DrawPMISymbolSymmetry(double[] Location, float[] Color, double[] glTransformation, double Size)
        {
            double[] pnt1=new double[3];
            double[] pnt2=new double[3];
            double[] pnt3=new double[3];
            double[] pnt4=new double[3];
            double[] pnt5=new double[3];
            double[] pnt6=new double[3];
            GlUtility.TransFormPointThroPlane(Location,glTransformation,0,Size/2,0,ref pnt1);
            GlUtility.TransFormPointThroPlane(Location,glTransformation,Size,Size/2,0,ref pnt2);
            GlUtility.TransFormPointThroPlane(Location,glTransformation,Size/4,Size/4,0,ref pnt3);
            GlUtility.TransFormPointThroPlane(Location,glTransformation,3*Size/4,Size/4,0,ref pnt4);
            GlUtility.TransFormPointThroPlane(Location,glTransformation,Size/4,3*Size/4,0,ref pnt5);
            GlUtility.TransFormPointThroPlane(Location,glTransformation,3*Size/4,3*Size/4,0,ref pnt6);
            gl.Color3f(Color[0],Color[1],Color[2]);
            GlUtility.DrawLine(pnt3,pnt4);
            GlUtility.DrawLine(pnt1,pnt2);
            GlUtility.DrawLine(pnt5,pnt6);
            pnt1=null;
            pnt2=null;
            pnt3=null;
            pnt4=null;
            pnt5=null;
            pnt6=null;
        }
        #endregion
        #region GD T Symbol Concentricity symbol
        /// <summary>
        /// Draws two circles around the cell center, Location + Size/2 along each axis, with radii
        /// 0.375·Size and 0.75·Size. For Size 0.004 the radii are 0.0015 and 0.003.
        /// </summary>
        public static void DrawPMISymbolConcentricity(double[] Location, float[] ColorData, double[] XDir, double[] YDir, double Size)
        {
            double[] centerPnt=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size*0.5,XDir,centerPnt);
            // The center is moved in place along YDir after the XDir step, landing at the middle
            // of the Size-by-Size cell.
            MathUtil.Vector.FindEndPoint(centerPnt,Size*0.5,YDir,centerPnt);
            System.Collections.ArrayList pointList=new ArrayList();
            System.Collections.ArrayList pointsList1=new ArrayList();
            double StartAngle=0.0;
            double endangle=2*Math.PI;
            double angleincrement=(endangle-StartAngle)/100;
            double angle=StartAngle;
            while(angle<=endangle)
            {
                double[] circlePoint=GetPointOnArc(centerPnt,angle,Size*0.375,XDir,YDir);
                pointList.Add(circlePoint);
                angle+=angleincrement;
            }
            GlUtility.DrawPMISymbolCircularity(centerPnt,ColorData,pointList);
            angle=StartAngle;
            while(angle<=endangle)
            {
                double[] circlePoint=GetPointOnArc(centerPnt,angle,Size*0.75,XDir,YDir);
                pointsList1.Add(circlePoint);
                angle+=angleincrement;
            }
            GlUtility.DrawPMISymbolCircularity(centerPnt,ColorData,pointsList1);

        }
        #endregion
        #region Draw PMI Symbol Cross
        /// <summary>
        /// Draws an X centered on Location. Its endpoints sit at ±radius on both normalized plane
        /// axes, where radius is (Size/2)·cos(π/4), since Atan(1) is π/4. For Size 0.002 the radius
        /// is about 0.000707, and each stroke, being the diagonal of a square about 0.001414 wide,
        /// is 0.002 long.
        /// </summary>
        private static void DrawPMISymbolCross(double[] Location, double Size, float[] ColorData, PMIPlane Plane)
        {
            double[] xdir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref xdir);
            double[] ydir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref ydir);
            double radius=(Size/2.0) * Math.Cos(Math.Atan(1.0));
            double[] EndPoint1=new double[3];
            MathUtil.Vector.FindEndPoint(Location,-radius,xdir,EndPoint1);
            double[] EndPoint2=new double[3];
            MathUtil.Vector.FindEndPoint(EndPoint1,radius,ydir,EndPoint2);
            double[] EndPoint3=new double[3];
            MathUtil.Vector.FindEndPoint(EndPoint1,-radius,ydir,EndPoint3);
            double[] EndPoint4=new double[3];
            MathUtil.Vector.FindEndPoint(EndPoint2,radius*2,xdir,EndPoint4);
            double[] EndPoint5=new double[3];
            MathUtil.Vector.FindEndPoint(EndPoint3,radius*2,xdir,EndPoint5);
            GlUtility.DrawLine(EndPoint3,EndPoint4);
            GlUtility.DrawLine(EndPoint2,EndPoint5);
        }
        #endregion
        #region Draw PMI Symbol Plus
        /// <summary>
        /// Draws two strokes of length Size crossing at Location, one along each normalized plane
        /// axis.
        /// </summary>
        private static void DrawPMISymbolPlus(double[] Location, double Size, float[] ColorData, PMIPlane Plane)
        {
            double[] XDir=Plane.xAxis;
            MathUtil.Vector.Normalize(ref XDir);
            double[] YDir=Plane.yAxis;
            MathUtil.Vector.Normalize(ref YDir);
            double[] EndPoint2=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size/2,XDir,EndPoint2);
            double[] EndPoint1=new double[3];
            MathUtil.Vector.FindEndPoint(Location,-(Size/2),XDir,EndPoint1);
            double[] EndPoint3=new double[3];
            MathUtil.Vector.FindEndPoint(Location,Size/2,YDir,EndPoint3);
            double[] EndPoint4=new double[3];
            MathUtil.Vector.FindEndPoint(Location,-(Size/2),YDir,EndPoint4);
            GlUtility.DrawLine(EndPoint4,EndPoint3);
            GlUtility.DrawLine(EndPoint1,EndPoint2);
        }
        #endregion
        #region GetPoint On Arc
        /// <summary>
        /// The same formula as the PMIPlane overload, but the axes are used as passed, without
        /// normalizing; a non-unit axis stretches the circle into an ellipse along that axis. Every
        /// helper here that takes explicit axes samples its circles through this overload.
        /// </summary>
        public static double[] GetPointOnArc(double[] CentrePoint, double Angle, double Radius, double[] XAxis, double[] YAxis)
        {
            double dX = Radius * Math.Cos(Angle);
            double dY = Radius * Math.Sin(Angle);
            return new double[3]{CentrePoint[0]+XAxis[0]*dX+YAxis[0]*dY,
                                 CentrePoint[1]+XAxis[1]*dX+YAxis[1]*dY,
                                 CentrePoint[2]+XAxis[2]*dX+YAxis[2]*dY};
        }
        #endregion
        #region Get Anchor position
        /// <summary>
        /// Reads the AnchorType, AnchorLine and AnchorElement attributes of the node into a new
        /// PMIAnchorPosition. A null node returns the object as constructed. For a non-null node
        /// all three attributes must be present, since each Value is read without a check. Text
        /// that matches no case becomes the UNKNOWN member of the matching enum.
        /// </summary>
        public static PMIAnchorPosition GetAnchorPosition(XmlNode AnchorPosNode)
        {
            PMIAnchorPosition AnchorPos=new PMIAnchorPosition();
            if(AnchorPosNode!=null)
            {
                XmlAttribute xAnchorLine=AnchorPosNode.Attributes["AnchorLine"];
                XmlAttribute xAnchorElement=AnchorPosNode.Attributes["AnchorElement"];
                XmlAttribute xAnchorType=AnchorPosNode.Attributes["AnchorType"];
                AnchorPos.enumAnchorType= GetPMIAnchorType(xAnchorType.Value);
                AnchorPos.enumAnchorLine=GetPMIAnchorLine(xAnchorLine.Value);
                AnchorPos.enumAnchorElement=GetPMIAnchorElement(xAnchorElement.Value);
            }
            return AnchorPos;
        }
		/// <summary>
		/// This method converts the anchor type string to enumetaion value and returns it
		/// </summary>
		/// <param name="AnchorType">This is a sting containing the anchor type value like "Bottom_Center", "Middle_Of_First_Line_Left"  </param>
		/// <returns>This returns the enumeration corresponding to the string</returns>
        private static PMIANCHORTYPE GetPMIAnchorType(string AnchorType)
        {
            PMIANCHORTYPE Type=PMIANCHORTYPE.UNKNOWN;
            // Matching is exact and case-sensitive; a null string also reaches the default branch
            // and gives UNKNOWN.
            switch(AnchorType)
            {
                case "Bottom_Center":
                    Type=PMIANCHORTYPE.BOTTOM_CENTER;
                    break;
                case "Bottom_Left":
                    Type=PMIANCHORTYPE.BOTTOM_LEFT;
                    break;
                case "Bottom_Right":
                    Type=PMIANCHORTYPE.BOTTOM_RIGHT;
                    break;
                case "Middle_Center":
                    Type=PMIANCHORTYPE.MIDDLE_CENTER;
                    break;
                case "Middle_Left":
                    Type=PMIANCHORTYPE.MIDDLE_LEFT;
                    break;
                case "Middle_Right":
                    Type=PMIANCHORTYPE.MIDDLE_RIGHT;
                    break;
                case "Top_Center":
                    Type=PMIANCHORTYPE.TOP_CENTER;
                    break;
                case "Top_Left":
                    Type=PMIANCHORTYPE.TOP_LEFT;
                    break;
                case "Top_Right":
                    Type=PMIANCHORTYPE.TOP_RIGHT;
                    break;
                case "Middle_Of_First_Line_Left":
                    Type=PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT;
                    break;
                case "Middle_Of_Specified_Line_Left":
                    Type=PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_LEFT;
                    break;
                case "Middle_Of_Specified_Line_Center":
                    Type=PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_CENTER;
                    break;
                case "Middle_Of_Specified_Line_Right":
                    Type=PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT;
                    break;
                case "Base_Of_Specified_Line_Left":
                    Type=PMIANCHORTYPE.BASE_OF_SPECIFIED_LINE_LEFT;
                    break;
                case "Base_Of_Specified_Line_Center":
                    Type=PMIANCHORTYPE.BASE_OF_SPECIFIED_LINE_CENTER;
                    break;
                case "Base_Of_Specified_Line_Right":
                    Type=PMIANCHORTYPE.BASE_OF_SPECIFIED_LINE_RIGHT;
                    break;
                default:
                    Type=PMIANCHORTYPE.UNKNOWN;
                    break;
            }
            return Type;
        }
		/// <summary>
		/// This method converts the anchor line string to enumetaion value and returns it
        /// </summary>
		/// <param name="AnchorLine">This is a sting containing the anchor line value like "Base", "Bottom", "Base"  </param>
		/// <returns>This returns the enumeration corresponding to the string</returns>
        private static PMIANCHORLINE GetPMIAnchorLine(string AnchorLine)
        {
            PMIANCHORLINE Type=PMIANCHORLINE.UNKNOWN;
            // Only the five listed words are recognized, case-sensitively; anything else,
            // including null, gives UNKNOWN.
            switch(AnchorLine)
            {
                case "Base":
                    Type=PMIANCHORLINE.BASE;
                    break;
                case "Bottom":
                    Type=PMIANCHORLINE.BOTTOM;
                    break;
                case "Cap":
                    Type=PMIANCHORLINE.CAP;
                    break;
                case "None":
                    Type=PMIANCHORLINE.NONE;
                    break;
                case "Top":
                    Type=PMIANCHORLINE.TOP;
                    break;
                default:
                    Type=PMIANCHORLINE.UNKNOWN;
                    break;
            }
            return Type;
        }
		/// <summary>
		/// This method converts the anchor element string to enumetaion value and returns it
		/// </summary>
		/// <param name="AnchorElement">This is a sting containing the anchor element value like "Frame", "Symbol" etc  </param>
		/// <returns>This returns the enumeration corresponding to the string</returns>
        private static PMIANCHORELEMENT GetPMIAnchorElement(string AnchorElement)
        {
            PMIANCHORELEMENT Type=PMIANCHORELEMENT.UNKNOWN;
            // Four element names are recognized; any other text, including null, gives UNKNOWN.
            switch(AnchorElement)
            {
                case "Frame":
                    Type=PMIANCHORELEMENT.FRAME;
                    break;
                case "Symbol":
                    Type=PMIANCHORELEMENT.SYMBOL;
                    break;
                case "Text":
                    Type=PMIANCHORELEMENT.TEXT;
                    break;
                case "Text_And_Frame":
                    Type=PMIANCHORELEMENT.TEXT_AND_FRAME;
                    break;
                default:
                    Type=PMIANCHORELEMENT.UNKNOWN;
                    break;
            }
            return Type;
        }
        #endregion
        #region ComputeTextHorizantalAndVerticalDirectionn
		/// <summary>
		/// This Method Computes the text Horizantal And VerticalDirectionn based on the anchor type and framelength
		/// </summary>
        /// <param name="AnchorType">Type of Anchor i.e bottom_center,Top_center etc</param>
        /// <param name="Location_in" type="double[]">This corresponds to the pmi location point</param>
        /// <param name="Framelength" >This corresponds to the pmi frame length</param>
        /// <param name="Angle" >This is the pmi angle in which the pmi is rotated by an angle with respect to the viewpoint</param>
        /// <param name="TextHorzDir" type="ref double[]">This is an output parameter,computed Text horizontal direction value for font handle calling Set3DTextParam based on the combination of input</param>
        /// <param name="TextVertDir" type="ref double[]">This is an output parameter,computed Text Virtical direction value for font handle calling Set3DTextParam based on the combination of input</param>
        public static void ComputeTextHorizantalAndVerticalDirection(PMIANCHORTYPE AnchorType,double[] Location_in,double Framelength,double Angle,ref double[] TextHorzDir,ref double[] TextVertDir,PMIPlane Plane)
        {
           
            // TextHorzDir and TextVertDir are filled in by FindUnitVector and never reassigned, so
            // the caller must pass arrays it has already allocated with three entries.
            double[] Point1=new double[3];
            double[] Point2=new double[3];
            double[] Point3=new double[3];
            // Traced with Angle 0, every branch gives TextHorzDir along the plane x axis and
            // TextVertDir along the plane y axis. The left and bottom variants aim from
            // Location_in to a helper point at Angle or Angle + π/2. The right and top variants
            // put the helper point at Angle + π or Angle + 3π/2 and aim back toward Location_in,
            // which gives the same direction. Framelength only sets how far away the helper points
            // lie, so it must be non-zero.
            switch(AnchorType)
            {
                case PMIANCHORTYPE.BOTTOM_LEFT:
                    double[] point11= Location_in;
                    Point1=GetPointOnArc(point11,Angle,Framelength,Plane);
                    // Math.Atan(1.0) is π/4, so the factors 2, 4 and 6 used in this switch give
                    // π/2, π and 3π/2.
                    Point3=GetPointOnArc(point11,Angle+Math.Atan(1.0)*2.0,Framelength,Plane);
                    MathUtil.Vector.FindUnitVector(point11,Point3,TextVertDir);
                    // Example with Angle π/6: the helper points lie at 30 and 120 degrees from the
                    // plane x axis, so the horizontal is at 30 degrees and the vertical at 120.
                    MathUtil.Vector.FindUnitVector(point11,Point1,TextHorzDir);
                    break;
                case PMIANCHORTYPE.TOP_LEFT:
                    Point2=Location_in;
                    Point3=GetPointOnArc(Point2,Angle,Framelength,Plane);
                    // The vertical runs from the helper point 3π/2 ahead, below Location_in,
                    // toward Location_in, so it points up, as in the bottom-left case.
                    MathUtil.Vector.FindUnitVector(GetPointOnArc(Point2,Angle+Math.Atan(1.0)*6.0,Framelength,Plane),Point2,TextVertDir);
                    MathUtil.Vector.FindUnitVector(Point2,Point3,TextHorzDir);
                    break;
                case PMIANCHORTYPE.BOTTOM_RIGHT:
                    Point1=Location_in;
                    Point3=GetPointOnArc(Point1,Angle+Math.Atan(1.0)*2.0,Framelength,Plane);
                    // The horizontal runs from the helper point π ahead, behind Location_in,
                    // toward it, so it points along Angle.
                    MathUtil.Vector.FindUnitVector(GetPointOnArc(Point1,Angle+Math.Atan(1.0)*4.0,Framelength,Plane),Point1,TextHorzDir);
                    MathUtil.Vector.FindUnitVector(Point1,Point3,TextVertDir);
                    break;
                case PMIANCHORTYPE.TOP_RIGHT:
                    Point2=Location_in;
                     Point3=GetPointOnArc(Point2,Angle+Math.Atan(1.0)*4.0,Framelength,Plane);
                     Point1=GetPointOnArc(Point2,Angle+Math.Atan(1.0)*6.0,Framelength,Plane);
                        MathUtil.Vector.FindUnitVector(Point1,Point2,TextVertDir);
                        MathUtil.Vector.FindUnitVector(Point3,Point2,TextHorzDir);
                    break;
                case PMIANCHORTYPE.MIDDLE_CENTER:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_CENTER:
                        double[] point33=Location_in;
                        // Centered anchors put the helper points at half the frame length; the
                        // unit directions do not depend on that distance.
                        double[] Point11=GetPointOnArc(point33,Angle,Framelength/2.0,Plane);
                        double[] Point21=GetPointOnArc(point33,Angle+Math.Atan(1.0)*2.0,Framelength/2.0,Plane);
                        MathUtil.Vector.FindUnitVector(point33,Point11,TextHorzDir);
                        MathUtil.Vector.FindUnitVector(point33,Point21,TextVertDir);
                    break;
                case PMIANCHORTYPE.TOP_CENTER:
                        double[] point22=Location_in;
                        Point2=GetPointOnArc(point22,Angle,Framelength/2.0,Plane);
                        // Top-center uses half the frame length for the horizontal helper and the
                        // full length for the vertical one; both still yield unit vectors.
                        double[] Point32 =GetPointOnArc(point22,Angle+Math.Atan(1.0)*6.0,Framelength,Plane);
                        MathUtil.Vector.FindUnitVector(point22,Point2,TextHorzDir);
                        MathUtil.Vector.FindUnitVector(Point32,point22,TextVertDir);
                    break;
                case PMIANCHORTYPE.MIDDLE_LEFT:
                case PMIANCHORTYPE.MIDDLE_OF_FIRST_LINE_LEFT:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_LEFT:
                    double[] point30=Location_in;
                    double[] Point10=GetPointOnArc(point30,Angle,Framelength,Plane);
                    double[] Point20=GetPointOnArc(point30,Angle+Math.Atan(1.0)*2.0,Framelength/2.0,Plane);
                    MathUtil.Vector.FindUnitVector(point30,Point10,TextHorzDir);
                    MathUtil.Vector.FindUnitVector(point30,Point20,TextVertDir);
                    break;
                case PMIANCHORTYPE.MIDDLE_RIGHT:
                case PMIANCHORTYPE.MIDDLE_OF_SPECIFIED_LINE_RIGHT:
                    double[] point32=Location_in;
                    double[] Point13=GetPointOnArc(point32,Angle+Math.Atan(1.0)*2.0,Framelength/2.0,Plane);
                    MathUtil.Vector.FindUnitVector(GetPointOnArc(point32,Angle+Math.Atan(1.0)*4.0,Framelength,Plane),point32,TextHorzDir);
                    MathUtil.Vector.FindUnitVector(point32,Point13,TextVertDir);
                    break;
                case PMIANCHORTYPE.BASE_OF_SPECIFIED_LINE_CENTER:
                case PMIANCHORTYPE.BASE_OF_SPECIFIED_LINE_LEFT:
                case PMIANCHORTYPE.BASE_OF_SPECIFIED_LINE_RIGHT:
                // The base-of-line anchors and any unlisted value share this branch, which gives
                // the same directions as the others.
                default:
                    double[] point34=Location_in;
                    double[] Point12=GetPointOnArc(point34,Angle,Framelength /2,Plane);
                    double[] Point22=GetPointOnArc(point34,Angle+Math.Atan(1.0)*2.0,Framelength,Plane);
                    MathUtil.Vector.FindUnitVector(point34,Point12,TextHorzDir);
                    MathUtil.Vector.FindUnitVector(point34,Point22,TextVertDir);
                    break;

            }
        }
        #endregion
        #region GetPMIBoolType
		/// <summary>
		/// This method converts the BoolType string to enumetaion value and returns it
		/// </summary>
		/// <param name="Type">This is a sting containing the Bool Type value like "Yes", "No","PmiTrue" etc  </param>
		/// <returns>This returns the enumeration corresponding to the string</returns>
        public static PMIBOOLTYPE GetPMIBoolType(string Type)
        {
            PMIBOOLTYPE Type1=PMIBOOLTYPE.UNKNOWN;
            // Exact, case-sensitive match; "Unknown", null and any other text all give UNKNOWN.
            switch(Type)
            {
                case "Yes":
                    Type1=PMIBOOLTYPE.YES;
                    break;
                case "No":
                    Type1=PMIBOOLTYPE.NO;
                    break;
                case "PmiTrue":
                    Type1=PMIBOOLTYPE.PMITRUE;
                    break;
                case "PmiFalse":
                    Type1=PMIBOOLTYPE.PMIFALSE;
                    break;
                case "Undef":
                    Type1=PMIBOOLTYPE.UNDEF;
                    break;
                case "Unknown":
                default:
                    Type1=PMIBOOLTYPE.UNKNOWN;
                    break;
            }
            return Type1;
        }

        /// <summary>
        /// The counterpart of GetPMIBoolType: the token each PMIBOOLTYPE value is stored as.
        /// </summary>
        public static string SetPMIBoolType(PMIBOOLTYPE Type_in)
        {
            // Each listed value returns the token GetPMIBoolType reads back to that same value;
            // UNKNOWN and any unlisted value both become "Unknown".
            switch (Type_in)
            {
                case PMIBOOLTYPE.YES:
                    return "Yes";
                case PMIBOOLTYPE.NO:
                    return "No";
                case PMIBOOLTYPE.PMITRUE:
                    return "PmiTrue";
                case PMIBOOLTYPE.PMIFALSE:
                    return "PmiFalse";
                case PMIBOOLTYPE.UNDEF:
                    return "Undef";
                default:
                    return "Unknown";
            }
        }
        #endregion
        #region GetAscInformation for PUA symbol
        /// <summary>
        /// Returns the two-letter label for the two private-use codes that DrawSpecialSymbols draws
        /// inside a pointed frame, and null for any other code. These are the codes that
        /// GetMappedSymbolcode returns for %ST and %CF.
        /// </summary>
        public static string GetPUAPmiSymbolText(int characterCode)
        {
            string returnValue=null;
            if(characterCode==0xF055)
            {
                returnValue="ST";
            }

            if(characterCode==0xF101)
            {
                returnValue="CF";	
            }

            return returnValue;
        }
        /// <summary>
        /// Returns true as soon as one character lies in the range from 0xE000 up to but not
        /// including 0xF900, which is the Unicode Private Use Area. Null or empty text gives false.
        /// The test runs on UTF-16 code units, so a character outside the Basic Multilingual Plane
        /// is judged by its surrogate halves, which lie below 0xE000.
        /// </summary>
        public static bool IsPUASymbolAvailable( string Text)
        {
            if(Text!=null)
            {
                for(int i=0;i<Text.Length;i++)
                {
                    if(Text[i]>=0xE000&&Text[i]<0xF900)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
        #region DRARINIXSymbol
        /// <summary>
        /// Maps a CCESYMBOL to the character code that DrawSpecialSymbols switches on, returning 0
        /// for members with no case. Most of these codes have a drawing case there. The vertical
        /// separator, degree, plus, minus and plus-or-minus codes, and the code given for Flatness,
        /// have no drawing case and are drawn as font text through its default branch.
        /// </summary>
        public static UInt16 DRARINIXSymbolToUnicodeCharCode(UnifiedInterop.CCESYMBOL enumSymbolValue)
        {
            UInt16 uCharCode=0;
            switch (enumSymbolValue)
            {
                case CCESYMBOL.Angularity:
                    uCharCode=0x2220;
                    break;
                case CCESYMBOL.Squareness:
                    uCharCode=0x25A1;
                    break;
                case CCESYMBOL.CicularRunout:
                    uCharCode=0x2197;
                    break;
                case CCESYMBOL.Circularity:
                    uCharCode=0x25EF;
                    break;
                case CCESYMBOL.Concentricity:
                    uCharCode=0x233E;
                    break;
                case CCESYMBOL.Cylindricity:
                    uCharCode=0x232D;
                    break;
                case CCESYMBOL.Diameter:
                case CCESYMBOL.SphericalDiameter:
                    // Diameter and SphericalDiameter share one code, so nothing downstream can
                    // tell them apart.
                    uCharCode=0x2300;
                    break;
                case CCESYMBOL.Flatness:
                    uCharCode=0x23E5;
                    break;
                case CCESYMBOL.LeastMaterialCondition:
                    uCharCode=0x24C1;
                    break;
                case CCESYMBOL.MaximumMaterialCondition:
                    uCharCode=0x24C2;
                    break;
                case CCESYMBOL.Parallelism:
                    uCharCode=0x2225;
                    break;
                case CCESYMBOL.Perpendicularity:
                    uCharCode=0x22A5;
                    break;
                case CCESYMBOL.Position:
                    uCharCode=0x2316;
                    break;
                case CCESYMBOL.ProfileOfLine:
                    uCharCode=0x2312;
                    break;
                case CCESYMBOL.ProfileOfSurface:
                    uCharCode=0x2313;
                    break;
                case CCESYMBOL.ProjectedTolerenceZone:
                    uCharCode=0x24C5;
                    break;
                case CCESYMBOL.RegardLessOfFeatureSize:
                    uCharCode=0x24C8;
                    break;
                case CCESYMBOL.Straightness:
                case CCESYMBOL.StraightnessNew:
                    // Both straightness members map to the same code.
                    uCharCode=0x2500;
                    break;
                case CCESYMBOL.Symmetry:
                    uCharCode=0x232F;
                    break;
                case CCESYMBOL.TotalRunout:
                    uCharCode=0x2330;
                    break;
                case CCESYMBOL.VerticalSeperator:
                    // The char literal converts implicitly to UInt16, giving the code unit of the
                    // vertical bar.
                    uCharCode='|';
                    break;
                case CCESYMBOL.Degree:
                    uCharCode=(ushort)0xb0;					
                    break;
                case CCESYMBOL.LessthanOrEqual:
                    uCharCode=(ushort)0x2264;
					break;
				case CCESYMBOL.GreaterthanOrEqual:
					uCharCode=(ushort)0x2265;
					break;
				case CCESYMBOL.Plus:
					uCharCode=(ushort)0x002B;
					break;							
				case CCESYMBOL.Minus:
					uCharCode=(ushort)0x002D;
					break;
				case CCESYMBOL.PlusOrMinus:
					uCharCode=(ushort)0x00B1;
					break;							
                default:
                    break;

            }
            return uCharCode;
        }
        #endregion

        #region DrawSpecialSymbols
		/// <summary>
		/// This method draws special symbols based on unicode character ,this involves drawing OGL Primitives as well as alphabet based symbols
		/// </summary>
        /// <param name="ust">Unicode Char Code</param>
        /// <param name="Location_in">Start end points</param>
        /// <param name="ColorData">Symbol Color</param>
        /// <param name="gltransformation">glTransformation matrix</param>
        /// <param name="textsize">Symbol size corresponds to the textsize as symbol is Drawn with respect to textSize Dimension</param>
        /// <param name="XAxis">Viewplane XAxis direction,with this and yaxis symbols are drawn towards the viewplane sending the transfmation matrix</param>
        /// <param name="YAxis">Viewplane Yaxis direction,with this and xaxis symbols are drawn towards the viewplane sending the transfmation matrix</param>
        /// <param name="m_cDispFontHandle">Font handle which is used to draw alpha chars</param>
        public static void DrawSpecialSymbols( UInt16 ust,double[] Location_in,float[] ColorData,double[] gltransformation,double textsize, double[] XAxis, double[] YAxis, EnSuiteUIUtility.IEsFont m_cDispFontHandle)
        {
            
            // CenterPoint is the middle of a textsize-by-textsize cell whose lower-left corner is
            // Location_in, and the circle-based symbols below are centered on it. For textsize
            // 0.004 it lies 0.002 along each axis.
            double[] CenterPoint=new double[3];
            MathUtil.Vector.FindEndPoint(Location_in,textsize* 0.5,XAxis,CenterPoint);

            MathUtil.Vector.FindEndPoint(CenterPoint,textsize * 0.5,YAxis,CenterPoint);
            // This call comes before the switch so that it applies to every branch, including
            // those that draw through the font handle.
            GlUtility.SetGlTextSize(textsize);
            switch(ust)
            {
                    // Less than equal to
                case 0x2264:
                   
                    // The inequality symbols are drawn as strokes by the helpers further down,
                    // scaled by textsize.
                    DrawPMISymbolLessthanOrEqual(Location_in, ColorData, XAxis, YAxis, textsize);
                    break;
                    // Greater than equal to
                case 0x2265:
                    DrawPMISymbolGreaterthanOrEqual(Location_in, ColorData, XAxis, YAxis, textsize);	
                    break;
                    //diameter
                case 0x2300:
                {
                    // Diameter: a circle of radius 0.45·textsize around the cell center; both the
                    // points and the radius go to GlUtility's diameter routine.
                    System.Collections.ArrayList lsPoints= GetCirclePointsList(CenterPoint,textsize * 0.45, XAxis, YAxis);
                    GlUtility.DrawPMISymbolDiameter(CenterPoint, ColorData,textsize * 0.45,gltransformation, 0,lsPoints);
                }
                    break;
                case 0x22A5:
                    // These GlUtility routines take the transformation and a zero size argument
                    // instead of textsize.
                    GlUtility.DrawPMISymbolPerpendicularity(Location_in, ColorData,gltransformation,0);
                    break;
                case 0x2225:
                    GlUtility.DrawPMISymbolParallelism(Location_in,ColorData,gltransformation,0);
                    break;
                case 0x2197:
                    GlUtility.DrawPMISymbolCircularRunout(Location_in,ColorData,gltransformation,0);
                    break;
                case 0x2220:
                    GlUtility.DrawPMISymbolAngularity(Location_in,ColorData,gltransformation,0);
                    break;
                case 0x25A1:
                    // Squareness is drawn here as a closed square of side textsize by the local
                    // helper.
                    DrawPMISymbolSquareness(Location_in,ColorData,XAxis,YAxis,textsize);
                    break;
                case 0xF000:
                    // 0xF000 is the code that GetMappedSymbolcode returns for %FL.
                    GlUtility.DrawPMISymbolFlatness(Location_in,ColorData,gltransformation,0);
                    
                    break;
                case 0x25EF:
                    // A circle of radius textsize/2 around the cell center, which fits exactly
                    // inside the cell.
                    System.Collections.ArrayList pointslist=GetCirclePointsList(CenterPoint,textsize /2,XAxis,YAxis);
                    GlUtility.DrawPMISymbolCircularity(CenterPoint,ColorData,pointslist);
                    break;
                case 0x233E:
                    // Two concentric circles of radius 0.5·textsize and 0.375·textsize; for
                    // textsize 0.004 they are 0.002 and 0.0015.
                    System.Collections.ArrayList points=GetCirclePointsList(CenterPoint,textsize /2,XAxis,YAxis);
                    GlUtility.DrawPMISymbolCircularity(CenterPoint,ColorData,points);
                    System.Collections.ArrayList pointslist1=GetCirclePointsList(CenterPoint,textsize *0.375,XAxis,YAxis);
                    GlUtility.DrawPMISymbolCircularity(CenterPoint,ColorData,pointslist1);
                    break;
                case 0x232D:
                    double[] newcenterpoint=GlUtility.DrawPMISymbolCylinderCity(Location_in,ColorData,gltransformation,0);
                    // The circle sampled here uses the fixed radius 0.00075, not a fraction of
                    // textsize.
                    System.Collections.ArrayList pointslist2=GetCirclePointsList(newcenterpoint,0.00075,XAxis,YAxis);
                    GlUtility.DrawPMISymbolCircularity(CenterPoint,ColorData,pointslist2);
                    break;
                    /* circled letters */
                case 0x24B6:
                case 0x24BA:
                case 0x24BB:
                case 0x24BE:
                case 0x24C1:
                case 0x24C2:
                case 0x24C5:
                case 0x24C7:
                case 0x24C8:
                case 0x24C9:
                case 0x24CA:
                {
                    // Circled letters: a circle of radius 0.75·textsize around the cell center,
                    // which reaches beyond the cell. Each code selects one letter for the font
                    // handle.
                    System.Collections.ArrayList lsPointsListMaterial=GetCirclePointsList(CenterPoint,textsize *0.75,XAxis,YAxis);
                    if(ust==0x24BA)
                        m_cDispFontHandle.SetDisplayText("E");
                    if(ust==0x24BB)
                        m_cDispFontHandle.SetDisplayText("F");
                    if(ust==0x24C1)
                        m_cDispFontHandle.SetDisplayText("L");
                    if(ust==0x24C2)
                        m_cDispFontHandle.SetDisplayText("M");
                    if(ust==0x24C5)
                        m_cDispFontHandle.SetDisplayText("P");
                    if(ust==0x24C8)
                        m_cDispFontHandle.SetDisplayText("S");
                    if(ust==0x24C9)
                        m_cDispFontHandle.SetDisplayText("T");
                    if(ust==0x24CA)
                        m_cDispFontHandle.SetDisplayText("U");
                    if(ust==0x24C7)
                        m_cDispFontHandle.SetDisplayText("R");
                    if(ust==0x24B6)
                        m_cDispFontHandle.SetDisplayText("A");
                    if(ust==0x24BE)
                        m_cDispFontHandle.SetDisplayText("I");
                    // The letter has to be set on the font handle before this call. The handle
                    // keeps that text afterwards, so the caller's font handle comes back with
                    // changed display text.
                    GlUtility.Draw3DAnnotationNotes(Location_in,gltransformation,XAxis,m_cDispFontHandle);
                    GlUtility.DrawPMISymbolCircularity(CenterPoint,ColorData,lsPointsListMaterial);


                }
                    break;
                case 0x2316:
                    //Draw Cross , Draw circle
                    GlUtility.DrawPMISymbolPlusMark(Location_in,ColorData,gltransformation,0);
                    double[] circlecenterpoint=new double[3];
                    // The circle center and radius are the fixed 0.0015, independent of textsize.
                    MathUtil.Vector.FindEndPoint(Location_in,0.0015,XAxis,circlecenterpoint);
                    MathUtil.Vector.FindEndPoint(circlecenterpoint,0.0015,YAxis,circlecenterpoint);
                    System.Collections.ArrayList pointsLists=GetCirclePointsList(circlecenterpoint,0.0015,XAxis,YAxis);
                    GlUtility.DrawPMISymbolCircularity(circlecenterpoint,ColorData,pointsLists);
                    break;
                case 0x2312:
                case 0x2313:
                    double[] centerpnt=new double[3];
                    double[] headPoint=new double[3];
                    // Profile symbols: a half circle of radius 0.5·textsize from Location_in +
                    // textsize·XAxis over to Location_in; only 0x2313 adds the base line to
                    // headPoint.
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,XAxis,centerpnt);
                    MathUtil.Vector. FindEndPoint(Location_in,textsize ,XAxis,headPoint);
                    System.Collections.ArrayList pointsList=new System.Collections.ArrayList();
                    double StartAngle=0.0;
                    double endangle=Math.PI;
                    double angleincrement=(endangle-StartAngle)/100;
                    double radius=textsize*0.5;
                    double angle=StartAngle;
                    while(angle<=endangle)
                    {
                        double[] circlePoint=GetPointOnArc(centerpnt,angle,radius,XAxis,YAxis);
                        pointsList.Add(circlePoint);
                        angle+=angleincrement;
                    }
                    GlUtility.DrawPMISymbolCircularity(centerpnt,ColorData,pointsList);
                    if(ust==0x2313)
                    {
                        GlUtility.DrawLine(Location_in,headPoint);
                    }
                    break;
                case 0x2500:
                    GlUtility.DrawPMISymbolStraightness(Location_in,ColorData,gltransformation,0);
                    break;
                case 0x232F:
                    GlUtility.DrawPMISymbolSymmetry(Location_in,ColorData,gltransformation,0);
                    break;
                case 0x2330:
                    // Total runout: two runout arrows, the second 0.6·textsize along XAxis, joined
                    // by a line between their starting points.
                    DrawCircularRunOut(Location_in,textsize,ColorData,gltransformation);
                    double[] secondRunOutPnt=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.6,XAxis,secondRunOutPnt);
                    DrawCircularRunOut(secondRunOutPnt,textsize,ColorData,gltransformation);
                    GlUtility.DrawLine(Location_in,secondRunOutPnt);
                    break;
                case 0x2334:
                // Draws a U of side 0.75·textsize that opens toward YAxis: from the top-left down
                // to the bottom-left, 0.25·textsize along XAxis, across 0.75·textsize, then up.
                // Color4f reads ColorData[3], so this branch needs a four-entry color.
                double[] pnt1=new double[3];
                double[] pnt2=new double[3];
                double[] pnt3=new double[3];
                double[] pnt4=new double[3];
                MathUtil.Vector.FindEndPoint(Location_in,textsize*0.25,XAxis,pnt2);
                MathUtil.Vector.FindEndPoint(pnt2,0.75*textsize,XAxis,pnt3);
                MathUtil.Vector.FindEndPoint(pnt2,0.75*textsize,YAxis,pnt1);
                MathUtil.Vector.FindEndPoint(pnt1,0.75*textsize,XAxis,pnt4);
                gl.Color4f(ColorData[0],ColorData[1],ColorData[2],ColorData[3]);
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Vertex3dv(pnt1);
                gl.Vertex3dv(pnt2);
                gl.Vertex3dv(pnt3);
                gl.Vertex3dv(pnt4);
                gl.End();
                break;
                case 0x2335:
                // A V whose arms run from the top corners of the cell, (0, t) and (t, t), down to
                // its center (0.5t, 0.5t).
                double[] point1=new double[3];
                double[] point2=new double[3];
                double[] point3=new double[3];
                MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,XAxis,point1);
                MathUtil.Vector.FindEndPoint(point1,textsize*0.5,YAxis,point1);
                MathUtil.Vector.FindEndPoint(Location_in,textsize,YAxis,point2);
                MathUtil.Vector.FindEndPoint(point2,textsize,XAxis,point3);
                gl.Color4f(ColorData[0],ColorData[1],ColorData[2],ColorData[3]);
                gl.Begin(gl._GL_LINE_STRIP);
                gl.Vertex3dv(point2);
                gl.Vertex3dv(point1);
                gl.Vertex3dv(point3);
                gl.End();
                break;
                
                case 0xF055:
                case 0xF101:
                    // Draws a six-sided outline 3·textsize long and 1.5·textsize high with pointed
                    // ends. The top and bottom edges run from 0.45t to 2.55t along XAxis, and the
                    // points sit at mid-height at x 0 and 3t. The label from GetPUAPmiSymbolText
                    // is then written inside, starting 0.6t across and 0.25t up.
                    double frameLength=textsize*3.0;
                    double frameHeight=textsize*1.5;
                    double[] frameTop=new double[3];
                    double[] frameMiddle=new double[3];
                    double[] frameTip=new double[3];
                    double[] topLeft=new double[3];
                    double[] topRight=new double[3];
                    double[] bottomLeft=new double[3];
                    double[] bottomRight=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,frameHeight,YAxis,frameTop);
                    MathUtil.Vector.FindEndPoint(Location_in,frameHeight*0.5,YAxis,frameMiddle);
                    MathUtil.Vector.FindEndPoint(frameMiddle,frameLength,XAxis,frameTip);
                    MathUtil.Vector.FindEndPoint(frameTop,frameLength*0.15,XAxis,topLeft);
                    MathUtil.Vector.FindEndPoint(topLeft,frameLength*0.7,XAxis,topRight);
                    MathUtil.Vector.FindEndPoint(Location_in,frameLength*0.15,XAxis,bottomLeft);
                    MathUtil.Vector.FindEndPoint(bottomLeft,frameLength*0.7,XAxis,bottomRight);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(frameMiddle);
                    gl.Vertex3dv(topLeft);
                    gl.Vertex3dv(topRight);
                    gl.Vertex3dv(frameTip);
                    gl.Vertex3dv(bottomRight);
                    gl.Vertex3dv(bottomLeft);
                    gl.End();
                    if(ust==0xF055)
                        m_cDispFontHandle.SetDisplayText("ST");
                    if(ust==0xF101)
                        m_cDispFontHandle.SetDisplayText("CF");
                    double[] centerPnt=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.6,XAxis,centerPnt);
                    MathUtil.Vector.FindEndPoint(centerPnt,textsize *0.25,YAxis,centerPnt);
                    GlUtility.Draw3DAnnotationNotes(centerPnt,gltransformation,XAxis,m_cDispFontHandle);
                    break;
                case 0xF056:
                    // Draws two outlined triangles pointing outward, with tips at (0, 0.5t) and
                    // (3t, 0.5t) and bases at x 0.5t and 2.5t, joined by a line between the base
                    // midpoints. The whole symbol is 3·textsize wide; GetMappedSymbolcode returns
                    // this code for %BT.
                    double d=textsize*3.0;
                    double[] postn1=new double[3];
                    double[] postn2=new double[3];
                    double[] postn3=new double[3];
                    double[] postn4=new double[3];
                    double[] postn5=new double[3];
                    double[] postn6=new double[3];
                    double[] postn7=new double[3];
                    double[] postn8=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,YAxis,postn1);
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,XAxis,postn3);
                    MathUtil.Vector.FindEndPoint(postn3,textsize,YAxis,postn5);
                    MathUtil.Vector.FindEndPoint(postn3,textsize*0.5,YAxis,postn7);
                    MathUtil.Vector.FindEndPoint(postn1,d,XAxis,postn2);
                    MathUtil.Vector.FindEndPoint(postn3,textsize*2,XAxis,postn4);
                    MathUtil.Vector.FindEndPoint(postn5,textsize*2,XAxis,postn6);
                    MathUtil.Vector.FindEndPoint(postn4,textsize*0.5,YAxis,postn8);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(postn1);
                    gl.Vertex3dv(postn5);
                    gl.Vertex3dv(postn3);
                    gl.End();
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(postn2);
                    gl.Vertex3dv(postn6);
                    gl.Vertex3dv(postn4);
                    gl.End();
                    GlUtility.DrawLine(postn7,postn8);
                    break;
                case 0x25B3:
                    // Upward triangle: the base runs from 0.1t to 0.9t along XAxis and the apex is
                    // at (0.5t, 0.8t).
                    double[] triLeft=new double[3];
                    double[] triRight=new double[3];
                    double[] triTop=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.1,XAxis,triLeft);
                    MathUtil.Vector.FindEndPoint(triLeft,textsize*0.8,XAxis,triRight);
                    MathUtil.Vector.FindEndPoint(triLeft,textsize*0.4,XAxis,triTop);
                    MathUtil.Vector.FindEndPoint(triTop,textsize*0.8,YAxis,triTop);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(triLeft);
                    gl.Vertex3dv(triRight);
                    gl.Vertex3dv(triTop);
                    gl.End();
                    break;
                case 0x25B7:
                    // Right-pointing triangle with base corners (0.1t, 0.1t) and (0.1t, 0.9t) and
                    // tip (0.9t, 0.5t); GetMappedSymbolcode returns this code for both %TL and
                    // %S2.
                    double[] rightTriBase=new double[3];
                    double[] rightTriTip=new double[3];
                    double[] rightTriTop=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.1,XAxis,rightTriBase);
                    MathUtil.Vector.FindEndPoint(rightTriBase,textsize*0.1,YAxis,rightTriBase);
                    MathUtil.Vector.FindEndPoint(rightTriBase,textsize*0.8,XAxis,rightTriTip);
                    MathUtil.Vector.FindEndPoint(rightTriBase,textsize*0.8,YAxis,rightTriTop);
                    MathUtil.Vector.FindEndPoint(rightTriTip,textsize*0.4,YAxis,rightTriTip);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(rightTriBase);
                    gl.Vertex3dv(rightTriTip);
                    gl.Vertex3dv(rightTriTop);
                    gl.End();
                    break;
                case 0x25C1:
                    // Left-pointing triangle with tip (0.1t, 0.5t) and base corners (0.9t, 0.1t)
                    // and (0.9t, 0.9t); GetMappedSymbolcode returns this code for %SG.
                    double[] leftTriBase=new double[3];
                    double[] leftTriBottom=new double[3];
                    double[] leftTriTop=new double[3];
                    double[] leftTriTip=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.1,XAxis,leftTriBase);
                    MathUtil.Vector.FindEndPoint(leftTriBase,textsize*0.1,YAxis,leftTriBase);
                    MathUtil.Vector.FindEndPoint(leftTriBase,textsize*0.8,XAxis,leftTriBottom);
                    MathUtil.Vector.FindEndPoint(leftTriBase,textsize*0.4,YAxis,leftTriTip);
                    MathUtil.Vector.FindEndPoint(leftTriBottom,textsize*0.8,YAxis,leftTriTop);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(leftTriTip);
                    gl.Vertex3dv(leftTriBottom);
                    gl.Vertex3dv(leftTriTop);
                    gl.End();
                    break;
                case 0x2333:
                    // A right triangle 2·textsize wide and 0.5·textsize tall, with its right angle
                    // at Location_in.
                    double[] slopeEnd=new double[3];
                    double[] slopeTop=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*2,XAxis,slopeEnd);
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,YAxis,slopeTop);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(Location_in);
                    gl.Vertex3dv(slopeEnd);
                    gl.Vertex3dv(slopeTop);
                    gl.End();
                    break;
                case 0x2332:
                    // A triangle with its vertical side from (0, 0) to (0, t) and its tip at (2t,
                    // 0.5t), crossed lengthwise by an axis line from -0.2t to 2.2t at mid-height.
                    double[] taperMiddle=new double[3];
                    double[] taperTip=new double[3];
                    double[] taperTop=new double[3];
                    double[] axisStart=new double[3];
                    double[] axisEnd=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize,YAxis,taperTop);
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,YAxis,taperMiddle);
                    MathUtil.Vector.FindEndPoint(taperMiddle,textsize*2,XAxis,taperTip);
                    MathUtil.Vector.FindEndPoint(taperMiddle,-textsize*0.2,XAxis,axisStart);
                    MathUtil.Vector.FindEndPoint(taperTip,textsize*0.2,XAxis,axisEnd);
                    gl.Begin(gl.LINE_LOOP);
                    gl.Vertex3dv(Location_in);
                    gl.Vertex3dv(taperTop);
                    gl.Vertex3dv(taperTip);
                    gl.End();
                    GlUtility.DrawLine(axisStart,axisEnd);
                    break;
                case 0x21A7:
                    // Draws a vertical line at 0.5t under a top bar from (0, t) to (t, t). An
                    // arrowhead runs from (0.15t, 0.5t) down to the bottom point (0.5t, 0) and
                    // back up to (0.85t, 0.5t). GetMappedSymbolcode returns this code for %DP.
                    double[] depthBottom=new double[3];
                    double[] depthLineStart=new double[3];
                    double[] depthLineEnd=new double[3];
                    double[] depthTop=new double[3];
                    double[] arrowLeft=new double[3];
                    double[] arrowRight=new double[3];
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,XAxis,depthBottom);
                    MathUtil.Vector.FindEndPoint(depthBottom,textsize,YAxis,depthTop);
                    MathUtil.Vector.FindEndPoint(Location_in,textsize,YAxis,depthLineStart);
                    MathUtil.Vector.FindEndPoint(depthLineStart,textsize,XAxis,depthLineEnd);
                    MathUtil.Vector.FindEndPoint(Location_in,textsize*0.5,YAxis,arrowLeft);
                    MathUtil.Vector.FindEndPoint(arrowLeft,textsize*0.15,XAxis,arrowLeft);
                    MathUtil.Vector.FindEndPoint(arrowLeft,textsize*0.7,XAxis,arrowRight);
                    gl.Begin(gl._GL_LINE_STRIP);
                    gl.Vertex3dv(arrowLeft);
                    gl.Vertex3dv(depthBottom);
                    gl.Vertex3dv(arrowRight);
                    gl.End();
                    GlUtility.DrawLine(depthBottom,depthTop);
                    GlUtility.DrawLine(depthLineStart,depthLineEnd);
                    break;
                default:
                    // Any other code is drawn as text: the code unit becomes a single char on the
                    // font handle. The handle must therefore be non-null on this path, as on the
                    // circled-letter and framed-label paths.
                    char symbolChar=Convert.ToChar(ust);
                    m_cDispFontHandle.SetDisplayText(symbolChar.ToString());
                    GlUtility.Draw3DAnnotationNotes(Location_in,gltransformation,XAxis,m_cDispFontHandle);
                    break;
            }
        }
        /// <summary>
        /// Samples a full circle in steps of 2π/100, giving 100 or 101 points depending on how the
        /// accumulated angle rounds at 2π. The axes are used as given, so they must be unit length
        /// for radius to be the true radius.
        /// </summary>
        public static System.Collections.ArrayList GetCirclePointsList(double[] Centerpoint,double radius,double[] XAxis,double[] YAxis)
        {
            System.Collections.ArrayList circlePointsList=new System.Collections.ArrayList();
            double StartAngle=0.0;
            double endangle=2*Math.PI;
            double angleincrement=(endangle-StartAngle)/100;
            double angle=StartAngle;
            while(angle<=endangle)
            {
                double[] circlePoint=GetPointOnArc(Centerpoint,angle,radius,XAxis,YAxis);
                circlePointsList.Add(circlePoint);
                angle+=angleincrement;
            }
            return circlePointsList;
        }
        /// <summary>
        /// The same arrow as DrawPMISymbolSimpleRunOut, with height in place of Size; the total
        /// runout case draws it twice.
        /// </summary>
        private static void DrawCircularRunOut(double[] Location,double height,float[] ColorData,double[] gltransformation)
        {
            double[] pnt1=new double[3];
            double[] pnt2=new double[3];
            double[] pnt3=new double[3];
            double[] pnt4=new double[3];
            GlUtility.TransFormPointThroPlane(Location,gltransformation,height*0.4,height*0.4,0,ref pnt1);
            GlUtility.TransFormPointThroPlane(Location,gltransformation,3*height/4,3*height/4,0,ref pnt2);
            GlUtility.TransFormPointThroPlane(Location,gltransformation,height*0.28,height*0.5,0,ref pnt3);
            GlUtility.TransFormPointThroPlane(Location,gltransformation,height*0.5,height*0.28,0,ref pnt4);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            GlUtility.DrawLine(Location,pnt1);//first arrow line
            GlUtility.DrawLine(pnt2,pnt3);//triangle lines
            GlUtility.DrawLine(pnt3,pnt4);
            GlUtility.DrawLine(pnt4,pnt2);
        }
        /// <summary>
        /// Draws a "&lt;" that opens toward XDir, with its apex at (0.05t, 0.55t) and arms to
        /// (0.95t, 0.1t) and (0.95t, t), above an underline from 0.05t to 0.95t. A null Location
        /// draws nothing.
        /// </summary>
        public static void DrawPMISymbolLessthanOrEqual(double[] Location, float[] ColorData, double[] XDir, double[] YDir, double textsize)
        {
            if(Location!=null)
            {
                double[] point1=new double[3];
                double[] point2=new double[3];
                double[] point3=new double[3];	
                double[] point4=new double[3];
                double[] point5=new double[3];
                MathUtil.Vector.FindEndPoint(Location,textsize*0.05  ,XDir,point1);
                MathUtil.Vector.FindEndPoint(point1,textsize*0.9,XDir,point2);
                MathUtil.Vector.FindEndPoint(point1,textsize*0.55,YDir,point3);
                MathUtil.Vector.FindEndPoint(point2,textsize*0.1,YDir,point5);
                MathUtil.Vector.FindEndPoint(point2,textsize,YDir,point4);
                gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
                GlUtility.DrawLine(point1,point2);
                GlUtility.DrawLine(point3,point4);
                GlUtility.DrawLine(point3,point5);
                point5=null;
                point4=null;
                point3=null;
                point1=null;
                point2=null;
            }
        }
        /// <summary>
        /// The mirror of the less-than symbol: apex at (0.95t, 0.55t), arms back to (0.05t, 0.1t)
        /// and (0.05t, t), over the same underline. A null Location draws nothing.
        /// </summary>
        public static void DrawPMISymbolGreaterthanOrEqual(double[] Location, float[] ColorData, double[] XDir, double[] YDir, double textsize)
        {
            if(Location!=null)
            {
                double[] point1=new double[3];
                double[] point2=new double[3];
                double[] point3=new double[3];	
                double[] point4=new double[3];
                double[] point5=new double[3];
                MathUtil.Vector.FindEndPoint(Location,textsize*0.05 ,XDir,point1);
                MathUtil.Vector.FindEndPoint(point1,textsize*0.9,XDir,point2);
                MathUtil.Vector.FindEndPoint(point2,textsize*0.55,YDir,point3);
                MathUtil.Vector.FindEndPoint(point1,textsize*0.1,YDir,point5);
                MathUtil.Vector.FindEndPoint(point1,textsize,YDir,point4);
                gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
                GlUtility.DrawLine(point1,point2);
                GlUtility.DrawLine(point3,point4);
                GlUtility.DrawLine(point3,point5);
                point5=null;
                point4=null;
                point3=null;
                point1=null;
                point2=null;
            }
        }
        /// <summary>
        /// Gets three directions from GlUtility's current transformation and hands the first two
        /// back through XAxis and YAxis. It then returns the 16-entry matrix that
        /// Set3DTextTransfMatrix builds at Location from all three. Callers can pass the returned
        /// axes to the explicit-axes helpers and the matrix to the routines that take
        /// gltransformation.
        /// </summary>
        public static double[] GetParallelToScreenDirections(double[] Location,ref double[] XAxis,ref double[] YAxis)
        {
            double[] xdir=new double[3];
            double[] ydir=new double[3];
            double[] dir=new double[3];
            GlUtility.GetCurrentTransformation(ref xdir,ref ydir,ref dir);
            double[] matrix=new double[16];
            XAxis=xdir;
            YAxis=ydir;
            GlUtility.Set3DTextTransfMatrix(Location,xdir ,ydir,dir,ref matrix);
            return matrix;
        }
        /// <summary>
        /// A closed square of side textsize with its corner at Location, traced as a line strip
        /// that goes back to its starting point.
        /// </summary>
        public static void DrawPMISymbolSquareness(double[] Location, float[] ColorData, double[] XDir, double[] YDir, double textsize)
        {
            double[] point1=new double[3];
            double[] point2=new double[3];
            double[] point3=new double[3];
            MathUtil.Vector.FindEndPoint(Location,textsize,XDir,point2);
            MathUtil.Vector.FindEndPoint(Location,textsize,YDir,point1);
            MathUtil.Vector.FindEndPoint(point1,textsize,XDir,point3);
            gl.Color3f(ColorData[0],ColorData[1],ColorData[2]);
            gl.Begin(gl._GL_LINE_STRIP);
            gl.Vertex3d(Location[0],Location[1],Location[2]);
            gl.Vertex3d(point2[0],point2[1],point2[2]);
            gl.Vertex3d(point3[0],point3[1],point3[2]);
            gl.Vertex3d(point1[0],point1[1],point1[2]);
            gl.Vertex3d(Location[0],Location[1],Location[2]);
            gl.End();

            point1=null;
            point2=null;
            point3=null;
        }
        #endregion

        #region GetMappedSymbolcode
        /// <summary>
        /// Maps a three-character % code to the character code that DrawSpecialSymbols switches on.
        /// Unmatched text, including null, leaves the result at 0. Several codes share a value: %DI
        /// and %DA, %DG and %DR, %PL and %AL, %PM and %PN, and %TL and %S2.
        /// </summary>
        public static UInt16 GetMappedSymbolcode(string Text)
        {			
            UInt16 UnicodeValue=0;
            switch(Text)
            {
                case "%DI":
                case "%DA":
                    UnicodeValue=0x2300;
                    break;
                case "%DG":
                case "%DR":
                    // Degree here, and plus-or-minus below, have no drawing case and reach
                    // DrawSpecialSymbols' font-text branch.
                    UnicodeValue=0x00B0;
                    break;
                case "%BT":
                    UnicodeValue=0xF056;
                    break;
                case "%FL":
                    UnicodeValue=0xF000;
                    break;
                case "%SR":
                    UnicodeValue=0x2500;
                    break;
                case "%CI":
                    UnicodeValue=0x25EF;
                    break;
                case "%CY":
                    UnicodeValue=0x232D;
                    break;
                case "%PP":
                    UnicodeValue=0x22A5;
                    break;
                case "%AN":
                    UnicodeValue=0x2220;
                    break;
                case "%PR":
                    UnicodeValue=0x2225;
                    break;
                case "%PS":
                    UnicodeValue=0x2313;
                    break;
                case "%PL":
                case "%AL":
                    UnicodeValue=0x2312;
                    break;
                case "%CR":
                    UnicodeValue=0x2197;
                    break;
                case "%TR":
                    UnicodeValue=0x2330;
                    break;
                case "%PO":
                    UnicodeValue=0x2316;
                    break;
                case "%CO":
                    UnicodeValue=0x233E;
                    break;
                case "%SY":
                    UnicodeValue=0x232F;
                    break;
                case "%MC":
                    UnicodeValue=0x24C2;
                    break;
                case "%LC":
                    UnicodeValue=0x24C1;
                    break;
                case "%SC":
                    UnicodeValue=0x24C8;
                    break;
                case "%RC":
                    UnicodeValue=0x24C7;
                    break;
                case "%PZ":
                    UnicodeValue=0x24C5;
                    break;
                case "%TZ":
                    UnicodeValue=0x24C9;
                    break;
                case "%FZ":
                    UnicodeValue=0x24BB;
                    break;
                case "%ER":
                    UnicodeValue=0x24BA;
                    break;
                case "%UD":
                    UnicodeValue=0x24CA;
                    break;
                case "%IN":
                    UnicodeValue=0x24BE;
                    break;
                case "%TL":
                    UnicodeValue=0x25B7;
                    break;
                case "%ST":
                    // %ST and %CF give the two private-use codes that are drawn as framed labels;
                    // GetPUAPmiSymbolText maps them back to "ST" and "CF".
                    UnicodeValue=0xF055;
                    break;
                case "%CF":
                    UnicodeValue=0xF101;
                    break;
                case "%SQ":
                    UnicodeValue=0x25A1;
                    break;
                case "%CB":
                    UnicodeValue=0x2334;
                    break;
                case "%CS":
                    UnicodeValue=0x2335;
                    break;
                case "%DP":
                    UnicodeValue=0x21A7;
                    break;
                case "%PM":
                case "%PN":
                    UnicodeValue=0x00B1;
                    break;
                case "%SG":
                    UnicodeValue=0x25C1;
                    break;
                case "%S2":
                    UnicodeValue=0x25B7;
                    break;
                case "%GE":
                    UnicodeValue=0x2265;
                    break;
                case "%LE":
                    UnicodeValue=0x2264;
                    break;
                
            }
            return UnicodeValue;
        }
        #endregion
    }
}
