using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;
using OpenTK;
using DRARINIX.CoreProfileDisplayUtility;

namespace DRARINIX.MelveTor
{
}
