/*
 * Code-behind for a page whose constructor only builds the XAML-defined content, with no further
 * logic.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlveDor
{
    /// <summary>
    /// Interaktionslogik für beltazo_fuelinfopro.xaml
    /// </summary>
    public partial class beltazo_fuelinfoPro : Page
    {
        public beltazo_fuelinfoPro()
        {
            InitializeComponent();
        }
    }
}
