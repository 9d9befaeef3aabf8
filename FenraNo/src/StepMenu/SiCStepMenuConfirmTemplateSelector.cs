/*
 * Picks item templates for step menu entries that show OK/Cancel confirmation. It does so when
 * UseAlwaysOkCancelTemplates is set or when the item is a SiCStepMenuItemProxy with
 * IsConfirmVisible. The template is chosen by the StepMenuItemType of the owning SiCStepMenuItem,
 * found as the container itself or as its templated parent. In other cases it delegates to
 * NoOkCancelTemplateSelector, then to the base selector, which returns null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using FenraNo.Diagnostics;

namespace FenraNo.StepMenu {

    /// <summary>
    /// Lets the fallback selector be written as the element content in XAML.
    /// </summary>
    [ContentProperty("NoOkCancelTemplateSelector")]
    public class SiCStepMenuConfirmTemplateSelector : DataTemplateSelector {
        // First fallback template up the tree...
        private DataTemplateSelector noOkCancelTemplateSelector;

        public SiCStepMenuConfirmTemplateSelector() { }

        public SiCStepMenuConfirmTemplateSelector(DataTemplateSelector noOkCancelTemplateSelector) {
            this.noOkCancelTemplateSelector = noOkCancelTemplateSelector;
        }

        #region Template Properties

        public DataTemplateSelector NoOkCancelTemplateSelector {
            get { return noOkCancelTemplateSelector; }
            set { noOkCancelTemplateSelector = value; }
        }

        public bool UseAlwaysOkCancelTemplates { get; set; }


        public DataTemplate SingleTemplate { get; set; }

        public DataTemplate StartArrowTemplate { get; set; }

        public DataTemplate ContinuousArrowTemplate { get; set; }

        public DataTemplate StopArrowTemplate { get; set; }

        #endregion

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            SiCStepMenuItemProxy proxi = item as SiCStepMenuItemProxy;
            if (UseAlwaysOkCancelTemplates || (proxi != null && proxi.IsConfirmVisible)) {

                SiCStepMenuItem smItem = container as SiCStepMenuItem;

                // Covers containers that sit inside a SiCStepMenuItem's template, such as a
                // ContentPresenter whose TemplatedParent is the item.
                if (smItem == null && container is FrameworkElement) {
                    smItem = ((FrameworkElement)container).TemplatedParent as SiCStepMenuItem;
                }

                if (smItem != null) {
                    // A matching type returns its template property even when that property is
                    // null; no fallback follows then.
                    switch (smItem.StepMenuItemType) {
                        case SiEStepMenuItemType.Single:
                            return SingleTemplate;
                        case SiEStepMenuItemType.StartArrow:
                            return StartArrowTemplate;
                        case SiEStepMenuItemType.ContinuousArrow:
                            return ContinuousArrowTemplate;
                        case SiEStepMenuItemType.StopArrow:
                            return StopArrowTemplate;
                    }
                }

                // Reached when no SiCStepMenuItem was found or its type matched no case. After the
                // warning, selection goes on to the fallback.
                SiCDebugHelper.WarningWithSource(this, "container '{0}' is not based on SiCStepMenuItem",
                        SiCDebugHelper.IndentifyObject(container));
            }

            // Confirmation is off or could not be resolved, so the fallback selector decides.
            if (noOkCancelTemplateSelector != null) return noOkCancelTemplateSelector.SelectTemplate(item, container);

            return base.SelectTemplate(item, container);
        }
    }
}
