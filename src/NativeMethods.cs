using System;
using System.Runtime.InteropServices;
using TormeraComponents;
using CrtImplementationDetails;

/// <summary>The native half of the module, on the business logic's unmanaged memory.</summary>
internal static unsafe class NativeMethods
{
    /// <summary>Starts the module: makes the business logic for the audio core and registers its release.</summary>
    /// <param name="audioCore">The audio core.</param>
    /// <returns>The business logic.</returns>
    public static CEncodingProfilesBusinessLogic* Init(IAudioCore* audioCore)
    {
        IntPtr memory = Marshal.AllocHGlobal(sizeof(CEncodingProfilesBusinessLogic));
        // Both module events may run the handler; the memory is freed the first time only.
        EventHandler release = delegate {
            if (memory != IntPtr.Zero)
                Marshal.FreeHGlobal(memory);
            memory = IntPtr.Zero;
        };
        try {
            CEncodingProfilesBusinessLogic* pBussinessLogic = (CEncodingProfilesBusinessLogic*)memory;
            pBussinessLogic->pAudioCore = audioCore;
            pBussinessLogic->availableKey = (HardwareAccelerationKey)audioCore->gpuKernelKey;
            pBussinessLogic->enabledKeys = 0;
            ModuleUninitializer._ModuleUninitializer.AddHandler(release);
            return pBussinessLogic;
        }
        catch (Exception primary) {
            try {
                release(null, EventArgs.Empty);
            }
            catch (Exception nested) {
                throw new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, primary, nested);
            }
            throw new ModuleLoadException("The module failed to start.", primary);
        }
    }

    /// <summary>Gets the text of one of a profile record's string fields.</summary>
    /// <param name="field">The address of the field.</param>
    /// <returns>The UTF-16 text.</returns>
    public static char* GetText(char** field)
    {
        return *field;
    }

    /// <summary>Gets the audio core's current audio or video profile.</summary>
    /// <param name="pBussinessLogic">The business logic.</param>
    /// <param name="isAudio">true for the audio profile, false for the video profile.</param>
    /// <returns>The profile record, null where the core has none.</returns>
    public static ProfileData* GetCurrentProfile(CEncodingProfilesBusinessLogic* pBussinessLogic, bool isAudio)
    {
        return isAudio ? pBussinessLogic->pAudioCore->pCurrentAudioProfile : pBussinessLogic->pAudioCore->pCurrentVideoProfile;
    }

    /// <summary>Gets the key the core's graphics card offers.</summary>
    public static HardwareAccelerationKey GetAvailableHardwareAccelerationKey(CEncodingProfilesBusinessLogic* pBussinessLogic)
    {
        return pBussinessLogic->availableKey;
    }

    /// <summary>Query if the graphics card offers the key.</summary>
    public static bool IsGPUHardwareAccelerationAvailable(CEncodingProfilesBusinessLogic* pBussinessLogic, HardwareAccelerationKey hardwareAccelerationKey)
    {
        return hardwareAccelerationKey != HardwareAccelerationKey.None && hardwareAccelerationKey == pBussinessLogic->availableKey;
    }

    /// <summary>Query if the graphics card offers any key.</summary>
    public static bool AnyGPUHardwareAccelerationAvailable(CEncodingProfilesBusinessLogic* pBussinessLogic)
    {
        return pBussinessLogic->availableKey != HardwareAccelerationKey.None;
    }

    /// <summary>Query if the key is switched on.</summary>
    public static bool IsGPUHardwareAccelerationEnabled(CEncodingProfilesBusinessLogic* pBussinessLogic, HardwareAccelerationKey hardwareAccelerationKey)
    {
        return (pBussinessLogic->enabledKeys & (1 << (int)hardwareAccelerationKey)) != 0;
    }

    /// <summary>Switches the key on or off, leaving the other keys as they are.</summary>
    public static void SetGPUHardwareAcceleration(CEncodingProfilesBusinessLogic* pBussinessLogic, HardwareAccelerationKey hardwareAccelerationKey, bool enable)
    {
        if (enable)
            pBussinessLogic->enabledKeys |= 1 << (int)hardwareAccelerationKey;
        else
            pBussinessLogic->enabledKeys &= ~(1 << (int)hardwareAccelerationKey);
    }

    /// <summary>Marks the handle as owned by native code.</summary>
    /// <param name="nativeHandle">The handle; its four bytes are 0 for managed code, 1 for native code.</param>
    public static void MarkMagangedToNative(NativeHandle* nativeHandle)
    {
        *(int*)nativeHandle = 1;
    }
}
