// Stand-in for the host's SDK: the list of objects a component hands the host.
using System.Collections.Generic;

namespace ManagedInterfaces
{
    /// <summary>Collects the objects a component offers the host.</summary>
    public class InterfacesCollector
    {
        /// <summary>The objects collected so far.</summary>
        private readonly List<object> interfaces = new List<object>();

        /// <summary>Gets the objects collected so far.</summary>
        public IList<object> Interfaces {
            get {
                return interfaces;
            }
        }

        /// <summary>Adds an object the component offers.</summary>
        /// <param name="componentInterface">The object.</param>
        public void Add(object componentInterface)
        {
            interfaces.Add(componentInterface);
        }
    }
}
