namespace EncodingProfiles
{
    /// <summary>An encoding profile.</summary>
    public abstract class Profile
    {
        /// <summary>Gets the name.</summary>
        public string Name { get; protected set; }
        /// <summary>Gets the description.</summary>
        public string Description { get; protected set; }
        /// <summary>Gets the extended description.</summary>
        public string ExtendedDescription { get; protected set; }
        /// <summary>Gets the group description.</summary>
        public string GroupDescription { get; protected set; }
        /// <summary>Gets the category description.</summary>
        public string CategoryDescription { get; protected set; }
        /// <summary>Gets the category icon.</summary>
        public string CategoryIcon { get; protected set; }
        /// <summary>Gets the icon.</summary>
        public string Icon { get; protected set; }
        /// <summary>Gets the summary.</summary>
        public string Summary { get; protected set; }
        /// <summary>Gets a value indicating whether this object is an audio profile.</summary>
        public bool IsAudio { get; protected set; }
        /// <summary>Gets a value indicating whether this object is read only.</summary>
        public bool IsReadOnly { get; protected set; }
        /// <summary>Gets a value indicating whether this object is GPU encoding supported.</summary>
        public bool IsGpuEncodingSupported { get; protected set; }
        /// <summary>Gets the encoding profile settings.</summary>
        public IEncodingProfileSettings EncodingProfileSettings { get; protected set; }
    }
}
