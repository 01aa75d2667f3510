// Stand-in for WMI (System.Management) under Mono, where ManagementClass throws
// NotImplementedException. Only what TorreDex and SolleLia call: the Win32_OperatingSystem
// class, its instance and the SerialNumber and InstallDate properties, answered from this
// machine (/etc/machine-id and the time it was written, i.e. the OS install).
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (path == "Win32_OperatingSystem")
            {
                // If neither file exists, the read below throws FileNotFoundException instead of a
                // ManagementException.
                string file = File.Exists("/etc/machine-id") ? "/etc/machine-id" : "/var/lib/dbus/machine-id";
                ManagementObject mo = new ManagementObject();
                mo.Properties.Add("SerialNumber", File.ReadAllText(file).Trim());
                // WMI CIM_DATETIME form: yyyyMMddHHmmss.ffffff+UUU
                mo.Properties.Add("InstallDate", File.GetLastWriteTimeUtc(file).ToString("yyyyMMddHHmmss") + ".000000+000");
                list.Add(mo);
            }
            else
                throw new ManagementException("Invalid class " + path);
            return new ManagementObjectCollection(list);
        }
    }

    /// <summary>
    /// Unlike the library's collection, which also has Count and is disposable, this one can only
    /// be enumerated.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection properties = new PropertyDataCollection();

        public PropertyDataCollection Properties { get { return properties; } }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value)
        {
            items[name] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData p;
                if (!items.TryGetValue(propertyName, out p))
                    throw new ManagementException("Not found: " + propertyName);
                return p;
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}
