/* Stand-in for the native UIPManager.dll of the translator engine (built as libUIPManager.so, which Mono loads for
 * "UIPManager.dll"). The engine it stands for reads and writes many CAD formats; this stand-in knows one plain mesh
 * format, ASCII STL, and answers the questions the code asks about a file from it; it saves the model tree as STL
 * through the managed stand-in (DraveTia). It holds no licensed translation session and has no preview images, so
 * the calls that need those report failure. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define UIP_OK 0
#define UIP_ERR_FILE -1         /* the file cannot be read */
#define UIP_ERR_FORMAT -2       /* the file is not in a format the stand-in reads */
#define UIP_ERR_UNSUPPORTED -3  /* the operation needs what the stand-in does not have */

/* UnifiedInterop.DOCUMENT_TYPE */
#define DOCUMENT_TYPE_UNKNOWN 0
#define DOCUMENT_TYPE_PART 1

/* Layout of UIOPAccessHelper.UIP_Proxy_ExportOptions, passed by value. */
typedef struct {
    int m_NX_ProcessMultiBodyAsAssembly, m_NX_AppendInputExtnToOuputFileName, m_NX_WritetInstanceProperties;
    int m_JT_ProcessMultiBodyAsAssembly, m_JT_FileStructure, m_JT_AppendInputExtnToOuputFileName;
    int m_PS_Attach_DatumData, m_IGES_SolidAs, m_IGES_Trim_Preference, m_IGES_FileStructure, m_STEP_FileStructure;
    int m_ExportFilters, m_OutputFileUnit, m_STL_ExportColorInBinaryFormat;
    double m_V5_CurveChordTolerence, m_V5_SurfacePlaneTolerance;
    int m_V5_IsTessDataToBeExported, m_V5_DisplayQuality;
    double m_SW_CurveChordTolerence, m_SW_SurfacePlaneTolerance;
    int m_SW_IsTessDataToBeExported, m_SW_DisplayQuality;
} UIP_Proxy_ExportOptions;

/* 1 when the file is ASCII STL: "solid" first, then facets with vertices; 0 when it is something else; -1 when it
 * cannot be read. */
static int IsAsciiStl(const char *path)
{
    FILE *f;
    char word[64];
    int facets = 0, vertices = 0;
    if (path == NULL || (f = fopen(path, "r")) == NULL)
        return -1;
    if (fscanf(f, "%63s", word) != 1 || strcasecmp(word, "solid") != 0) {
        fclose(f);
        return 0;
    }
    while (fscanf(f, "%63s", word) == 1) {
        if (strcasecmp(word, "facet") == 0)
            facets++;
        else if (strcasecmp(word, "vertex") == 0)
            vertices++;
    }
    fclose(f);
    return facets > 0 && vertices == 3 * facets;
}

static int Check(const char *path)
{
    int stl = IsAsciiStl(path);
    return stl < 0 ? UIP_ERR_FILE : stl == 0 ? UIP_ERR_FORMAT : UIP_OK;
}

/* The licensed translation session cannot be had here: refused. */
int InitializeSession(void *LicSettingFnPtr)
{
    (void)LicSettingFnPtr;
    return UIP_ERR_UNSUPPORTED;
}

/* The stand-in reads no kernel files itself; there is nothing to register. */
int RegisterKernel(void *SchemaFolderPath, void *PsKernelPSKernelName)
{
    (void)SchemaFolderPath;
    (void)PsKernelPSKernelName;
    return UIP_OK;
}

/* An STL file has no configurations: none are handed back. */
int GetConfigurations(const char *InputFilePath, int *NoofConfiguration, char ***ConfigurationList, int *ActiveConfiguration, int *VariantType)
{
    *NoofConfiguration = 0;
    *ConfigurationList = NULL;
    *ActiveConfiguration = -1;
    *VariantType = 0;
    return Check(InputFilePath);
}

/* An STL file holds one part. */
int GetDocumentType(const char *filename, int *Doctype)
{
    int status = Check(filename);
    *Doctype = status == UIP_OK ? DOCUMENT_TYPE_PART : DOCUMENT_TYPE_UNKNOWN;
    return status;
}

/* An STL file is one unique file. */
int GetUniqueFileCount(const char *InputFilePath_in, int ProcessHiddenComponents_in, int ConfigurationIndex_in, int *NoofUniqueFiles_out)
{
    int status = Check(InputFilePath_in);
    (void)ProcessHiddenComponents_in;
    (void)ConfigurationIndex_in;
    *NoofUniqueFiles_out = status == UIP_OK ? 1 : 0;
    return status;
}

/* STL files carry no preview image: the output path is left as it is. */
int GetPreviewImagePath(const char *InputFilePath, uint16_t **OutputFilePath)
{
    int status = Check(InputFilePath);
    (void)OutputFilePath;
    return status == UIP_OK ? UIP_ERR_UNSUPPORTED : status;
}

/* Mono's embedding API, exported by the Mono runtime that loads this library. */
extern void *mono_domain_get(void);
extern void *mono_assembly_name_new(const char *name);
extern void *mono_assembly_loaded(void *assemblyName);
extern void *mono_assembly_get_image(void *assembly);
extern void *mono_class_from_name(void *image, const char *nameSpace, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int paramCount);
extern void *mono_object_new(void *domain, void *klass);
extern void *mono_string_from_utf16(uint16_t *text);
extern void *mono_string_new(void *domain, const char *text);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
extern void *mono_object_unbox(void *obj);

#define STL_BINARY 10  /* UIOPAccessHelper.SupportedOutputFileFormat.E_FF_STLB */
#define STL_TEXT 11    /* E_FF_STLT */

/* Writes the tree as STL through the managed part of the stand-in, DraveTia.CInteropMgr.ExportESTreeToFile. Mono
 * hands these managed objects to native code as the address of their fields, just past the object's header of two
 * pointers, so the objects themselves are found there and passed back through Mono's embedding API. */
int SaveEsTreeToFile(void *DataExchange, void *RootTreeNode, uint16_t **OutputFilePath, int OutputFileFormat, int OutputFileVersion, UIP_Proxy_ExportOptions ExportOptions)
{
    void *domain, *assembly, *klass, *ctor, *export, *manager, *exc = NULL, *result, *dataExchange, *root, *output;
    void *ctorArgs[1] = { NULL };
    int format = OutputFileFormat, outputType = 0;
    void *args[8];
    (void)OutputFileVersion;
    (void)ExportOptions;
    if ((OutputFileFormat != STL_TEXT && OutputFileFormat != STL_BINARY) || RootTreeNode == NULL || OutputFilePath == NULL || *OutputFilePath == NULL)
        return UIP_ERR_UNSUPPORTED;
    domain = mono_domain_get();
    assembly = mono_assembly_loaded(mono_assembly_name_new("DraveTia"));
    if (domain == NULL || assembly == NULL)
        return UIP_ERR_UNSUPPORTED;
    klass = mono_class_from_name(mono_assembly_get_image(assembly), "DraveTia", "CInteropMgr");
    ctor = klass == NULL ? NULL : mono_class_get_method_from_name(klass, ".ctor", 1);
    export = klass == NULL ? NULL : mono_class_get_method_from_name(klass, "ExportESTreeToFile", 8);
    if (ctor == NULL || export == NULL)
        return UIP_ERR_UNSUPPORTED;
    manager = mono_object_new(domain, klass);
    mono_runtime_invoke(ctor, manager, ctorArgs, &exc);
    if (exc != NULL)
        return UIP_ERR_UNSUPPORTED;
    root = (char *)RootTreeNode - 2 * sizeof(void *);
    dataExchange = DataExchange == NULL ? NULL : (char *)DataExchange - 2 * sizeof(void *);
    output = mono_string_from_utf16(*OutputFilePath);
    args[0] = root;
    args[1] = mono_string_new(domain, "");
    args[2] = dataExchange;
    args[3] = &format;
    args[4] = &OutputFileVersion;
    args[5] = NULL;
    args[6] = &output;
    args[7] = &outputType;
    result = mono_runtime_invoke(export, manager, args, &exc);
    return exc != NULL || result == NULL ? UIP_ERR_UNSUPPORTED : *(int *)mono_object_unbox(result);
}

/* JT is not a format the stand-in writes. */
int SaveTesselationNodeAsJTFile(void *tessNode, uint16_t *fileUnits, uint16_t *OutputFilePath)
{
    (void)tessNode;
    (void)fileUnits;
    (void)OutputFilePath;
    return UIP_ERR_UNSUPPORTED;
}
