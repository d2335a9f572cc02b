/* Stand-in for the native UIPManager.dll of the translator engine (built as libUIPManager.so, which Mono loads for
 * "UIPManager.dll"). The engine it stands for reads and writes many CAD formats; this stand-in knows one plain mesh
 * format, ASCII STL, and answers the questions the code asks about a file from it. It holds no licensed
 * translation session, has no preview images, and cannot walk the managed model tree (the tree's interfaces do not
 * reach native code as COM interfaces under Mono), so the calls that need those report failure. */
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

/* Walking the managed tree needs its COM interfaces, which do not reach native code here. */
int SaveEsTreeToFile(void *DataExchange, void *RootTreeNode, uint16_t **OutputFilePath, int OutputFileFormat, int OutputFileVersion, UIP_Proxy_ExportOptions ExportOptions)
{
    (void)DataExchange;
    (void)RootTreeNode;
    (void)OutputFilePath;
    (void)OutputFileFormat;
    (void)OutputFileVersion;
    (void)ExportOptions;
    return UIP_ERR_UNSUPPORTED;
}

/* JT is not a format the stand-in writes. */
int SaveTesselationNodeAsJTFile(void *tessNode, uint16_t *fileUnits, uint16_t *OutputFilePath)
{
    (void)tessNode;
    (void)fileUnits;
    (void)OutputFilePath;
    return UIP_ERR_UNSUPPORTED;
}
