// Stand-in for Active Directory, a sign-in service (Mono's System.DirectoryServices throws on Invoke
// and NativeObject): one directory in memory, seeded at start from _daten/verzeichnis.ldif beside
// the program, whatever server an LDAP path names. SetPassword, Add (group member) and
// AccountDisabled (through ActiveDs.IADsUser) do their work on its entries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    /// <summary>The entries of the directory: distinguished name to attributes.</summary>
    internal static class Verzeichnis
    {
        internal static readonly Dictionary<string, Dictionary<string, List<object>>> Eintraege = Laden();

        static Dictionary<string, Dictionary<string, List<object>>> Laden()
        {
            Dictionary<string, Dictionary<string, List<object>>> Liste = new Dictionary<string, Dictionary<string, List<object>>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, List<object>> Eintrag = null;
            foreach (string Zeile in File.ReadAllLines(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_daten"), "verzeichnis.ldif")))
            {
                int i = Zeile.IndexOf(": ");
                if (Zeile.StartsWith("#") || i < 0) continue;
                string Name = Zeile.Substring(0, i), Wert = Zeile.Substring(i + 2);
                if (Name == "dn")
                    Liste[Wert] = Eintrag = Attribute();
                Hinzufuegen(Eintrag, Name == "dn" ? "distinguishedName" : Name, Wert);
            }
            return Liste;
        }

        internal static Dictionary<string, List<object>> Attribute()
        {
            return new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
        }

        internal static void Hinzufuegen(Dictionary<string, List<object>> Eintrag, string Name, object Wert)
        {
            if (!Eintrag.ContainsKey(Name)) Eintrag[Name] = new List<object>();
            Eintrag[Name].Add(Wert);
        }

        /// <summary>The distinguished name of an LDAP path: LDAP://server/DN.</summary>
        internal static string Dn(string Pfad)
        {
            string Rest = Pfad.Substring(Pfad.IndexOf("://") + 3);
            return Rest.Substring(Rest.IndexOf('/') + 1);
        }
    }

    public class DirectoryEntry
    {
        readonly string server;
        string dn;
        readonly PropertyCollection eigenschaften = new PropertyCollection();
        bool neu;

        public DirectoryEntry(string path)
        {
            server = path.Substring(0, path.IndexOf('/', path.IndexOf("://") + 3));
            dn = Verzeichnis.Dn(path);
            // An unknown path gives an entry with no properties here; the real DirectoryEntry
            // throws a COMException (no such object on the server) once it binds.
            lock (Verzeichnis.Eintraege)
                if (Verzeichnis.Eintraege.ContainsKey(dn))
                    foreach (KeyValuePair<string, List<object>> a in Verzeichnis.Eintraege[dn])
                        eigenschaften[a.Key].AddRange(a.Value.ToArray());
        }

        internal DirectoryEntry(DirectoryEntry Eltern, string Name, string Klasse)
        {
            server = Eltern.server;
            dn = Name + "," + Eltern.dn;
            neu = true;
            eigenschaften["objectClass"].AddRange(new object[] { "top", Klasse });
            if (Klasse == "user")
            {
                eigenschaften["objectCategory"].Add("person");
                // a new account starts disabled (ACCOUNTDISABLE | PASSWD_NOTREQD | NORMAL_ACCOUNT)
                eigenschaften["userAccountControl"].Add(0x222);
            }
            eigenschaften["cn"].Add(Name.Substring(Name.IndexOf('=') + 1));
            eigenschaften["distinguishedName"].Add(dn);
        }

        public string Path { get { return server + "/" + dn; } }
        public PropertyCollection Properties { get { return eigenschaften; } }
        public DirectoryEntries Children { get { return new DirectoryEntries(this); } }
        public object NativeObject { get { return new Benutzer(this); } }
        internal string Dn { get { return dn; } }

        /// <summary>Writes the entry with its properties into the directory.</summary>
        public void CommitChanges()
        {
            lock (Verzeichnis.Eintraege)
            {
                if (neu && Verzeichnis.Eintraege.ContainsKey(dn))
                    throw new DirectoryServicesCOMException("The object already exists.", unchecked((int)0x80071392));
                Dictionary<string, List<object>> Eintrag = Verzeichnis.Attribute();
                foreach (DictionaryEntry e in eigenschaften)
                    foreach (object Wert in (PropertyValueCollection)e.Value)
                        Verzeichnis.Hinzufuegen(Eintrag, (string)e.Key, Wert);
                Verzeichnis.Eintraege[dn] = Eintrag;
                neu = false;
            }
        }

        public object Invoke(string methodName, params object[] args)
        {
            // Only SetPassword and Add are served, and only on committed entries; the real Invoke
            // passes any method name on to the ADSI object.
            if (string.Equals(methodName, "SetPassword", StringComparison.OrdinalIgnoreCase) && !neu)
            {
                // Here the password is stored as an ordinary userPassword value that later reads
                // back; with Active Directory, SetPassword sets the account password, which cannot
                // be read.
                Eigenschaft("userPassword", args[0]);
                return null;
            }
            if (string.Equals(methodName, "Add", StringComparison.OrdinalIgnoreCase) && !neu)
            {
                string Mitglied = Verzeichnis.Dn((string)args[0]);
                lock (Verzeichnis.Eintraege)
                    if (!Verzeichnis.Eintraege.ContainsKey(Mitglied))
                        throw new DirectoryServicesCOMException("There is no such object on the server.", unchecked((int)0x80072030));
                Eigenschaft("member", Mitglied);
                return null;
            }
            throw new DirectoryServicesCOMException("Unknown name.", unchecked((int)0x80020006));
        }

        void Eigenschaft(string Name, object Wert)
        {
            lock (Verzeichnis.Eintraege)
                Verzeichnis.Hinzufuegen(Verzeichnis.Eintraege[dn], Name, Wert);
            eigenschaften[Name].Add(Wert);
        }

        /// <summary>IADsUser over this entry: its flags change with the next CommitChanges.</summary>
        class Benutzer : ActiveDs.IADsUser
        {
            readonly DirectoryEntry eintrag;

            public Benutzer(DirectoryEntry Eintrag)
            {
                eintrag = Eintrag;
            }

            public bool AccountDisabled
            {
                get { return (Flags & 2) != 0; }
                set { eintrag.eigenschaften["userAccountControl"].Value = value ? Flags | 2 : Flags & ~2; }
            }

            int Flags
            {
                get { return Convert.ToInt32(eintrag.eigenschaften["userAccountControl"].Value ?? 0x200); }
            }
        }
    }

    public class DirectoryEntries
    {
        readonly DirectoryEntry eltern;

        internal DirectoryEntries(DirectoryEntry Eltern)
        {
            eltern = Eltern;
        }

        /// <summary>A new child, e.g. Add("cn=mmuster", "user"); it is in the directory after CommitChanges.</summary>
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return new DirectoryEntry(eltern, name, schemaClassName);
        }
    }

    public class PropertyCollection : DictionaryBase
    {
        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                if (!Dictionary.Contains(propertyName.ToLower()))
                    Dictionary.Add(propertyName.ToLower(), new PropertyValueCollection());
                return (PropertyValueCollection)Dictionary[propertyName.ToLower()];
            }
        }
    }

    public class PropertyValueCollection : CollectionBase
    {
        public object this[int index] { get { return List[index]; } }

        public int Add(object value) { return List.Add(value); }

        public void AddRange(object[] value)
        {
            foreach (object o in value) List.Add(o);
        }

        public object Value
        {
            get { return Count == 0 ? null : Count == 1 ? List[0] : ((ArrayList)InnerList).ToArray(); }
            set
            {
                List.Clear();
                if (value != null) List.Add(value);
            }
        }
    }

    public enum SearchScope { Base, OneLevel, Subtree }

    public class DirectorySearcher
    {
        readonly StringCollection zuLaden = new StringCollection();

        public DirectoryEntry SearchRoot { get; set; }
        public string Filter { get; set; }
        public SearchScope SearchScope { get; set; }
        public StringCollection PropertiesToLoad { get { return zuLaden; } }

        public DirectorySearcher()
        {
            Filter = "(objectClass=*)";
            SearchScope = SearchScope.Subtree;
        }

        public SearchResultCollection FindAll()
        {
            // A null SearchRoot throws here; the real DirectorySearcher then searches the root of
            // the current domain.
            string Wurzel = SearchRoot.Dn;
            List<SearchResult> Treffer = new List<SearchResult>();
            lock (Verzeichnis.Eintraege)
                foreach (KeyValuePair<string, Dictionary<string, List<object>>> e in Verzeichnis.Eintraege)
                {
                    bool Darunter = e.Key.EndsWith("," + Wurzel, StringComparison.OrdinalIgnoreCase);
                    bool Gefunden = SearchScope == SearchScope.Base ? string.Equals(e.Key, Wurzel, StringComparison.OrdinalIgnoreCase)
                        : SearchScope == SearchScope.OneLevel ? Darunter && e.Key.IndexOf(',') == e.Key.Length - Wurzel.Length - 1
                        : Darunter || string.Equals(e.Key, Wurzel, StringComparison.OrdinalIgnoreCase);
                    int Position = 0;
                    if (Gefunden && Passt(Filter, ref Position, e.Value))
                        Treffer.Add(new SearchResult(SearchRoot.Path.Substring(0, SearchRoot.Path.Length - Wurzel.Length) + e.Key, e.Value, zuLaden));
                }
            return new SearchResultCollection(Treffer);
        }

        /// <summary>An LDAP filter as the demos write them: (&amp;...), (|...), (!...), (name=value) with * wildcards.</summary>
        static bool Passt(string Filter, ref int i, Dictionary<string, List<object>> Eintrag)
        {
            // Only equality tests with * wildcards inside parentheses are parsed; the real class
            // also takes >=, <=, ~= and extensible matches.
            i++;   // (
            char Art = Filter[i];
            if (Art == '&' || Art == '|' || Art == '!')
            {
                i++;
                bool Ergebnis = Art != '|';
                while (Filter[i] == '(')
                {
                    bool Teil = Passt(Filter, ref i, Eintrag);
                    Ergebnis = Art == '&' ? Ergebnis && Teil : Art == '|' ? Ergebnis || Teil : !Teil;
                }
                i++;   // )
                return Ergebnis;
            }
            int Ende = Filter.IndexOf(')', i);
            string Ausdruck = Filter.Substring(i, Ende - i);
            i = Ende + 1;
            string Name = Ausdruck.Substring(0, Ausdruck.IndexOf('='));
            string Muster = "^" + System.Text.RegularExpressions.Regex.Escape(Ausdruck.Substring(Name.Length + 1)).Replace(@"\*", ".*") + "$";
            if (Eintrag.ContainsKey(Name))
                foreach (object Wert in Eintrag[Name])
                    if (System.Text.RegularExpressions.Regex.IsMatch(Convert.ToString(Wert), Muster, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        return true;
            return false;
        }
    }

    public class SearchResultCollection : ReadOnlyCollectionBase
    {
        internal SearchResultCollection(List<SearchResult> Treffer)
        {
            InnerList.AddRange(Treffer);
        }
    }

    public class SearchResult
    {
        readonly ResultPropertyCollection eigenschaften = new ResultPropertyCollection();

        /// <summary>The loaded properties (all, where none are named) and adspath.</summary>
        internal SearchResult(string Pfad, Dictionary<string, List<object>> Eintrag, StringCollection ZuLaden)
        {
            foreach (KeyValuePair<string, List<object>> a in Eintrag)
                if (ZuLaden.Count == 0 || Contains(ZuLaden, a.Key))
                    eigenschaften.Hinzufuegen(a.Key.ToLower(), a.Value);
            eigenschaften.Hinzufuegen("adspath", new List<object>(new object[] { Pfad }));
        }

        static bool Contains(StringCollection Namen, string Name)
        {
            foreach (string n in Namen)
                if (string.Equals(n, Name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        public ResultPropertyCollection Properties { get { return eigenschaften; } }
    }

    public class ResultPropertyCollection : DictionaryBase
    {
        internal void Hinzufuegen(string Name, List<object> Werte)
        {
            Dictionary.Add(Name, new ResultPropertyValueCollection(Werte));
        }

        /// <summary>
        /// A property that the result lacks gives null in this stub; the real indexer returns an
        /// empty collection.
        /// </summary>
        public ResultPropertyValueCollection this[string name] { get { return (ResultPropertyValueCollection)Dictionary[name.ToLower()]; } }
    }

    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        internal ResultPropertyValueCollection(List<object> Werte)
        {
            InnerList.AddRange(Werte);
        }

        public object this[int index] { get { return InnerList[index]; } }
    }

    public class DirectoryServicesCOMException : COMException
    {
        public DirectoryServicesCOMException(string message, int errorCode) : base(message, errorCode) { }
    }
}

namespace ActiveDs
{
    /// <summary>The Active DS interop interface behind DirectoryEntry.NativeObject.</summary>
    public interface IADsUser
    {
        /// <summary>
        /// Only AccountDisabled is declared; the ActiveDs IADsUser interface has many more members.
        /// </summary>
        bool AccountDisabled { get; set; }
    }
}
