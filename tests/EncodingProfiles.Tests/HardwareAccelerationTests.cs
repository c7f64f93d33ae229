/*
 * Loads the component on cores that offer different gpuKernelKey values and checks the
 * availability queries and the enable switches. In NativeMethods these read the key captured at
 * start-up and a bit mask of switched-on keys.
 */
using TormeraComponents;
using Xunit;

/// <summary>The GPU hardware-acceleration switches of the business logic the component hands the host.</summary>
public unsafe class HardwareAccelerationTests
{
    [Fact]
    public void CardWithKey4OffersThatKeyOnly()
    {
        IAudioCore core = new IAudioCore { gpuKernelKey = 4 };
        EncodingProfilesBusinessLogic businessLogic = ComponentTests.Load(&core);

        Assert.Equal(HardwareAccelerationKey.Cuda, businessLogic.GetAvailableHardwareAccelerationKey());
        Assert.True(businessLogic.IsGPUHardwareAccelerationAvailable(HardwareAccelerationKey.Cuda));
        Assert.False(businessLogic.IsGPUHardwareAccelerationAvailable(HardwareAccelerationKey.OpenCL));
        // None never counts as available, whatever key the card offers.
        Assert.False(businessLogic.IsGPUHardwareAccelerationAvailable(HardwareAccelerationKey.None));
        Assert.True(businessLogic.AnyGPUHardwareAccelerationAvailable());
    }

    [Fact]
    public void CardWithoutKeyOffersNone()
    {
        IAudioCore core = new IAudioCore();
        EncodingProfilesBusinessLogic businessLogic = ComponentTests.Load(&core);

        Assert.Equal(HardwareAccelerationKey.None, businessLogic.GetAvailableHardwareAccelerationKey());
        // The argument None equals the offered key None, but the explicit None check in
        // NativeMethods still makes this false.
        Assert.False(businessLogic.IsGPUHardwareAccelerationAvailable(HardwareAccelerationKey.None));
        Assert.False(businessLogic.AnyGPUHardwareAccelerationAvailable());
    }

    [Fact]
    public void SwitchingOneKeyLeavesTheOther()
    {
        IAudioCore core = new IAudioCore { gpuKernelKey = 4 };
        EncodingProfilesBusinessLogic businessLogic = ComponentTests.Load(&core);
        Assert.False(businessLogic.IsGPUHardwareAccelerationEnabled(HardwareAccelerationKey.Cuda));

        businessLogic.SetGPUHardwareAcceleration(HardwareAccelerationKey.Cuda, true);
        // OpenCL can be switched on although the card offers only Cuda, because setting a switch
        // does not check availability.
        businessLogic.SetGPUHardwareAcceleration(HardwareAccelerationKey.OpenCL, true);
        // The mask goes 16 (1 << 4), then 80 (adding 1 << 6), then 64 once the Cuda bit is
        // cleared.
        businessLogic.SetGPUHardwareAcceleration(HardwareAccelerationKey.Cuda, false);
        Assert.False(businessLogic.IsGPUHardwareAccelerationEnabled(HardwareAccelerationKey.Cuda));
        Assert.True(businessLogic.IsGPUHardwareAccelerationEnabled(HardwareAccelerationKey.OpenCL));
    }
}
