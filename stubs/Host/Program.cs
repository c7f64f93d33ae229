// Stand-in for the host program: fills an audio core, loads the encoding-profiles component as the
// host does, and prints what the component offers.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using EncodingProfiles;
using ManagedInterfaces;
using TormeraComponents;

/// <summary>The host's part.</summary>
static unsafe class Program
{
    /// <summary>Copies a string to unmanaged UTF-16 text, as the host's records hold it.</summary>
    static char* Text(string value)
    {
        return (char*)Marshal.StringToHGlobalUni(value);
    }

    /// <summary>Prints a profile and its settings.</summary>
    static void Print(string label, Profile profile)
    {
        Console.WriteLine("{0} profile: {1} ({2})", label, profile.Name, profile.Description);
        Console.WriteLine("  extended description: {0}", profile.ExtendedDescription);
        Console.WriteLine("  group: {0}; category: {1}; category icon: {2}; icon: {3}", profile.GroupDescription, profile.CategoryDescription, profile.CategoryIcon, profile.Icon);
        Console.WriteLine("  summary: {0}", profile.Summary);
        Console.WriteLine("  audio: {0}; read-only: {1}; GPU encoding: {2}", profile.IsAudio, profile.IsReadOnly, profile.IsGpuEncodingSupported);
        IEncodingProfileSettings settings = profile.EncodingProfileSettings;
        Console.WriteLine("  settings of {0}: container {1}, {2} channels, {3} bit/s, {4} Hz", settings.EncodingProfileName, settings.EncodingProfileContainerFormat, settings.EncodingProfileAudioChannels, settings.EncodingProfileBitRate, settings.EncodingProfileSampleRate);
        Console.WriteLine("  GPU encoding: {0}; lossless: {1}; keep original: {2}; VBR: {3}", settings.IsGPUEncodingSupported, settings.IsLossless, settings.IsKeepOriginal, settings.IsAudioVBR);
    }

    /// <summary>Prints the switch of each GPU key.</summary>
    static void PrintSwitches(EncodingProfilesBusinessLogic businessLogic)
    {
        foreach (HardwareAccelerationKey key in new[] { HardwareAccelerationKey.Cuda, HardwareAccelerationKey.OpenCL })
            Console.WriteLine("  {0}: available {1}, enabled {2}", key, businessLogic.IsGPUHardwareAccelerationAvailable(key), businessLogic.IsGPUHardwareAccelerationEnabled(key));
    }

    /// <summary>Loads the component on a core whose graphics card offers the GPU key of the first argument.</summary>
    static void Main(string[] args)
    {
        ProfileData audio = new ProfileData {
            profileName = Text("MP3 Stereo 320"), profileDescription = Text("MP3, 320 kbps"),
            profileExtendedDescription = Text("MPEG-1 Layer III at 320 kbit/s, 44.1 kHz stereo"),
            ptszGroupDescription = Text("Audio"), ptszCategoryDescription = Text("MP3"),
            pwszCategoryIconName = Text("mp3-category.png"), pwszIconName = Text("mp3.png"),
            pwszLongSummary = Text("High-quality MP3 for portable players"), containerFormat = Text("mp3"),
            fReadOnly = 1, gpuKernelKey = 0, audioChannels = 2, bitRate = 320000, sampleRate = 44100,
            fLossless = 0, fKeepOriginal = 0, fAudioVBR = 1
        };
        ProfileData video = new ProfileData {
            profileName = Text("H.264 1080p"), profileDescription = Text("MP4, H.264 1080p"),
            profileExtendedDescription = Text("H.264 video at 1920x1080 with AAC audio"),
            ptszGroupDescription = Text("Video"), ptszCategoryDescription = Text("HD video"),
            pwszCategoryIconName = Text("hd-category.png"), pwszIconName = Text("h264.png"),
            pwszLongSummary = Text("Full HD video for computers and TVs"), containerFormat = Text("mp4"),
            fReadOnly = 0, gpuKernelKey = 4, audioChannels = 6, bitRate = 8000000, sampleRate = 48000,
            fLossless = 0, fKeepOriginal = 1, fAudioVBR = 0
        };
        IAudioCore core = new IAudioCore {
            pCurrentAudioProfile = &audio, pCurrentVideoProfile = &video,
            gpuKernelKey = args.Length > 0 ? int.Parse(args[0]) : 0
        };

        EncodingProfilesComponent component = new EncodingProfilesComponent();
        component.setAudioCore((IntPtr)(&core));
        InterfacesCollector collector = new InterfacesCollector();
        component.getInterfaces(collector);
        EncodingProfilesBusinessLogic businessLogic = collector.Interfaces.OfType<EncodingProfilesBusinessLogic>().Single();

        using (ConversionSettings conversionSettings = businessLogic.ConversionSettings) {
            Print("Audio", conversionSettings.AudioProfile);
            Print("Video", conversionSettings.VideoProfile);
        }
        HardwareAccelerationKey availableKey = businessLogic.GetAvailableHardwareAccelerationKey();
        Console.WriteLine("GPU key offered: {0} ({1}); any available: {2}", availableKey, (int)availableKey, businessLogic.AnyGPUHardwareAccelerationAvailable());
        PrintSwitches(businessLogic);
        if (businessLogic.AnyGPUHardwareAccelerationAvailable()) {
            businessLogic.SetGPUHardwareAcceleration(availableKey, true);
            Console.WriteLine("Switched {0} on:", availableKey);
            PrintSwitches(businessLogic);
        }
    }
}
