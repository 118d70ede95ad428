// NET-Framework
using System;
using System.Linq;
using System.Xml.Schema;
using System.IO;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Net.Mail;

// Alles was nicht mit GUI zu tun hat stammt aus diesem
// Namespace mit Ausnahme von Classen die von System.Object
// abgeleitet wurden.
// Ausnahme hier:
using de.ZentaVia.DemoViewer;


namespace NET2.FCL
{
    [Demo]
    public class NetMail
    {
        // Über einen SMTP-Relaydienst E-Mails verschicken
        public void MailSenden_Demo()
        {
            System.Console.WriteLine("Senden einer E-Mail...");

            // Neue Nachricht erstellen:
            string to = "demo@mail.example";
            string from = "demo@mail.example";
            string Subject = "Betreff";
            string Body = "Body";

            // Neue Nachricht anlegen:
            MailMessage eMail = new MailMessage(from, to, Subject, Body);

            // Anhang mitgeben:
            string file = @"..\..\_daten\flugdaten.xml";
            // Attachment opens the file when it is constructed; a missing path throws before
            // anything is sent.
            Attachment attach = new Attachment(file);

            // Zeitstempel im Anhang speichern: 
            // Dieser Teil ist optional...(nicht notwendig)
            System.Net.Mime.ContentDisposition disposition = attach.ContentDisposition;
            // These dates only set header values in the MIME part; the file content stays the
            // same.
            disposition.CreationDate = File.GetCreationTime(file);
            disposition.ModificationDate = File.GetLastWriteTime(file);
            disposition.ReadDate = File.GetLastAccessTime(file);

            // Anhang wird mit E-Mail uebergeben:
            eMail.Attachments.Add(attach);


            SmtpClient relay = new SmtpClient();

            // Network hands the mail straight to the SMTP host and port of the configuration file.
            relay.DeliveryMethod = SmtpDeliveryMethod.Network;

            // Send blocks until the server accepts the message, or throws SmtpException; then the
            // message with its attachment file and the client are released.
            using (eMail) using (relay) relay.Send(eMail); 


            System.Console.WriteLine("Nachricht gesendet!");
        }

    }
}
