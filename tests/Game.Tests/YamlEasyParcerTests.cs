using System.Collections.Generic;
using System.IO;
using DRARITEC.YamlParcer;
using Xunit;

namespace Game.Tests
{
    public class YamlEasyParcerTests
    {
        public class Item
        {
            public string Name;
            public int Count;
            public float Weight;
            public bool Enabled;
            public int[] Levels;
            public Dictionary<string, int> Prices;
            public Item Child;
        }

        [Fact]
        public void ReadsYamlDocumentIntoObjects()
        {
            var path = Path.GetTempFileName();
            try
            {
                // The quoted Name holds a colon, so it must stay one value. Unknown has no
                // matching field, and the parse is still expected to succeed.
                File.WriteAllText(path,
                    "Name: \"Box: big\"\nCount: 3\nWeight: 1.5\nEnabled: true\nLevels: [1, 2, 3]\n" +
                    "Prices:\n  apple: 4\n  pear: 5\nChild:\n  Name: inner\n  Count: 7\nUnknown: ignored\n");

                var item = YamlEasyParcer.Parce<Item>(path);

                Assert.Equal("Box: big", item.Name);
                Assert.Equal(3, item.Count);
                Assert.Equal(1.5f, item.Weight);
                Assert.True(item.Enabled);
                Assert.Equal(new[] { 1, 2, 3 }, item.Levels);
                Assert.Equal(5, item.Prices["pear"]);
                Assert.Equal("inner", item.Child.Name);
                Assert.Equal(7, item.Child.Count);
                // A nested mapping with no Child key leaves that field null.
                Assert.Null(item.Child.Child);
            }
            finally
            {
                // This runs in finally, so the temp file is removed even when an assertion throws.
                File.Delete(path);
            }
        }
    }
}
