using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace FenraNo
{
    /// <summary>Walks the visual tree.</summary>
    public static class SiCVisualTreeTools
    {
        /// <summary>Called for each child; setting branchHandled keeps the walk out of the child's branch.</summary>
        public delegate void EnumChildrenCallback<T>(DependencyObject parent, DependencyObject child, T arg, ref bool branchHandled);

        /// <summary>
        /// The topmost visual above the element, when it is shown in a presentation source (a
        /// window); null while the element's tree is not shown.
        /// </summary>
        public static DependencyObject GetRootVisual(DependencyObject element)
        {
            DependencyObject root = element;
            for (DependencyObject parent = element; parent != null; parent = GetParent(parent))
                root = parent;
            Visual visual = root as Visual;
            return visual != null && PresentationSource.FromVisual(visual) != null ? root : null;
        }

        /// <summary>All visual descendants of root, depth first, parents before their children.</summary>
        public static IEnumerable<DependencyObject> GetChildrenRecursive(DependencyObject root)
        {
            if (!IsVisual(root))
                yield break;
            int count = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(root, i);
                yield return child;
                foreach (DependencyObject descendant in GetChildrenRecursive(child))
                    yield return descendant;
            }
        }

        public static void EnumChildrenRecursive<T>(DependencyObject root, EnumChildrenCallback<T> callback, T arg)
        {
            if (!IsVisual(root))
                return;
            int count = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(root, i);
                bool branchHandled = false;
                callback(root, child, arg, ref branchHandled);
                if (!branchHandled)
                    EnumChildrenRecursive(child, callback, arg);
            }
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            return IsVisual(element) ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }

        /// <summary>Only visuals (2D or 3D) have a place in the visual tree.</summary>
        private static bool IsVisual(DependencyObject element)
        {
            return element is Visual || element is System.Windows.Media.Media3D.Visual3D;
        }
    }
}
