using System;

namespace de.ZentaVia.DemoViewer
{
    /// <summary>
    /// Kennzeichnet eine Klasse als Demo: der DemoViewer listet sie und führt sie aus.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DemoAttribute : Attribute
    {
    }

    /// <summary>
    /// Markiert eine Demo-Methode, die eine Neuerung der FCL 2.0 zeigt.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class FCL2Attribute : Attribute
    {
    }

    /// <summary>
    /// Markiert eine Demo-Methode mit dem Datum ihrer letzten Aktualisierung.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class UPDATEAttribute : Attribute
    {
        public string Datum;

        public UPDATEAttribute(string Datum)
        {
            this.Datum = Datum;
        }
    }
}
