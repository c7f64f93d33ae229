/*
 * Turns one native profile record into a managed profile. The constructor copies its text fields
 * into strings and converts its numeric flags to booleans, and the settings object is attached
 * afterwards.
 */
using System;
using TormeraComponents;

namespace EncodingProfiles
{
    internal class ProfileImpl : Profile
    {
        public unsafe ProfileImpl(ProfileData* profileData, bool isAudio)
        {
            // Each text is copied into a new managed string, so the profile keeps no pointer into
            // the record.
            Name = new string(NativeMethods.GetText(&profileData->profileName));
            Description = new string(NativeMethods.GetText(&profileData->profileDescription));
            ExtendedDescription = new string(NativeMethods.GetText(&profileData->profileExtendedDescription));
            GroupDescription = new string(NativeMethods.GetText(&profileData->ptszGroupDescription));
            CategoryDescription = new string(NativeMethods.GetText(&profileData->ptszCategoryDescription));
            CategoryIcon = new string(NativeMethods.GetText(&profileData->pwszCategoryIconName));
            Icon = new string(NativeMethods.GetText(&profileData->pwszIconName));
            Summary = new string(NativeMethods.GetText(&profileData->pwszLongSummary));

            IsAudio = isAudio;
            // Any nonzero fReadOnly value counts as true.
            IsReadOnly = profileData->fReadOnly != 0;
            // Only the Cuda and OpenCL kernel keys mark a profile as GPU-encodable; any other value,
            // including zero, leaves it false.
            IsGpuEncodingSupported = profileData->gpuKernelKey == (int)HardwareAccelerationKey.Cuda || profileData->gpuKernelKey == (int)HardwareAccelerationKey.OpenCL;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// ConversionSettingsImpl.CreateProfile calls this right after construction, with settings
        /// built partly from this profile's Name and IsGpuEncodingSupported.
        /// </summary>
        public void SetEncodingProfileSettings(IEncodingProfileSettings encodingProfileSettings)
        {
            this.EncodingProfileSettings = encodingProfileSettings;
        }
    }
}
