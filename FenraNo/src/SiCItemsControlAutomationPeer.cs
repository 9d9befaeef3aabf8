/*
 * Exposes an ItemsControl to UI Automation as a Menu whose child list leaves out grouping
 * containers. GetChildrenCore takes the default child peers and keeps every peer that is not a
 * GroupItemAutomationPeer. Each group peer is replaced by the peer of the first ItemsPresenter or
 * items-host Panel that SiCVisualTreeTools.GetChildrenRecursive yields under the group. AddChild
 * walks down the visual tree when an element has no peer of its own, so the items inside the group
 * still appear.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Media;

namespace FenraNo {
    /// <summary>
    /// SiCStepMenu returns this peer from OnCreateAutomationPeer.
    /// </summary>
    public class SiCItemsControlAutomationPeer : FrameworkElementAutomationPeer {
        public SiCItemsControlAutomationPeer(ItemsControl itemsControl)
            : base(itemsControl) {
        }

        protected override AutomationControlType GetAutomationControlTypeCore() {
            return AutomationControlType.Menu;
        }

        protected override List<AutomationPeer> GetChildrenCore() {
            List<AutomationPeer> listAutomationPeer = base.GetChildrenCore();
            // A null list from the base class is passed on as null, not as an empty list.
            if (listAutomationPeer == null) return null;
            List<AutomationPeer> newListAutomationPeer = new List<AutomationPeer>();
            foreach (AutomationPeer ap in listAutomationPeer) {
                GroupItemAutomationPeer grpItemAutomationPeer = ap as GroupItemAutomationPeer;
                if (grpItemAutomationPeer != null) {
                    // Now wie need to skip that group item...

                    foreach (DependencyObject d in SiCVisualTreeTools.GetChildrenRecursive(grpItemAutomationPeer.Owner)) {
                        ItemsPresenter itemsPresenter = d as ItemsPresenter;
                        if (itemsPresenter != null) {
                            // It is thre ItemsPresenter we have to show up here, and not
                            // the panels.
                            AddChild(newListAutomationPeer, itemsPresenter);
                            // The break stops the search, so each group adds at most one branch,
                            // from whichever match comes first.
                            break;
                        }
                        else if(d is Panel && ((Panel)d).IsItemsHost) {
                            // We have to show only the items host panel here.
                            AddChild(newListAutomationPeer, (Panel)d);
                            break;
                        }
                    }
                }
                else {
                    // Peers that are not groups keep their original position relative to the
                    // substituted ones.
                    newListAutomationPeer.Add(ap);
                }
            }

            return newListAutomationPeer;
        }

        /// <summary>
        /// When CreatePeerForElement gives null, the element's visual children are tried one by
        /// one, recursing further for each child without a peer. Children that are not UIElements
        /// are skipped, so a subtree with no peers adds nothing.
        /// </summary>
        private static void AddChild(List<AutomationPeer> list, UIElement uie) {
            AutomationPeer p = UIElementAutomationPeer.CreatePeerForElement(uie);
            if (p != null) {
                list.Add(p);
            }
            else {
                int count = VisualTreeHelper.GetChildrenCount(uie);
                for (int j = 0; j < count; j++) {
                    UIElement child = VisualTreeHelper.GetChild(uie, j) as UIElement;
                    if (child != null) AddChild(list, child);
                }
            }
        }
    }
}
