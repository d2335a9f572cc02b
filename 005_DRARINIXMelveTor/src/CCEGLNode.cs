using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;
using DRARINIX.OpenTK;
using DRARINIX.MathUtil;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
}
