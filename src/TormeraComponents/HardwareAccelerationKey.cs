namespace TormeraComponents
{
    /// <summary>The GPU kernels hardware acceleration can use; the numbers of a profile's gpuKernelKey.</summary>
    public enum HardwareAccelerationKey
    {
        /// <summary>No GPU kernel.</summary>
        None = 0,
        /// <summary>CUDA.</summary>
        Cuda = 4,
        /// <summary>OpenCL.</summary>
        OpenCL = 6
    }
}
