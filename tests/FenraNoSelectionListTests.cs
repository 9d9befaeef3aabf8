/*
 * Tests the selection list model through a tooth list. Items are built as dynamic models from
 * ToothInfo and found again by their Tooth value for updates and removals. The list sums up item
 * and list visibility in IsAnyItemVisible and reports that property through PropertyChanged only
 * when its value flips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenraNo.SelectionList;
using Xunit;

namespace Tests
{
    public class ToothInfo
    {
        public int Tooth;
        public bool IsSelected { get; set; }
        public string Shade { get; set; }
    }

    public class ToothListModel : SiCSelectionListModel<int, ToothInfo, int>
    {
        /// <summary>
        /// Each new item gets one entry per member of ToothInfo; the tests check that an added item
        /// carries the values of the info it was added from.
        /// </summary>
        protected override SiISelectionListItem CreateItemModel(ToothInfo info)
        {
            return new SiCSelectionListItemDynamicModel(typeof(ToothInfo));
        }

        /// <summary>
        /// Matches on the Tooth entry, so an info whose tooth is not in the list yields null and
        /// UpdateItem answers false.
        /// </summary>
        protected override SiISelectionListItem GetItemModel(ToothInfo info)
        {
            return Items.Cast<SiCSelectionListItemDynamicModel>().FirstOrDefault(item => (int)item.GetProperty("Tooth") == info.Tooth);
        }
    }

    public class FenraNoSelectionListTests
    {
        [Fact]
        public void ListAddsUpdatesRemovesAndSummarizesVisibility()
        {
            var list = new ToothListModel();
            var changed = new List<string>();
            list.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            list.AddItem(new ToothInfo { Tooth = 11 });
            list.AddRange(new[] { new ToothInfo { Tooth = 21 }, new ToothInfo { Tooth = 36, IsSelected = true } });
            Assert.Equal(3, list.Items.Count);
            Assert.True(list.IsAnyItemVisible);
            Assert.True(list.Items[2].IsSelected);

            Assert.True(list.UpdateItem(new ToothInfo { Tooth = 21, IsSelected = true }));
            Assert.True(list.Items[1].IsSelected);

            // With two of the three items hidden, tooth 36 is still visible; removing it turns the
            // summary false.
            list.Items[0].IsVisible = false;
            list.Items[1].IsVisible = false;
            Assert.True(list.IsAnyItemVisible);
            Assert.True(list.RemoveItem(new ToothInfo { Tooth = 36 }));
            Assert.False(list.IsAnyItemVisible);

            list.ClearItems();
            list.AddItem(new ToothInfo { Tooth = 48 });
            Assert.True(list.IsAnyItemVisible);
            // Exactly three notices arrive: false to true on the first add, true to false on the
            // removal, and false to true on the add after the clear. Hiding items while one stays
            // visible raises none, and neither does clearing a list whose summary is already
            // false.
            Assert.Equal(new[] { "IsAnyItemVisible", "IsAnyItemVisible", "IsAnyItemVisible" }, changed);
        }

        [Fact]
        public void DynamicItemMergesUpdatesAndTakesIsSelected()
        {
            var item = new SiCSelectionListItemDynamicModel(typeof(ToothInfo));
            var data = (IDictionary<string, object>)item.Data;
            // The data holds both the properties and the Tooth field of ToothInfo, starting at
            // defaults such as 0 for Tooth.
            Assert.Equal(new[] { "IsSelected", "Shade", "Tooth" }, data.Keys.OrderBy(k => k));
            Assert.Equal(0, data["Tooth"]);

            ((SiISelectionListItem)item).Update(new ToothInfo { Tooth = 14, Shade = "A2", IsSelected = true });
            Assert.True(item.IsSelected);
            ((SiISelectionListItem)item).Update(new { IsSelected = false, Extra = 5 });
            Assert.False(item.IsSelected);
            Assert.Equal("A2", item.GetProperty("Shade"));
            Assert.Equal(5, item.GetProperty("Extra"));
        }

        [Fact]
        public void InitializingAgainWithAnotherTypeThrows()
        {
            var item = new SiCSelectionListItemDynamicModel(typeof(ToothInfo));
            // Initializing again with the same type is accepted; another type throws and leaves
            // InitType unchanged.
            item.Initialize(typeof(ToothInfo));
            Assert.Throws<ArgumentException>(() => item.Initialize(typeof(string)));
            Assert.Equal(typeof(ToothInfo), item.InitType);
        }

        [Fact]
        public void UpdatingAnUnknownItemReturnsFalse()
        {
            var list = new ToothListModel();
            list.AddItem(new ToothInfo { Tooth = 11 });
            Assert.False(list.UpdateItem(new ToothInfo { Tooth = 99, IsSelected = true }));
            // The failed update leaves the item for tooth 11 untouched.
            Assert.False(list.Items[0].IsSelected);
        }

        [Fact]
        public void SummaryTurnsFalseWhenTheListIsHidden()
        {
            var list = new ToothListModel();
            list.AddItem(new ToothInfo { Tooth = 11 });
            // Hiding the list makes the summary false even though its one item is visible.
            list.IsVisible = false;
            Assert.False(list.IsAnyItemVisible);
            list.IsVisible = true;
            Assert.True(list.IsAnyItemVisible);
        }
    }
}
