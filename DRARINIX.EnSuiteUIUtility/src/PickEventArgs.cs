using System.Collections;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// A pick handed to the pick events: the button, the picked id pairs and the picked point.
    /// </summary>
    public class PickEventArgs
    {
        public PickEventArgs(MouseButtons mouseButton, ArrayList psIDs, double[] mouse3DPoint, double[] mouse2DPoint)
        {
            MouseButton = mouseButton;
            PsIDs = psIDs;
            Mouse3DPoint = mouse3DPoint;
            Mouse2DPoint = mouse2DPoint;
        }

        public MouseButtons MouseButton { get; }

        public ArrayList PsIDs { get; }

        public double[] Mouse3DPoint { get; }

        public double[] Mouse2DPoint { get; }
    }
}
