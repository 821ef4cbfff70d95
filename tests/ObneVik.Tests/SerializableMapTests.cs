/*
 * Saves one map as text, stores that text as a value in a second map, then loads both back. This
 * checks nesting, escaping, missing keys and rejected input.
 */
using JalraLia.NET.Common.Utils.Clases;
using Xunit;

namespace ObneVik.Tests
{
    public class SerializableMapTests
    {
        [Fact]
        public void NestedMapSurvivesSaveAndLoad()
        {
            var item = new SerializableMap();
            // Quotes, angle brackets and an ampersand must survive being escaped twice, once in
            // the inner map and again as a value of the outer one.
            item.AddPair("name", "a \"b\" <c> & d");
            item.SaveMap(out var itemText);
            var list = new SerializableMap();
            list.AddPair("count", "1");
            list.AddPair("0", itemText);
            list.SaveMap(out var listText);

            var loaded = new SerializableMap();
            Assert.True(loaded.LoadMap(listText));
            Assert.True(loaded.GetValue("0", out var loadedItemText));
            var loadedItem = new SerializableMap();
            loadedItem.LoadMap(loadedItemText);
            loadedItem.GetValue("name", out var name);

            Assert.Equal("a \"b\" <c> & d", name);
            Assert.False(loaded.GetValue("missing", out _));
            // Text that is not a saved map makes LoadMap return false.
            Assert.False(loaded.LoadMap("not a map"));
            // The failed load also leaves the earlier "count" entry unreadable, so a rejected load
            // does not keep old contents.
            Assert.False(loaded.GetValue("count", out _));
        }
    }
}
