/*
 * Holds the ComponentResourceKey values under which the step menu's button styles, OK/Cancel frame
 * and style, and item template selector are looked up in the theme dictionary.
 */
using System.Windows;

namespace FenraNo.StepMenu {
    /// <summary>Keys of the step menu's resources in the theme (Themes/Generic.xaml).</summary>
    public static class SiCResourceKeys {
        /// <summary>
        /// Each key pairs this class's type with a string id, and a theme entry is found only when
        /// both parts match, so changing an id here breaks the lookup of its resource.
        /// </summary>
        public static readonly ComponentResourceKey StepMenuControlButtonStyleResourceKey =
            new ComponentResourceKey(typeof(SiCResourceKeys), "StepMenuControlButtonStyle");

        public static readonly ComponentResourceKey StepMenuContentButtonStyleResourceKey =
            new ComponentResourceKey(typeof(SiCResourceKeys), "StepMenuContentButtonStyle");

        public static readonly ComponentResourceKey StepMenuContentOkCancelFrameStyleResourceKey =
            new ComponentResourceKey(typeof(SiCResourceKeys), "StepMenuContentOkCancelFrameStyle");

        public static readonly ComponentResourceKey StepMenuContentOkCancelStyleResourceKey =
            new ComponentResourceKey(typeof(SiCResourceKeys), "StepMenuContentOkCancelStyle");

        public static readonly ComponentResourceKey StepMenuItemTemplateSelectorResourceKey =
            new ComponentResourceKey(typeof(SiCResourceKeys), "StepMenuItemTemplateSelector");
    }
}
