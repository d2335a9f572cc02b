// Stand-in for the translator engine's programs EnSuiteTranslation.exe and EnSuiteMeshTranslation.exe (the quick-view
// one, a copy of this program). They take the command line that AccessUIOpIntegrationTranslation.FormCmdLineArguments
// forms: the input file and the output path in quotes, then key:value options. Like the engine's translator DLLs here
// (DraveTia.CInteropMgr), they read one plain mesh format, ASCII STL, or a part file of the kernel.
// - Open (no "j:" option): the output path is the document folder. The model is built into it as the document's XML
//   files through the model tree's own code (DRARINIX.MelveTor), and the facets of each face set are kept in the
//   object folder under the name its detail document gives them, as STL; the application reads the folder back with
//   ReadAllObjects and ProcessStartUpObject. "e:" is the configuration (model) number.
// - Batch ("j:" names the output format): the output path is the output file; STL is the one format written.
// Standard output reports the progress as "Reading Processing Body ( i ) [ n ]" and "Reading Processing Face ( i ) [ n ]"
// lines. The exit code is the translation status: 0 done, -1 the input cannot be read, -2 the output cannot be
// written, -1000 nothing to translate.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using DRARINIX.MelveTor;
using DraveTia;
using UnifiedInterop;

namespace EnSuiteTranslation
{
    internal static class Program
    {
        private const int TRANSLATION_BAD_INPUT = -1;
        private const int TRANSLATION_BAD_OUTPUT = -2;

        private static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            if (args.Length < 2)
            {
                return TRANSLATION_BAD_INPUT;
            }
            string input = args[0];
            string output = args[1];
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 2; i < args.Length; i++)
            {
                int colon = args[i].IndexOf(':');
                if (colon > 0)
                {
                    options[args[i].Substring(0, colon)] = args[i].Substring(colon + 1);
                }
            }
            CInteropMgr engine = new CInteropMgr(new[] { "EnSuiteTranslation", "", "" });
            try
            {
                if (options.ContainsKey("j"))
                {
                    if (!output.EndsWith(".stl", StringComparison.OrdinalIgnoreCase))
                    {
                        return TRANSLATION_BAD_OUTPUT;
                    }
                    Console.WriteLine("Reading Processing Body ( 1 ) [ 1 ]");
                    return engine.ExportTo(input, "", new ConsoleProgress(), ref output, 0);
                }
                return Extract(engine, input, output, options);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return TRANSLATION_BAD_INPUT;
            }
        }

        private static int Extract(CInteropMgr engine, string input, string folder, Dictionary<string, string> options)
        {
            int modelNumber = -1;
            string value;
            if (options.TryGetValue("e", out value))
            {
                int.TryParse(value, out modelNumber);
            }
            engine.SetQuickViewAndModelNumberInfo(options.TryGetValue("q", out value) && value == "1", modelNumber);

            // The model tree names its document folder after the document path without its extension.
            MelveTor document = new MelveTor(folder.TrimEnd('/', '\\') + ".es3d");
            document.xmlmanager.LoadBasicXmls();
            IFileItemNode root = null;
            Console.WriteLine("Reading Processing Body ( 1 ) [ 1 ]");
            int status = engine.Open(input, modelNumber, "", new ConsoleProgress(), document, ref root);
            FileItemNode file = root as FileItemNode;
            if (status != 0 || file == null)
            {
                return status != 0 ? status : TRANSLATION_BAD_INPUT;
            }
            FileItemObject fileObject = (FileItemObject)file.OriginalDataObject;
            document.SetStartupObjectData(file.GetEsDataObject().GetObjectFolderName(), fileObject.OBJECTNAME);
            document.xmlmanager.SaveProject();

            EsDataObject variant = file.GetEsDataObject();
            foreach (object child in file.Nodes)
            {
                TesselationFaceSetNode faceSet = child as TesselationFaceSetNode;
                if (faceSet == null)
                {
                    continue;
                }
                XmlNode esData = null;
                ((TesselationItemObject)faceSet.OriginalDataObject).GetEsDataXMLNode(ref esData);
                string facets = Path.Combine(variant.GetFileItemObjectFolderPath(), variant.GetVariantFolderName(), variant.GetTesselationTag(ref esData));
                int written = engine.ExportESTreeToFile(faceSet, "", document, 0, 0, null, ref facets, 0);
                if (written != 0)
                {
                    return written;
                }
            }
            return 0;
        }
    }
}
