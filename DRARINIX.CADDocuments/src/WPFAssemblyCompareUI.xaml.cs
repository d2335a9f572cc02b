/*
 * Holds row data for an assembly comparison grid and hosts the control that shows it.
 * AssemblyCompareGridInfo stores paired values (level, component name, tooltip and quantity for a
 * first and a second side) together with display settings for one row. WPFAssemblyCompareUI is a
 * UserControl whose constructor only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// One row of the comparison: fields ending in 1 or One belong to the first side and fields
    /// ending in 2 or Two belong to the second side. Every property simply reads or writes its
    /// backing field with no checks.
    /// </summary>
    public class AssemblyCompareGridInfo
    {
        string level1;
        string level2;
        string component1;
        string component2;
        string compOneToolTip;
        string compTwoToolTip;
        string quantity1;
        string quantity2;
        /// <summary>
        /// Stays null until a caller assigns SolidColorBrush, because it has no initial value.
        /// </summary>
        SolidColorBrush solidClrBrush;
        /// <summary>
        /// Starts as CharacterEllipsis, so text that is too long is cut off with an ellipsis unless
        /// a caller changes it.
        /// </summary>
        TextTrimming textTrimming = TextTrimming.CharacterEllipsis;
        /// <summary>
        /// Thickness(left, top, right, bottom) indents only the left side, by 15 units; the
        /// quantity padding below indents by 25.
        /// </summary>
        Thickness levelPadding = new Thickness(15, 0, 0, 0);
        Thickness quantityPadding = new Thickness(25, 0, 0, 0);

        public string Level1
        {
            get { return level1; }
            set { level1 = value; }
        }

        public string Level2
        {
            get { return level2; }
            set { level2 = value; }
        }


        public string Component1
        {
            get { return component1; }
            set { component1 = value; }
        }

        public string Component2
        {
            get { return component2; }
            set { component2 = value; }
        }

        public string CompOneToolTip
        {
            get { return compOneToolTip; }
            set { compOneToolTip = value; }
        }

        public string CompTwoToolTip
        {
            get { return compTwoToolTip; }
            set { compTwoToolTip = value; }
        }

        public string Quantity1
        {
            get { return quantity1; }
            set { quantity1 = value; }
        }

        public string Quantity2
        {
            get { return quantity2; }
            set { quantity2 = value; }
        }

        public SolidColorBrush SolidColorBrush
        {
            get { return solidClrBrush; }
            set { solidClrBrush = value; }
        }

        public TextTrimming TextTrimming
        {
            get { return textTrimming; }
            set { textTrimming = value; }
        }

        public Thickness LevelPadding
        {
            get { return levelPadding; }
            set { levelPadding = value; }
        }

        public Thickness QuantityPadding
        {
            get { return quantityPadding; }
            set { quantityPadding = value; }
        }
    }
    /// <summary>
    /// Interaction logic for WPFAssemblyCompareUI.xaml
    /// </summary>
    public partial class WPFAssemblyCompareUI : UserControl
    {
        public WPFAssemblyCompareUI()
        {
            // Loads the control's XAML markup. Named elements from the markup exist only after
            // this call returns.
            InitializeComponent();
        }
    }
}
