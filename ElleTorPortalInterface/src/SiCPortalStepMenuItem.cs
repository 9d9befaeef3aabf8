/*
 * Describes one step-menu entry: its function, image, group, state flags and the add, update or
 * delete action to apply.
 */
using System;

namespace ElleTorPortalInterface
{
    public class SiCPortalStepMenuItem
    {
        public SiEPortalStepMenuItemFunction Type { get; set; }
        public String ImageSource { get; set; }
        public object ImageBrush { get; set; }
        public object Data { get; set; }
        public String Group { get; set; }
        /// <summary>
        /// These flags are nullable, so each can stay unset (null) apart from false.
        /// </summary>
        public bool? IsEnabled { get; set; }
        public bool? IsSelected { get; set; }
        public bool? IsDone { get; set; }
        public bool? IsVisible { get; set; }
        public bool? IsStatebarVisible { get; set; }
        public SiEPortalStepMenuItemAction DoAction { get; set; } 
    }
}
