using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Material templates per CAD file type, read from Materials.xml beside the program:
    /// &lt;Materials&gt;&lt;Template Name="..." FileTypes="type;type"&gt;&lt;Material Name="..." Type="..."&gt;
    /// &lt;Property Name="Density" Value="..."/&gt;&lt;/Material&gt;&lt;/Template&gt;&lt;/Materials&gt;.
    /// Without that file no material is known.
    /// </summary>
    public static class MaterialsUtility
    {
        private static XmlDocument s_materials;

        private static XmlDocument Materials
        {
            get
            {
                if (s_materials == null)
                {
                    s_materials = new XmlDocument();
                    string path = Path.Combine(Application.StartupPath, "Materials.xml");
                    if (File.Exists(path))
                        s_materials.Load(path);
                }
                return s_materials;
            }
        }

        /// <summary>
        /// Names of the material templates that apply to a CAD file type.
        /// </summary>
        public static List<string> GetMaterialTemplates(string fileType)
        {
            List<string> templates = new List<string>();
            XmlNodeList nodes = Materials.SelectNodes("/Materials/Template");
            if (nodes == null)
                return templates;
            foreach (XmlElement template in nodes)
            {
                foreach (string type in template.GetAttribute("FileTypes").Split(';'))
                {
                    if (string.Compare(type.Trim(), fileType, true) == 0)
                    {
                        templates.Add(template.GetAttribute("Name"));
                        break;
                    }
                }
            }
            return templates;
        }

        /// <summary>
        /// Material name to material type, for one template; names are compared without case.
        /// </summary>
        public static Hashtable ObtainMaterialTypes(string templateName)
        {
            Hashtable types = CollectionsUtil.CreateCaseInsensitiveHashtable();
            XmlNodeList nodes = Materials.SelectNodes("/Materials/Template[@Name='" + templateName.Replace("'", "") + "']/Material");
            if (nodes == null)
                return types;
            foreach (XmlElement material in nodes)
                types[material.GetAttribute("Name")] = material.GetAttribute("Type");
            return types;
        }

        /// <summary>
        /// A property of a material of any template, or null.
        /// </summary>
        public static string ObtainMaterialProperty(string materialName, string propertyName)
        {
            XmlNodeList nodes = Materials.SelectNodes("/Materials/Template/Material");
            if (nodes == null)
                return null;
            foreach (XmlElement material in nodes)
            {
                if (string.Compare(material.GetAttribute("Name"), materialName, true) != 0)
                    continue;
                foreach (XmlElement property in material.SelectNodes("Property"))
                {
                    if (property.GetAttribute("Name") == propertyName)
                        return property.GetAttribute("Value");
                }
            }
            return null;
        }
    }
}
