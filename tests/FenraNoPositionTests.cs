/*
 * Tests two parts of the position code. The horizontal and vertical converters turn keyword or
 * number text into doubles whose position type can be read back. The comparer orders items by
 * their z-priority arrays, up to a given number of levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenraNo.Position;
using Xunit;

namespace Tests
{
    public class FenraNoPositionTests
    {
        [Fact]
        public void CoordinateTextTurnsIntoValuesThatGiveBackTheirType()
        {
            var horizontal = new SiCPositionHorizontalConverter();
            var vertical = new SiCPositionVerticalConverter();
            // Each helper parses text with one converter and reads back the type of the parsed
            // double, so keywords and plain numbers can be checked in one list.
            Func<string, SiEPositionTypes> x = text => SiCPositionHorizontalConverter.GetPositionType((double)horizontal.ConvertFromInvariantString(text));
            Func<string, SiEPositionTypes> y = text => SiCPositionVerticalConverter.GetPositionType((double)vertical.ConvertFromInvariantString(text));

            // Keywords match regardless of case and surrounding spaces, as ' auto ' and 'RIGHT'
            // show, and any number gives Value.
            Assert.Equal(new[] { SiEPositionTypes.Left, SiEPositionTypes.HorizontalAuto, SiEPositionTypes.Right, SiEPositionTypes.Value },
                new[] { x("Left"), x(" auto "), x("RIGHT"), x("-0.25") });
            Assert.Equal(new[] { SiEPositionTypes.Top, SiEPositionTypes.VerticalAuto, SiEPositionTypes.Bottom, SiEPositionTypes.Value },
                new[] { y("top"), y("Auto"), y("Bottom"), y("1.5e0") });
            Assert.Equal(-0.25, (double)horizontal.ConvertFromInvariantString("-0.25"));
            // The horizontal converter does not accept a vertical keyword.
            Assert.Throws<FormatException>(() => horizontal.ConvertFromInvariantString("Top"));
        }

        /// <summary>
        /// Its only data are the name and the priority array; the other members return fixed
        /// values.
        /// </summary>
        private class Item : SiIZPositionItem
        {
            private readonly int[] priorities;
            public Item(string name, params int[] priorities) { Name = name; this.priorities = priorities; }
            public string Name;
            public event EventHandler<SiCZPositionItemPropertyChangedArgs> PropertyChanged { add { } remove { } }
            public int SetToFront(int maxChilds, int prioLevel) { return 0; }
            public bool IsInFront { get { return false; } }
            public int[] GetZPriorities() { return priorities; }
            public IEnumerable<SiIZPositionItem> GetGroupItems() { return null; }
            public SiIZPositionItem ParentZPositionGroup { get { return null; } }
        }

        [Fact]
        public void PrioritiesOrderLevelByLevelUpToTheLevelsAsked()
        {
            var low = new Item("low", 0, 9);
            var high = new Item("high", 2);
            var tieA = new Item("tieA", 1, 5);
            var tieB = new Item("tieB", 1, 3);
            // Passing null to the params parameter gives a null array, not an array holding a
            // value.
            var none = new Item("none", null);

            // With one level only the first entries count: none and low tie at 0, and tieA and
            // tieB tie at 1. Ties keep their input order, so tieA stays ahead of tieB.
            Assert.Equal("none low tieA tieB high", string.Join(" ", SiCZPositionPrioritiesComparer.Sort(new[] { high, tieA, none, low, tieB }, 1).Cast<Item>().Select(i => i.Name)));
            // With two levels the second entries split the ties: tieB (1,3) comes before tieA
            // (1,5), and none comes before low.
            Assert.Equal("none low tieB tieA high", string.Join(" ", SiCZPositionPrioritiesComparer.Sort(new[] { high, tieA, none, low, tieB }, 2).Cast<Item>().Select(i => i.Name)));
            // A null array compares equal to (0,0), so against low's (0,9) it gives -1 in the next
            // assert.
            Assert.Equal(0, SiCZPositionPrioritiesComparer.CompareZPriorities(none, new Item("zero", 0, 0), 2));
            Assert.Equal(-1, SiCZPositionPrioritiesComparer.CompareZPriorities(none, low, 2));
        }
    }
}
