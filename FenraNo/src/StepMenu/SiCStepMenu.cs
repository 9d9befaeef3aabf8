/*
 * A horizontal ItemsControl of SiCStepMenuItem containers whose shown or hidden state,
 * IsVisibleOut, is computed from several input flags and from sibling step menus in the same
 * z-position group. Every input change, and every change reported by the z-position item, runs
 * OnAnyVisiblePropertyChanged. That method derives the menu's own visibility, informs
 * SiCZPositionManager, settles the group's primary and non-primary menus, and saves the pinned and
 * temporary-visible flags. The flags are kept in a static dictionary keyed by StepMenuKey, so a
 * new menu that gets the same key takes over the saved state. The class also passes
 * AreOptionalsExpanded to realized containers and reports through HasOptionalItems whether any of
 * them is optional.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FenraNo.Diagnostics;
using FenraNo.Position;
using System.Windows.Automation.Peers;
using System.Collections.Generic;
using System.Collections.Specialized;


namespace FenraNo.StepMenu {
    public class SiCStepMenu : ItemsControl, SiIPositionAnchorClicked {

        #region IsVisibleOut

        /// <summary>
        /// Read-only from outside; only OnAnyVisiblePropertyChanged sets it. Its default true
        /// matches the value the defaults of the input flags produce.
        /// </summary>
        private static readonly DependencyPropertyKey IsVisibleOutPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "IsVisibleOut", typeof(bool), typeof(SiCStepMenu),
                new PropertyMetadata(true,
                    new PropertyChangedCallback(IsVisibleOutPropertyChanged)));

        public static readonly DependencyProperty IsVisibleOutProperty = IsVisibleOutPropertyKey.DependencyProperty;

        public bool IsVisibleOut {
            get { return (bool)GetValue(IsVisibleOutPropertyKey.DependencyProperty); }
            private set { SetValue(IsVisibleOutPropertyKey, value); }
        }

        private static void IsVisibleOutPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            SiCStepMenu sm = sender as SiCStepMenu;
            if (sm != null) sm.OnIsVisibleOutChanged((bool)args.OldValue, (bool)args.NewValue);
        }

        private void OnIsVisibleOutChanged(bool oldValue, bool newValue) {
            // Each change of the output is passed to the z-position manager with the new value.
            SiCZPositionManager.SetToTopZPosition(this, newValue);
        }

        // Flag to be set at OnAnyVisiblePropertyChanged to aviod the need of evaluation_
        // of all other stepmenus of the same group.
        // To have all discances in either case, it is stored independent of IsPrimary.
        private bool _isVisibleOutHelp = false;

        /// <summary>
        /// Null when the logical parent is not a SiCStepMenuPresenter.
        /// </summary>
        private SiCStepMenuPresenter GetStepMenuPresenter() {
            return Parent as SiCStepMenuPresenter;
        }

        #endregion

        #region IsVisibleIn

        /// <summary>
        /// When false, the menu stays hidden whatever the other flags say.
        /// </summary>
        public static readonly DependencyProperty IsVisibleInProperty =
            DependencyProperty.Register(
                "IsVisibleIn", typeof(bool), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata(true, OnAnyVisiblePropertyChanged));


        public bool IsVisibleIn {
            get { return (bool)GetValue(IsVisibleInProperty); }
            set { SetValue(IsVisibleInProperty, value); }
        }

        #endregion

        #region IsPinable

        /// <summary>
        /// Defaults to false, in which case IsPinned and IsVisibleTemp have no effect on
        /// visibility.
        /// </summary>
        public static readonly DependencyProperty IsPinableProperty =
            DependencyProperty.Register(
                "IsPinable", typeof(bool), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata(false, OnAnyVisiblePropertyChanged));

        public bool IsPinable {
            get { return (bool)GetValue(IsPinableProperty); }
            set { SetValue(IsPinableProperty, value); }
        }

        #endregion

        #region IsPinned

        /// <summary>
        /// Takes part in visibility only while IsPinable is true, and is saved through StepMenuKey.
        /// </summary>
        public static readonly DependencyProperty IsPinnedProperty =
                DependencyProperty.Register(
                    "IsPinned", typeof(bool), typeof(SiCStepMenu),
                    new FrameworkPropertyMetadata(true, OnAnyVisiblePropertyChanged));


        public bool IsPinned {
            get { return (bool)GetValue(IsPinnedProperty); }
            set { SetValue(IsPinnedProperty, value); }
        }

        #endregion

        #region IsVisibleTemp

        /// <summary>
        /// Toggled by anchor clicks and cleared by item clicks, and saved through StepMenuKey
        /// together with IsPinned.
        /// </summary>
        public static readonly DependencyProperty IsVisibleTempProperty =
            DependencyProperty.Register(
                "IsVisibleTemp", typeof(bool), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata(true, OnAnyVisiblePropertyChanged));

        public bool IsVisibleTemp {
            get { return (bool)GetValue(IsVisibleTempProperty); }
            set { SetValue(IsVisibleTempProperty, value); }
        }

        #endregion

        #region IsPrimaryVisibility

        /// <summary>
        /// Primary menus decide the group's visibility; non-primary ones show only alongside a
        /// visible primary.
        /// </summary>
        public static readonly DependencyProperty IsPrimaryVisibilityProperty =
            DependencyProperty.Register(
                "IsPrimaryVisibility", typeof(bool), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata(true, OnAnyVisiblePropertyChanged));

        public bool IsPrimaryVisibility {
            get { return (bool)GetValue(IsPrimaryVisibilityProperty); }
            set { SetValue(IsPrimaryVisibilityProperty, value); }
        }

        #endregion

        #region Visibility basics

        /// <summary>
        /// Set once in the constructor; its PropertyChanged events run the visibility evaluation
        /// again.
        /// </summary>
        SiIZPositionSingleItem _zPositionItem = null;



        private void InitVisibility() {
            _zPositionItem = SiCZPositionManager.GetOrInitZPositionItem(this) as SiIZPositionSingleItem;
            _zPositionItem.PropertyChanged += _zPositionItem_PropertyChanged;
        }


        void _zPositionItem_PropertyChanged(object sender, SiCZPositionItemPropertyChangedArgs e) {
            OnAnyVisiblePropertyChanged();
        }

        /// <summary>
        /// The direct cast holds because this callback is registered only for SiCStepMenu
        /// properties.
        /// </summary>
        private static void OnAnyVisiblePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            ((SiCStepMenu)sender).OnAnyVisiblePropertyChanged();
        }

        private void OnAnyVisiblePropertyChanged() {
            // Example: IsVisibleIn true, IsPinable true, IsPinned false, IsVisibleTemp false gives
            // false; setting IsVisibleTemp to true gives true. With IsPinable false, any
            // IsVisibleIn true gives true.
            _isVisibleOutHelp = IsVisibleIn && (!IsPinable || IsPinned || IsVisibleTemp);

            // Runs before IsVisibleOut is changed.
            SiCZPositionManager.UpdateBrunch(this);

            // The own flag is updated first, so the non-primary members re-evaluated here already
            // see this menu's new value. They take the non-primary branches and do not loop back
            // to the primaries.
            if (IsPrimaryVisibility) {
                foreach (SiCStepMenu item in GetZPositionGroupMembers())
                    if (!item.IsPrimaryVisibility) item.OnAnyVisiblePropertyChanged();

                IsVisibleOut = _isVisibleOutHelp;
            } else if (_isVisibleOutHelp) {
                // A non-primary menu shows only while a primary member of its group shows.
                IsVisibleOut = GetZPositionGroupMembers().Any(item => item.IsPrimaryVisibility && item._isVisibleOutHelp);
            } else
                IsVisibleOut = _isVisibleOutHelp;

            // Saves after every evaluation, so the dictionary follows each change of IsPinned or
            // IsVisibleTemp.
            SaveStatus();
        }

        /// <summary>
        /// Hides a pinable, unpinned menu. In other configurations it only changes the saved
        /// Visible flag.
        /// </summary>
        public void OnItemClicked() {
            IsVisibleTemp = false;
        }

        #endregion

        #region Save Status

        /// <summary>
        /// Key into pinedStepmenus, which every SiCStepMenu instance shares. Equal keys share one
        /// saved entry.
        /// </summary>
        public static readonly DependencyProperty StepMenuKeyProperty =
            DependencyProperty.Register(
                "StepMenuKey", typeof(object), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata(null, StepMenuKeyPropertyChanged));

        public object StepMenuKey {
            get { return GetValue(StepMenuKeyProperty); }
            set { SetValue(StepMenuKeyProperty, value); }
        }

        private static void StepMenuKeyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            SiCStepMenu sm = sender as SiCStepMenu;
            if (sm != null) sm.OnStepMenuKeyChanged(args.OldValue, args.NewValue);
        }

        /// <summary>
        /// First assignment (old null): the entry saved for the new key, if any, is applied. Change
        /// from key A to key B: A's entry is applied, then the current flags are written under B,
        /// so the state follows the menu to B. Setting the key to null stores nothing.
        /// </summary>
        private void OnStepMenuKeyChanged(object oldKey, object newKey) {
            if (oldKey == null) oldKey = newKey;

            if (oldKey != null) {
                StepMenuFlags flags;

                if (pinedStepmenus.TryGetValue(oldKey, out flags)) {
                    CurrentFlags = flags;
                }

                if (newKey != null && !oldKey.Equals(newKey))
                    SaveStatus();
            }
        }

        /// <summary>
        /// Menus without a key are not saved.
        /// </summary>
        private void SaveStatus() {
            object key = StepMenuKey;
            if (key != null) pinedStepmenus[key] = CurrentFlags;
        }

        static Dictionary<object, StepMenuFlags> pinedStepmenus = new Dictionary<object, StepMenuFlags>();

        /// <summary>
        /// Stored as a byte: Pinned is bit 1 and Visible is bit 2.
        /// </summary>
        [Flags]
        private enum StepMenuFlags : byte {
            Pinned = 1,
            Visible = 2
        }

        /// <summary>
        /// Example: IsPinned true and IsVisibleTemp false give 1; both true give 3. The setter
        /// assigns IsPinned first, and each assignment that changes a value runs an evaluation and
        /// a save. The second assignment overwrites the half-applied entry.
        /// </summary>
        private StepMenuFlags CurrentFlags {
            get {
                StepMenuFlags flags = IsVisibleTemp ? StepMenuFlags.Visible : (StepMenuFlags)0;
                if (IsPinned) flags |= StepMenuFlags.Pinned;

                return flags;
            }

            set {
                IsPinned = (value & StepMenuFlags.Pinned) != 0;
                IsVisibleTemp = (value & StepMenuFlags.Visible) != 0;
            }
        }

        #endregion

        #region Z Position

        /// <summary>
        /// Inverts the element's actual IsVisible, not IsVisibleOut: a menu on screen sets
        /// IsVisibleTemp to false, a hidden one sets it to true.
        /// </summary>
        public void OnAnchorClick(object sender) {
            IsVisibleTemp = !IsVisible;
        }

        public int AnchorClickPriority {
            get { return SiCZPositionManager.GetZPositionPriority2(this); }
        }

        public System.Windows.DependencyObject GetZPositionElement() {
            return this;
        }

        /// <summary>
        /// Yields the siblings in the same visual parent Panel whose root z-position group compares
        /// equal with ==, including this menu. Yields nothing when the visual parent is not a
        /// Panel. It is evaluated lazily on each enumeration.
        /// </summary>
        private IEnumerable<SiCStepMenu> GetZPositionGroupMembers() {
            Panel panel = VisualParent as Panel;
            if (panel != null) {
                var group = SiCZPositionManager.GetRootZPositionGroup(this, false);

                UIElementCollection children = panel.Children;
                for (int i = 0; i < children.Count; i++) {
                    SiCStepMenu menu = children[i] as SiCStepMenu;

                    if (menu != null && group == SiCZPositionManager.GetRootZPositionGroup(menu, false)) {
                        yield return menu;
                    }
                }
            }
        }

        #endregion

        #region Auto Style Discovery

        /// <summary>
        /// Sets the default style key and replaces the default items panel with a horizontal
        /// StackPanel built once for all instances.
        /// </summary>
        static SiCStepMenu() {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                    typeof(SiCStepMenu),
                    new FrameworkPropertyMetadata(typeof(SiCStepMenu))
            );

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(StackPanel));
            factory.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            // Important: Names must match SiCStepMenuPresenter!
            factory.SetValue(FrameworkElement.NameProperty, "PART_StepMenuItemsPanel");

            defaultItemsPanelTemplate = new ItemsPanelTemplate(factory);
            ItemsPanelProperty.OverrideMetadata(typeof(SiCStepMenu),
                new FrameworkPropertyMetadata(defaultItemsPanelTemplate));
        }

        #endregion

        /// <summary>
        /// IsVisibleOut is not computed here; it keeps its default true until an input or the
        /// z-position item changes.
        /// </summary>
        public SiCStepMenu() {
            InitVisibility();
        }

        protected override AutomationPeer OnCreateAutomationPeer() {
            return new SiCItemsControlAutomationPeer(this);
        }

        /// <summary>
        /// Items that are not already SiCStepMenuItem are wrapped in a new SiCStepMenuItem.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride() {
            return new SiCStepMenuItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item) {
            return item is SiCStepMenuItem;
        }

        /// <summary>
        /// New containers get the current AreOptionalsExpanded before base preparation. Only items
        /// that are DependencyObjects are passed to PrepareForItem.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
            SiCStepMenuItem smItem = element as SiCStepMenuItem;
            if (smItem != null) {
                smItem.SetOptionalExpanded(AreOptionalsExpanded);
                DependencyObject itemObject = item as DependencyObject;
                if (itemObject != null) {
                    smItem.PrepareForItem(itemObject);
                }
            }

            base.PrepareContainerForItemOverride(element, item);
        }

        #region AreOptionalsExpanded

        /// <summary>
        /// Nullable bool, default true. The value is passed unchanged to every container, null
        /// included.
        /// </summary>
        public static readonly DependencyProperty AreOptionalsExpandedProperty =
            DependencyProperty.Register(
                "AreOptionalsExpanded", typeof(bool?), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata((bool?)true, AreOptionalsExpandedPropertyChanged));

        public bool? AreOptionalsExpanded {
            get { return ((bool?)GetValue(AreOptionalsExpandedProperty)); }
            set { SetValue(AreOptionalsExpandedProperty, value); }
        }

        private static void AreOptionalsExpandedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            SiCStepMenu sm = sender as SiCStepMenu;
            if (sm != null) sm.OnAreOptionalsExpandedPropertyChanged((bool?)args.OldValue, (bool?)args.NewValue);
        }

        private void OnAreOptionalsExpandedPropertyChanged(bool? oldValue, bool? newValue) {
            SetAreOptionalsExpanded(0, Items.Count, newValue);
        }

        /// <summary>
        /// ContainerFromIndex gives null for items without a generated container. Those containers
        /// get the value later in PrepareContainerForItemOverride.
        /// </summary>
        private void SetAreOptionalsExpanded(int startIndex, int count, bool? value) {
            for (int i = 0; i < count; i++) {
                SiCStepMenuItem smItem = ItemContainerGenerator.ContainerFromIndex(startIndex + i) as SiCStepMenuItem;
                if (smItem != null) smItem.SetOptionalExpanded(value);
            }
        }

        #endregion

        #region HasOptionalItems

        private static readonly DependencyPropertyKey HasOptionalItemsPropertyKey =
            DependencyProperty.RegisterReadOnly(
                "HasOptionalItems", typeof(bool), typeof(SiCStepMenu),
                new PropertyMetadata(false));

        public static readonly DependencyProperty HasOptionalItemsProperty =
            HasOptionalItemsPropertyKey.DependencyProperty;

        public bool HasOptionalItems {
            get { return (bool)GetValue(HasOptionalItemsPropertyKey.DependencyProperty); }
            private set { SetValue(HasOptionalItemsPropertyKey, value); }
        }

        #endregion

        #region HasArrowEnd

        public static readonly DependencyProperty HasArrowEndProperty =
            DependencyProperty.Register(
                "HasArrowEnd", typeof(bool), typeof(SiCStepMenu),
                new FrameworkPropertyMetadata((bool)false, HasArrowEndPropertyChanged));

        public bool HasArrowEnd {
            get { return (bool)GetValue(HasArrowEndProperty); }
            set { SetValue(HasArrowEndProperty, value); }
        }

        private static void HasArrowEndPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
            var smenu = sender as SiCStepMenu;
            if (smenu != null) {
                bool val = (bool)args.NewValue;
            }
        }

        #endregion

        /// <summary>
        /// Runs again after every change to Items.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
            base.OnItemsChanged(e);

            UpdateHasOptionalItems();
        }

        /// <summary>
        /// Stops at the first optional container found. It checks only containers that exist at the
        /// time of the call and gives false when Items is empty.
        /// </summary>
        internal void UpdateHasOptionalItems() {
            for (int i = 0; i < Items.Count; i++) {
                SiCStepMenuItem smItem = ItemContainerGenerator.ContainerFromIndex(i) as SiCStepMenuItem;
                if (smItem != null && smItem.IsOptional) {
                    HasOptionalItems = true;
                    return;
                }
            }

            HasOptionalItems = false;
        }

        /// <summary>
        /// Appends the key in single quotes; a null key gives ''.
        /// </summary>
        public override string ToString() {
            return base.ToString() + " '" + StepMenuKey + "'";
        }

        #region Style Resource Keys

        /// <summary>
        /// These keys forward to SiCResourceKeys so styles can be looked up through the control
        /// type.
        /// </summary>
        public static ComponentResourceKey ControlButtonStyleResourceKey {
            get { return SiCResourceKeys.StepMenuControlButtonStyleResourceKey; }
        }

        public static ComponentResourceKey ContentButtonStyleResourceKey {
            get { return SiCResourceKeys.StepMenuContentButtonStyleResourceKey; }
        }

        public static ComponentResourceKey ContentOkCancelFrameStyleResourceKey {
            get { return SiCResourceKeys.StepMenuContentOkCancelFrameStyleResourceKey; }
        }

        public static ComponentResourceKey ContentOkCancelStyleResourceKey {
            get { return SiCResourceKeys.StepMenuContentOkCancelStyleResourceKey; }
        }


        public static ComponentResourceKey TemplateSelectorResourceKey {
            get { return SiCResourceKeys.StepMenuItemTemplateSelectorResourceKey; }
        }

        #endregion



        #region Private Fields

        /// <summary>
        /// Assigned once in the static constructor and used as the ItemsPanel default.
        /// </summary>
        private static readonly ItemsPanelTemplate defaultItemsPanelTemplate;

        #endregion
    }
}
