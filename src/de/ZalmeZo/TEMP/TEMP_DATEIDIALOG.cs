/*
 * DateiListe is a List of FileInfo with no members of its own. The test method adds one FileInfo
 * to it, which needs no existing file, and creates an empty SortedDictionary keyed by string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace de.ZalmeZo.TEMP
{
    class DateiListe : List<System.IO.FileInfo>
    {
    }



    class TESTFFM
    {

        public void test()
        {
            DateiListe d = new DateiListe();
            d.Add(new System.IO.FileInfo(@"C:\test.doc"));

            SortedDictionary<string, System.IO.FileInfo> Mailanhaenge = new SortedDictionary<string, System.IO.FileInfo>();

        }
    }
}
