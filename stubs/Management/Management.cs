// Stand-in for WMI, the management service of a Windows machine (Mono's System.Management throws
// NotImplementedException): whatever server a path names, this machine answers, for
// Win32_OperatingSystem, Win32_LogicalDisk (C: is /) and Win32_Service (the running processes).
// A method call such as "reboot" is recorded and answered 0 where the scope enables privileges, else
// 1314 (privilege not held); this machine is never rebooted. A scope must name root\cimv2.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementPath
    {
        string pfad;

        public ManagementPath(string path)
        {
            pfad = path;
        }

        public static ManagementPath DefaultPath
        {
            get { return new ManagementPath(@"\\.\root\cimv2"); }
        }

        public string Path { get { return pfad; } }

        public string Server
        {
            get { return pfad.StartsWith(@"\\") ? pfad.Substring(2).Split('\\')[0] : "."; }
        }

        public string NamespacePath
        {
            get
            {
                string n = pfad.Split(':')[0];
                return pfad.StartsWith(@"\\") ? n.Substring(n.IndexOf('\\', 2) + 1) : n.TrimStart('\\');
            }
        }

        public string RelativePath
        {
            get { return pfad.Contains(":") ? pfad.Substring(pfad.IndexOf(':') + 1) : ""; }
        }

        public string ClassName
        {
            get { return RelativePath.Split('.')[0]; }
        }

        public override string ToString() { return pfad; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = new ManagementPath(path);
            Options = new ConnectionOptions();
        }

        public ManagementPath Path { get; set; }

        public ConnectionOptions Options { get; set; }
    }

    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObject
    {
        /// <summary>The methods called on this machine's objects, as "Class.Method".</summary>
        public static readonly List<string> Aufrufe = new List<string>();

        readonly Dictionary<string, object> eigenschaften = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        ManagementPath pfad;
        internal ManagementScope bereich;

        internal ManagementObject() { }

        /// <summary>An instance by its path, e.g. \root\cimv2:Win32_LogicalDisk.DeviceID='C:'.</summary>
        public ManagementObject(string path)
        {
            ManagementPath p = new ManagementPath(path);
            Match Schluessel = Regex.Match(p.RelativePath, @"^\w+\.(\w+)='(.*)'$");
            foreach (ManagementObject o in Instanzen(p.ClassName))
                if (Schluessel.Success && string.Equals(Convert.ToString(o[Schluessel.Groups[1].Value]), Schluessel.Groups[2].Value, StringComparison.OrdinalIgnoreCase))
                    eigenschaften = o.eigenschaften;
            // An unknown instance throws here at once; the real ManagementObject binds lazily and
            // throws on first access.
            if (eigenschaften.Count == 0) throw new ManagementException("Nicht gefunden");
            pfad = p;
        }

        public ManagementPath Path { get { return pfad; } }

        public object this[string propertyName]
        {
            get
            {
                object Wert;
                // A property the object lacks, including one a query did not select, gives null
                // here; real WMI throws a ManagementException (not found).
                return eigenschaften.TryGetValue(propertyName, out Wert) ? Wert : null;
            }
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            // Only objects from ManagementClass.GetInstances carry a scope here, so objects from a
            // search or a path always get 1314, and args are ignored; real WMI uses the scope the
            // object came through.
            if (bereich == null || !bereich.Options.EnablePrivileges) return 1314u;   // ERROR_PRIVILEGE_NOT_HELD
            lock (Aufrufe) Aufrufe.Add(Path.ClassName + "." + methodName);
            return 0u;
        }

        /// <summary>The instances of a class on this machine.</summary>
        internal static List<ManagementObject> Instanzen(string Klasse)
        {
            List<ManagementObject> Liste = new List<ManagementObject>();
            if (string.Equals(Klasse, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                Dictionary<string, string> Os = new Dictionary<string, string>();
                if (File.Exists("/etc/os-release"))
                    foreach (string z in File.ReadAllLines("/etc/os-release"))
                        if (z.Contains("=")) Os[z.Substring(0, z.IndexOf('='))] = z.Substring(z.IndexOf('=') + 1).Trim('"');
                Liste.Add(Neu(Klasse, "Name", Os.ContainsKey("PRETTY_NAME") ? Os["PRETTY_NAME"] : Environment.OSVersion.VersionString,
                    "Manufacturer", Os.ContainsKey("NAME") ? Os["NAME"] : "", "OSType", (ushort)36, "OSLanguage", (uint)CultureInfo.CurrentCulture.LCID,
                    "Version", Environment.OSVersion.Version.ToString(), "SystemDirectory", "/usr/bin", "RegisteredUser", Environment.UserName));
            }
            else if (string.Equals(Klasse, "Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase))
            {
                DriveInfo c = new DriveInfo("/");
                Liste.Add(Neu(Klasse, "DeviceID", "C:", "Caption", "C:", "FileSystem", c.DriveFormat, "FreeSpace", (ulong)c.TotalFreeSpace, "Size", (ulong)c.TotalSize));
            }
            else if (string.Equals(Klasse, "Win32_Service", StringComparison.OrdinalIgnoreCase))
                foreach (Process p in Process.GetProcesses())
                    Liste.Add(Neu(Klasse, "Name", p.ProcessName, "ProcessId", (uint)p.Id, "State", "Running", "Started", true));
            return Liste;
        }

        static ManagementObject Neu(string Klasse, params object[] NamenUndWerte)
        {
            ManagementObject o = new ManagementObject();
            for (int i = 0; i < NamenUndWerte.Length; i += 2)
                o.eigenschaften[(string)NamenUndWerte[i]] = NamenUndWerte[i + 1];
            o.pfad = new ManagementPath(@"\\" + Environment.MachineName + @"\root\cimv2:" + Klasse + "." + NamenUndWerte[0] + "='" + NamenUndWerte[1] + "'");
            return o;
        }

        /// <summary>Only the named properties, for a query that selects them.</summary>
        internal ManagementObject Auswahl(string[] Namen)
        {
            ManagementObject o = new ManagementObject();
            o.pfad = pfad;
            foreach (KeyValuePair<string, object> e in eigenschaften)
                if (Array.Exists(Namen, n => n == "*" || string.Equals(e.Key, n, StringComparison.OrdinalIgnoreCase))) o.eigenschaften[e.Key] = e.Value;
            return o;
        }
    }

    public class ManagementClass
    {
        readonly ManagementPath pfad;

        public ManagementClass(string path)
        {
            pfad = new ManagementPath(path);
            Scope = new ManagementScope(path.Split(':')[0]);
        }

        public ManagementScope Scope { get; private set; }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> Liste = ManagementObject.Instanzen(pfad.ClassName);
            foreach (ManagementObject o in Liste) o.bereich = Scope;
            return new ManagementObjectCollection(Liste);
        }
    }

    public class ManagementObjectSearcher
    {
        readonly ManagementScope bereich;
        readonly SelectQuery abfrage;

        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            bereich = scope;
            abfrage = query;
        }

        /// <summary>WQL: select p, q from Class [where p = 'v'].</summary>
        public ManagementObjectCollection Get()
        {
            // Only one class, a column list and at most one equality test are understood; real WQL
            // also allows AND, OR, LIKE and other operators.
            Match m = Regex.Match(abfrage.QueryString, @"^\s*select\s+(.+?)\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new ManagementException("Ungültige Abfrage");
            if (!string.Equals(bereich.Path.NamespacePath, @"root\cimv2", StringComparison.OrdinalIgnoreCase)) throw new ManagementException("Ungültiger Namespace");
            string[] Namen = Regex.Split(m.Groups[1].Value.Trim(), @"\s*,\s*");
            List<ManagementObject> Liste = new List<ManagementObject>();
            foreach (ManagementObject o in ManagementObject.Instanzen(m.Groups[2].Value))
                if (!m.Groups[3].Success || string.Equals(Convert.ToString(o[m.Groups[3].Value]), m.Groups[4].Value, StringComparison.OrdinalIgnoreCase))
                    Liste.Add(o.Auswahl(Namen));
            return new ManagementObjectCollection(Liste);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> objekte;

        internal ManagementObjectCollection(List<ManagementObject> Objekte)
        {
            objekte = Objekte;
        }

        public IEnumerator GetEnumerator() { return objekte.GetEnumerator(); }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}
