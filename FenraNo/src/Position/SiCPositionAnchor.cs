/*
 * Positions elements by key. An anchor sits in an element's anchor collection and is attached to
 * that element. It uses its KeyPattern to search all descendants of the element's root visual for
 * elements whose position key matches. It claims each match through the read-only ConnectedAnchor
 * property and places it from X, Y, the two units, the element's content bounds and a visual
 * transform. Placement runs again on property changes, on Attach and on each LayoutUpdated, with a
 * guard against nested calls. Matches that carry a click command are grouped per z-position
 * manager name. A left click without movement on the anchor element runs the commands, then
 * notifies the groups.
 */
namespace FenraNo.Position
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.ComponentModel;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Input;

	using FenraNo.Diagnostics;

	/// <summary>
	/// The anchor for the connection between the Panel's Point and it's x and y relative System. 
	/// </summary>
	[TypeConverter(typeof (SiCPositionAnchorConverter))]
	[ContentProperty("KeyPattern")]
	public class SiCPositionAnchor : SiCBindableObject
	{
		//  Anchor
		// P = anchor point, L = borderline
		// relative:        |---|--P:-|---|---|---|
		//                       L   L        L
		//                        \ / -0.2   1.1
		// absolute:             -0.2U      1.1U
		// pixel:    | 0 | 1 | 2 | 3 | 4 | 5 | 6 | 7 |
		//                      -0.2P        1.1P
		// container position:   L .............. L
		//                      / 
		// real position:      -48.8            468.8        // extension relative from left

		private DependencyObject associatedElement;
		/// <summary>
		/// The two hooked preview mouse delegates; a non-null mouseUpHandler is the marker
		/// EnsureCommandConnections uses to tell that the hooks are already in place.
		/// </summary>
		private MouseButtonEventHandler mouseUpHandler;
		private MouseButtonEventHandler mouseDownHandler;
		/// <summary>
		/// Result of the last search: null means not searched yet or detached, an empty array means
		/// searched with no match. The ZPositionGroup enumerations and the mouse-up handler read it
		/// too.
		/// </summary>
		private PositionSetterElementPair[] positionKeyElementPairs;

		#region construct
		/// <summary>
		/// Used when the anchor is built from markup, where ContentProperty lets the key be given
		/// as content.
		/// </summary>
		public SiCPositionAnchor()
		{
		}

		public SiCPositionAnchor(SiIPositionKey keyPattern)
		{
			// This goes through the dependency property, so OnKeyPropertyChanged runs
			// UpdatePosition(true); with no associated element yet, the search returns null and
			// nothing is placed.
			KeyPattern = keyPattern;
		}
		#endregion

		#region DependencyProperties

		/// <summary>
		/// The coerce callback does not adjust the value: it passes it through or throws, which is
		/// how Readonly is enforced for this and the other positioning properties.
		/// </summary>
		public static readonly DependencyProperty KeyPatternProperty =
		  DependencyProperty.Register("KeyPattern",
		  typeof(SiIPositionKey), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(null,
			OnKeyPropertyChanged,
			(dobj, val) => CheckReadonly((SiCPositionAnchor)dobj, KeyPatternProperty, val)));
		/// <summary>
		///  SiIPositionKey must be implemented in any type of key like a String or Enumeration
		///  so that the key can be used in an PositionKeyPattern
		/// </summary>
		/// <remarks>
		/// If this property is set anytime later, it reattaches the anchor to the new Key.
		/// It searches the Panels for attached controlls, using the new PositionKeyPattern.
		/// </remarks>
		public SiIPositionKey KeyPattern
		{
			get { return (SiIPositionKey)GetValue(KeyPatternProperty); }
			set { SetValue(KeyPatternProperty, value); }
		}

		/// <summary>
		/// A new key can match different elements, so unlike OnPropertyChanged this passes true,
		/// disconnecting the old matches and searching again.
		/// </summary>
		private static void OnKeyPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			SiCPositionAnchor anchor = sender as SiCPositionAnchor;
			if (anchor != null)
				anchor.UpdatePosition(true);
		}

		/// <summary>
		/// Units default to Relative; a change only re-places the elements already found, without a
		/// new search.
		/// </summary>
		public static readonly DependencyProperty XPositionUnitProperty =
		  DependencyProperty.Register("XPositionUnit",
		  typeof(SiEPositionUnit), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(SiEPositionUnit.Relative,
			OnPropertyChanged,
			(dobj, val) => CheckReadonly((SiCPositionAnchor)dobj, XPositionUnitProperty, val)));
		public SiEPositionUnit XPositionUnit
		{
			get { return (SiEPositionUnit)GetValue(XPositionUnitProperty); }
			set { SetValue(XPositionUnitProperty, value); }
		}

		public static readonly DependencyProperty YPositionUnitProperty =
		  DependencyProperty.Register("YPositionUnit",
		  typeof(SiEPositionUnit), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(SiEPositionUnit.Relative,
			OnPropertyChanged,
			(dobj, val) => CheckReadonly((SiCPositionAnchor)dobj, YPositionUnitProperty, val)));
		public SiEPositionUnit YPositionUnit
		{
			get { return (SiEPositionUnit)GetValue(YPositionUnitProperty); }
			set { SetValue(YPositionUnitProperty, value); }
		}

		/// <summary>
		/// Defaults to NaN; in SetPosition, the position type that
		/// SiCPositionHorizontalConverter.GetPositionType reports for this value decides whether a
		/// relative default replaces it.
		/// </summary>
		public static readonly DependencyProperty XProperty =
		  DependencyProperty.Register("X",
		  typeof(double), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(double.NaN,
			OnPropertyChanged,
			(dobj, val) => CheckReadonly((SiCPositionAnchor)dobj, XProperty, val)));
		[TypeConverter(typeof (SiCPositionHorizontalConverter))]
		public double X
		{
			get { return (double)GetValue(XProperty); }
			set { SetValue(XProperty, value); }
		}

		public static readonly DependencyProperty YProperty =
		  DependencyProperty.Register("Y",
		  typeof(double), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(double.NaN,
			OnPropertyChanged,
			(dobj, val) => CheckReadonly((SiCPositionAnchor)dobj, YProperty, val)));
		[TypeConverter(typeof (SiCPositionVerticalConverter))]
		public double Y
		{
			get { return (double)GetValue(YProperty); }
			set { SetValue(YProperty, value); }
		}

		/// <summary>
		/// Readonly has no change callback and no coerce check of its own, so it can always be
		/// switched off; it is read only by CheckReadonly.
		/// </summary>
		public static readonly DependencyProperty ReadonlyProperty =
		  DependencyProperty.Register("Readonly",
		  typeof(bool), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(false));
		public bool Readonly
		{
			get { return (bool)GetValue(ReadonlyProperty); }
			set { SetValue(ReadonlyProperty, value); }
		}

		/// <summary>
		/// Only SetKey reads this flag.
		/// </summary>
		public static readonly DependencyProperty FixedProperty =
		  DependencyProperty.Register("Fixed",
		  typeof(bool), typeof(SiCPositionAnchor),
		  new FrameworkPropertyMetadata(false));
		/// <summary>
		/// If Fixed is true, the anchor can only be replaced if the new key is the same type
		/// as the anchors key and both keys definitively match.
		/// </summary>
		public bool Fixed
		{
			get { return (bool)GetValue(FixedProperty); }
			set { SetValue(FixedProperty, value); }
		}

		/// <summary>
		/// Returns the value unchanged when the anchor is not readonly or the value equals the
		/// current one, so re-setting an equal value is allowed. Example: Readonly true and X =
		/// 0.5: setting 0.5 passes, setting 0.6 throws. Because double.Equals treats NaN as equal
		/// to NaN, re-setting the default NaN also passes.
		/// </summary>
		private static object CheckReadonly(SiCPositionAnchor anchor, DependencyProperty dprop, object newValue)
		{
			if (!anchor.Readonly || object.Equals(anchor.GetValue(dprop), newValue))
				return newValue; // return value to set
			throw new InvalidOperationException(string.Format(
				"SiCPositionAnchor '{0}' is Readonly. You must set 'Readonly = false' first.", anchor));
		}

		/// <summary>
		/// Units and coordinates do not change which elements match, so the existing pairs are
		/// reused.
		/// </summary>
		private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			SiCPositionAnchor anchor = sender as SiCPositionAnchor;
			if (anchor != null)
				anchor.UpdatePosition(false);
		}

		#endregion

		#region internal
		/// <summary>
		/// Detach the PositionAnchor from the associatedElement
		/// </summary>
		/// <param name="associatedElement"></param>
		internal void Detach(DependencyObject associatedElement)
		{
			// Calls for any other element are ignored, so only the element the anchor is attached
			// to can release it.
			if (this.associatedElement == associatedElement)
			{
				// The mouse handlers are removed while the element is still known.
				EnsureCommandConnections(null);
				// Once this is null, layout events still in flight find no element: the search
				// returns null and UpdatePosition stops early.
				this.associatedElement = null;
				UIElement uie = associatedElement as UIElement;
				if (uie != null)
					uie.LayoutUpdated -= uie_LayoutUpdated;
				// Connected elements are released, so another anchor can connect them.
				if (positionKeyElementPairs != null)
					foreach (PositionSetterElementPair pair in positionKeyElementPairs)
						pair.Disconnect(this);
				// The z-position groups are kept; the next search refreshes them through
				// InitZPositionGroups.
				this.positionKeyElementPairs = null;
			}
		}

		/// <summary>
		/// Attach the PositionAnchor to the associatedElement
		/// </summary>
		/// <param name="associatedElement"></param>
		internal void Attach(DependencyObject associatedElement)
		{
			// The LayoutUpdated hook makes each layout pass re-place the connected elements
			// without searching; the following UpdatePosition(true) then does the first search,
			// now that the element is known.
			this.associatedElement = associatedElement;
			UIElement uie = associatedElement as UIElement;
			if (uie != null)
			{
				uie.LayoutUpdated += uie_LayoutUpdated;
			}

			UpdatePosition(true);
		}

		private void uie_LayoutUpdated(object sender, EventArgs e)
		{
			UpdatePosition(false);
		}

		/// <summary>
		/// Tells which anchor currently owns an element. Only this class can set it, through the
		/// private key, so other code can read it but not assign it.
		/// </summary>
		public static SiCPositionAnchor GetConnectedAnchor(DependencyObject obj)
		{
			return (SiCPositionAnchor)obj.GetValue(ConnectedAnchorProperty);
		}

		private static void SetConnectedAnchor(DependencyObject obj, SiCPositionAnchor value)
		{
			obj.SetValue(ConnectedAnchorPropertyKey, value);
		}

		/// <summary>
		/// Registered as a read-only attached property; ConnectedAnchorProperty below is its public
		/// read handle.
		/// </summary>
		private static readonly DependencyPropertyKey ConnectedAnchorPropertyKey =
			DependencyProperty.RegisterAttachedReadOnly("ConnectedAnchor",
												typeof (SiCPositionAnchor), typeof (SiCPositionAnchor),
												new PropertyMetadata());
		// set ReadOnly
		public static readonly DependencyProperty ConnectedAnchorProperty =
			ConnectedAnchorPropertyKey.DependencyProperty;


		/// <summary>
		/// Walks every descendant of the associated element's root visual. A child is taken when
		/// its key matches (loosely unless compareExact) and no other anchor owns it. The defaults
		/// come from the attached relative defaults, then the child itself, then its key. The
		/// setter comes from the attached PositionSetter, then the child, then the key, and
		/// otherwise a new SiCPositionSetter wraps the child. Returns null without an element or
		/// root visual.
		/// </summary>
		private SiCPositionAnchor.PositionSetterElementPair[] FindPositionKeyElements(bool compareExact)
		{
			if (associatedElement == null)
				return null;

			DependencyObject rootVisual = SiCVisualTreeTools.GetRootVisual(associatedElement);
			if (rootVisual == null)
				return null;
			SiIPositionKey keyPattern = this.KeyPattern;
			List<SiCPositionAnchor.PositionSetterElementPair> elements = null;
			// The groups are brought in line with the current managers before any click command is
			// added to them below.
			InitZPositionGroups();

			foreach (DependencyObject child in SiCVisualTreeTools.GetChildrenRecursive(rootVisual))
			{
				SiIPositionKey posKey = SiCPositionKey.FindPositionKey(child);
				// The first anchor to claim a child keeps it. The anchor's own children pass, so a
				// re-search finds them again.
				if (posKey != null && posKey.IsMatch(keyPattern, compareExact) && CheckConnectedAnchor(child))
				{
					SiIPositionDefaults posDefaults = SiCPositionDefaults.GetPositionRelativeDefaults(child);
					if (posDefaults == null)
						posDefaults = (child as SiIPositionDefaults);
					if (posDefaults == null)
						posDefaults = (posKey as SiIPositionDefaults);

					SiIPositionSetter posSetter = GetPositionSetter(child);
					if (posSetter == null)
						posSetter = (child as SiIPositionSetter);
					if (posSetter == null)
						posSetter = (posKey as SiIPositionSetter);
					if (posSetter == null)
						posSetter = new SiCPositionSetter(child);

					SiIPositionAnchorClicked anchorClicked = GetPositionAnchorClickedInternal(child, null);
					if (elements == null)
						elements = new List<SiCPositionAnchor.PositionSetterElementPair>(2);

					// Ownership is set during the search, so a later anchor with an overlapping
					// key skips this child until Disconnect clears it.
					SetConnectedAnchor(child, this);
					if (anchorClicked != null)
					{
						// The manager name of the command's z element picks the group; a null name
						// maps to the empty-string group.
						ZPositionGroup group = GetZPositionGroup(GetGroupName(anchorClicked));
						group.Add(anchorClicked);
					}

					elements.Add(new SiCPositionAnchor.PositionSetterElementPair(posSetter, child, posDefaults, anchorClicked));
				}
			}
			if (elements != null)
				return elements.ToArray();
			// A shared empty array, not null, so UpdatePosition does not search again on every
			// layout pass when nothing matched.
			return EmptyPositionKeyElementPairArray;
		}

		/// <summary>
		/// Returns the name of the manager found for the command's z element, or null when none is
		/// found.
		/// </summary>
		private static string GetGroupName(SiIPositionAnchorClicked command)
		{
			SiCZPositionManager zmgr = SiCZPositionManager.FindZPositionManager(command.GetZPositionElement(), false);
			return zmgr == null ? null : zmgr.Name;
		}

		/// <summary>
		/// Resolution order: the attached PositionAnchorClicked value, then the element itself,
		/// then its key. The key is looked up only for that last fallback when no key is passed.
		/// </summary>
		private SiIPositionAnchorClicked GetPositionAnchorClickedInternal(DependencyObject obj, SiIPositionKey pKey = null)
		{
			if (pKey == null)
				pKey = SiCPositionKey.FindPositionKey(obj);
			SiIPositionAnchorClicked cmd = GetPositionAnchorClicked(obj);
			if (cmd != null)
				return cmd;
			cmd = obj as SiIPositionAnchorClicked;
			if (cmd != null)
				return cmd;
			return pKey as SiIPositionAnchorClicked;
		}


		/// <summary>
		/// Does nothing; a changed setter takes effect at the next search.
		/// </summary>
		private static void PositionSetterPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
		}

		/// <summary>
		/// Refreshes the command of just this element's pair. The pair is a struct, so the change
		/// is written through the array index; a copied pair would leave the stored one unchanged.
		/// </summary>
		private void OnUpdatePositionAnchorClicked(DependencyObject uiElement)
		{
			for (int i = 0; i < positionKeyElementPairs.Length; i++)
			{
				if (positionKeyElementPairs[i].Element == uiElement)
				{
					SiIPositionAnchorClicked cmd = GetPositionAnchorClickedInternal(uiElement);
					positionKeyElementPairs[i].AnchorClicked = cmd;
					if (cmd != null)
					{
						ZPositionGroup group = GetZPositionGroup(GetGroupName(cmd));
						group.Add(cmd);
					}
					return;
				}
			}
		}
		#endregion

		#region ZPositionGroup
		/// <summary>
		/// One group per manager name per anchor. It stores no items: each call recomputes them
		/// from the anchor's current pairs, filtered by group name, so the groups follow
		/// re-searches.
		/// </summary>
		private class ZPositionGroup : SiCZPositionGroupBase
		{
			private SiCPositionAnchor _anchor;
			private String _groupName;

			internal ZPositionGroup(SiCPositionAnchor anchor, string groupName)
			{
				_anchor = anchor;
				_groupName = groupName;
			}

			public string GroupName
			{
				get { return _groupName; }
			}

			/// <summary>
			/// get all commands this group should manage
			/// it looks up the _anchor.positionKeyElementPairs
			/// and pick out everything with SiIPositionAnchorClicked
			/// </summary>
			public override IEnumerable<SiIZPositionItem> GetGroupItems()
			{
				// The field is read once, so a re-search that swaps the array during enumeration
				// does not affect this pass.
				SiCPositionAnchor.PositionSetterElementPair[] pairs = _anchor.positionKeyElementPairs;
				if (pairs != null)
				{
					int n = pairs.Length; // do not recalc each loop
					for (int i = 0; i < n; i++)
					{
						SiCPositionAnchor.PositionSetterElementPair pair = pairs[i];
						SiIPositionAnchorClicked cmd = pair.AnchorClicked;
						if (cmd != null)
						{
							// Membership is judged by the manager name each time, so a command
							// whose z element now resolves to another manager drops out of this
							// group.
							if (SiCPositionAnchor.GetGroupName(cmd) == _groupName)
								yield return SiCZPositionManager.GetOrInitZPositionItem(cmd.GetZPositionElement());
						}
					}
				}
			}

			public IEnumerable<SiIPositionAnchorClicked> GetGroupCommands()
			{
				SiCPositionAnchor.PositionSetterElementPair[] pairs = _anchor.positionKeyElementPairs;
				if (pairs != null)
				{
					int n = pairs.Length; // do not recalc each loop
					for (int i = 0; i < n; i++)
					{
						SiCPositionAnchor.PositionSetterElementPair pair = pairs[i];
						SiIPositionAnchorClicked cmd = pair.AnchorClicked;
						if (cmd != null)
						{
							if (SiCPositionAnchor.GetGroupName(cmd) == _groupName)
								yield return cmd;
						}
					}
				}
			}

			/// <summary>
			/// Subscribed in Add. A WantToBeInFrontTriggered change is passed on. For IsInFront,
			/// the group counts as in front when any of its items is.
			/// </summary>
			protected void OnItemPropertyChanged(object sender, SiCZPositionItemPropertyChangedArgs args)
			{
				SiEZPositionItemProperty property = args.Property;
				if (property == SiEZPositionItemProperty.WantToBeInFrontTriggered)
					OnPropertyChanged(args);
				else if (property == SiEZPositionItemProperty.IsInFront)
				{
					foreach (SiIZPositionItem item in GetGroupItems())
						if (item.IsInFront)
						{
							SetToFrontInternal(true);
							return;
						}
					SetToFrontInternal(false);
				}
			}

			/// <summary>
			/// Hands the current items to the manager's sort with one extra priority level.
			/// </summary>
			public override int SetToFront(int maxChilds, int prioLevels)
			{
				return SiCZPositionManager.SortAndSetToFront(GetGroupItems(), prioLevels + 1, maxChilds);
			}

			public override int[] GetZPriorities()
			{
				return GetMaxPriorities(GetGroupItems());
			}

			/// <summary>
			/// Re-parents the command's z item to this group. If the item's current parent is
			/// another ZPositionGroup, it is removed there first so that group's handler is
			/// unsubscribed. An item already in this group is left alone. Items not derived from
			/// SiCZPositionItemBase cannot be re-parented and are only logged.
			/// </summary>
			internal void Add(SiIPositionAnchorClicked cmd)
			{
				DependencyObject depObj = cmd.GetZPositionElement();
				if (depObj != null)
				{
					SiIZPositionItem item = SiCZPositionManager.GetOrInitZPositionItem(depObj);
					SiIZPositionItem curGroup = item.ParentZPositionGroup;
					if (this != curGroup)
					{
						ZPositionGroup oldGroup = curGroup as ZPositionGroup;
						if (oldGroup != null)
							oldGroup.Remove(cmd);

						SiCZPositionItemBase itemb = item as SiCZPositionItemBase;
						if (itemb != null)
						{
							itemb.ParentZPositionGroup = this;
							itemb.PropertyChanged += this.OnItemPropertyChanged;
							OnPropertyChanged(SiEZPositionItemProperty.WantToBeInFrontTriggered);
						}
						else
							SiCDebugHelper.ErrorWithSource(this,
								"ERROR: Add Group item '{0}' cannot Set ParentZPositionGroup", item);
					}
				}
			}

			/// <summary>
			/// Acts only when this group is the item's current parent, so it cannot detach an item
			/// that another group has taken over.
			/// </summary>
			internal void Remove(SiIPositionAnchorClicked cmd)
			{
				DependencyObject depObj = cmd.GetZPositionElement();
				if (depObj != null)
				{
					SiIZPositionItem item = SiCZPositionManager.GetOrInitZPositionItem(depObj);
					SiIZPositionItem curGroup = item.ParentZPositionGroup;
					if (this == curGroup)
					{
						SiCZPositionItemBase itemb = item as SiCZPositionItemBase;
						if (itemb != null)
						{
							itemb.ParentZPositionGroup = null;
							itemb.PropertyChanged -= this.OnItemPropertyChanged;
						}
						else
							SiCDebugHelper.ErrorWithSource(this,
								"ERROR: Add Group item '{0}' cannot Remove ParentZPositionGroup", item);
					}
				}
			}

			/// <summary>
			/// Does nothing when no manager of this name exists any more.
			/// </summary>
			internal void OnAnchorClick()
			{
				SiCZPositionManager zMgr = SiCZPositionManager.GetManagerByName(_groupName);
				if (zMgr != null)
					zMgr.HandleDependedUIElements(this);
			}

			public override string ToString()
			{
				return base.ToString() + ':' + SiCDebugHelper.IndentifyObject(_anchor.associatedElement);
			}

		}
		#endregion

		/// <summary>
		/// Grown by one entry per new name and compacted in InitZPositionGroups; the mouse-up
		/// handler matches items to groups by their index in this array.
		/// </summary>
		private ZPositionGroup[] zPositionGroups;


		/// <summary>
		/// Linear search by name, appending a new group when none matches. Example: groups ["A"],
		/// asking for "B" yields ["A","B"] and returns the new group.
		/// </summary>
		private ZPositionGroup GetZPositionGroup(string groupName)
		{
			if(groupName == null)
				groupName = String.Empty;
			if(zPositionGroups == null)
			{
				// no group in list, create
				ZPositionGroup groupNew = new ZPositionGroup(this, groupName);
				zPositionGroups = new  ZPositionGroup[]{groupNew};
				return groupNew;
			}

			int n = zPositionGroups.Length;
			for (int i = 0; i < n; i++)
				if (zPositionGroups[i].GroupName == groupName)
					return zPositionGroups[i];

			// not found, get a new one
			ZPositionGroup[] newGroupList = new ZPositionGroup[n + 1];
			Array.Copy(zPositionGroups, newGroupList, n);
			ZPositionGroup group = new ZPositionGroup(this, groupName);
			newGroupList[n] = group;
			zPositionGroups = newGroupList;
			return group;
		}

		/// <summary>
		/// Removes groups whose manager no longer exists by compacting in place, adds a group for
		/// each existing manager, then trims trailing slots. Example: [A,B,C] with managers A, C,
		/// D: B is dropped, giving [A,C,null] with count 2; D fills slot 2, count 3, and no trim is
		/// needed.
		/// </summary>
		private void InitZPositionGroups()
		{
			int groupCnt = zPositionGroups != null ? zPositionGroups.Length : 0;

			//  remove zombies
			for (int i = 0; i < groupCnt; i++)
			{
				SiCZPositionManager mngr = SiCZPositionManager.GetManagerByName(zPositionGroups[i].GroupName);
				if (mngr == null)
				{
					// The tail shifts down one slot, and i-- makes the loop check the group that
					// moved into slot i.
					if (groupCnt - i > 1)
						Array.Copy(zPositionGroups, i + 1, zPositionGroups, i, groupCnt - i - 1);
					groupCnt--;
					zPositionGroups[groupCnt] = null; // to be nice
					i--;
				}
			}

			// prepare all pre existing ZPositionManagers
			foreach (SiCZPositionManager mgr in SiCZPositionManager.GetManagers())
			{
				bool found = false;
				for (int i = 0; i < groupCnt; i++)
				{
					if (zPositionGroups[i].GroupName == mgr.Name)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					if (zPositionGroups != null && groupCnt < zPositionGroups.Length)
						zPositionGroups[groupCnt++] = new ZPositionGroup(this, mgr.Name);
					else
					{
						// Reached only when no free slot is left, so GetZPositionGroup's scan
						// meets no null entries; it appends the group, and the count follows.
						GetZPositionGroup(mgr.Name);
						groupCnt++;
					}
				}
			}

			// Trailing slots left by removals are cut, so later loops over the array see only live
			// groups.
			if (zPositionGroups != null && groupCnt < zPositionGroups.Length)
			{
				// shorten array, if size is different
				ZPositionGroup[] newZPosGroups = new ZPositionGroup[groupCnt];
				Array.Copy(zPositionGroups, newZPosGroups, groupCnt);
				zPositionGroups = newZPosGroups;
			}
		}

		/// <summary>
		/// Hooks the preview left-button events of the associated element once, when any pair has a
		/// click command. Preview events tunnel, so they reach the anchor before child handlers.
		/// Null pairs, or pairs without commands, fall through and unhook. Pairs with no UIElement
		/// return without change.
		/// </summary>
		private void EnsureCommandConnections(SiCPositionAnchor.PositionSetterElementPair[] pairs)
		{
			UIElement uie = associatedElement as UIElement;
			if (pairs != null)
			{
				if (uie== null)
					return;
				for (int i = 0; i < pairs.Length; i++)
				{
					if (pairs[i].AnchorClicked != null)
					{
						if (mouseUpHandler != null)
							return;
						mouseDownHandler = OnMouseLeftButtonDown;
						mouseUpHandler = OnMouseLeftButtonUp;
						uie.PreviewMouseLeftButtonDown += mouseDownHandler;
						uie.PreviewMouseLeftButtonUp += mouseUpHandler;
						return;
					}
				}
			}

			// Reached for null pairs or when no pair has a command.
			if (mouseUpHandler != null && uie != null)
			{
				uie.PreviewMouseLeftButtonDown -= mouseDownHandler;
				uie.PreviewMouseLeftButtonUp -= mouseUpHandler;
			}
			mouseDownHandler = mouseUpHandler = null;
		}

		/// <summary>
		/// Records the press point relative to the anchor element for the movement check on
		/// release.
		/// </summary>
		private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			IInputElement element = associatedElement as IInputElement;
			if (element != null)
				mousePoint = e.GetPosition(element);
		}

		/// <summary>
		/// NaN makes every comparison false, so a release with no recorded press never counts as a
		/// click.
		/// </summary>
		Point mousePoint = new Point(double.NaN, double.NaN);
		/// <summary>
		/// A release counts as a click when it lies within 2 units of the press on each axis.
		/// Example: press (10,10), release (12,9) counts; release (13,10) does not, since 13-2 &gt;
		/// 10. The commands run in pair order, then each marked group is notified once. The event
		/// is not marked handled.
		/// </summary>
		private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			IInputElement element = associatedElement as IInputElement;
			if (element!= null)
			{
				Point p = e.GetPosition(element);
				// not moved to much
				if (p.X+2 >= mousePoint.X && p.X-2 <= mousePoint.X
				 && p.Y+2 >= mousePoint.Y && p.Y-2 <= mousePoint.Y)
				{
					// some moves needed anyway, always do it on every call
					ZPositionGroup[] groups = zPositionGroups;
					ZPositionGroup[] handleChilds = null;
					// One slot per group of the anchor; a group that owns a clicked item is put in
					// its slot, so it is handled once at the end, in the loop below.
					if (groups != null)
						handleChilds = new ZPositionGroup[groups.Length];

					foreach (PositionSetterElementPair pair in positionKeyElementPairs)
					{
						SiIPositionAnchorClicked cmd = pair.AnchorClicked;
						if (cmd != null)
						{
							// do not call HandleDependedUIElements in this loop to not change the order
							// of command execution. All commands are executed here and so they
							// are handled in the order they are connected.
							// avoid multiple calls of HandleDependedUIElements
							if (handleChilds != null)
							{
								DependencyObject elem = cmd.GetZPositionElement();
								if (elem != null)
								{
									SiIZPositionItem zItem = SiCZPositionManager.GetOrInitZPositionItem(elem);
									SiIZPositionItem zGroup = zItem.ParentZPositionGroup;
									// Only groups whose items were clicked receive OnAnchorClick
									// below.
									int idx = Array.IndexOf(groups, zGroup);
									if (idx >= 0)
										handleChilds[idx] = groups[idx];
								}
							}
							// just finally do the command
							cmd.OnAnchorClick(this);
						}
					}

					// call only at the end, after all commands are done
					if (handleChilds != null)
						foreach (ZPositionGroup group in handleChilds)
							if (group != null)
								group.OnAnchorClick();
				}
			}
			// Reset after every release, counted or not, so each click needs its own press.
			mousePoint = new Point(double.NaN, double.NaN);
		}

		#region position methods

		/// <summary>
		/// True when the element is free or already owned by this anchor.
		/// </summary>
		private bool CheckConnectedAnchor(DependencyObject obj)
		{
			SiCPositionAnchor oldAnchor = GetConnectedAnchor(obj);
			if (oldAnchor == null || oldAnchor == this)
				return true;
			return false;
		}

		private static readonly PositionSetterElementPair[] EmptyPositionKeyElementPairArray = new PositionSetterElementPair[0];
		/// <summary>
		/// Placing elements can raise layout or property changes that call back into
		/// UpdatePosition; such nested calls return at once, and the finally block clears the flag
		/// even when a setter throws.
		/// </summary>
		private bool inUpdatePosition;

		/// <summary>
		/// Searches when asked or when never searched, then places every pair with one shared
		/// snapshot of point, units, bounds and key. If a pair fails on a pass that did not search,
		/// the loop runs once more with a search. A searching pass never restarts, so there are at
		/// most two passes.
		/// </summary>
		public void UpdatePosition(bool searchElements)
		{
			if (inUpdatePosition)
				return;
			inUpdatePosition = true;
			try
			{
				// get new anchors, #search-loop
				bool restart = true;
				while (restart)
				{
					restart = false;
					if (searchElements || positionKeyElementPairs == null)
					{
						// remove old connections
						if (positionKeyElementPairs != null)
						{
							foreach (PositionSetterElementPair pair in positionKeyElementPairs)
								pair.Disconnect(this);
						}
						// Loose matching, the same rule SetPosition uses when it re-checks each
						// key.
						positionKeyElementPairs = FindPositionKeyElements(false);
					}

					// check
					PositionSetterElementPair[] pairs = positionKeyElementPairs;
					// Called even for null or empty pairs, so the mouse hooks are removed when no
					// command is left.
					this.EnsureCommandConnections(pairs);
					if (pairs == null)
						return;
					int n = pairs.Length;
					if (n == 0)
						return;

					// update

					// need same point for all elements
					SiEPositionUnit xUnit = XPositionUnit;
					SiEPositionUnit yUnit = YPositionUnit;
					Point pt = new Point(X, Y);
					// The associated element's content bounds go unchanged to every setter.
					Rect bounds = SiCWpfTools.GetContentBounds(associatedElement);
					SiIPositionKey keyPattern = this.KeyPattern;
					bool searched = searchElements;
					for (int i = 0; i < n; i++)
					{
						// position every element; reexecute search-loop if one is not pickable on a
						// pass that did not search
						if (!pairs[i].SetPosition(pt, xUnit, yUnit, bounds, associatedElement, keyPattern) && !searched)
							restart = searchElements = true;
					}
				}
			}
			finally
			{
				inUpdatePosition = false;
			}
		}

		#endregion

		/// <summary>
		/// Kept by value in positionKeyElementPairs; any change to a pair must be written through
		/// the array index.
		/// </summary>
		private struct PositionSetterElementPair
		{
			private SiIPositionSetter positionSetter;
			private DependencyObject element;
			private SiIPositionDefaults relativeDefaults;
			private SiIPositionAnchorClicked anchorClicked;

			public PositionSetterElementPair(SiIPositionSetter positionSetter, DependencyObject element,
				SiIPositionDefaults relativeDefaults, SiIPositionAnchorClicked anchorClicked)
			{
				this.positionSetter = positionSetter;
				this.element = element;
				this.relativeDefaults = relativeDefaults;
				this.anchorClicked = anchorClicked;
			}

			public SiIPositionSetter PositionSetter
			{
				get { return positionSetter; }
				set { positionSetter = value; }
			}

			public DependencyObject Element
			{
				get { return element; }
			}

			public SiIPositionAnchorClicked AnchorClicked
			{
				get { return anchorClicked; }
				set { anchorClicked = value; }
			}

			public bool IsEmpty
			{
				get { return positionSetter == null || element == null; }
			}

			/// <summary>
			/// connected element must have the
			/// same key like the anchor but the element may
			/// prevent a different key like the anchor searches for.
			/// </summary>
			internal bool SetPosition(Point point, SiEPositionUnit xPositionUnit, SiEPositionUnit yPositionUnit,
			 Rect bounds,
			 DependencyObject source, SiIPositionKey keyPattern)
			{
				// The element's key is checked again because it may have changed since the search;
				// false here makes UpdatePosition search again.
				SiIPositionKey key = SiCPositionKey.FindPositionKey(element);
				if (key == null || !key.IsMatch(keyPattern, false))
					return false;

				// Create transformation
				Visual visualAnchor = source as Visual;
				Visual visualElement = element as Visual;
				if (visualAnchor != null && visualElement != null)
				{
					// Without a common ancestor no transform can be made, so the element is
					// skipped and reported as failed.
					if (visualAnchor.FindCommonVisualAncestor(visualElement) == null) // better not to transform
						return false;
					// Maps the anchor's coordinates into the element's; the setter applies it to
					// the point.
					GeneralTransform transform = visualAnchor.TransformToVisual(visualElement);
					if (transform == null)
						return false;

					// In relative units, a coordinate whose position type is not a plain Value is
					// swapped for the element's own default, which may also change the unit.
					if (relativeDefaults != null)
					{
						if (xPositionUnit == SiEPositionUnit.Relative)
						{
							SiEPositionTypes type = SiCPositionHorizontalConverter.GetPositionType(point.X);
							if (type != SiEPositionTypes.Value)
								point.X = relativeDefaults.GetPositionDefault(type, ref xPositionUnit);
						}
						if (yPositionUnit == SiEPositionUnit.Relative)
						{
							SiEPositionTypes type = SiCPositionVerticalConverter.GetPositionType(point.Y);
							if (type != SiEPositionTypes.Value)
								point.Y = relativeDefaults.GetPositionDefault(type, ref yPositionUnit);
						}
					}

					// Execute the change of x and y position properties
					this.PositionSetter.SetPosition(point, xPositionUnit, yPositionUnit, bounds, transform);
					return true;
				}

				// A non-visual anchor or element cannot be transformed and counts as failed.
				return false;
			}

			/// <summary>
			/// Clears ownership only when this anchor still holds it, so another anchor's claim is
			/// left intact.
			/// </summary>
			internal void Disconnect(SiCPositionAnchor anchor)
			{
				if (SiCPositionAnchor.GetConnectedAnchor(element) == anchor)
					element.ClearValue(SiCPositionAnchor.ConnectedAnchorPropertyKey);
			}
		}

		#region static anchor properties
		/// <summary>
		/// First choice for a pair's setter in FindPositionKeyElements.
		/// </summary>
		public static readonly DependencyProperty PositionSetterProperty =
			DependencyProperty.RegisterAttached("PositionSetter",
			typeof(SiIPositionSetter), typeof(SiCPositionAnchor),
			new FrameworkPropertyMetadata(null, PositionSetterPropertyChanged));
		public static SiIPositionSetter GetPositionSetter(DependencyObject obj)
		{
			return (SiIPositionSetter)obj.GetValue(PositionSetterProperty);
		}
		public static void SetPositionSetter(DependencyObject obj, SiIPositionSetter value)
		{
			obj.SetValue(PositionSetterProperty, value);
		}

		// if someone tries so use handler for mouse down we need to attach ourselves
		// and hopefully won't break existing handlers
		// we use the cmd-pattern. So every additional handler is interpreted as
		// an cmd object we can execute.
		// so every register of a commandHandler actually means the execution of all
		// registered commands when the mouse is down in the area.
		public static readonly DependencyProperty PositionAnchorClickedProperty =
			DependencyProperty.RegisterAttached("PositionAnchorClicked",
			typeof(SiIPositionAnchorClicked), typeof(SiCPositionAnchor),
			new FrameworkPropertyMetadata(null, PositionAnchorClickedPropertyChanged));
		public static SiIPositionAnchorClicked GetPositionAnchorClicked(DependencyObject obj)
		{
			return (SiIPositionAnchorClicked)obj.GetValue(PositionAnchorClickedProperty);
		}
		public static void SetPositionAnchorClicked(DependencyObject obj, SiIPositionAnchorClicked value)
		{
			obj.SetValue(PositionAnchorClickedProperty, value);
		}
		/// <summary>
		/// Keeps SiCPositionAnchorClicked.AttachedObject in step: the old command is released only
		/// if it still points to this element. Then it finds the anchor whose key loosely matches
		/// the element's key and refreshes that element's pair.
		/// </summary>
		private static void PositionAnchorClickedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
		{
			// Object comparison, so only the same instance is skipped.
			if (args.OldValue == args.NewValue)
				return;
			if (args.OldValue is SiCPositionAnchorClicked)
			{
				SiCPositionAnchorClicked anchorOld = (args.OldValue as SiCPositionAnchorClicked);
				if (anchorOld.AttachedObject == sender)
					anchorOld.AttachedObject = null;
			}
			if (args.NewValue is SiCPositionAnchorClicked)
			{
				SiCPositionAnchorClicked anchorNew = (args.NewValue as SiCPositionAnchorClicked);
				anchorNew.AttachedObject = sender;
			}
			SiIPositionKey key = SiCPositionKey.FindPositionKey(sender);
			if (key == null)
				return;
			SiCPositionAnchor anchor = FindAnchor(key, sender, false);
			if (anchor == null)
				return;
			anchor.OnUpdatePositionAnchorClicked(sender);
		}


		/// <summary>
		/// Registered under the name "InternalPositionAnchors" with no default, so reads return
		/// null until GetPositionAnchors creates the collection.
		/// </summary>
		public static readonly DependencyProperty PositionAnchorsProperty =
		  DependencyProperty.RegisterAttached("InternalPositionAnchors",
		  typeof(SiCPositionAnchorCollection), typeof(SiCPositionAnchor),
		  new PropertyMetadata());

		/// <summary>
		/// Creates the collection on first read, so markup and code can always add to it; Content
		/// visibility serializes the anchors it holds.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public static SiCPositionAnchorCollection GetPositionAnchors(DependencyObject obj)
		{
			SiCPositionAnchorCollection col = GetPositionAnchorsInternal(obj);
			if (col == null)
			{
				col = new SiCPositionAnchorCollection(obj);
				SetPositionAnchorsInternal(obj, col);
			}
			return col;
		}

		/// <summary>
		/// Unlike GetPositionAnchors, it does not create a collection; callers treat null as having
		/// no anchors.
		/// </summary>
		internal static SiCPositionAnchorCollection GetPositionAnchorsInternal(DependencyObject obj)
		{
			if (obj == null)
				throw new ArgumentNullException("obj");
			return (SiCPositionAnchorCollection)obj.GetValue(PositionAnchorsProperty);
		}

		internal static void SetPositionAnchorsInternal(DependencyObject obj, SiCPositionAnchorCollection value)
		{
			obj.SetValue(PositionAnchorsProperty, value);
		}
		#endregion

		#region static anchor methods
		/// <summary>
		/// Reuses an anchor whose key has exactly the same runtime type as newKey. A Fixed anchor
		/// is returned only when its key matches exactly, otherwise the loop goes on. A non-fixed
		/// anchor takes the new key. With no reuse, SetAnchor clears the collection and the new
		/// anchor becomes the only one.
		/// </summary>
		public static SiCPositionAnchor SetKey(DependencyObject obj, SiIPositionKey newKey)
		{
			SiCPositionAnchorCollection Anchors = GetPositionAnchorsInternal(obj);

			if (Anchors != null && Anchors.Count > 0)
				foreach (SiCPositionAnchor oldAnchor in Anchors)
					if (oldAnchor.KeyPattern != null && oldAnchor.KeyPattern.GetType() == newKey.GetType())
					{
						if (oldAnchor.Fixed)
						{
							if (oldAnchor.KeyPattern.IsMatch(newKey, true))
								return oldAnchor;
						}
						else
						{
							oldAnchor.KeyPattern = newKey;
							return oldAnchor;
						}
					}
			SiCPositionAnchor newAnchor = new SiCPositionAnchor(newKey);
			SetAnchor(obj, newAnchor);

			return newAnchor;
		}


		public static void SetAnchor(DependencyObject obj, SiIPositionKey newKey)
		{
			SetAnchor(obj, new SiCPositionAnchor(newKey));
		}

		/// <summary>
		/// Clears all anchors first, so a null anchor leaves the element with an empty collection.
		/// </summary>
		public static void SetAnchor(DependencyObject obj, SiCPositionAnchor newAnchor)
		{
			SiCPositionAnchorCollection Anchors = GetPositionAnchors(obj);
			Anchors.Clear();
			if (newAnchor != null)
				Anchors.Add(newAnchor);
		}


		/// <summary>
		/// A null key adds nothing and returns null. With ignoreIfinList, an anchor whose key
		/// matches exactly is returned instead of adding a duplicate.
		/// </summary>
		public static SiCPositionAnchor AddKey(DependencyObject obj, SiIPositionKey newKey,
			bool ignoreIfinList = false)
		{
			SiCPositionAnchor anchor = null;
			if (newKey != null)
			{
				SiCPositionAnchorCollection Anchors = GetPositionAnchors(obj);
				if (ignoreIfinList)
					anchor = Anchors.FindAnchor(newKey, true);
				if (anchor == null)
					Anchors.Add(anchor = new SiCPositionAnchor(newKey));
			}
			return anchor;
		}

		/// <summary>
		/// With ignoreIfinList, the anchor is added only when none with an exactly matching key
		/// exists.
		/// </summary>
		public static void AddAnchor(DependencyObject obj, SiCPositionAnchor newAnchor,
			bool ignoreIfinList = false)
		{
			SiCPositionAnchorCollection Anchors = GetPositionAnchors(obj);
			if (newAnchor != null)
			{
				if (!ignoreIfinList || Anchors.FindAnchor(newAnchor.KeyPattern, true) == null)
					Anchors.Add(newAnchor);
			}
		}

		/// <summary>
		/// Uses the internal getter, so no collection is created for an element that never had one.
		/// </summary>
		public static void ClearAnchors(DependencyObject obj)
		{
			SiCPositionAnchorCollection Anchors = GetPositionAnchorsInternal(obj);
			if (Anchors != null)
				Anchors.Clear();
		}

		/// <summary>
		/// Removal is a replacement by null; with no match, nothing changes.
		/// </summary>
		public static void RemoveAnchor(DependencyObject obj, SiCPositionAnchor oldAnchor, bool compareExact = true)
		{
			ReplaceAnchor(obj, oldAnchor, (SiCPositionAnchor)null, compareExact);
		}

		public static void RemoveAnchor(DependencyObject obj, SiIPositionKey oldKey, bool compareExact = true)
		{
			ReplaceAnchor(obj, oldKey, (SiCPositionAnchor)null, compareExact);
		}

		public static void ReplaceAnchor(DependencyObject obj,
			SiCPositionAnchor oldAnchor, SiCPositionAnchor newAnchor, bool compareExact = true)
		{
			ReplaceAnchor(obj, oldAnchor != null ? oldAnchor.KeyPattern : null, newAnchor, compareExact);
		}

		public static void ReplaceAnchor(DependencyObject obj,
			SiIPositionKey oldKey, SiIPositionKey newKey, bool compareExact = true)
		{
			ReplaceAnchor(obj, oldKey, newKey != null ? new SiCPositionAnchor(newKey) : null, compareExact);
		}

		/// <summary>
		/// Only the first anchor whose key matches oldKey is replaced in place or removed. With no
		/// match or a null oldKey, newAnchor is appended, and the collection is created if needed.
		/// </summary>
		public static void ReplaceAnchor(DependencyObject obj,
			SiIPositionKey oldKey, SiCPositionAnchor newAnchor, bool compareExact = true)
		{
			SiCPositionAnchorCollection Anchors = GetPositionAnchorsInternal(obj);
			if (oldKey != null && Anchors != null)
			{
				for (int i = 0; i < Anchors.Count; i++)
				{
					SiCPositionAnchor oldAnchor = Anchors[i];
					if (oldAnchor != null && oldKey.IsMatch(oldAnchor.KeyPattern, compareExact))
					{
						if (newAnchor != null)
							Anchors[i] = newAnchor;
						else
							Anchors.RemoveAt(i);
						return;
					}
				}
			}
			if (newAnchor != null)
			{
				if (Anchors == null)
					Anchors = GetPositionAnchors(obj);
				Anchors.Add(newAnchor);
			}
		}

		/// <summary>
		/// Changes the key of the first matching anchor in place, which makes that anchor search
		/// again through OnKeyPropertyChanged. With no match, an anchor for newKey is added.
		/// </summary>
		public static void ReplaceKey(DependencyObject obj,
			SiIPositionKey oldKey, SiIPositionKey newKey, bool compareExact = true)
		{
			SiCPositionAnchorCollection Anchors = GetPositionAnchorsInternal(obj);
			if (oldKey != null && Anchors != null)
			{
				for (int i = 0; i < Anchors.Count; i++)
				{
					SiCPositionAnchor oldAnchor = Anchors[i];
					if (oldAnchor != null && oldKey.IsMatch(oldAnchor.KeyPattern, compareExact))
					{
						Anchors[i].KeyPattern = newKey;
						return;
					}
				}
			}
			if (newKey != null)
			{
				if (Anchors == null)
					Anchors = GetPositionAnchors(obj);
				Anchors.Add(new SiCPositionAnchor(newKey));
			}
		}

		/// <summary>
		/// Looks thru the children elements of this elements parent till an
		/// Element is found that contains an anchor with the ModifiedSiIPositionKey
		/// of this anchor like the specified.
		/// </summary>
		/// <param name="key">The Key that is searched for.</param>
		/// <param name="compareExact">true to compare by type and value, false to compare by asType.</param>
		/// <param name="associatedElement">element the anchor is associated with</param>
		/// <returns>The anchor found, null if no anchor is found.</returns>
		public static SiCPositionAnchor FindAnchor(SiIPositionKey key, DependencyObject associatedElement, bool compareExact)
		{
			if (associatedElement == null)
				return null;
			DependencyObject rootVisual = SiCVisualTreeTools.GetRootVisual(associatedElement);
			if (rootVisual == null)
				return null;
			foreach (DependencyObject child in SiCVisualTreeTools.GetChildrenRecursive(rootVisual))
			{
				SiCPositionAnchorCollection Anchors = GetPositionAnchorsInternal(child);
				if (Anchors != null)
				{
					SiCPositionAnchor anchor = Anchors.FindAnchor(key, compareExact);
					if (anchor != null)
					{
						return anchor;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Re-searches the anchor for the old key, so it drops the element, and the anchor for the
		/// new key, so it picks the element up. The second search is skipped when both keys lead to
		/// the same anchor.
		/// </summary>
		public static void PositionKeyChanged(DependencyObject obj, SiIPositionKey oldKey, SiIPositionKey newKey)
		{
			SiCPositionAnchor anchorOld = null;
			if (oldKey != null)
			{
				anchorOld = FindAnchor(oldKey, obj, false);
				if (anchorOld != null)
					anchorOld.UpdatePosition(true);
			}
			if (newKey != null)
			{
				SiCPositionAnchor anchorNew = FindAnchor(newKey, obj, false);
				if (anchorNew != null && anchorNew != anchorOld)
					anchorNew.UpdatePosition(true);
			}
		}


		/// <summary>
		/// Also appears in the Readonly exception message from CheckReadonly.
		/// </summary>
		public override string ToString()
		{
			return String.Format("{0}: {1} <- {2}", this.GetType().Name, SiCWpfTools.GetName(associatedElement, true), KeyPattern);
		}
		#endregion
	}
}
