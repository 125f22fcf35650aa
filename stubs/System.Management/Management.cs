// Stand-in for WMI (System.Management), which Mono lacks: the instances of a WMI class are the
// lines "Class Property=Value" of the text file that the environment variable WMI_DATA names.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass : System.ComponentModel.Component
    {
        private string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The lines of the WMI_DATA file that name this class; throws with no variable or no file
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("WMI_DATA")))
            {
                string[] parts = line.Split(new[] { ' ' }, 2);
                if (parts[0] == path)
                {
                    instances.Add(new ManagementObject(parts.Length > 1 ? parts[1] : ""));
                }
            }
            return instances;
        }
    }

    /// <summary>
    /// Gets the instances of the class that is the query's last word
    /// </summary>
    public class ManagementObjectSearcher : ManagementClass
    {
        public ManagementObjectSearcher(string query) : base(query.Substring(query.LastIndexOf(' ') + 1))
        {
        }

        public ManagementObjectCollection Get()
        {
            return GetInstances();
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        /// <summary>
        /// WMI's names are not case-sensitive; a missing one throws
        /// </summary>
        public Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string property)
        {
            string[] pair = property.Split(new[] { '=' }, 2);
            if (pair.Length == 2)
            {
                Properties[pair[0]] = new PropertyData { Value = pair[1] };
            }
        }

        public object this[string name]
        {
            get { return Properties[name].Value; }
        }
    }

    public class PropertyData
    {
        public object Value;
    }
}
