using System.Runtime.InteropServices;
using TormeraComponents;

/// <summary>The native state of the encoding-profiles business logic.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CEncodingProfilesBusinessLogic
{
    /// <summary>The audio core it serves.</summary>
    public IAudioCore* pAudioCore;
    /// <summary>The key the core's graphics card offers, read at start-up.</summary>
    public HardwareAccelerationKey availableKey;
    /// <summary>One bit for each key that is switched on.</summary>
    public int enabledKeys;
}
