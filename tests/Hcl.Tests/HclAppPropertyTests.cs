using Hcl;
using HncParameterSetModule;
using Xunit;

namespace Hcl.Tests
{
    public class HclAppPropertyTests
    {
        [Fact]
        public void ColorPropertyIsGivenOnlyWhileItsSetIsValid()
        {
            var property = new HclAppProperty();
            var fill = new HncParameterSet(32772);
            fill.SetUInt(40961, 6, 7);

            property.SetProperty(HclAppProperty.Key.FillColor, fill);
            Assert.Same(fill, property.GetProperty(HclAppProperty.Key.FillColor));

            // A value that is not a set clears the colour, and a cleared colour is not given.
            property.SetProperty(HclAppProperty.Key.FillColor, "red");
            Assert.Null(property.GetProperty(HclAppProperty.Key.FillColor));

            // The cell fill colour is never kept here.
            property.SetProperty(HclAppProperty.Key.CellFillColor, fill);
            Assert.Null(property.GetProperty(HclAppProperty.Key.CellFillColor));
        }
    }
}
