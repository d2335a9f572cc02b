using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
}
