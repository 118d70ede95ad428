/*
 * Walks through file system tasks: listing drives with their details, printing special user
 * folders, creating ten text files, listing a folder's properties and text files, renaming a
 * folder, building and removing nested folders, and copying, deleting and moving a file. Most
 * paths point two levels above the working directory, so these methods share one
 * _daten\dateisystem folder, while Datei_Liste looks below the current directory instead. Some
 * methods depend on earlier state: Datei_Bewegen needs buch.doc to exist, and Datei_Jonglieren
 * renames the folder the others use.
 */
using System.IO;
using de.ZentaVia.DemoViewer;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using System.Security.AccessControl;

namespace NET2.FCL
{
  [Demo]
  public class Dateisystem
  {
      [FCL2]
      public void Laufwerke_Auflisten()
      {
        DriveInfo drive;
        DriveInfo[] drives = DriveInfo.GetDrives();
        for (int i = 0; i < drives.Length; i++)
        {
          drive = drives[i];
          Demo.Print("Laufwerk: " + drive.Name);
          // Reading the label, format or sizes of a drive that is not ready, such as an empty
          // removable drive, throws, so only ready drives get their details printed.
          if (drive.IsReady)
          {
            Demo.Print("  Bezeichnung: " + drive.VolumeLabel);
            Demo.Print("  Typ: " + drive.DriveType);
            Demo.Print("  Format: " + drive.DriveFormat);
            Demo.Print("  Größe: " + drive.TotalSize);
            Demo.Print("  Freier Platz: " + drive.TotalFreeSpace);
            Demo.Print("  Wurzelordner: " + drive.RootDirectory.FullName);
          }
          else
          Demo.Print("  ist nicht bereit!");
        }
      }
      
      public void Sonderverzeichnisse()
      {
        // SpecialDirectories comes from the Visual Basic runtime library and returns the current
        // user's folder paths.
        Demo.Print(SpecialDirectories.MyDocuments);
        Demo.Print(SpecialDirectories.Desktop);
        Demo.Print(SpecialDirectories.CurrentUserApplicationData);
        Demo.Print(SpecialDirectories.Programs);
      }

      public void Dateien_Erzeugen() 
      {
        string neuePath = @"..\..\_daten\dateisystem\";
        
        DirectoryInfo newDir = new DirectoryInfo(neuePath);
        for (int i = 0; i < 10; i++)
        {
          string datName = "Datei" + (i + 1).ToString() + ".txt";
          FileInfo newFile = new FileInfo(newDir.FullName + @"\" + datName);
          // Removing an existing file first means a rerun reports the deletion and then recreates
          // an empty file of the same name.
          if(newFile.Exists)
          {
            newFile.Delete();
            Demo.Print("Datei " + datName + " gelöscht!");
          }

          // Create returns an open FileStream; closing it at once releases the handle and leaves
          // an empty file.
          newFile.Create().Close();
          Demo.Print("Datei " + newFile.Name + " erzeugt!");
          }
      }

      [UPDATE("8.12.03")]
      public void Datei_Liste()
      {
        string folder = Directory.GetCurrentDirectory() + @"\_daten\dateisystem\";

        DirectoryInfo quellDir =
          new DirectoryInfo(folder);
        // Returns with a message before any property is read when the folder is missing.
        if(!quellDir.Exists)
        {
          Demo.Print("Verzeichnis nicht vorhanden!");
          return;
        }

        Demo.Print("Erzeugt am: " + quellDir.CreationTime);
        Demo.Print("Zuletzt gelesen am : " + quellDir.LastAccessTime);
        Demo.Print("Zuletzt geändert am : " + quellDir.LastWriteTime);
        Demo.Print("Wurzelordner: " + quellDir.Root.Name);
        Demo.Print("Name des übergeordneten Ordners: " + quellDir.Parent.Name);
        Demo.Print("Pfad des übergeordneten Ordners: " + quellDir.Parent.FullName);

        Demo.Print("Alle Text-Dateien in Ordner: " + quellDir.FullName);

        // For each match only the file name, size in bytes and creation time are printed,
        // separated by semicolons.
        FileInfo[] txtDateien = quellDir.GetFiles("*.txt");
        foreach(FileInfo fi in txtDateien)
          Demo.Print(fi.Name + ";" + fi.Length + ";" + fi.CreationTime);
      }

      public void Datei_Jonglieren()
      {
        // folder1 exists, destination folder must not exist!
        string folder1 = @"..\..\_daten\dateisystem\";
        // After the rename, the methods that use the dateisystem folder no longer find it until it
        // is moved back.
        string folder = @"..\..\_daten\dateisystem1\";

        DirectoryInfo quellDir1 =
          new DirectoryInfo(folder1);
        // simple directory rename
        quellDir1.MoveTo(folder);
      }

      public void Datei_Makedir1()
      {
        string folder = @"..\..\_daten\dateisystem\hs\Dokumente\";
        // Create builds every missing folder along the path, including hs, but the final
        // Delete(true) removes only Dokumente and its content, so hs stays behind.
        DirectoryInfo pathInfo = new DirectoryInfo(folder);
        // Empty directory hierachie created
        pathInfo.Create();

        DirectoryInfo newDir = pathInfo.CreateSubdirectory("1. Halbjahr");
        Demo.Print(newDir.FullName + " angelegt!");

        newDir = pathInfo.CreateSubdirectory("2. Halbjahr");
        Demo.Print(newDir.FullName + " angelegt!");
        
        // The message box holds execution so the created folders can be inspected before they are
        // deleted.
        MessageBox.Show("Ordner angelegt!");

        // Directory does not need to be empty for deletion
        pathInfo.Delete(true);
      }

      public void Datei_Makedir2()
      {
        string folder = @"..\..\_daten\dateisystem\hs\Dokumente\";

        // Creates the whole path in one static call, and does nothing if the path already exists.
        Directory.CreateDirectory(folder);

        MessageBox.Show("Ordner angelegt!");
        
        // Directory delete without subdirectories is not possible
        Directory.Delete(folder, true);
      }

      public void Datei_Bewegen()
      {
        // The steps run in a fixed order and end with buch.doc back in its first place and the
        // Dokumente folder gone. If buch.doc is absent, File.Copy throws and the new folder stays.
        string folder = @"..\..\_daten\dateisystem\Dokumente\";

        // Restart demo, delete directory if already existing 
        if(Directory.Exists(folder))
          Directory.Delete(folder,true);

        // Create empty directory Dokumente
        Directory.CreateDirectory(folder);
        Demo.Print("Ordner angelegt!");

        // Copy file to new destination
        File.Copy(@"..\..\_daten\dateisystem\buch.doc", folder + "buch.doc");
        Demo.Print("Datei kopiert!");
        
        // Delete original file
        File.Delete(@"..\..\_daten\dateisystem\buch.doc");
        Demo.Print("Ausgangsdatei gelöscht");
        
        // Move file to orignal destination
        File.Move(folder + "buch.doc", @"..\..\_daten\dateisystem\buch.doc");
        Demo.Print("Kopie verschoben");

        // Dir delete with subdirectories
        Directory.Delete(folder,true);
        Demo.Print("Verzeichnis gelöscht");
      }
  }
}
