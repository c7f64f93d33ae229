using System;

/// <summary>ConversionSettingsImpl</summary>
public class ConversionSettingsImpl : EncodingProfiles.ConversionSettings, IDisposable
{
    /// <summary>Initializes a new instance of the ConversionSettingsImpl class from the audio core's current profiles.</summary>
    /// <param name="dataModel">The data model whose business logic serves the audio core.</param>
    internal unsafe ConversionSettingsImpl(EncodingProfilesDataModelImpl dataModel) {
        AudioProfile = CreateProfile(NativeMethods.GetCurrentProfile(dataModel.m_pBussinessLogic, true), true);
        VideoProfile = CreateProfile(NativeMethods.GetCurrentProfile(dataModel.m_pBussinessLogic, false), false);
        GC.KeepAlive(dataModel);
    }

    /// <summary>Makes a profile with its settings from a profile record.</summary>
    /// <returns>The profile, null where there is no record.</returns>
    private static unsafe EncodingProfiles.Profile CreateProfile(ProfileData* profileData, bool isAudio) {
        if (profileData == null)
            return null;
        EncodingProfiles.ProfileImpl profile = new EncodingProfiles.ProfileImpl(profileData, isAudio);
        profile.SetEncodingProfileSettings(new EncodingProfiles.EncodingProfileSettings(profile.Name,
            new string(NativeMethods.GetText(&profileData->containerFormat)), profileData->audioChannels,
            profileData->bitRate, profileData->sampleRate, profile.IsGpuEncodingSupported,
            profileData->fLossless != 0, profileData->fKeepOriginal != 0, profileData->fAudioVBR != 0));
        return profile;
    }

    private void DisposeManaged() {
        ReleaseProfiles();
    }

    /// <summary>
    /// A profile that does not implement IDisposable is skipped; a null profile fails the cast and
    /// is skipped too.
    /// </summary>
    private void ReleaseProfiles() {
        IDisposable audioProfile = AudioProfile as IDisposable;
        if (audioProfile != null)
            audioProfile.Dispose();

        IDisposable videoProfile = VideoProfile as IDisposable;
        if (videoProfile != null)
            videoProfile.Dispose();
    }

    /// <summary>Releases the audio and video profiles.</summary>
    /// <param name="disposing">true when called from Dispose, false when called while finalizing.</param>
    protected virtual void Dispose(bool disposing) {
        // Both branches release the same two profiles, so disposal behaves the same whether run
        // from Dispose or from a finalizer.
        if (disposing)
            DisposeManaged();
        else
            ReleaseProfiles();
    }

    /// <summary>Releases the audio and video profiles.</summary>
    public sealed override void Dispose() {
        Dispose(true);
        // The finalizer is suppressed only after both profiles are released, so a throw from
        // either profile leaves finalization pending.
        GC.SuppressFinalize(this);
    }
}
