using Xunit;

namespace SingleChannelECG.Tests
{
    public class AssistantTests
    {
        [Fact]
        public void WithNoKeyOnTheDeviceTheAssistantsRunInTrial()
        {
            Assert.Equal(AssistantFeature_E.Trial, AssistantLicence.GetActiveFeature());
            Assert.False(AssistantLicence.CheckoutLicence(AssistantFeature_E.FEATURE_201_2_27));
        }
    }
}
