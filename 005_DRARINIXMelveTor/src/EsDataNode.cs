using DRARINIX.SystemPropertiesUtility;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.MelveTor
{
}
