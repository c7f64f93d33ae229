namespace EncodingProfiles
{
    /// <summary>EncodingProfileSettings</summary>
    public class EncodingProfileSettings : IEncodingProfileSettings
    {
        /// <summary>The encoding profile name.</summary>
        protected string encodingProfileName;
        /// <summary>The encoding profile container format.</summary>
        protected string encodingProfileContainerFormat;
        /// <summary>The encoding profile audio channels.</summary>
        protected int encodingProfileAudioChannels;
        /// <summary>The encoding profile bit rate.</summary>
        protected int encodingProfileBitRate;
        /// <summary>The encoding profile sample rate.</summary>
        protected int encodingProfileSampleRate;
        /// <summary>A bool.</summary>
        protected bool encodingProfileIsGPUEncodingSupported;
        /// <summary>A bool.</summary>
        protected bool encodingProfileIsLossless;
        /// <summary>A bool.</summary>
        protected bool encodingProfileIsKeepOriginal;
        /// <summary>A bool.</summary>
        protected bool encodingProfileIsAudioVBR;

        /// <summary>Gets the encoding profile name.</summary>
        public virtual string EncodingProfileName {
            // All properties return the values fixed at construction; the class itself never
            // changes them afterwards.
            get {
                return encodingProfileName;
            }
        }
        /// <summary>Gets the encoding profile container format.</summary>
        public virtual string EncodingProfileContainerFormat {
            get {
                return encodingProfileContainerFormat;
            }
        }
        /// <summary>Gets the encoding profile audio channels.</summary>
        public virtual int EncodingProfileAudioChannels {
            get {
                return encodingProfileAudioChannels;
            }
        }
        /// <summary>Gets the encoding profile bit rate.</summary>
        public virtual int EncodingProfileBitRate {
            // Returned unchanged from the constructor argument; no range check is made here, so
            // zero or negative values pass through.
            get {
                return encodingProfileBitRate;
            }
        }
        /// <summary>Gets the encoding profile sample rate.</summary>
        public virtual int EncodingProfileSampleRate {
            get {
                return encodingProfileSampleRate;
            }
        }
        /// <summary>Gets a value indicating whether this object is GPU encoding supported.</summary>
        public virtual bool IsGPUEncodingSupported {
            get {
                return encodingProfileIsGPUEncodingSupported;
            }
        }
        /// <summary>Gets a value indicating whether this object is lossless.</summary>
        public virtual bool IsLossless {
            get {
                return encodingProfileIsLossless;
            }
        }
        /// <summary>Gets a value indicating whether this object is keep original.</summary>
        public virtual bool IsKeepOriginal {
            get {
                return encodingProfileIsKeepOriginal;
            }
        }
        /// <summary>Gets a value indicating whether this object is audio with vbr.</summary>
        public virtual bool IsAudioVBR {
            get {
                return encodingProfileIsAudioVBR;
            }
        }

        /// <summary>Initializes a new instance of the EncodingProfiles.EncodingProfileSettings class.</summary>
        /// <param name="encodingProfileName">   Name of the encoding profile.</param>
        /// <param name="containerFormat">       The container format.</param>
        /// <param name="audioChannels">         The audio channels.</param>
        /// <param name="bitRate">               The bit rate.</param>
        /// <param name="sampleRate">            The sample rate.</param>
        /// <param name="isGPUEncodingSupported">true if this object is gpu encoding supported.</param>
        /// <param name="isLossless">            true if this object is lossless.</param>
        /// <param name="isKeepOriginal">        true if this object is keep original.</param>
        /// <param name="isAudioVBR">            true if this object is audio with vbr.</param>

        public EncodingProfileSettings(string encodingProfileName, string containerFormat, int audioChannels, int bitRate, int sampleRate, bool isGPUEncodingSupported, bool isLossless, bool isKeepOriginal, bool isAudioVBR) {
            // Encoding profile name
            this.encodingProfileName = encodingProfileName;
            // Encoding profile container format
            encodingProfileContainerFormat = containerFormat;
            // Encoding profile audio channels
            encodingProfileAudioChannels = audioChannels;
            // Encoding profile bit rate
            encodingProfileBitRate = bitRate;
            // Encoding profile sample rate
            encodingProfileSampleRate = sampleRate;
            // Whether GPU encoding is supported
            encodingProfileIsGPUEncodingSupported = isGPUEncodingSupported;
            // Whether the profile is lossless
            encodingProfileIsLossless = isLossless;
            // Whether the original is kept
            encodingProfileIsKeepOriginal = isKeepOriginal;
            // Whether the audio uses vbr
            encodingProfileIsAudioVBR = isAudioVBR;
        }


    }
}
