/*
 * A control with a single enum-valued State that drives the VisualStateManager. Each change moves
 * the control to a visual state named after the enum value, so the template must define states
 * with those exact names. OnApplyTemplate sets the state again without transitions when a template
 * is applied, and later changes use transitions.
 */
using System.Windows;
using System.Windows.Controls;


namespace FenraNo.StepMenu {
    public class SiCStatebar : Control {
        private static readonly DependencyProperty StateProperty =
                    DependencyProperty.Register(
                        "State", typeof(SiEStatebarStates), typeof(SiCStatebar),
                        new PropertyMetadata(SiEStatebarStates.Neutral, StatePropertyChanged));

        static SiCStatebar() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(SiCStatebar), new FrameworkPropertyMetadata(typeof(SiCStatebar)));
        }


        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateVisualStates(false);
        }

        #region State

        public SiEStatebarStates State {
            get { return (SiEStatebarStates)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        private static void StatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            SiCStatebar sb = sender as SiCStatebar;
            // The changed handler may run before any template is applied; OnApplyTemplate repeats
            // the call once the template exists.
            if (sb != null) sb.UpdateVisualStates(true);
        }

        private void UpdateVisualStates(bool useTransitions) {
            // The state name is the enum member's name, e.g. Neutral requests a visual state
            // called "Neutral".
            VisualStateManager.GoToState(this, State.ToString(), useTransitions);
        }

        #endregion
    }
}
