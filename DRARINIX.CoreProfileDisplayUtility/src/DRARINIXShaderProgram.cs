/*
 * Wraps one GL program object built from GLSL sources stored as embedded resources. A derived
 * class registers one resource per shader stage with AddShaderFromResources and the uniform names
 * it needs with AddShaderUniforms, then calls CreateAndLinkProgram. That call compiles each stage,
 * reattaches the stage objects, links and caches each uniform's location by name. ActivateProgram
 * and the SetShaderUniform overloads then rely on that cache, so a uniform never registered or not
 * found by the linker is reported as false rather than set. DeleteShaders frees the GL objects and
 * clears the compiled stages and cached locations, but keeps the registered resource and uniform
 * names.
 */
using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace DRARINIX.CoreProfileDisplayUtility
{
    public class DRARINIXShaderProgram : ICCEShader
    {
        public int m_iShaderProgramHandle;
        /// <summary>
        /// Holds one shader object per stage. LoadShader creates it on first use and recompiles
        /// into the same object afterwards, and AttachShaders attaches exactly these.
        /// </summary>
        private Dictionary<ShaderType, int> m_ShadersList = new Dictionary<ShaderType, int>();
        private Dictionary<string, int> m_UniformLocationList = new Dictionary<string, int>();
        
        private Dictionary<ShaderType, string> m_ShadersNameMap = new Dictionary<ShaderType, string>();
        private List<string> m_AttributeList = new List<string>();
        private List<string> m_UniformLocColl = new List<string>();
        private string m_sShaderName = "DRARINIX Shader";
        public string ShaderName
        {
            get
            {
                return m_sShaderName;
            }
            protected set
            {
                m_sShaderName = value;
            }
            
        }
        private bool m_bIsShaderCreated = true;
        public bool IsShaderCreated
        {
            get
            {
                return m_bIsShaderCreated;
            }
            private set
            {
                m_bIsShaderCreated = value;
            }
        }

        /// <summary>
        /// A handle below 1, or one that GL does not recognise as a program, is replaced by a fresh
        /// program, so passing 0 always creates one.
        /// </summary>
        public DRARINIXShaderProgram(int iShaderProgramHandle)
        {
            if (iShaderProgramHandle < 1 || !GL.IsProgram(iShaderProgramHandle))
                m_iShaderProgramHandle = GL.CreateProgram();
            else
                m_iShaderProgramHandle = iShaderProgramHandle;
        }

        /// <summary>
        /// Compiles every registered stage, continuing past a failing one. The result is true only
        /// when every stage compiled with an empty info log.
        /// </summary>
        private bool CompileShaderResources()
        {
            bool hasError = true;

            foreach (KeyValuePair<ShaderType, string> kv in m_ShadersNameMap)
            {
                ShaderType lShaderType = kv.Key;
                string lResourceName = kv.Value;
                Assembly assem = this.GetType().Assembly;
                if (false == LoadShaderFromResources(lResourceName, lShaderType, assem))
                {
                    hasError = false;
                }
            }
            return hasError;
        }

       

        private bool LoadShader(ShaderType shaderType, string shaderCode)
        {
            bool hasError = true;
            if (!m_ShadersList.ContainsKey(shaderType))
                m_ShadersList.Add(shaderType, GL.CreateShader(shaderType));

            int iShaderId = m_ShadersList[shaderType];
            GL.ShaderSource(iShaderId, shaderCode);
            GL.CompileShader(iShaderId);

            // Any non-empty info log counts as failure, so a compile that only produces warnings
            // also returns false here.
            if (!string.IsNullOrEmpty(GL.GetShaderInfoLog(iShaderId)))
            {
                hasError = false;
            }
            return hasError;
        }

        protected void AddShaderFromResources(string resourceName, ShaderType shaderType)
        {
            if (string.IsNullOrEmpty(resourceName))
                return;

            // Registering a stage again replaces its earlier resource name, so each stage keeps
            // one source.
            if (m_ShadersNameMap.ContainsKey(shaderType))
                m_ShadersNameMap.Remove(shaderType);

            m_ShadersNameMap.Add(shaderType, resourceName);
        }

        private bool LoadShaderFromResources(string resourceName, ShaderType shaderType, Assembly assem)
        {
            // The parameter is overwritten with the assembly of the runtime type, so resources are
            // looked up in the derived class's assembly.
            assem = this.GetType().Assembly;
            // A '#version 330' line is prepended, so the resource text must carry no #version
            // directive of its own, since GLSL requires the directive to come first.
            string stmp = "#version 330" + "\n" + GetFromResources(resourceName, assem);
            return LoadShader(shaderType,stmp);
        }
        
        protected void AddShaderAttributes(string shaderAttributes)
        {
            m_AttributeList.Add(shaderAttributes);
        }

        protected void AddShaderUniforms(string shaderUniforms)
        {
            if (!m_UniformLocColl.Contains(shaderUniforms))
                m_UniformLocColl.Add(shaderUniforms);
        }

        private string GetFromResources(string resourceName, Assembly assem)
        {
            // A missing resource yields a null stream. The StreamReader constructor then throws,
            // and the catch rethrows with the resource name in the message.
            using (Stream resourceStream = assem.GetManifestResourceStream(resourceName))
            {
                try
                {
                    using (var reader = new StreamReader(resourceStream))
                    {
                        return reader.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving from Resources. Tried '" + resourceName + "'\r\n" + ex.ToString());
                }
            }
        }

        #region Link & Attach Shader programs and resources
        /// <summary>
        /// Returns false when the program fails to link, which a stage that failed to compile also
        /// causes, or when an exception is thrown along the way.
        /// </summary>
        public bool CreateAndLinkProgram()
        {
            try
            {

                // Recreates the program when its handle is no longer valid, so the object can be
                // linked again from the same registered resources.
                if (m_iShaderProgramHandle < 1 || !GL.IsProgram(m_iShaderProgramHandle))
                    m_iShaderProgramHandle = GL.CreateProgram();
                
                //add vertex and fragment shader
                CompileShaderResources();
                
                AttachShaders();
               
                try
                {
                    
                    // Exceptions from linking are swallowed; the link status read below decides
                    // the result.
                    GL.LinkProgram(m_iShaderProgramHandle);
                    
                }
                catch (Exception)
                {
                }
                string programInfoLog = GL.GetProgramInfoLog(m_iShaderProgramHandle);
                GL.GetProgram(m_iShaderProgramHandle, GetProgramParameterName.LinkStatus, out int iLinkStatus);
                if (iLinkStatus == 0)
                    return false;
                foreach (string sKey in m_UniformLocColl)
                {
                    // Only names not yet cached are queried, so a location cached from an earlier
                    // link is kept. A name the linker dropped or never saw is stored as -1.
                    if (!m_UniformLocationList.ContainsKey(sKey))
                    {
                        int iUnifLoc = GL.GetUniformLocation(m_iShaderProgramHandle, sKey);
                        m_UniformLocationList[sKey] = iUnifLoc;
                    }
                }
            }
            catch (Exception)
            {                
                return false;
            }
            return true;
        }

        private void AttachShaders()
        {
            int iAttachedObjects;
            int[] aShaderId = new int[10];
            // Up to 10 attached shaders are read back and detached, so relinking never attaches
            // the same stage twice or keeps a stale one.
            GL.GetAttachedShaders(m_iShaderProgramHandle, 10, out iAttachedObjects, aShaderId);
            //Detatch all first
            for (int iId = 0; iId < iAttachedObjects; iId++)
            {
                GL.DetachShader(m_iShaderProgramHandle, aShaderId[iId]);
            }

            //Attach known ids
            foreach (KeyValuePair<ShaderType, int> entry in this.m_ShadersList)
            {
                GL.AttachShader(m_iShaderProgramHandle, entry.Value);
            }
        }
        #endregion
        
        public bool ActivateShader()
        {
            return ActivateProgram();
        }

        public virtual bool ActivateProgram()
        {
            //check if shader valid
            if (this.m_iShaderProgramHandle < 1 || !GL.IsProgram(this.m_iShaderProgramHandle))
                return false;

            GL.UseProgram(this.m_iShaderProgramHandle);
            return true;
        }

        public int GetUniformLocHandle(string unfiromKey)
        {
            if (this.m_UniformLocationList.ContainsKey(unfiromKey))
                return this.m_UniformLocationList[unfiromKey];
            
            return -1;
        }

        public int ProgramHandle
        {
            get { return m_iShaderProgramHandle; }
        }

        public bool SetShaderUniformMatrix(string sParamName, Matrix4 matrix)
        {
            // This setter makes the program current itself. The other setters write to whatever
            // program is current, so ActivateProgram must be called before them.
            ActivateProgram();
            int iMatrParamLocHandle = this.GetUniformLocHandle(sParamName);
            // The test rejects only -1, so a uniform the linker places at location 0 is still set.
            if (iMatrParamLocHandle < 0)
                return false;
            GL.UniformMatrix4(iMatrParamLocHandle, false, ref matrix);
            return true;
        }

        public bool SetShaderUniform(string sParamName, Vector3 dataColl)
        {
            int iDataParamLocHandle = this.GetUniformLocHandle(sParamName);
            if (iDataParamLocHandle < 0)
                return false;

            GL.Uniform3(iDataParamLocHandle, dataColl.X, dataColl.Y, dataColl.Z);
            return true;
        }

        public bool SetShaderUniform(string sParamName, float dataColl)
        {
            int iDataParamLocHandle = this.GetUniformLocHandle(sParamName);
            if (iDataParamLocHandle < 0)
                return false;

            GL.Uniform1(iDataParamLocHandle, dataColl);
            return true;
        }

        public bool SetShaderUniform(string sParamName, Vector4 dataColl)
        {
            int iDataParamLocHandle = this.GetUniformLocHandle(sParamName);
            if (iDataParamLocHandle < 0)
                return false;
            GL.Uniform4(iDataParamLocHandle, dataColl.X, dataColl.Y, dataColl.Z, dataColl.W);
            return true;
        }

        #region dispose
        public virtual void DeleteShaders()
        {
            if(GL.IsProgram(m_iShaderProgramHandle))
                GL.DeleteProgram(m_iShaderProgramHandle);
            foreach (KeyValuePair<ShaderType, int> kv in m_ShadersList)
            {
                GL.DeleteShader(kv.Value);   
            }
            // Clearing the cached locations makes every registered uniform be queried again on the
            // next link.
            this.m_UniformLocationList.Clear();
            this.m_ShadersList.Clear();
            this.m_AttributeList.Clear();

        }

        #endregion
    }
}
