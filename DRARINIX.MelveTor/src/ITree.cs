using DRARINIX.EnSuiteUIUtility;
using OpenTK;
using UnifiedInterop;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
}
