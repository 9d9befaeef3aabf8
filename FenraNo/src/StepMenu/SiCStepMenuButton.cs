/*
 * A Button that points its default style key at its own type, so the theme style for
 * SiCStepMenuButton is applied.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenraNo.StepMenu {
    public class SiCStepMenuButton : Button {
        static SiCStepMenuButton() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                    typeof(SiCStepMenuButton),
                    new FrameworkPropertyMetadata(typeof(SiCStepMenuButton)));
        }
    }
}
