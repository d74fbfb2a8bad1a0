// Stand-in for WMI, a Windows service that this machine lacks (Mono's System.Management throws
// NotImplementedException). It answers the licence's one query,
// "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled=TRUE", from
// System.Net.NetworkInformation: one object per adapter that is up, is not a loopback and has an
// IP address, with its MACAddress written as WMI writes it (02:FC:00:00:00:01).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up) continue;
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                if (nic.GetIPProperties().UnicastAddresses.Count == 0) continue;
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length == 0) continue;
                list.Add(new ManagementObject(string.Join(":", mac.Select(b => b.ToString("X2")))));
            }
            return new ManagementObjectCollection(list);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Items;

        internal ManagementObjectCollection(List<ManagementObject> items) { m_Items = items; }

        public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    public class ManagementObject
    {
        private readonly string m_MacAddress;

        internal ManagementObject(string macAddress) { m_MacAddress = macAddress; }

        public object this[string propertyName]
        {
            get { return propertyName == "MACAddress" ? m_MacAddress : null; }
        }
    }
}
