using System;
using TormeraComponents;
using ManagedInterfaces;
using System.Runtime.InteropServices.Expando;
using EncodingProfiles;
using System.Runtime.ExceptionServices;

/// <summary>EncodingProfilesDataModel</summary>
[System.Reflection.DefaultMemberAttribute("Item")]
internal class EncodingProfilesDataModelImpl : EncodingProfilesBusinessLogic 
{
    #region privates


    internal unsafe CEncodingProfilesBusinessLogic* m_pBussinessLogic;



    #endregion privates

    #region operations
    /// <summary>Initializes a new instance of the EncodingProfilesDataModelImpl class.</summary>
    public unsafe EncodingProfilesDataModelImpl(CEncodingProfilesBusinessLogic* pBussinessLogic)
	{
        // The pointer is stored as given, without a null check, and every native call below passes
        // it through.
        m_pBussinessLogic = pBussinessLogic;
	}

    /// <summary>Gets the conversion settings.</summary>
    /// <value>The conversion settings.</value>
    public override EncodingProfiles.ConversionSettings ConversionSettings { 
        get {
            // Each read builds a new ConversionSettingsImpl, so callers receive a separate
            // disposable object every time and own its disposal.
            return new ConversionSettingsImpl(this);
        }
    }

    /// <summary>Gets the available hardware acceleration key.</summary>
    /// <returns>The available hardware acceleration key.</returns>
    public override unsafe HardwareAccelerationKey GetAvailableHardwareAccelerationKey()  {

        // The native call uses the stored business-logic pointer; KeepAlive keeps this wrapper
        // reachable until the call returns.
        HardwareAccelerationKey value = NativeMethods.GetAvailableHardwareAccelerationKey(m_pBussinessLogic);
        GC.KeepAlive(this);
        return value;
    }

    /// <summary>Query if this object is GPU hardware acceleration available.</summary>
    /// <param name="hardwareAccelerationKey">The hardware acceleration key.</param>
    /// <returns>true if GPU hardware acceleration available, false if not.</returns>
    public override unsafe bool IsGPUHardwareAccelerationAvailable(HardwareAccelerationKey hardwareAccelerationKey) {

        bool value = NativeMethods.IsGPUHardwareAccelerationAvailable(m_pBussinessLogic, hardwareAccelerationKey);
        GC.KeepAlive(this);
        return value;
    }

    /// <summary>Query if this object is GPU hardware acceleration enabled.</summary>
    /// <param name="hardwareAccelerationKey">The hardware acceleration key.</param>
    /// <returns>true if GPU hardware acceleration enabled, false if not.</returns>
    public override unsafe bool IsGPUHardwareAccelerationEnabled(HardwareAccelerationKey hardwareAccelerationKey)  {

        bool value = NativeMethods.IsGPUHardwareAccelerationEnabled(m_pBussinessLogic, hardwareAccelerationKey);
        GC.KeepAlive(this);
        return value;
    }

    /// <summary>Sets a gpu hardware acceleration.</summary>
    /// <param name="hardwareAccelerationKey">The hardware acceleration key.</param>
    /// <param name="enable">true to enable, false to disable.</param>
    public override unsafe void SetGPUHardwareAcceleration(HardwareAccelerationKey hardwareAccelerationKey, bool enable)  {
        
        // Enables or disables acceleration for one key only; other keys are left as they are.
        NativeMethods.SetGPUHardwareAcceleration(m_pBussinessLogic, hardwareAccelerationKey, enable);
        GC.KeepAlive(this);
    }

    /// <summary>Query if this object is any GPU hardware acceleration available.</summary>
    /// <returns>true if any GPU hardware acceleration available, false if not.</returns>
    public override unsafe bool AnyGPUHardwareAccelerationAvailable()  {

        // Unlike the methods above, this checks across all keys rather than one.
        bool value = NativeMethods.AnyGPUHardwareAccelerationAvailable(m_pBussinessLogic);
        GC.KeepAlive(this);
        return value;
    }

    #endregion operations

}
