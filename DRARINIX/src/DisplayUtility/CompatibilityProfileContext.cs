using System;
using DRARINIX.OpenGL;
using OpenTK.Platform;
using OpenTK.Graphics;
using System.Windows.Forms;

namespace DRARINIX.DisplayUtility
{
    /// <summary>
    /// Portable OpenGL Context.
    /// This class provides functionality for working
    /// with OpenGL rendering contexts.
    /// </summary>
    public class CompatibilityProfileContext : OpenGL.Context, IOpenGLContext
    {
        /// <summary>
        /// Constructs a new OpenGLContext.
        /// </summary>
        public CompatibilityProfileContext(Control c, byte color, byte depth, byte stencil)
            : base(c,color,depth,stencil) // Call into base constructors first.
        {
        }
        #region IOpenGLContext
		/// <summary>
		/// The window argument is ignored. The context stays bound to the control it was created
		/// for.
		/// </summary>
		public void MakeCurrent(IWindowInfo window)
		{
			MakeCurrent();
		}
		/// <summary>
        /// Gets a System.Boolean that determines whether the OpenGL
        /// context is the current render target.
        /// </summary>
        public bool IsCurrent
        {
            // Always reports true, whether or not the context is actually current.
            get { return true; }
        }

        /// <summary>
        /// Gets a System.Boolean indicating whether this instance was disposed.
        /// </summary>
        public bool IsDisposed
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets a System.Boolean indicating whether
        /// v-sync is enabled.
        /// </summary>
        public bool VSync
        {
            get
            {
                return false;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Gets an interger representing the library
        /// specific swap interval
        /// </summary>
        public int SwapInterval
        {
            get { return 0; }
            set { }
        }
        public void Update(IWindowInfo window)
        {
        }
        /// <summary>
        /// Reports the default mode rather than the color, depth and stencil values passed to the
        /// constructor.
        /// </summary>
        public OpenTK.Graphics.GraphicsMode GraphicsMode
        {
            get { return OpenTK.Graphics.GraphicsMode.Default; }
        }

        public bool ErrorChecking
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        #endregion
        #region OpenGL Unit tests

        public void LoadAll()
        {
            
        }
        #endregion
    }
}
