/*
 * Decides which elements under a host element are brought to the front along the Z axis. Setting
 * the ZPositionManager attached property on a FrameworkElement attaches a manager to it. On
 * attach, and after every layout pass, the manager walks the element's visual descendants. It
 * collects each one whose ZPositionAction is not None into a list keyed by its outermost position
 * group, and drops entries it no longer finds. HandleDependedUIElements then sorts that list by Z
 * priority and recency and walks it from the end, calling SetToFront with a budget on each item.
 * Priority changes, item property changes and SetToTopZPosition all re-enter that path, and a
 * static list of weak references keeps every live manager findable by name.
 */
namespace FenraNo.Position
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Diagnostics;
    using System.Text;

    using FenraNo.Diagnostics;
    using System.Windows.Media;
    using System.Collections;
    using System.Linq;


    public class SiCZPositionManager
    {
        /// <summary>
        /// Budget of front slots handed out in HandleDependedUIElements: each item gets this minus
        /// the previous item's SetToFront result, and the walk stops once an item reports at least
        /// 1.
        /// </summary>
        private const int MAX_CHILDS = 1;

        /// <summary>
        /// Used during a RegisterBranch walk: all entries are first reset to Unknown, the walk sets
        /// entries it meets again to Active and adds newly met ones as New, and entries still
        /// Unknown afterwards are removed.
        /// </summary>
        private enum ECmdStates
        {
            Unknown,
            Active,
            New,
        }
        /// <summary>
        /// One list entry per outermost position group found under the attached element; it listens
        /// to the item's PropertyChanged until Close is called, and it sorts by Z priority, then by
        /// _sortIndex.
        /// </summary>
        private class CmdEntry : IComparable<CmdEntry>
        {
            SiCZPositionManager _manager;
            SiIZPositionItem _item;
            /// <summary>
            /// Recency rank: higher values sort later in the list, and the walk in
            /// HandleDependedUIElements treats the end of the list as the front.
            /// </summary>
            internal int _sortIndex;
            internal ECmdStates _state = ECmdStates.New;

            public CmdEntry(SiCZPositionManager manager, SiIZPositionItem item)
            {
                _manager = manager;
                _item = item;
                item.PropertyChanged += item_PropertyChanged;
            }

            public SiIZPositionItem Item { get { return _item; } }

            void item_PropertyChanged(object sender, SiCZPositionItemPropertyChangedArgs e)
            {
                // An item that wants to be in front is passed as the top candidate, so it can move
                // to the front; any other change only re-sorts.
                if (e.Property == SiEZPositionItemProperty.WantToBeInFrontTriggered)
                    _manager.HandleDependedUIElements(_item);
                else
                    _manager.HandleDependedUIElements();
            }
            /// <summary>
            /// Orders entries by the first Z-priority level and, on a tie, by _sortIndex, so an
            /// entry bumped to a newer index moves behind its equals, toward the front end.
            /// Example: equal priorities with _sortIndex 0 and 3 give -1, so the entry with 3 sorts
            /// after.
            /// </summary>
            public int CompareTo(CmdEntry other)
            {
                if (other == null)
                    return 1;
                int relation = SiCZPositionPrioritiesComparer.CompareZPriorities(_item, other._item, 1);
                if (relation != 0)
                    return relation;
                // zielorientiert sortieren
                if (_sortIndex < other._sortIndex)
                    return -1;
                if (_sortIndex > other._sortIndex)
                    return 1;
                // gleiches Verhalten lässt sich nicht vermeiden
                return 0;
            }
            /// <summary>
            /// Ends the subscription so a dropped entry no longer triggers front selection;
            /// RegisterBranch and UnRegisterBranch call this when they discard entries.
            /// </summary>
            internal void Close()
            {
                if (_item != null)
                {
                    _item.PropertyChanged -= item_PropertyChanged;
                }
            }

            public override string ToString()
            {
                return string.Format("{0} item = {1}, IsInFront = {2}", base.ToString(), _item, _item.IsInFront);
            }
        }

        /// <summary>
        /// Setting this on a FrameworkElement attaches the given manager to that element, and
        /// clearing or replacing the value detaches the old manager.
        /// </summary>
        public static readonly DependencyProperty ZPositionManagerProperty =
            DependencyProperty.RegisterAttached("ZPositionManager", typeof(SiCZPositionManager), typeof(SiCZPositionManager),
            new FrameworkPropertyMetadata(null, ZPositionManagerPropertyChanged));

        /// <summary>
        /// Any value other than None marks a descendant to be tracked by the enclosing manager's
        /// RegisterBranch walk.
        /// </summary>
        public static readonly DependencyProperty ZPositionActionProperty =
            DependencyProperty.RegisterAttached("ZPositionAction", typeof(SiEZPositionAction), typeof(SiCZPositionManager),
            new FrameworkPropertyMetadata(SiEZPositionAction.None, ZPositionActionPropertyChanged));


        /// <summary>
        /// Both priority properties share one change callback, which asks the nearest manager above
        /// the element to run its front selection again.
        /// </summary>
        public static readonly DependencyProperty ZPositionPriorityProperty =
            DependencyProperty.RegisterAttached("ZPositionPriority", typeof(int), typeof(SiCZPositionManager),
            new FrameworkPropertyMetadata(0, SiCZPositionManager.ZPositionPriorityPropertyChanged));

        public static readonly DependencyProperty ZPositionPriority2Property =
            DependencyProperty.RegisterAttached("ZPositionPriority2", typeof(int), typeof(SiCZPositionManager),
            new FrameworkPropertyMetadata(0, SiCZPositionManager.ZPositionPriorityPropertyChanged));

        /// <summary>
        /// Read-only attached slot for the item created on demand by GetOrInitZPositionItem, so
        /// later lookups reuse that item; only SetZPositionItem writes it.
        /// </summary>
        private static readonly DependencyPropertyKey ZPositionItemPropertyKey =
            DependencyProperty.RegisterAttachedReadOnly("ZPositionItem", typeof(SiIZPositionItem), typeof(SiCZPositionManager),
                                                        new PropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty ZPositionItemProperty = ZPositionItemPropertyKey.DependencyProperty;

        /// <summary>
        /// Weak references to every constructed manager, so GetManagerByName and GetManagers can
        /// find managers without keeping them alive; dead references are purged whenever the list
        /// is scanned.
        /// </summary>
        private static List<WeakReference> _managers = new List<WeakReference>(2);

        /// <summary>
        /// The single element this manager is attached to, or null while detached.
        /// </summary>
        private FrameworkElement _associatedObject;
        /// <summary>
        /// Tracked entries, created on the first marked descendant; after SortCommandList the last
        /// entry is the first candidate for the front.
        /// </summary>
        private List<CmdEntry> _commandList;
        /// <summary>
        /// Next recency value: SortCommandList resets it to the entry count, and each new or bumped
        /// entry takes the current value before it is incremented.
        /// </summary>
        private int _sortIndex;
        /// <summary>
        /// Cleared whenever an entry is added or bumped, so that SortCommandList only sorts when
        /// something has changed.
        /// </summary>
        private bool _sorted;
        private string _name = string.Empty;

        public SiCZPositionManager()
        {
            AddManager(this);
        }

        #region Property ZPositionManagerProperty Attached DependecyProperty

        public static SiCZPositionManager GetZPositionManager(FrameworkElement obj)
        {
            return (SiCZPositionManager)obj.GetValue(ZPositionManagerProperty);
        }

        public static void SetZPositionManager(FrameworkElement obj, SiCZPositionManager value)
        {
            obj.SetValue(ZPositionManagerProperty, value);
        }

        /// <summary>
        /// Moves the element from the old manager to the new one, detaching first; a sender that is
        /// not a FrameworkElement throws InvalidCastException.
        /// </summary>
        private static void ZPositionManagerPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue == args.NewValue)
                return;
            FrameworkElement obj = sender as FrameworkElement;
            if (obj == null)
                throw new InvalidCastException("Type of sender must be a FrameworkElement");
            if (args.OldValue != null)
                ((SiCZPositionManager)args.OldValue).Detach(obj);
            if (args.NewValue != null)
                ((SiCZPositionManager)args.NewValue).Attach(obj);
        }
        #endregion

        #region Attach-, Detach Handler

        /// <summary>
        /// Only one element is tracked per manager; attaching a second element detaches the first.
        /// </summary>
        private void Attach(FrameworkElement attachObject)
        {
            if (_associatedObject != null)
                Detach(_associatedObject);
            _associatedObject = attachObject;
            // Re-registers the branch after every layout pass, so descendants that were added or
            // removed are picked up.
            _associatedObject.LayoutUpdated += OnLayoutUpdated;
            // The first walk passes false for noInitial, while walks triggered by layout pass
            // true.
            RegisterBranch(false);
        }

        private void Detach(FrameworkElement attachObject)
        {
            // Only the element currently attached is detached.
            if (_associatedObject != attachObject)
                return;
            _associatedObject.LayoutUpdated -= OnLayoutUpdated;
            // Closes every entry so the item subscriptions end before the element is released.
            UnRegisterBranch();
            _associatedObject = null;
        }
        #endregion

        #region Property ZPositionActionProperty Attached DependecyProperty

        public static SiEZPositionAction GetZPositionAction(FrameworkElement obj)
        {
            return (SiEZPositionAction)obj.GetValue(ZPositionActionProperty);
        }

        public static void SetZPositionAction(FrameworkElement obj, SiEZPositionAction value)
        {
            obj.SetValue(ZPositionActionProperty, value);
        }

        private static void ZPositionActionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is FrameworkElement)
            {
            }
        }
        #endregion

        #region Property ZPositionPriorityProperty Attached DependecyProperty

        public static int GetZPositionPriority(DependencyObject obj)
        {
            return (int)obj.GetValue(ZPositionPriorityProperty);
        }

        public static void SetZPositionPriority(DependencyObject obj, int value)
        {
            obj.SetValue(ZPositionPriorityProperty, value);
        }

        private static void ZPositionPriorityPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The search starts at the sender's parent, so a priority set on the host element
            // itself doesn't reach that element's own manager.
            SiCZPositionManager manager = FindZPositionManager(sender, false);
            if (manager != null)
                manager.HandleDependedUIElements();
        }
        #endregion

        #region Property ZPositionPriority2Property Attached DependecyProperty

        public static int GetZPositionPriority2(DependencyObject obj)
        {
            return (int)obj.GetValue(ZPositionPriority2Property);
        }

        public static void SetZPositionPriority2(DependencyObject obj, int value)
        {
            obj.SetValue(ZPositionPriority2Property, value);
        }
        #endregion

        #region Property ZPositionItemProperty Attached DependecyProperty

        public static SiIZPositionItem GetZPositionItem(DependencyObject obj)
        {
            return (SiIZPositionItem)obj.GetValue(ZPositionItemProperty);
        }

        private static void SetZPositionItem(DependencyObject obj, SiIZPositionItem value)
        {
            obj.SetValue(ZPositionItemPropertyKey, value);
        }

        #endregion

        /// <summary>
        /// Walks up the visual tree and returns the manager set on the nearest FrameworkElement,
        /// starting at the element itself when includeSelf is true and at its parent otherwise;
        /// returns null when no manager is found.
        /// </summary>
        public static SiCZPositionManager FindZPositionManager(DependencyObject uiElement, bool includeSelf)
        {
            if (uiElement == null)
                throw new ArgumentNullException("uiElement");
            DependencyObject depObj = includeSelf ? uiElement : VisualTreeHelper.GetParent(uiElement);
            while (depObj != null)
            {
                FrameworkElement obj = depObj as FrameworkElement;
                if (obj != null)
                {
                    SiCZPositionManager manager = GetZPositionManager(obj);
                    if (manager != null)
                        return manager;
                }
                depObj = VisualTreeHelper.GetParent(depObj);
            }
            return null;
        }

        public string Name
        {
            get { return _name; }
            // A null name is stored as an empty string.
            set { _name = value ?? string.Empty; }
        }

        #region CommandList

        /// <summary>
        /// Sorts only when _sorted is false, then renumbers each entry's _sortIndex to its position
        /// and sets the manager's counter to the count, so later bumps rank after every current
        /// entry. Example: three entries become 0, 1 and 2 and the counter becomes 3, so the next
        /// bumped entry gets 3 and sorts last among equal priorities.
        /// </summary>
        private void SortCommandList()
        {
            if (_sorted)
                return;
            _commandList.Sort();
            _sortIndex = _commandList.Count;
            for (int i = _sortIndex - 1; i >= 0; i--)
                _commandList[i]._sortIndex = i;
            _sorted = true;
        }

        #endregion

        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            RegisterBranch(true);
        }

        #region Register-, UnRegister Branch

        /// <summary>
        /// Rebuilds the entry list from the attached element's current descendants, then runs the
        /// front selection again.
        /// </summary>
        private void RegisterBranch(bool noInitial = true)
        {

            // Everything starts as Unknown so the walk can show which entries still exist.
            if (_commandList != null)
            {
                for (int i = _commandList.Count - 1; i >= 0; i--)
                    _commandList[i]._state = ECmdStates.Unknown;
            }
            SiCVisualTreeTools.EnumChildrenRecursive<bool>(_associatedObject, RegisterCmdHandler, noInitial);
            SiIZPositionItem topItem = null;
            if (_commandList != null)
            {
                // Entries the walk didn't meet are removed and unsubscribed; iterating backwards
                // keeps the remaining indexes valid during RemoveAt.
                for (int i = _commandList.Count - 1; i >= 0; i--)
                {
                    CmdEntry item = _commandList[i];
                    if (item._state == ECmdStates.Unknown)
                    {
                        _commandList.RemoveAt(i);
                        item.Close();
                    }
                }
                int count = _commandList.Count;
                if (count > 0)
                {
                    // If the last entry was added during this walk, its item is passed on as the
                    // top candidate for the front.
                    CmdEntry item = _commandList[count - 1];
                    if (item._state == ECmdStates.New)
                        topItem = item.Item;
                }
            }
            HandleDependedUIElements(topItem);
        }

        private void UnRegisterBranch()
        {
            // _commandList is only created once a marked descendant has been found.
            if (_commandList == null)
                return;
            for (int i = _commandList.Count - 1; i >= 0; i--)
            {
                CmdEntry item = _commandList[i];
                item.Close();
            }
            _commandList.Clear();
        }

        #endregion

        /// <summary>
        /// Handles one visited descendant. An element with a ZPositionAction is mapped to its
        /// outermost position group, which is created if needed, so several marked elements inside
        /// one group share a single entry. A group already in the list is only marked Active;
        /// otherwise a New entry is appended with the next recency value and the list is flagged as
        /// unsorted. In both cases branchHandled is set to true for the walker.
        /// </summary>
        private void RegisterCmdHandler(DependencyObject parent, DependencyObject child, bool noInitial, ref bool branchHandled)
        {
            FrameworkElement uiElement = child as FrameworkElement;
            if (uiElement != null)
            {
                SiEZPositionAction action = GetZPositionAction(uiElement);
                if (action != SiEZPositionAction.None)
                {
                    if (_commandList == null)
                        _commandList = new List<CmdEntry>();
                    SiIZPositionItem item = GetRootZPositionGroup(child, true);
                    for (int i = _commandList.Count - 1; i >= 0; i--)
                    {
                        CmdEntry cmdEntry = _commandList[i];
                        if (item == cmdEntry.Item)
                        {
                            // State auf aktiv setzen
                            cmdEntry._state = ECmdStates.Active;
                            branchHandled = true;
                            return;
                        }
                    }
                    _commandList.Add(new CmdEntry(this, item) { _sortIndex = _sortIndex++, });
                    _sorted = false;
                    branchHandled = true;
                }
            }
        }

        #region ZPositionItem

        /// <summary>
        /// Resolves the element's position item, creating one when create is true, then climbs to
        /// its outermost group; returns null when there is no item and create is false.
        /// </summary>
        internal static SiIZPositionItem GetRootZPositionGroup(DependencyObject child, bool create = false)
        {
            SiIZPositionItem obj = create ? GetOrInitZPositionItem(child) : GetThisZPositionItem(child);
            return obj != null ? GetRootZPositionGroup(obj) : null;
        }

        /// <summary>
        /// Follows ParentZPositionGroup until it is null and returns the last item reached; the
        /// parent chain is expected to end.
        /// </summary>
        internal static SiIZPositionItem GetRootZPositionGroup(SiIZPositionItem item)
        {
            for (; ; )
            {
                SiIZPositionItem group = item.ParentZPositionGroup;
                if (group == null)
                    return item;
                item = group;
            }
        }

        /// <summary>
        /// An element that is itself an SiIZPositionItem is its own item; otherwise the attached
        /// ZPositionItem value is used, which may be null.
        /// </summary>
        internal static SiIZPositionItem GetThisZPositionItem(DependencyObject child)
        {
            SiIZPositionItem item = child as SiIZPositionItem;
            if (item != null)
                return item;
            return GetZPositionItem(child);
        }

        /// <summary>
        /// Returns the existing item or, for a FrameworkElement, creates an
        /// SiCAnimatableVisibilityItem and stores it in the attached property so it is reused; any
        /// other element type throws NotImplementedException.
        /// </summary>
        public static SiIZPositionItem GetOrInitZPositionItem(DependencyObject child)
        {
            if (child == null)
                throw new ArgumentNullException("child");
            SiIZPositionItem item = GetThisZPositionItem(child);
            if (item != null)
                return item;
            FrameworkElement obj = child as FrameworkElement;
            if (obj != null)
            {
                item = new SiCAnimatableVisibilityItem(obj);
                SetZPositionItem(child, item);
            }
            if (item != null)
                return item;
            if (item == null)
                throw new NotImplementedException("Für UIElement(3D) nicht implementiert");
            return item;
        }
        #endregion

        #region HandleDependedUIElements

        /// <summary>
        /// Set while HandleDependedUIElements runs, so nested calls, such as one from an item
        /// PropertyChanged raised meanwhile, return at once.
        /// </summary>
        bool _inHandleDependedUIElements;

        /// <summary>
        /// Chooses which entries go to the front. The outermost group of a given topItem is bumped
        /// to the newest recency value unless it is already last. The list is then sorted and
        /// walked from the end: each entry gets MAX_CHILDS less the previous result, until an entry
        /// reports at least 1 or the top group is reached, and every entry below that point gets a
        /// budget of 0. Any entry whose item has a parent group triggers RegisterBranch in the
        /// finally block.
        /// </summary>
        internal void HandleDependedUIElements(SiIZPositionItem topItem = null)
        {
            if (_inHandleDependedUIElements)
                return;
            _inHandleDependedUIElements = true;
            bool registerBranch = false;
            try
            {
                if (_commandList != null)
                {
                    SiIZPositionItem topGroup = null;
                    int lastIndex = _commandList.Count - 1;
                    int i = lastIndex;
                    if (topItem != null)
                    {
                        topGroup = GetRootZPositionGroup(topItem);
                        for (; i >= 0; i--)
                        {
                            CmdEntry item = _commandList[i];
                            if (topGroup == item.Item)
                            {
                                if (i == lastIndex)
                                    break;//nichts ändern!
                                item._sortIndex = _sortIndex++;
                                _sorted = false;
                                if (item.Item.ParentZPositionGroup != null)
                                    registerBranch = true;
                                break;
                            }
                        }
                        i = lastIndex;
                    }

                    // When a rebuild is pending, return skips sorting and front selection, but the
                    // finally block still clears the guard and runs RegisterBranch, which calls
                    // back into this method.
                    if (registerBranch)
                        return;
                    SortCommandList();
                    // Dumps the sorted list, with each entry's priorities and nested group items,
                    // only at trace levels up to 3.
                    if ((int)SiCDebugHelper.GetTraceLevel(this) <= 3)
                    {
                        int index = 0;
                        foreach (CmdEntry entry in _commandList)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendFormat("List Element {0} = {1}, group = {2}, ", index++, entry, entry.Item.GetHashCode());
                            AppendZPriorities(sb, entry.Item.GetZPriorities());
                            sb.AppendLine();
                            if (entry.Item.GetGroupItems() != null)
                            {
                                AppendGroupItems(sb, entry.Item.GetGroupItems(), "  ");
                            }
                            SiCDebugHelper.Trace("{0}", sb);
                        }
                        SiCDebugHelper.Trace("---------------------------------------------------------------------------------------------------");
                    }
                    // Example with entries A, B and C, C last: C.SetToFront(1, 1) returns 0, so C
                    // gets SetToFront(0, 1) and B is tried next; B returns 1, the loop breaks at
                    // B, and the loop below gives A a budget of 0.
                    int frontCounter = 0;
                    for (; i >= 0; i--)
                    {
                        CmdEntry item = _commandList[i];
                        frontCounter = item.Item.SetToFront(MAX_CHILDS - frontCounter, 1);
                        if (item.Item.ParentZPositionGroup != null)
                            registerBranch = true;
                        if (frontCounter >= 1)
                            break;

                        // An entry that took no slot is given a budget of 0; reaching the top
                        // group ends the walk there, so entries below it are not tried for the
                        // front.
                        item.Item.SetToFront(0, 1);
                        if (item.Item == topGroup)
                            break;
                    }
                    // Resumes just below the entry where the walk stopped; after a full walk i is
                    // -1, so this loop does nothing.
                    for (i--; i >= 0; i--)
                    {
                        CmdEntry item = _commandList[i];
                        item.Item.SetToFront(0, 1);
                        if (item.Item.ParentZPositionGroup != null)
                            registerBranch = true;
                    }
                }
            }
            finally
            {
                // The guard is cleared before RegisterBranch, so the rebuild's own call into this
                // method is not blocked.
                _inHandleDependedUIElements = false;
                if (registerBranch)
                    RegisterBranch(true);
            }
        }

        /// <summary>
        /// Appends one line per item and recurses into its group items, adding two spaces of indent
        /// per level.
        /// </summary>
        private void AppendGroupItems(StringBuilder sb, IEnumerable<SiIZPositionItem> items, string preString)
        {
            if (items != null)
            {
                foreach (SiIZPositionItem item in items)
                {
                    sb.Append(preString);
                    sb.Append(item);
                    sb.Append(", ");
                    AppendZPriorities(sb, item.GetZPriorities());
                    sb.AppendLine();
                    AppendGroupItems(sb, item.GetGroupItems(), preString + "  ");
                }
            }
        }

        /// <summary>
        /// Writes the priorities as, for example, Priorities = {2,0}; a null array gives Priorities
        /// = {}.
        /// </summary>
        private void AppendZPriorities(StringBuilder sb, int[] prios)
        {
            sb.Append("Priorities = {");
            string seperator = string.Empty;
            if (prios != null)
            {
                foreach (int prio in prios)
                {
                    sb.AppendFormat("{0}{1}", seperator, prio);
                    seperator = ",";
                }
            }
            sb.Append("}");
        }

        /// <summary>
        /// Tests whether the visual's content bounds, taken relative to the attached element,
        /// intersect rect.
        /// </summary>
        bool IsOverlapping(Visual visual, Rect rect)
        {
            return SiCContentArea.GetVisualContentBounds(visual, _associatedObject).IntersectsWith(rect);
        }
        #endregion

        /// <summary>
        /// Sorts items by their first prioLevels priorities and walks from the highest, giving each
        /// item the unused part of maxChilds and adding what it reports; once the budget is used
        /// up, the remaining items get 0. Example: with maxChilds 2 and each item reporting 1, two
        /// items are filled and the method returns 2.
        /// </summary>
        internal static int SortAndSetToFront(IEnumerable<SiIZPositionItem> items, int prioLevels, int maxChilds)
        {
            IList<SiIZPositionItem> itemList = SiCZPositionPrioritiesComparer.Sort(items, prioLevels);
            int counter = 0;
            for (int i = itemList.Count - 1; i >= 0; i--)
            {
                SiIZPositionItem item = itemList[i];
                if (maxChilds > counter)
                    counter += item.SetToFront(maxChilds - counter, prioLevels);
                else
                    item.SetToFront(0, prioLevels);
            }
            return counter;
        }

        /// <summary>
        /// Runs the front selection of the nearest manager above the element, with the element's
        /// position item as top candidate when toTop is true and none otherwise.
        /// </summary>
        internal static void SetToTopZPosition(DependencyObject child, bool toTop)
        {
            SiCZPositionManager manager = FindZPositionManager(child, false);
            if (manager != null)
                manager.HandleDependedUIElements(toTop ? GetZPositionItem(child) : null);
        }

        /// <summary>
        /// Rebuilds the entry list of the nearest manager above the element as on first attach,
        /// with noInitial false.
        /// </summary>
        public static void UpdateBrunch(DependencyObject child)
        {
            SiCZPositionManager manager = FindZPositionManager(child, false);
            if (manager != null)
                manager.RegisterBranch(false);
        }

        #region Manager

        /// <summary>
        /// Adds the manager unless it is already listed, dropping dead references during the same
        /// backward scan.
        /// </summary>
        private static void AddManager(SiCZPositionManager manager)
        {
            if (manager == null)
                return;
            bool found = false;
            for (int i = _managers.Count - 1; i >= 0; i--)
            {
                SiCZPositionManager targetManager = _managers[i].Target as SiCZPositionManager;
                if (targetManager == null)
                    _managers.RemoveAt(i);
                else
                    // weak ... kann auch ein set ersetzen!
                    if (targetManager == manager)
                        found = true;
            }
            if (!found)
                _managers.Add(new WeakReference(manager));
        }

        /// <summary>
        /// Returns a live manager with the given name, or null; because the scan runs backwards,
        /// the last-added match wins when several managers share a name.
        /// </summary>
        internal static SiCZPositionManager GetManagerByName(string name)
        {
            SiCZPositionManager foundManager = null;
            for (int i = _managers.Count - 1; i >= 0; i--)
            {
                SiCZPositionManager targetManager = _managers[i].Target as SiCZPositionManager;
                if (targetManager == null)
                    _managers.RemoveAt(i);
                else if (foundManager == null && targetManager.Name == name)
                    foundManager = targetManager;
            }
            return foundManager;
        }

        /// <summary>
        /// Lazy iterator: nothing is purged until the caller starts enumerating; the first loop
        /// drops dead references and the second yields live managers from newest to oldest.
        /// </summary>
        internal static IEnumerable<SiCZPositionManager> GetManagers()
        {
            for (int i = _managers.Count - 1; i >= 0; i--)
            {
                SiCZPositionManager targetManager = _managers[i].Target as SiCZPositionManager;
                if (targetManager == null)
                    _managers.RemoveAt(i);
            }
            // A manager collected between the two loops is purged here, not yielded.
            for (int i = _managers.Count - 1; i >= 0; i--)
            {
                SiCZPositionManager targetManager = _managers[i].Target as SiCZPositionManager;
                if (targetManager == null)
                    _managers.RemoveAt(i);
                else
                    yield return targetManager;
            }
        }
        #endregion
    }
}
