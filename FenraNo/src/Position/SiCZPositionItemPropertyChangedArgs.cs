/*
 * Event data for z-position PropertyChanged events; the property is set when the args are created
 * and cannot be changed afterwards.
 */
using System;

namespace FenraNo.Position
{
    /// <summary>Names the z-position item property that changed.</summary>
    public class SiCZPositionItemPropertyChangedArgs : EventArgs
    {
        public SiCZPositionItemPropertyChangedArgs(SiEZPositionItemProperty property)
        {
            Property = property;
        }

        public SiEZPositionItemProperty Property { get; private set; }
    }
}
