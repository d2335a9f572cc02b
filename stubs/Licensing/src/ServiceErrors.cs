// Part of the DRARINIXLicSrv stand-in: the error part of its answers.
namespace DRARINIX.DocumentManager.DRARINIXLicSrv
{
    public class ServiceErrors
    {
        public bool HasErrors;
        public int ErrorNumber;
    }
}
