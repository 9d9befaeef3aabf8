/*
 * A ToggleButton that points its default style key at its own type, so the theme style registered
 * for SiCStepMenuExpanderToggle is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace FenraNo.StepMenu {
    public class SiCStepMenuExpanderToggle : ToggleButton {
        static SiCStepMenuExpanderToggle() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                    typeof(SiCStepMenuExpanderToggle),
                    new FrameworkPropertyMetadata(typeof(SiCStepMenuExpanderToggle)));
        }
    }
}
