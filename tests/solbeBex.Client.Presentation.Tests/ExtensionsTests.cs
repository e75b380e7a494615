/*
 * These tests check the utility extension methods: value conversion, property access by dotted
 * path, time formatting and collection wrapping. Each assertion pins down one edge case, such as
 * rounding, null links along a path, or hours past a day.
 */
using System;
using System.Collections.Generic;
using solbeBex.Utility.Extensions;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class ExtensionsTests
    {
        private class Node
        {
            public string Name { get; set; }
            public Node Child { get; set; }
            public int ReadOnly { get { return 1; } }
        }

        [Fact]
        public void CastOrConvertConvertsOrReportsInvalid()
        {
            Assert.Equal(12, "12".CastOrConvert(typeof(int)));
            // The test expects 2.6 to become 3, so the conversion rounds rather than truncates.
            Assert.Equal(3, 2.6.CastOrConvert(typeof(int)));
            // The lower-case "monday" must parse, so enum names match regardless of case.
            Assert.Equal(DayOfWeek.Monday, "monday".CastOrConvert(typeof(DayOfWeek)));
            // An empty string converted to a nullable type gives null instead of an error.
            Assert.Null("".CastOrConvert(typeof(int?)));
            Assert.Equal("5", 5.CastOrConvert(typeof(string)));

            Assert.Throws<SomethingInvalidException>(() => "abc".CastOrConvert(typeof(int)));
            // A null value with a non-nullable target type is reported as
            // SomethingInvalidException, the same as text that cannot be parsed.
            Assert.Throws<SomethingInvalidException>(() => ((object)null).CastOrConvert(typeof(int)));
        }

        [Fact]
        public void PropertiesByDottedPath()
        {
            var node = new Node { Name = "корень", Child = new Node { Name = "лист" } };

            Assert.Equal("лист", node.GetProperty("Child.Name"));
            // An empty path returns the object itself.
            Assert.Same(node, node.GetProperty(""));
            // A null link partway along the path gives null rather than an exception.
            Assert.Null(new Node().GetProperty("Child.Name"));
            Assert.True(node.HasProperty("Child.Name"));
            // HasProperty goes by the type's properties, not their values, so it is true even when
            // Child is null.
            Assert.True(new Node().HasProperty("Child.Name"));
            Assert.False(node.HasProperty("Child.Missing"));
            // By contrast, GetProperty throws for a name the type does not have.
            Assert.Throws<SomethingInvalidException>(() => node.GetProperty("Missing"));

            node.SetProperty("Child.Name", "новый");
            Assert.Equal("новый", node.Child.Name);
            // A property with only a getter cannot be set, and the test expects
            // NotImplementedException.
            Assert.Throws<NotImplementedException>(() => node.SetProperty("ReadOnly", 2));
        }

        [Fact]
        public void TimeAndCollections()
        {
            // 3725 s is 1 h 2 min 5 s, each part padded to two digits.
            Assert.Equal("01:02:05", TimeSpan.FromSeconds(3725).ToHHMMSS());
            // Hours are not folded into days, so 26 h prints as 26 rather than 02.
            Assert.Equal("26:00:00", TimeSpan.FromHours(26).ToHHMMSS());
            Assert.Equal(new[] { 1, 2 }, new[] { 1, 2 }.ToObservableCollection());
            // A null source gives an empty collection rather than null.
            Assert.Empty(((IEnumerable<int>)null).ToObservableCollection());
        }
    }
}
