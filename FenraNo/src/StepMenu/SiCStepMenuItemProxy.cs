using System.Windows;

namespace FenraNo.StepMenu {
    /// <summary>
    /// The data item a step-menu item shows: its content, and whether its confirm (OK/Cancel) part
    /// is shown. IsOptional and StepMenuItemType are set on it as SiCStepMenuItem's attached
    /// properties.
    /// </summary>
    public class SiCStepMenuItemProxy : DependencyObject {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(SiCStepMenuItemProxy));

        public static readonly DependencyProperty IsConfirmVisibleProperty =
            DependencyProperty.Register("IsConfirmVisible", typeof(bool), typeof(SiCStepMenuItemProxy),
                new PropertyMetadata(false));

        public object Content {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public bool IsConfirmVisible {
            get { return (bool)GetValue(IsConfirmVisibleProperty); }
            set { SetValue(IsConfirmVisibleProperty, value); }
        }

        /// <summary>Shown where no template is chosen for the item.</summary>
        public override string ToString() {
            return Content != null ? Content.ToString() : string.Empty;
        }
    }
}
