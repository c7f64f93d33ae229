/*
 * Builds native profile records as locals, points an audio core at them, loads the component
 * through ComponentTests.Load, and checks what ConversionSettings reads from each record field.
 * The records and core live on the test's stack, so their addresses stay valid only while the test
 * method runs.
 */
using EncodingProfiles;
using Xunit;

/// <summary>The current audio and video profiles, read from the core's records.</summary>
public unsafe class ConversionSettingsTests
{
    [Fact]
    public void ProfilesAndSettingsHoldEveryFieldOfTheirRecords()
    {
        // Every field gets a distinct value so each property can be traced to its field;
        // gpuKernelKey 6 is OpenCL in HardwareAccelerationKey.
        ProfileData audio = new ProfileData {
            profileName = ComponentTests.Text("name"), profileDescription = ComponentTests.Text("description"),
            profileExtendedDescription = ComponentTests.Text("extended"), ptszGroupDescription = ComponentTests.Text("group"),
            ptszCategoryDescription = ComponentTests.Text("category"), pwszCategoryIconName = ComponentTests.Text("category.png"),
            pwszIconName = ComponentTests.Text("icon.png"), pwszLongSummary = ComponentTests.Text("summary"),
            containerFormat = ComponentTests.Text("flac"), fReadOnly = 1, gpuKernelKey = 6, audioChannels = 2,
            bitRate = 1411, sampleRate = 44100, fLossless = 1, fKeepOriginal = 0, fAudioVBR = 1
        };
        // Only the name and fKeepOriginal are set; every other string stays null and every number
        // stays 0.
        ProfileData video = new ProfileData { profileName = ComponentTests.Text("video"), fKeepOriginal = 1 };
        IAudioCore core = new IAudioCore { pCurrentAudioProfile = &audio, pCurrentVideoProfile = &video };

        // The using block disposes the settings once the checks are done.
        using (ConversionSettings conversionSettings = ComponentTests.Load(&core).ConversionSettings) {
            Profile profile = conversionSettings.AudioProfile;
            Assert.Equal(new[] { "name", "description", "extended", "group", "category", "category.png", "icon.png", "summary" },
                new[] { profile.Name, profile.Description, profile.ExtendedDescription, profile.GroupDescription, profile.CategoryDescription, profile.CategoryIcon, profile.Icon, profile.Summary });
            // IsAudio is expected true because this record comes from pCurrentAudioProfile, not
            // from any field of the record.
            Assert.True(profile.IsAudio && profile.IsReadOnly && profile.IsGpuEncodingSupported);
            IEncodingProfileSettings settings = profile.EncodingProfileSettings;
            Assert.Equal("name", settings.EncodingProfileName);
            Assert.Equal("flac", settings.EncodingProfileContainerFormat);
            // The numbers are expected unchanged, so 1411 stays 1411 with no unit conversion.
            Assert.Equal(new[] { 2, 1411, 44100 }, new[] { settings.EncodingProfileAudioChannels, settings.EncodingProfileBitRate, settings.EncodingProfileSampleRate });
            // The flags fLossless 1, fKeepOriginal 0 and fAudioVBR 1 are expected as true, false
            // and true; GPU support follows gpuKernelKey 6.
            Assert.Equal(new[] { true, true, false, true }, new[] { settings.IsGPUEncodingSupported, settings.IsLossless, settings.IsKeepOriginal, settings.IsAudioVBR });

            Assert.Equal("video", conversionSettings.VideoProfile.Name);
            Assert.False(conversionSettings.VideoProfile.IsAudio);
            Assert.True(conversionSettings.VideoProfile.EncodingProfileSettings.IsKeepOriginal);
        }
    }

    /// <summary>
    /// fReadOnly 2 is expected to be read-only, so any nonzero value counts; kernel 5 is nonzero
    /// yet expected to give no GPU support.
    /// </summary>
    [Theory]
    [InlineData(2, 4, true, true)]
    [InlineData(0, 6, false, true)]
    [InlineData(0, 5, false, false)]
    public void AnyNonzeroReadOnlyFlagIsReadOnlyAndOnlyKernels4And6AreGpu(int fReadOnly, int gpuKernelKey, bool isReadOnly, bool isGpu)
    {
        ProfileData video = new ProfileData { fReadOnly = fReadOnly, gpuKernelKey = gpuKernelKey };
        IAudioCore core = new IAudioCore { pCurrentVideoProfile = &video };

        // The core has only a video profile here; the audio pointer stays null.
        Profile profile = ComponentTests.Load(&core).ConversionSettings.VideoProfile;
        Assert.Equal(isReadOnly, profile.IsReadOnly);
        Assert.Equal(isGpu, profile.IsGpuEncodingSupported);
        Assert.Equal(isGpu, profile.EncodingProfileSettings.IsGPUEncodingSupported);
    }

    [Fact]
    public void CoreWithoutVideoProfileGivesNullVideoProfile()
    {
        ProfileData audio = new ProfileData { profileName = ComponentTests.Text("audio") };
        IAudioCore core = new IAudioCore { pCurrentAudioProfile = &audio };

        // The initializer leaves pCurrentVideoProfile null, which is expected to give a null
        // profile rather than an exception.
        ConversionSettings conversionSettings = ComponentTests.Load(&core).ConversionSettings;
        Assert.Equal("audio", conversionSettings.AudioProfile.Name);
        Assert.Null(conversionSettings.VideoProfile);
    }
}
