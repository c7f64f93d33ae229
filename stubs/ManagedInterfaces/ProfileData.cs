// Stand-in for the host's native profile record.
using System.Runtime.InteropServices;

/// <summary>The host's native profile record; every string is a UTF-16 char*.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct ProfileData
{
    /// <summary>The profile name.</summary>
    public char* profileName;
    /// <summary>The profile description.</summary>
    public char* profileDescription;
    /// <summary>The profile extended description.</summary>
    public char* profileExtendedDescription;
    /// <summary>The group description.</summary>
    public char* ptszGroupDescription;
    /// <summary>The category description.</summary>
    public char* ptszCategoryDescription;
    /// <summary>The category icon name.</summary>
    public char* pwszCategoryIconName;
    /// <summary>The icon name.</summary>
    public char* pwszIconName;
    /// <summary>The long summary.</summary>
    public char* pwszLongSummary;
    /// <summary>The container format.</summary>
    public char* containerFormat;
    /// <summary>Nonzero where the profile is read-only.</summary>
    public int fReadOnly;
    /// <summary>The GPU kernel the profile encodes with, 0 where none.</summary>
    public int gpuKernelKey;
    /// <summary>The audio channels.</summary>
    public int audioChannels;
    /// <summary>The bit rate.</summary>
    public int bitRate;
    /// <summary>The sample rate.</summary>
    public int sampleRate;
    /// <summary>Nonzero where the profile is lossless.</summary>
    public int fLossless;
    /// <summary>Nonzero where the original is kept.</summary>
    public int fKeepOriginal;
    /// <summary>Nonzero where the audio uses VBR.</summary>
    public int fAudioVBR;
}
