/*
 * Queries Windows Management Instrumentation in three ways. One method reads operating system
 * details from a remote host and invokes its reboot method. Another reads a local logical disk by
 * its key, and the third runs a WQL query for running services on a remote host. Values are read
 * through the object's indexer by WMI property name.
 */
using System;
using System.Management;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: WMI Namespace
//---------------------------------------------
namespace NET2.FCL
{
    [DemoAttribute]
 public   class WMI
	{
      
		public void WMI_Computer_Reboot()
		{
			ManagementClass mClass = new ManagementClass(@"\\demohost.example\root\CIMV2:" + "Win32_OperatingSystem");
			// Reboot needs the shutdown privilege, which WMI only uses when it is enabled.
			mClass.Scope.Options.EnablePrivileges = true;
			ManagementObjectCollection mObjCol = mClass.GetInstances();
			 
			 
			foreach (ManagementObject mObj in mObjCol)

			{

				Demo.Print("Informationen über das Betriebssystem auf: "+mObj.Path.Server);

				Demo.Print("Name: " + mObj["Name"].ToString()); 

				Demo.Print("Hersteller: " + mObj["Manufacturer"].ToString());

				Demo.Print("Typ: " + mObj["OSType"].ToString());

				Demo.Print("Sprache: " + mObj["OSLanguage"].ToString());

				Demo.Print("Version: " + mObj["Version"].ToString());

				Demo.Print("Systemverzeichnis: " + mObj["SystemDirectory"].ToString());

				Demo.Print("Registrierter Benutzer: " + mObj["RegisteredUser"].ToString());
				 

				Demo.PrintSubHeader("Reboot wird initiert...");

				// InvokeMethod returns the method's return value boxed as object; 0 means the
				// reboot was started, and any other value is printed as the error code.
				uint Ergebnis = (uint)mObj.InvokeMethod("reboot", null);
				Demo.PrintSubHeader(Ergebnis == 0 ? "Reboot eingeleitet!" : "Reboot fehlgeschlagen, Fehlercode " + Ergebnis);
				 

			}
		}

		public void WMI_Laufwerk_Auslesen()
		{
			// The path names a single instance by its key, DeviceID, so no query is needed;
			// properties are fetched when first accessed.
			ManagementObject w = new ManagementObject("\\root\\cimv2:Win32_LogicalDisk.DeviceID='C:'");
			Demo.PrintSubHeader("Metainformation:");
			Demo.Print("kompletter WMI-Pfad:" + w.Path.Path);
			Demo.Print("Relativer Pfad:" + w.Path.RelativePath);
			Demo.Print("Computer: " + w.Path.Server);
			Demo.Print("Namespace:" + w.Path.NamespacePath);
			Demo.Print("Standardpfad: " + ManagementPath.DefaultPath.Path);
			Demo.Print("Klassenname: " + w.Path.ClassName);

			Demo.PrintSubHeader("Zugriff auf einzelne Attribute");
			Demo.Print("Name: " + w["Caption"]);
			Demo.Print("Dateisystem: " + w["FileSystem"]);
			// FreeSpace is an unsigned 64-bit WMI property, converted explicitly so it prints as a
			// number.
			Demo.Print("Freie Bytes: " + Convert.ToUInt64(w["FreeSpace"]));   
		}

        public void WMI_Dienste_Auflisten()
        {
            Demo.PrintSubHeader("WQL-Datenabfrage: Liste aller laufenden Dienste");
            ManagementScope s = new ManagementScope(@"\\demohost.example\root\cimv2");
            SelectQuery q = new SelectQuery("select name,state from Win32_Service where state='running'");

            // Only the name and state columns are requested, so only those two properties can be
            // read from each result.
            ManagementObjectSearcher mgmtSearcher = new ManagementObjectSearcher(s, q);
            ManagementObjectCollection mgmtObjects = mgmtSearcher.Get();

            foreach (ManagementObject mObj in mgmtObjects)
                Demo.Print("Dienst: " + mObj["Name"].ToString() + " Zustand: " + mObj["state"].ToString());
        }
    }
}
