/*
 * Tests that removing warnings by code, start index and text leaves the right entries, and that
 * item data keeps its tab-joined header and values aligned.
 */
namespace Telbetec.EETcert.Tests {
    using System;
    using Xunit;

    public class CollectionTests {
        [Fact]
        public void RemoveSpecificTakesOnlyTheCodeAndTextFromTheStartIndex() {
            var warnings = new WarningCollection();
            warnings.Append("unknown: EET_TPN_Printed", 536875009, null);
            warnings.Append("unknown: EET_TPN_Printed", 536875009, null);
            warnings.Append("unknown: other", 536875009, null);
            warnings.Append("EET_TPN_Printed", 1, null);
            warnings.Append("unknown: EET_TPN_Printed", 536875009, null);

            // Indexes 0 to 4 hold the five entries above; only entries 1 and 4 have the code and
            // the text at or after index 1, so both go and three remain.
            Assert.True(warnings.RemoveSpecific(536875009, 1, "EET_TPN_Printed"));
            Assert.Equal(new[] { "unknown: EET_TPN_Printed", "unknown: other", "EET_TPN_Printed" }, new[] { warnings[0].Message, warnings[1].Message, warnings[2].Message });
            Assert.Equal(3, warnings.Count);
            // Entry 0 still matches but lies before index 1, so nothing is removed and the result
            // is false.
            Assert.False(warnings.RemoveSpecific(536875009, 1, "EET_TPN_Printed"));
        }

        [Fact]
        public void ItemDataKeepsHeaderAndValuesInStep() {
            var items = new EcrItemData();
            // Null and empty both become an empty value, true becomes 1 and false 0; an empty name
            // throws.
            items.Add("a", (string)null);
            items.Add("b", string.Empty);
            items.Add("c", "x");
            items.Add("d", true);
            items.Add("e", false);

            Assert.Equal("a\tb\tc\td\te", items.Header);
            Assert.Equal("\t\tx\t1\t0", items.Values);
            Assert.Equal(5, items.Count);
            Assert.Throws<ArgumentNullException>(() => items.Add(string.Empty, "x"));
        }
    }
}
