using System;

/// <summary>ConversionSettingsImpl</summary>
public class ConversionSettingsImpl : EncodingProfiles.ConversionSettings, IDisposable
{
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
