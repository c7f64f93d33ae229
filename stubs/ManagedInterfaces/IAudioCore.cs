// Stand-in for the host's native audio core: the current profiles and, in place of the graphics
// card, the GPU kernel key the machine offers.
using System.Runtime.InteropServices;

/// <summary>The host's native audio core.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct IAudioCore
{
    /// <summary>The current audio profile, null where none is chosen.</summary>
    public ProfileData* pCurrentAudioProfile;
    /// <summary>The current video profile, null where none is chosen.</summary>
    public ProfileData* pCurrentVideoProfile;
    /// <summary>The GPU kernel key the graphics card offers, 0 where it offers none.</summary>
    public int gpuKernelKey;
}
