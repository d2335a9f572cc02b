using System.Windows.Forms;

using UnifiedInterop;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.MathUtil;

namespace DRARINIX.MelveTor
{
}
