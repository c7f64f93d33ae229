using System;

namespace EncodingProfiles
{
    /// <summary>The current conversion settings: an audio and a video profile.</summary>
    public abstract class ConversionSettings : IDisposable
    {
        /// <summary>Gets the audio profile, null where none is chosen.</summary>
        public Profile AudioProfile { get; protected set; }
        /// <summary>Gets the video profile, null where none is chosen.</summary>
        public Profile VideoProfile { get; protected set; }

        /// <summary>Releases the profiles.</summary>
        public abstract void Dispose();
    }
}
