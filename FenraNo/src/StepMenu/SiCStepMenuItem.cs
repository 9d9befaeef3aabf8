/*
 * Serves as the item container of a SiCStepMenu: it hides optional items and passes notices up to
 * the menu. PrepareForItem binds the container's IsOptional and StepMenuItemType to the same
 * attached properties on the data item. A later change on the data item therefore reaches the
 * container, recomputes Visibility and asks the menu to recount its optional items. The expanded
 * state comes in through SetOptionalExpanded, and button clicks from the content are reported with
 * OnItemClicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace FenraNo.StepMenu {
    /// <summary>
    /// The container of one step-menu item. IsOptional and StepMenuItemType can be set on the
    /// container or, as attached properties, on the data item; an optional item is collapsed while
    /// the menu's optionals are not expanded. It tells its menu when IsOptional changes and when a
    /// button in it is clicked.
    /// </summary>
    public class SiCStepMenuItem : ContentControl {
        /// <summary>
        /// Registered as attached so it can sit on a data item; the change callback runs for any
        /// owner but acts only when the owner is a SiCStepMenuItem.
        /// </summary>
        public static readonly DependencyProperty IsOptionalProperty =
            DependencyProperty.RegisterAttached(
                "IsOptional", typeof(bool), typeof(SiCStepMenuItem),
                new FrameworkPropertyMetadata(false, IsOptionalPropertyChanged));

        public static readonly DependencyProperty StepMenuItemTypeProperty =
            DependencyProperty.RegisterAttached(
                "StepMenuItemType", typeof(SiEStepMenuItemType), typeof(SiCStepMenuItem),
                new FrameworkPropertyMetadata(SiEStepMenuItemType.Single));

        /// <summary>
        /// Nullable: null and true both keep optional items visible, and only false collapses them.
        /// It starts true, so items show before any state is set.
        /// </summary>
        private bool? _optionalExpanded = true;

        static SiCStepMenuItem() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                    typeof(SiCStepMenuItem),
                    new FrameworkPropertyMetadata(typeof(SiCStepMenuItem)));
        }

        public SiCStepMenuItem() {
            // The handler listens for the bubbling ButtonBase.ClickEvent, so it catches clicks of
            // any button inside the content. It does not mark the event handled, so the click
            // keeps bubbling.
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnClick));
        }

        public bool IsOptional {
            get { return (bool)GetValue(IsOptionalProperty); }
            set { SetValue(IsOptionalProperty, value); }
        }

        public SiEStepMenuItemType StepMenuItemType {
            get { return (SiEStepMenuItemType)GetValue(StepMenuItemTypeProperty); }
            set { SetValue(StepMenuItemTypeProperty, value); }
        }

        public static bool GetIsOptional(DependencyObject obj) {
            return (bool)obj.GetValue(IsOptionalProperty);
        }

        public static void SetIsOptional(DependencyObject obj, bool value) {
            obj.SetValue(IsOptionalProperty, value);
        }

        public static SiEStepMenuItemType GetStepMenuItemType(DependencyObject obj) {
            return (SiEStepMenuItemType)obj.GetValue(StepMenuItemTypeProperty);
        }

        public static void SetStepMenuItemType(DependencyObject obj, SiEStepMenuItemType value) {
            obj.SetValue(StepMenuItemTypeProperty, value);
        }

        private SiCStepMenu StepMenu {
            get { return ItemsControl.ItemsControlFromItemContainer(this) as SiCStepMenu; }
        }

        public void SetOptionalExpanded(bool? expanded) {
            _optionalExpanded = expanded;
            UpdateVisibility();
        }

        /// <summary>Takes IsOptional and StepMenuItemType from the data item; an item that is its
        /// own container keeps its own.</summary>
        public void PrepareForItem(DependencyObject item) {
            if (item == this) return;
            // The path is the attached property itself, read from the data item as the source, so
            // later changes on the item flow into the container and through
            // IsOptionalPropertyChanged.
            SetBinding(IsOptionalProperty, new Binding { Path = new PropertyPath(IsOptionalProperty), Source = item });
            SetBinding(StepMenuItemTypeProperty, new Binding { Path = new PropertyPath(StepMenuItemTypeProperty), Source = item });
        }

        private static void IsOptionalPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            SiCStepMenuItem smItem = sender as SiCStepMenuItem;
            if (smItem != null) {
                smItem.UpdateVisibility();
                SiCStepMenu menu = smItem.StepMenu;
                if (menu != null) menu.UpdateHasOptionalItems();
            }
        }

        private void UpdateVisibility() {
            // For example, IsOptional true with expanded null gives Visible, but with expanded
            // false it gives Collapsed.
            Visibility = IsOptional && _optionalExpanded == false ? Visibility.Collapsed : Visibility.Visible;
        }

        private void OnClick(object sender, RoutedEventArgs e) {
            SiCStepMenu menu = StepMenu;
            if (menu != null) menu.OnItemClicked();
        }
    }
}
