using com.rensaro.controls.slider;
using Xunit;

namespace com.rensaro.tests.controls
{
    public class MSliderTests
    {
        [Fact]
        public void ValueIsClampedToMinMaxAndRaisesValueChanged()
        {
            using (MSlider slider = new MSlider())
            {
                slider.Min = 10;
                slider.Max = 20;
                int raised = 0;
                slider.ValueChanged += (sender, e) => raised++;
                slider.Value = 25;
                Assert.Equal(20, slider.Value);
                slider.Value = 5;
                Assert.Equal(10, slider.Value);
                slider.Value = 15;
                Assert.Equal(15, slider.Value);
                Assert.Equal(3, raised);
            }
        }
    }
}
