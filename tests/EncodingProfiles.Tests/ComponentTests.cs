using System;
using System.Runtime.InteropServices;
using EncodingProfiles;
using ManagedInterfaces;
using TormeraComponents;
using Xunit;

/// <summary>The component's load job, and the host's path that the other tests take.</summary>
public unsafe class ComponentTests
{
    /// <summary>Copies a string to unmanaged UTF-16 text, as the host's records hold it.</summary>
    internal static char* Text(string value)
    {
        return (char*)Marshal.StringToHGlobalUni(value);
    }

    /// <summary>Loads the component on the core as the host does: the collector holds one business logic.</summary>
    internal static EncodingProfilesBusinessLogic Load(IAudioCore* core)
    {
        EncodingProfilesComponent component = new EncodingProfilesComponent();
        component.setAudioCore((IntPtr)core);
        InterfacesCollector collector = new InterfacesCollector();
        component.getInterfaces(collector);
        return Assert.IsAssignableFrom<EncodingProfilesBusinessLogic>(Assert.Single(collector.Interfaces));
    }

    [Fact]
    public void SetAudioCoreThenGetInterfacesHandsOneBusinessLogicServingThatCore()
    {
        IAudioCore core = new IAudioCore { gpuKernelKey = 6 };
        Assert.Equal(HardwareAccelerationKey.OpenCL, Load(&core).GetAvailableHardwareAccelerationKey());
    }
}
