/*
 * Creates and holds a Win32 OpenGL rendering context for a Windows Forms control. The constructor
 * gets the control's device context and asks Windows for a matching pixel format. It then scans
 * every pixel format itself, through SetSoftwareRenderer and PixelFormatWeight, and prefers a
 * double-buffered 32-bit format with 24-bit depth, then 16-bit depth. The chosen format is set on
 * the device context, and a rendering context is created from it and made current. Dispose deletes
 * that context and releases the device context.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using DRARINIX.EnSuiteUIUtility;
using System.IO;
namespace DRARINIX.OpenGL
{
  public class Context: IDisposable {
    private const int PFD_DOUBLEBUFFER = 0x00000001;
    private const int PFD_DRAW_TO_WINDOW = 0x00000004;
    private const int PFD_SUPPORT_OPENGL = 0x00000020;
    private const int PFD_GENERIC_FORMAT = 0x00000040;
    private const int PFD_GENERIC_ACCELERATED = 0x00001000;

    /// <summary>
    /// Both handles stay zero until the constructor gets that far, and Dispose resets them to zero,
    /// so a second Dispose skips both release calls. If ChoosePixelFormat fails, hdc is set but hrc
    /// stays zero.
    /// </summary>
    private int hdc, hrc, wnd;
		
    public int DC {
      get { return hdc; }
    }
    
    public int RC {
      get { return hrc; }
    }
    
    /// <summary>
    /// A zero base handle returns false without calling ShareLists.
    /// </summary>
    public bool ShareBaseRC(int BaseHrc)
    {
      if (BaseHrc != 0) return wgl.ShareLists(BaseHrc, hrc);
      return false;
    }
    
    public void MakeCurrent() { wgl.MakeCurrent(hdc, hrc); }
    
    public void SwapBuffers() { Windows.SwapBuffers(hdc); }
    
    public void Dispose() {
      if (hrc != 0) wgl.DeleteContext(hrc);
      if (hdc != 0) Windows.ReleaseDC(wnd, hdc);
      hrc = 0; hdc = 0;
    }

    /// <summary>
    /// Returns 1 for an acceptable format and 0 otherwise, so every passing format weighs the same.
    /// The table row is written before any check, so the log lists rejected formats too.
    /// </summary>
    private int PixelFormatWeight(PixelFormatDescriptor pfd, byte color, byte depth, StreamWriter sw)
    {
      bool supportGL = Convert.ToBoolean(pfd.dwFlags & PFD_SUPPORT_OPENGL);
      bool drawToWindow = Convert.ToBoolean(pfd.dwFlags & PFD_DRAW_TO_WINDOW);
      bool doubleBuf = Convert.ToBoolean(pfd.dwFlags & PFD_DOUBLEBUFFER);
      bool pfDoGenericFormat = false;
      if ((pfd.dwFlags & PFD_GENERIC_FORMAT) == PFD_GENERIC_FORMAT) pfDoGenericFormat = true;
      bool pfDoGenericAccelerated = false;
      if ((pfd.dwFlags & PFD_GENERIC_ACCELERATED) == PFD_GENERIC_ACCELERATED) pfDoGenericAccelerated = true;

      if (sw != null)
      {
        sw.WriteLine($@"| {supportGL,2} |{pfd.ColorBits,7} |{pfDoGenericFormat,7} |{pfDoGenericAccelerated,7} |{pfd.DepthBits,7} |{drawToWindow,7} |{doubleBuf,7} |{pfd.StencilBits,7} |{pfd.AlphaBits,7} |{pfd.RedBits,7} |{pfd.RedShift,7} |{pfd.GreenBits,7} |{pfd.GreenShift,7} |{pfd.BlueBits,7} |{pfd.BlueShift,7} |{pfd.AlphaShift,7} |{pfd.AccumBits,7} |{pfd.AccumRedBits,7} |{pfd.AccumGreenBits,7} |{pfd.AccumBlueBits,7} |{pfd.AccumAlphaBits,7} |{pfd.AuxBuffers,7} |{pfd.LayerType,7} |{pfd.Reserved,7} |{pfd.dwLayerMask,7} |{pfd.dwVisibleMask,7} |{pfd.dwDamageMask,7} |");
      }

      // A PixelType of 0 is PFD_TYPE_RGBA, so colour-index formats are rejected.
      if (pfd.PixelType != 0) return 0;
      if (color != pfd.ColorBits) return 0;  
      // The format must draw to a window with OpenGL, have more than 8 depth bits and have a
      // nonzero stencil buffer.
      if ((!supportGL) || (!drawToWindow) || (!(pfd.DepthBits > 8)) || (pfd.StencilBits == 0)) return 0;
      if (depth != pfd.DepthBits) return 0;

      // When the software driver is selected, only generic formats pass; otherwise generic formats
      // are rejected.
      if (!LoadSettings.UseSoftwaredriver)
      {
        if (pfDoGenericFormat) return 0;
      }
      if (LoadSettings.UseSoftwaredriver)
      {
        if (!pfDoGenericFormat) return 0;
      }

      if (!doubleBuf) return 0;
      return 1;
    }

    private int SetSoftwareRenderer(int hdc, byte color, byte depth)
    {
      int ppfd = 0;
      PixelFormatDescriptor pfd = new PixelFormatDescriptor();
      // DescribePixelFormat returns the highest format index, and indices start at 1.
      int pfs = Windows.DescribePixelFormat(hdc,1, pfd.Size, pfd); //get to know how many pixelformat are suppoerted by the hardware
      int weight = 0;
      //    write possible pixel format to file
      FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);   
      String filnaam = Path.Combine(fi.DirectoryName, "pixelFormat.txt");
      StreamWriter stwr = null;
      // The table is written only when the file does not yet exist. A write-protected folder just
      // leaves the writer null.
      if (!File.Exists(filnaam))
      {
        try { stwr = new StreamWriter(filnaam); } catch (UnauthorizedAccessException) { }
      }
      if (stwr != null)
      {
        stwr.WriteLine($@"  ");
        stwr.WriteLine($@"+------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+");
        stwr.WriteLine($@"|  GL  |  Color | GenSo  | GenAc  | Depth  | drwWind| dblBuff| Stenc  | Alpha  | RedBts | RedShft|  GnBts | GnShft |BlueBts |BlueShft| AlpShft| AcmBts |AcmRBts |AcmGBts | AcmBBts|AcmABts |AuxBuff | Layer  | Resrvd |dwLyMsk |dwVisMsk|dwDmgMsk|");
        stwr.WriteLine($@"+------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+--------+");
      }
      for (int pf = 1; pf <= pfs; pf++)
      {
        Windows.DescribePixelFormat(hdc, pf, pfd.Size, pfd); //get actual pixelformat
        int weight1 = PixelFormatWeight(pfd, color, depth, stwr); //calculate the weight of the pixelformat
        // Strict comparison keeps the first passing format. If nothing passes, 0 is returned.
        if (weight1 > weight)
        {
          weight = weight1;
          ppfd = pf;
        }
      }
      if (stwr != null) stwr.Close();
      return ppfd;
    }

    public Context (Control c, byte color, byte depth, byte stencil) {
      wnd = (int)c.Handle;

      // The OpenGL library is loaded only while gl.Handle is still zero.
      if (gl.Handle == 0) gl.Handle = Windows.LoadLibrary("OpenGL32.DLL");
      hdc = Windows.GetDC(wnd);

      PixelFormatDescriptor pfd = new PixelFormatDescriptor();
      pfd.ColorBits = color;  
      pfd.DepthBits = depth; 
      pfd.StencilBits = stencil; 

      int ppfd;
      ppfd = Windows.ChoosePixelFormat(hdc, pfd);
      // On failure the context stays without an RC, and MakeCurrent is never called.
      if (ppfd == 0)
      {
    MessageBox.Show("ERROR GL00020: Serious OpenGL issue, Contact technical support and please quote the error number");
        return;
      }
     
      // A passing 32-bit, 24-depth format is tried first. If none passes, a 16-depth one is tried.
      // If both scans return 0, ChoosePixelFormat's pick is kept, and only that pick reflects the
      // stencil argument.
      int ppfdSW = SetSoftwareRenderer(hdc, 32, 24);
      if (ppfdSW==0) ppfdSW = SetSoftwareRenderer(hdc, 32, 16);
      if (ppfdSW != 0) ppfd = ppfdSW;
      
      Windows.SetPixelFormat(hdc, ppfd, pfd);
      hrc = wgl.CreateContext(hdc);
      MakeCurrent();
    }

    /// <summary>
    /// Describes each format in turn into the same descriptor and keeps none of the results.
    /// </summary>
    private void PFList(int hdc) {
      PixelFormatDescriptor pfd = new PixelFormatDescriptor();
      int pfs = Windows.DescribePixelFormat(hdc, 1, pfd.Size, pfd);
      for (int i = 1; i<= pfs; i++) { 
        Windows.DescribePixelFormat (hdc, i, pfd.Size, pfd);
      }
    }
	}
}
