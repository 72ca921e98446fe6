using System.Collections.Generic;
using Xunit;
using zalneVex.Mobile.Tools;

namespace RalvaRio.Tests.Core
{
    public class JsonObjectDataCollectionTests
    {
        // A root array, or an array directly inside another, has no property name: its list is keyed "".
        [Fact]
        public void Arrays_without_a_property_name_convert_to_a_dictionary()
        {
            var root = new JsonObjectDataCollection.JsonTraverser("[{\"id\":1},[{\"id\":2}]]").ToDictionary();

            var rows = (List<Dictionary<string, dynamic>>)root[""];
            Assert.Equal(1, rows[0]["id"]);
            Assert.Equal(2, ((List<Dictionary<string, dynamic>>)rows[1][""])[0]["id"]);
        }
    }
}
