namespace TormeraComponents
{
    /// <summary>The encoding-profiles business logic the component offers the host.</summary>
    public abstract class EncodingProfilesBusinessLogic
    {
        /// <summary>Gets the conversion settings.</summary>
        public abstract EncodingProfiles.ConversionSettings ConversionSettings { get; }

        /// <summary>Gets the available hardware acceleration key.</summary>
        public abstract HardwareAccelerationKey GetAvailableHardwareAccelerationKey();

        /// <summary>Query if this object is GPU hardware acceleration available.</summary>
        public abstract bool IsGPUHardwareAccelerationAvailable(HardwareAccelerationKey hardwareAccelerationKey);

        /// <summary>Query if this object is GPU hardware acceleration enabled.</summary>
        public abstract bool IsGPUHardwareAccelerationEnabled(HardwareAccelerationKey hardwareAccelerationKey);

        /// <summary>Sets a gpu hardware acceleration.</summary>
        public abstract void SetGPUHardwareAcceleration(HardwareAccelerationKey hardwareAccelerationKey, bool enable);

        /// <summary>Query if this object is any GPU hardware acceleration available.</summary>
        public abstract bool AnyGPUHardwareAccelerationAvailable();
    }
}
