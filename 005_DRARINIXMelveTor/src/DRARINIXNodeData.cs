using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using DRARINIX.OpenTK;
using DRARINIX.CoreProfileDisplayUtility;

namespace DRARINIX.MelveTor
{
}
