/* Stand-in for Windows Installer: the msi.dll functions the code calls (built as libmsi.so, which Mono loads for
 * "msi.dll") and, built with -DMSIEXEC, msiexec.exe for "msiexec /x <product code or package> /quiet".
 *
 * A package (.msi) or patch (.msp) is a zip archive (stored or deflated entries). Its entry Property.idt holds
 * "Name<TAB>Value" lines, ProductCode among them: the product a package installs or a patch applies to. Every other
 * entry is a file, installed at its path under TARGETDIR (a patch: under the folder its product was installed in).
 * Installed products are recorded in $XDG_DATA_HOME/msi (default ~/.local/share/msi), one file per product code:
 * "TARGETDIR <folder>", "PACKAGE <path>", then "FILE <path>" for each file installed; removing a product deletes
 * its files, the folders they leave empty and the record. Progress and errors go to the handler that
 * MsiSetExternalUI registers, as Windows Installer's messages do. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include <zlib.h>

#define ERROR_SUCCESS 0
#define ERROR_INSTALL_FAILURE 1603
#define ERROR_UNKNOWN_PRODUCT 1605
#define ERROR_INSTALL_PACKAGE_OPEN_FAILED 1619
#define ERROR_INSTALL_PACKAGE_INVALID 1620
#define ERROR_PATCH_TARGET_NOT_FOUND 1642

#define INSTALLMESSAGE_ERROR 0x01000000
#define INSTALLMESSAGE_ACTIONSTART 0x08000000
#define INSTALLMESSAGE_ACTIONDATA 0x09000000
#define INSTALLMESSAGE_PROGRESS 0x0A000000
#define INSTALLMESSAGE_INITIALIZE 0x0C000000
#define INSTALLMESSAGE_TERMINATE 0x0D000000

typedef int (*INSTALLUI_HANDLER)(void *context, unsigned int messageType, const char *message);

static INSTALLUI_HANDLER ui_handler;
static unsigned int ui_filter;
static void *ui_context;
static int ui_level = 1;
static uintptr_t next_handle = 1;

typedef struct { char *name; unsigned char *data; size_t size; } Entry;
typedef struct { Entry *entries; int count; char product[128]; } Package;

/* Sends a message to the external handler when its filter takes that message type. */
static void Message(unsigned int type, const char *text)
{
    if (ui_handler != NULL && (ui_filter & (1u << (type >> 24))))
        ui_handler(ui_context, type, text);
}

static unsigned int Error(unsigned int code, const char *what, const char *path)
{
    char text[4200];
    snprintf(text, sizeof text, "Error %u. %s: %s", code, what, path);
    Message(INSTALLMESSAGE_ERROR, text);
    return code;
}

static unsigned int U16(const unsigned char *p) { return p[0] | p[1] << 8; }
static unsigned int U32(const unsigned char *p) { return U16(p) | U16(p + 2) << 16; }

static void FreePackage(Package *pkg)
{
    for (int i = 0; i < pkg->count; i++) {
        free(pkg->entries[i].name);
        free(pkg->entries[i].data);
    }
    free(pkg->entries);
}

/* Reads the zip archive at path into memory: 0, or the error code. */
static unsigned int ReadPackage(const char *path, Package *pkg)
{
    memset(pkg, 0, sizeof *pkg);
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (f == NULL)
        return ERROR_INSTALL_PACKAGE_OPEN_FAILED;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    unsigned char *zip = malloc(size > 0 ? size : 1);
    fseek(f, 0, SEEK_SET);
    size_t got = fread(zip, 1, size, f);
    fclose(f);
    long end = size - 22;
    while (end >= 0 && U32(zip + end) != 0x06054b50)
        end--;
    if (got != (size_t)size || end < 0) {
        free(zip);
        return ERROR_INSTALL_PACKAGE_INVALID;
    }
    int count = U16(zip + end + 10);
    long at = U32(zip + end + 16);
    pkg->entries = calloc(count + 1, sizeof(Entry));
    for (int i = 0; i < count; i++) {
        if (at + 46 > size || U32(zip + at) != 0x02014b50)
            break;
        unsigned int method = U16(zip + at + 10), packed = U32(zip + at + 20), length = U32(zip + at + 24);
        unsigned int nameLength = U16(zip + at + 28), local = U32(zip + at + 42);
        Entry *e = &pkg->entries[pkg->count++];
        e->name = strndup((char *)zip + at + 46, nameLength);
        e->size = length;
        e->data = malloc(length + 1);
        unsigned char *src = zip + local + 30 + U16(zip + local + 26) + U16(zip + local + 28);
        at += 46 + nameLength + U16(zip + at + 30) + U16(zip + at + 32);
        if (method == 0) {
            memcpy(e->data, src, length);
        } else {
            z_stream z;
            memset(&z, 0, sizeof z);
            inflateInit2(&z, -MAX_WBITS);
            z.next_in = src;
            z.avail_in = packed;
            z.next_out = e->data;
            z.avail_out = length;
            int r = inflate(&z, Z_FINISH);
            inflateEnd(&z);
            if (method != 8 || r != Z_STREAM_END) {
                free(zip);
                FreePackage(pkg);
                return ERROR_INSTALL_PACKAGE_INVALID;
            }
        }
        e->data[length] = 0;
        if (strcmp(e->name, "Property.idt") == 0) {
            char *line = strstr((char *)e->data, "ProductCode\t");
            if (line != NULL)
                sscanf(line + 12, "%127s", pkg->product);
        }
    }
    free(zip);
    if (pkg->product[0] == 0) {
        FreePackage(pkg);
        return ERROR_INSTALL_PACKAGE_INVALID;
    }
    return ERROR_SUCCESS;
}

/* The value of property name in a command line such as NAME=value NAME="a value", or NULL. */
static char *Property(const char *commandLine, const char *name)
{
    size_t n = strlen(name);
    for (const char *p = commandLine; p && *p; p++) {
        if ((p == commandLine || p[-1] == ' ' || p[-1] == '"') && strncmp(p, name, n) == 0 && p[n] == '=') {
            const char *v = p + n + 1;
            if (*v == '"')
                return strndup(v + 1, strcspn(v + 1, "\""));
            return strndup(v, strcspn(v, " "));
        }
    }
    return NULL;
}

static void RecordPath(char *out, size_t size, const char *product)
{
    const char *data = getenv("XDG_DATA_HOME");
    if (data != NULL && *data)
        snprintf(out, size, "%s/msi/%s", data, product);
    else
        snprintf(out, size, "%s/.local/share/msi/%s", getenv("HOME") ? getenv("HOME") : ".", product);
}

static void MakeFolders(char *path)
{
    for (char *p = strchr(path + 1, '/'); p != NULL; p = strchr(p + 1, '/')) {
        *p = 0;
        mkdir(path, 0755);
        *p = '/';
    }
}

/* The text of a product's record, or NULL when the product is not installed. */
static char *ReadRecord(const char *product)
{
    char path[4096];
    RecordPath(path, sizeof path, product);
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    char *text = calloc(size + 1, 1);
    fseek(f, 0, SEEK_SET);
    size_t got = fread(text, 1, size, f);
    text[got] = 0;
    fclose(f);
    return text;
}

/* The value of the first "key value" line of a record. */
static char *RecordValue(const char *record, const char *key)
{
    size_t n = strlen(key);
    for (const char *line = record; line && *line; line = strchr(line, '\n') ? strchr(line, '\n') + 1 : NULL)
        if (strncmp(line, key, n) == 0 && line[n] == ' ')
            return strndup(line + n + 1, strcspn(line + n + 1, "\n"));
    return NULL;
}

/* Writes the package's files under folder and records them for its product, with the lines of an earlier record
 * (whose files stay installed). */
static unsigned int InstallFiles(Package *pkg, const char *folder, const char *package, const char *oldRecord)
{
    char path[4096], text[4200];
    snprintf(text, sizeof text, "1: 0 2: %d 3: 0 4: 1", pkg->count);
    Message(INSTALLMESSAGE_PROGRESS, text);
    time_t now = time(NULL);
    strftime(text, sizeof text, "Action %H:%M:%S: InstallFiles. Copying new files", localtime(&now));
    Message(INSTALLMESSAGE_ACTIONSTART, text);
    RecordPath(path, sizeof path, pkg->product);
    MakeFolders(path);
    FILE *record = fopen(path, "w");
    if (record == NULL)
        return Error(ERROR_INSTALL_FAILURE, "Cannot write the product record", path);
    fprintf(record, "TARGETDIR %s\nPACKAGE %s\n", folder, package);
    unsigned int result = ERROR_SUCCESS;
    for (int i = 0; i < pkg->count && result == ERROR_SUCCESS; i++) {
        Entry *e = &pkg->entries[i];
        size_t n = strlen(e->name);
        if (strcmp(e->name, "Property.idt") == 0 || n == 0 || e->name[n - 1] == '/' || strstr(e->name, ".."))
            continue;
        snprintf(path, sizeof path, "%s/%s", folder, e->name);
        MakeFolders(path);
        FILE *f = fopen(path, "wb");
        if (f == NULL || fwrite(e->data, 1, e->size, f) != e->size)
            result = Error(ERROR_INSTALL_FAILURE, strerror(errno), path);
        if (f != NULL)
            fclose(f);
        chmod(path, 0755);
        fprintf(record, "FILE %s\n", path);
        snprintf(text, sizeof text, "File: %s,  Directory: %s,  Size: %zu", e->name, folder, e->size);
        Message(INSTALLMESSAGE_ACTIONDATA, text);
        Message(INSTALLMESSAGE_PROGRESS, "1: 2 2: 1");
    }
    for (const char *line = oldRecord; line && *line; line = strchr(line, '\n') ? strchr(line, '\n') + 1 : NULL) {
        int n = (int)strcspn(line, "\n");
        snprintf(path, sizeof path, "%.*s", n, line);
        if (strncmp(path, "FILE ", 5) == 0 || strncmp(path, "PATCH ", 6) == 0)
            fprintf(record, "%s\n", path);
    }
    fclose(record);
    return result;
}

/* Removes an installed product: its files, the folders they leave empty, its record. */
static unsigned int RemoveProduct(const char *product)
{
    char *record = ReadRecord(product);
    if (record == NULL)
        return ERROR_UNKNOWN_PRODUCT;
    char path[4096];
    for (const char *line = record; *line; line = strchr(line, '\n') ? strchr(line, '\n') + 1 : "") {
        if (strncmp(line, "FILE ", 5) != 0)
            continue;
        snprintf(path, sizeof path, "%.*s", (int)strcspn(line + 5, "\n"), line + 5);
        unlink(path);
        for (char *slash = strrchr(path, '/'); slash != NULL && slash != path; slash = strrchr(path, '/')) {
            *slash = 0;
            if (rmdir(path) != 0)
                break;
        }
    }
    free(record);
    RecordPath(path, sizeof path, product);
    unlink(path);
    return ERROR_SUCCESS;
}

int MsiSetInternalUI(int uiLevel, void *window)
{
    int previous = ui_level;
    if (uiLevel != 0)
        ui_level = uiLevel;
    return previous;
}

INSTALLUI_HANDLER MsiSetExternalUI(INSTALLUI_HANDLER handler, unsigned int messageFilter, void *context)
{
    INSTALLUI_HANDLER previous = ui_handler;
    ui_handler = handler;
    ui_filter = messageFilter;
    ui_context = context;
    return previous;
}

/* Installs the package into TARGETDIR, or removes its product when the command line says REMOVE=ALL. */
unsigned int MsiInstallProduct(const char *packagePath, const char *commandLine)
{
    Package pkg;
    unsigned int result = ReadPackage(packagePath, &pkg);
    if (result != ERROR_SUCCESS)
        return Error(result, "This installation package could not be opened", packagePath ? packagePath : "");
    Message(INSTALLMESSAGE_INITIALIZE, NULL);
    char *remove = Property(commandLine, "REMOVE");
    char *folder = Property(commandLine, "TARGETDIR");
    if (remove != NULL && strcmp(remove, "ALL") == 0) {
        result = RemoveProduct(pkg.product);
    } else if (folder == NULL || *folder == 0) {
        result = Error(ERROR_INSTALL_FAILURE, "TARGETDIR is not given", packagePath);
    } else {
        char *old = ReadRecord(pkg.product);
        result = InstallFiles(&pkg, folder, packagePath, old);
        free(old);
    }
    Message(INSTALLMESSAGE_TERMINATE, NULL);
    free(remove);
    free(folder);
    FreePackage(&pkg);
    return result;
}

/* Applies the patch to the installed product it names: its files go into the product's folder. */
unsigned int MsiApplyPatch(const char *patchPath, const char *installPackage, int installType, const char *commandLine)
{
    Package pkg;
    unsigned int result = ReadPackage(patchPath, &pkg);
    if (result != ERROR_SUCCESS)
        return Error(result, "This patch package could not be opened", patchPath ? patchPath : "");
    char *record = ReadRecord(pkg.product);
    char *folder = RecordValue(record, "TARGETDIR"), *package = RecordValue(record, "PACKAGE");
    char patchLine[4200];
    snprintf(patchLine, sizeof patchLine, "PATCH %s\n", patchPath);
    if (record == NULL) {
        result = Error(ERROR_PATCH_TARGET_NOT_FOUND, "The product this patch applies to is not installed", pkg.product);
    } else {
        Message(INSTALLMESSAGE_INITIALIZE, NULL);
        record = realloc(record, strlen(record) + strlen(patchLine) + 1);
        strcat(record, patchLine);
        result = InstallFiles(&pkg, folder, package, record);
        Message(INSTALLMESSAGE_TERMINATE, NULL);
    }
    free(record);
    free(folder);
    free(package);
    FreePackage(&pkg);
    return result;
}

unsigned int MsiOpenProduct(const char *product, uintptr_t *handle)
{
    char *record = product ? ReadRecord(product) : NULL;
    if (record == NULL)
        return ERROR_UNKNOWN_PRODUCT;
    free(record);
    *handle = next_handle++;
    return ERROR_SUCCESS;
}

unsigned int MsiCloseHandle(uintptr_t handle)
{
    return ERROR_SUCCESS;
}

#ifdef MSIEXEC
/* msiexec /x <product code or package path> [/quiet | /qn] [/norestart]: removes the product. */
int main(int argc, char **argv)
{
    for (int i = 1; i + 1 < argc; i++) {
        if (strcasecmp(argv[i], "/x") != 0)
            continue;
        if (argv[i + 1][0] == '{')
            return (int)RemoveProduct(argv[i + 1]);
        return (int)MsiInstallProduct(argv[i + 1], "REMOVE=ALL");
    }
    fprintf(stderr, "usage: msiexec /x <product code or package> [/quiet]\n");
    return 1639;
}
#endif
