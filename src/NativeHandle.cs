/*
 * A 4-byte native-layout struct; ReleaseNative passes its pointer to
 * NativeMethods.MarkMagangedToNative.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass]
unsafe public struct NativeHandle { 
    public static void ReleaseNative(NativeHandle* nativeHandle) {
        NativeMethods.MarkMagangedToNative(nativeHandle);
    }
}
