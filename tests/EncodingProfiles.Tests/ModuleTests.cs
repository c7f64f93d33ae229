/*
 * Covers the failure path of module start-up, the text and serialization of the handler exception,
 * and how a handle is marked as native.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CrtImplementationDetails;
using EncodingProfiles;
using Xunit;

/// <summary>Module start-up, its load exceptions, and native handles.</summary>
public unsafe class ModuleTests
{
    [Fact]
    public void StartUpOnNullCoreThrowsModuleLoadExceptionWithTheNullReference()
    {
        // The test expects the NullReferenceException from reading gpuKernelKey through the null
        // core to arrive as the inner exception.
        ModuleLoadException exception = Assert.Throws<ModuleLoadException>(() => new EncodingProfilesComponent().setAudioCore(IntPtr.Zero));
        Assert.IsType<NullReferenceException>(exception.InnerException);
    }

    [Fact]
    public void HandlerExceptionShowsPrimaryAndNestedInTheirSections()
    {
        string text = new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, new InvalidOperationException("primary"), new ArgumentException("nested")).ToString();
        // In these patterns the dot does not match a newline, so the message has to sit on the
        // line right after the start marker.
        Assert.Matches("--- Start of primary exception ---\n.*primary\n--- End of primary exception ---", text);
        Assert.Matches("--- Start of nested exception ---\n.*nested\n--- End of nested exception ---", text);

        // With null exceptions, both sections still appear, each with an empty line between its
        // markers.
        string empty = new ModuleLoadExceptionHandlerException(null, null, null).ToString();
        Assert.Contains("--- Start of primary exception ---\n\n--- End of primary exception ---", empty);
        Assert.Contains("--- Start of nested exception ---\n\n--- End of nested exception ---", empty);
    }

    [Fact]
    public void SerializedHandlerExceptionKeepsItsNestedException()
    {
        BinaryFormatter formatter = new BinaryFormatter();
        MemoryStream stream = new MemoryStream();
        // The exception goes through a BinaryFormatter round trip in memory.
        formatter.Serialize(stream, new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, new Exception("primary"), new Exception("nested")));
        stream.Position = 0;

        ModuleLoadExceptionHandlerException exception = (ModuleLoadExceptionHandlerException)formatter.Deserialize(stream);
        Assert.Equal("nested", exception.NestedException.Message);
    }

    [Fact]
    public void ReleaseNativeMarksAManagedHandleAsNative()
    {
        // The int stands in for the handle's four bytes, with 0 meaning managed ownership.
        int handle = 0;
        NativeHandle.ReleaseNative((NativeHandle*)&handle);
        // The test expects 1, the value NativeMethods.MarkMagangedToNative writes to mark native
        // ownership.
        Assert.Equal(1, handle);
    }
}
