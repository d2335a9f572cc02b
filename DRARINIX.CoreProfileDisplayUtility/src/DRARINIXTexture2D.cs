/*
 * Loads an image file into an OpenGL 2D texture at construction, with linear filtering, repeat
 * wrapping and generated mipmaps, and remembers the texture unit it was created for. Before
 * drawing, BindTexture activates that unit and binds the texture to it, and BindSampler points a
 * sampler uniform at the same unit.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DRARINIX.EnSuiteUIUtility;
using OpenTK.Graphics.OpenGL;
using PixelFormat = OpenTK.Graphics.OpenGL4.PixelFormat;

namespace DRARINIX.CoreProfileDisplayUtility
{

    public class DRARINIXTexture2D
    {

        private TextureUnit m_TextureUnit;
        private PixelFormat m_PixelFormat = PixelFormat.Rgba;
        private PixelType m_PixelType = PixelType.Float;
        private string mTextureImage;
        private int mTextureHandle;
        private Bitmap bitmap;
        private int mTexUnitLocation;

        public PixelFormat PixelFormat
        {
            get { return m_PixelFormat; }
            set { m_PixelFormat = value; }
        }

        public PixelType PixelType
        {
            get { return m_PixelType; }
            set { m_PixelType = value; }
        }

        public TextureUnit TextureUnit { get { return m_TextureUnit; } }

        public int TexUnitLocation {
            get { return mTexUnitLocation; }
            set { mTexUnitLocation = value; }
        }

        public DRARINIXTexture2D(string imagePath,TextureUnit nTextureUnit, 
                            TextureUsageType textureUsageType = TextureUsageType.TEXTURE_0)
        {
            mTextureImage = imagePath;
            mTextureHandle = GL.GenTexture();
            m_TextureUnit = nTextureUnit;
            mTexUnitLocation = TextureUnitHelper.GetTextureUnitLoc(textureUsageType);

            LoadTexture(nTextureUnit);
        }

        /// <summary>
        /// This method should be called prior to calling every draw call
        /// </summary>
        public void BindTexture()
        {
            // Global GL state: with the first-vertex convention, flat-qualified shader outputs
            // take their value from the first vertex of each primitive.
            GL.ProvokingVertex(ProvokingVertexMode.FirstVertexConvention);
            GL.ActiveTexture(m_TextureUnit);
            GL.BindTexture(TextureTarget.Texture2D, mTextureHandle);
        }

        /// <summary>
        /// Sets the sampler uniform to this texture's zero-based unit index, for example Texture3
        /// minus Texture0 gives 3; the program owning the uniform must be the one in use.
        /// </summary>
        public void BindSampler(int samplerUniformHandle)
        {
            /* We are binding to this texture's unit => 
                because its a 2D texture we need to bind to the proper unit */
            GL.Uniform1(samplerUniformHandle, (int)(m_TextureUnit - TextureUnit.Texture0));
        }

        private void LoadTexture(TextureUnit textureUnit)
        {
            // The bitmap is locked as 32-bit ARGB, which is stored in memory as B, G, R, A bytes
            // per pixel; that is why the upload below declares Bgra with unsigned bytes.
            bitmap = new Bitmap(mTextureImage);
            // Load image from bitmap to Texture
            var data = bitmap.LockBits(
                new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // Activating the unit first makes the bind below attach the texture to that unit.
            GL.ActiveTexture(m_TextureUnit);
            GL.BindTexture(TextureTarget.Texture2D, mTextureHandle);

            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Repeat);
            GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Repeat);

            // Uploads level 0 from Scan0; GL copies the pixels during this call, so the bits can
            // be unlocked right after.
            GL.TexImage2D(TextureTarget.Texture2D, 0, OpenTK.Graphics.OpenGL.PixelInternalFormat.Rgba,
                data.Width, data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            // Builds the mipmap chain from the level 0 image just uploaded, so it must follow
            // TexImage2D.
            GL.GenerateMipmap(GenerateMipmapTarget.Texture2D);
            bitmap.UnlockBits(data);
            // Unbinds so later GL calls on this unit do not modify this texture.
            GL.BindTexture(TextureTarget.Texture2D, 0);

        }
    }
}
