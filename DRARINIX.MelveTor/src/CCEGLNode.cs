using DRARINIX.EnSuiteUIUtility;
using DRARINIX.CoreProfileDisplayUtility;
using OpenTK;
using DRARINIX.MathUtil;
using UnifiedInterop;

namespace DRARINIX.MelveTor
{
}
