namespace EncodingProfiles
{
    /// <summary>The settings of an encoding profile.</summary>
    public interface IEncodingProfileSettings
    {
        /// <summary>Gets the encoding profile name.</summary>
        string EncodingProfileName { get; }
        /// <summary>Gets the encoding profile container format.</summary>
        string EncodingProfileContainerFormat { get; }
        /// <summary>Gets the encoding profile audio channels.</summary>
        int EncodingProfileAudioChannels { get; }
        /// <summary>Gets the encoding profile bit rate.</summary>
        int EncodingProfileBitRate { get; }
        /// <summary>Gets the encoding profile sample rate.</summary>
        int EncodingProfileSampleRate { get; }
        /// <summary>Gets a value indicating whether this object is GPU encoding supported.</summary>
        bool IsGPUEncodingSupported { get; }
        /// <summary>Gets a value indicating whether this object is lossless.</summary>
        bool IsLossless { get; }
        /// <summary>Gets a value indicating whether this object is keep original.</summary>
        bool IsKeepOriginal { get; }
        /// <summary>Gets a value indicating whether this object is audio with vbr.</summary>
        bool IsAudioVBR { get; }
    }
}
