using DRARINIX.EnSuiteUIUtility;
using DRARINIX.OpenTK;
using UnifiedInterop;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
}
