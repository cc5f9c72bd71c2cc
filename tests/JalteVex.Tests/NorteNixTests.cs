/*
 * Checks that TypedContent on the generic menu item is a cast view of the base item's Content. A
 * write through one shows through the other, and a base value of another type makes the typed read
 * throw.
 */
using System;
using NorteNix.Datatypes.UI;
using Xunit;

namespace JalteVex.Tests
{
    public class NorteNixTests
    {
        [Fact]
        public void TypedContentReadsAndWritesTheBaseContent()
        {
            var item = new DSMoreContentMenuItem<int>("Count", 3);
            Assert.Equal(3, item.TypedContent);
            item.TypedContent = 4;
            Assert.Equal(4, ((DSMoreContentMenuItem)item).Content);
            Assert.Equal("Count", item.Name);
        }

        [Fact]
        public void BaseContentOfAnotherTypeMakesTypedContentThrow()
        {
            var item = new DSMoreContentMenuItem<int>(3);
            ((DSMoreContentMenuItem)item).Content = "three";
            Assert.Throws<InvalidCastException>(() => item.TypedContent);
        }
    }
}
