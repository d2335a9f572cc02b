namespace DRARINIX.DisplayComponent.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("DRARINIX.DisplayComponent.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Delete
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Delete_border
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_border", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Enter
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Enter", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Exit
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("Exit", resourceCulture);
            }
        }
    }
}
