/*
 * Works with Active Directory over LDAP. One method creates a user account under an organizational
 * unit, sets its attributes and password, enables it and adds it to an administrators group. The
 * other runs a subtree search for person objects whose name starts with h and prints selected
 * attributes. Enabling the account goes through COM interop with the native ActiveDs IADsUser
 * object rather than System.DirectoryServices properties.
 */
using System;
using System.DirectoryServices;
using de.ZentaVia.DemoViewer;

//---------------------------------------------
//DEMO-Klasse: Verzeichnisdienste mit COM-Interop
//und System.DirectoryServices
//---------------------------------------------

namespace NET2.FCL
{
    [DemoAttribute]
    public class Verzeichnisdienste
    {
       
        public void ADS_Benutzer_Anlegen()
        {
            Demo.Print("# Anlegen des Benutzerkontos: mmuster");

            DirectoryEntry AG = new DirectoryEntry("LDAP://dc1.example/OU=demo,DC=demo,DC=example");
            DirectoryEntries Eintraege = AG.Children;
            DirectoryEntry NeuerUser = Eintraege.Add("cn=mmuster", "user");
            NeuerUser.Properties["sAMAccountName"].Add("mmuster");
            NeuerUser.Properties["l"].Add("Musterstadt");
            NeuerUser.Properties["telephoneNumber"].Add("++49 000 0000000");
            NeuerUser.Properties["mail"].Add("mmuster@demo.example");
            // The entry must be committed before SetPassword, since the password can only be set
            // on an object that already exists in the directory.
            NeuerUser.CommitChanges();

            Demo.Print("Benutzer angelegt: " + NeuerUser.Path);
            NeuerUser.Invoke("SetPassword", new object[] { "<PASSWORD>" });


            //mit COM-Interop auf Benutzer zugreifen, um ein Attributwert im IADsUser
            //zu ändern...
            ActiveDs.IADsUser user;

            //Konto aktivieren
            user = (ActiveDs.IADsUser)NeuerUser.NativeObject;
            // Clearing AccountDisabled only changes the native object; the following CommitChanges
            // writes the change to the directory.
            user.AccountDisabled = false;
            NeuerUser.CommitChanges();
            Demo.Print("Benutzer aktiviert!");


            //Nun Nutzer zur  Gruppen Domänen-Admins hinzufügen
            DirectoryEntry NeueGruppe = new DirectoryEntry(
                "LDAP://dc1.example/CN=Domänen-Admins,CN=Users,DC=demo,DC=example");
            // The group's Add method takes the new user's full LDAP path.
            NeueGruppe.Invoke("Add", new object[] { NeuerUser.Path.ToString() });
            Demo.Print("Benutzer zu Gruppe hinzugefügt!");
        }


        public void ADS_Suche()
        {
            Demo.Print("Suchanfrage im ADS: (&(objectclass=user)(objectcategory=person)(cn=h*))");

            DirectorySearcher directorySearcher = new DirectorySearcher();

            directorySearcher.SearchRoot = new DirectoryEntry("LDAP://dc2.example/DC=demo,DC=example");
            directorySearcher.Filter = "(&(objectclass=user)(objectcategory=person)(cn=h*))";
            directorySearcher.SearchScope = SearchScope.Subtree;

            //eigene Felder laden, nicht alle-Felder müssen geladen werden
            directorySearcher.PropertiesToLoad.Add("displayName");
            directorySearcher.PropertiesToLoad.Add("l");
            directorySearcher.PropertiesToLoad.Add("description");

            //Ausführen
            SearchResultCollection resultColl = directorySearcher.FindAll();

            Demo.Print("Anzahl Ergebnisobjekte: " +resultColl.Count);

            foreach (SearchResult result in resultColl)
            {
                foreach (System.Collections.DictionaryEntry prop in result.Properties)
                {
                    // Only the first value of each property is printed, so multi-valued attributes
                    // show just one entry; the result also carries adspath, which is returned with
                    // every hit.
                    Demo.Print(prop.Key.ToString() + "=" + ((ResultPropertyValueCollection)prop.Value)[0]);
                }
            }
        }

    }
}
