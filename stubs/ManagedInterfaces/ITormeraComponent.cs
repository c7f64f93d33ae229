// Stand-in for the host's SDK: the base class of every component the host loads.
using System;

namespace ManagedInterfaces
{
    /// <summary>A component the host loads.</summary>
    public abstract class ITormeraComponent
    {
        /// <summary>Hands the component the host's native audio core.</summary>
        /// <param name="audioCore">The IAudioCore* of the host.</param>
        public abstract void setAudioCore(IntPtr audioCore);

        /// <summary>Asks the component for the objects it offers the host.</summary>
        /// <param name="collector">The collector the component adds them to.</param>
        public abstract void getInterfaces(InterfacesCollector collector);
    }
}
