/*
 * Runs the WMI and directory-service demos through Viewer.Starten and checks their printed output
 * against this machine and the directory's stored entries. Local facts come from Environment,
 * DriveInfo and Process. The directory tests then open DirectoryEntry objects to confirm what the
 * demo wrote, beyond what it printed.
 */
using System;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using Xunit;

namespace DemoViewer.Tests
{
    /// <summary>NET2.FCL.WMI and NET2.FCL.Verzeichnisdienste, answered by this machine and the demo directory.</summary>
    public class WmiVerzeichnisTests
    {
        [Fact]
        public void RebootPrintsTheOperatingSystemAndAsksForTheReboot()
        {
            string Ausgabe = new Viewer("Reboot").Starten("NET2.FCL.WMI.WMI_Computer_Reboot");
            Assert.Contains("Informationen über das Betriebssystem auf: " + Environment.MachineName, Ausgabe);
            Assert.Contains("Registrierter Benutzer: " + Environment.UserName, Ausgabe);
            Assert.Contains("Typ: 36", Ausgabe);
            Assert.Contains("--- Reboot wird initiert... ---" + Environment.NewLine + "--- Reboot eingeleitet! ---", Ausgabe);
            // Aufrufe records the method invocations made on ManagementObject. This confirms that
            // the reboot method was actually called, not only announced in the output.
            Assert.Contains("Win32_OperatingSystem.reboot", System.Management.ManagementObject.Aufrufe);
        }

        [Fact]
        public void LaufwerkCIsTheRootOfThisMachine()
        {
            string Ausgabe = new Viewer("Laufwerk").Starten("NET2.FCL.WMI.WMI_Laufwerk_Auslesen");
            Assert.Contains("Relativer Pfad:Win32_LogicalDisk.DeviceID='C:'" + Environment.NewLine + "Computer: ." + Environment.NewLine + "Namespace:root\\cimv2", Ausgabe);
            Assert.Contains("Name: C:" + Environment.NewLine + "Dateisystem: " + new DriveInfo("/").DriveFormat, Ausgabe);
            // The 13 skipped characters are the length of "Freie Bytes: ". The value ends at the
            // next newline and is trimmed of any remaining carriage return.
            string Frei = Ausgabe.Substring(Ausgabe.IndexOf("Freie Bytes: ") + 13).Split('\n')[0].Trim();
            // The free space must be positive and cannot exceed the total size of the root drive.
            Assert.InRange(ulong.Parse(Frei), 1UL, (ulong)new DriveInfo("/").TotalSize);
        }

        [Fact]
        public void RunningServicesAreTheProcessesOfThisMachine()
        {
            string Ausgabe = new Viewer("Dienste").Starten("NET2.FCL.WMI.WMI_Dienste_Auflisten");
            Assert.Contains("Dienst: " + Process.GetCurrentProcess().ProcessName + " Zustand: Running", Ausgabe);
            Assert.DoesNotContain("Ausnahme", Ausgabe);
        }

        [Fact]
        public void UserIsCreatedEnabledAndAddedOnceThenRefused()
        {
            // The same demo runs twice in one session. The first run creates the account, and the
            // second must fail because the object already exists.
            string Ausgabe = new Viewer("Benutzer").Starten("NET2.FCL.Verzeichnisdienste.ADS_Benutzer_Anlegen", "NET2.FCL.Verzeichnisdienste.ADS_Benutzer_Anlegen");
            Assert.Contains("Benutzer angelegt: LDAP://dc1.example/cn=mmuster,OU=demo,DC=demo,DC=example" + Environment.NewLine
                + "Benutzer aktiviert!" + Environment.NewLine + "Benutzer zu Gruppe hinzugefügt!", Ausgabe);
            Assert.Contains("Die Demo hat eine Ausnahme ausgelöst: System.DirectoryServices.DirectoryServicesCOMException: The object already exists.", Ausgabe);

            // The entry is read back from the directory to check the properties the demo set, not
            // just the success messages it printed.
            DirectoryEntry Benutzer = new DirectoryEntry("LDAP://dc1.example/cn=mmuster,OU=demo,DC=demo,DC=example");
            Assert.Equal(0x220, Benutzer.Properties["userAccountControl"].Value);
            Assert.Equal("<PASSWORD>", Benutzer.Properties["userPassword"].Value);
            Assert.Equal("Musterstadt", Benutzer.Properties["l"].Value);
            // The group's member attribute is an object array of distinguished names, and the new
            // account must be among them.
            Assert.Contains("cn=mmuster,OU=demo,DC=demo,DC=example",
                (object[])new DirectoryEntry("LDAP://dc1.example/CN=Domänen-Admins,CN=Users,DC=demo,DC=example").Properties["member"].Value);
        }

        [Fact]
        public void SearchFindsTheUsersWhoseCnStartsWithH()
        {
            string Ausgabe = new Viewer("Suche").Starten("NET2.FCL.Verzeichnisdienste.ADS_Suche");
            Assert.Contains("Anzahl Ergebnisobjekte: 2", Ausgabe);
            foreach (string Zeile in new string[] { "displayname=Hans Schmidt", "l=Hamburg", "description=Vertrieb", "displayname=Heike Meier", "l=Hannover",
                "adspath=LDAP://dc2.example/CN=hmeier,OU=demo,DC=demo,DC=example" })
                Assert.Contains(Environment.NewLine + Zeile + Environment.NewLine, Ausgabe);
            // Only the two matching entries may be printed, so text from other directory objects
            // must be absent.
            Assert.DoesNotContain("Administrator", Ausgabe);
            Assert.DoesNotContain("Hamburg-Drucker", Ausgabe);
        }
    }
}
