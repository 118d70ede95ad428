/*
 * A WPF window that lists routing scenarios, each with a binding and a URI, and runs ten flight
 * plan calls against the selected one when a row is double-clicked or Start is pressed. Each call
 * may carry a "Ziel" SOAP header, taken either from the alternating checkbox or from a typed
 * number. Each call's outcome becomes one View row in the result grid, and a message box then
 * shows the elapsed time. Result rows build up across runs in ErgebnisListe until Leeren clears
 * them, and choosing a scenario presets the one-way checkbox.
 */
using de.ZentaVia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Input;

namespace de.ZalmeZo.ConsoleClient.WCFClientDemos
{
    /// <summary>
    /// Interaction logic for RouterClientForm.xaml
    /// </summary>
    public partial class RouterClientForm : Window
    {

        /// <summary>
        /// Holds one View row per call and lives as long as the window, so each run appends ten
        /// more rows until Leeren_Click empties it.
        /// </summary>
        ObservableCollection<View> ErgebnisListe = new ObservableCollection<View>();

        public RouterClientForm(List<Szenario> Szenarien)
        {
            // Set before InitializeComponent, so the list is already there when Grid_Loaded binds
            // it as the grid's source.
            this.Szenarien = Szenarien;
            this.InitializeComponent();
        }

        List<Szenario> szenarien;
        public List<Szenario> Szenarien { get { return szenarien; } set { szenarien = value; } }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            this.C_Szenarien.AutoGenerateColumns = true;
            this.C_Szenarien.ItemsSource = Szenarien;
        }

        private void C_Start_Click(object sender, RoutedEventArgs e)
        {
        }

        private void C_Szenarien_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Szenario SelektierterService = C_Szenarien.SelectedItem as Szenario;
            if (SelektierterService == null) return;
            // Each run builds a new client from the scenario's binding and URI, so switching rows
            // switches the endpoint for the next run.
            de.ZalmeZo.WCF.FlugplanServiceClient client = new de.ZalmeZo.WCF.FlugplanServiceClient(SelektierterService.Binding, new EndpointAddress(SelektierterService.URI));

            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Start ID when the flight number box is empty: calls go to 110 through 119. Text that
            // is not a number makes TryParse set n to 0, so calls go to 0 through 9.
            int n = 110;
            if (!string.IsNullOrEmpty(C_FlugNr.Text))
            {
                int.TryParse(C_FlugNr.Text, out n);
            }
            for (int i = n; i < n + 10; i++)
            {
                View Dieses = new View { ID = i };
                // A new scope per call gives each request its own outgoing headers, so a header
                // added for one ID never carries over to the next.
                using (new OperationContextScope(client.InnerChannel))
                {
                    if (C_Alternierend.IsChecked == true)
                    {
                        // Even IDs get target 1 and odd IDs target 2, so 110 goes to 1, 111 to 2,
                        // and so on.
                        if (i % 2 == 0)
                        {
                            MessageHeaders mh = OperationContext.Current.OutgoingMessageHeaders;
                            mh.Add(MessageHeader.CreateHeader("Ziel", "WWWings/SOAPHeader", 1));
                        }
                        else
                        {
                            MessageHeaders mh = OperationContext.Current.OutgoingMessageHeaders;
                            mh.Add(MessageHeader.CreateHeader("Ziel", "WWWings/SOAPHeader", 2));
                        }
                    }
                    else
                    {
                        int SOAP_Ziel_Value;
                        // If the custom box does not hold an integer, no Ziel header is sent for
                        // this call.
                        if (int.TryParse(C_CustomHeaderZahl.Text, out SOAP_Ziel_Value))
                        {
                            MessageHeaders mh = OperationContext.Current.OutgoingMessageHeaders;
                            mh.Add(MessageHeader.CreateHeader("Ziel", "WWWings/SOAPHeader", SOAP_Ziel_Value));
                        }
                    }
                    // A failing call turns into an error row and the loop continues with the next
                    // ID.
                    try
                    {
                        if (C_OneWay.IsChecked == true)
                        {
                            // The one-way operation returns nothing, so the row shows the text
                            // that was sent.
                            client.SetZustand("Eingabe #" + i);
                            Dieses.Spalte1 = "Eingabe #" + i;
                        }
                        else
                        {
                            Flug flug = client.HoleFlug(i);
                            Dieses.Spalte1 = "Flug " + flug.FlugNr + " nach " + flug.ZielOrt + ": " + flug.FreiePlaetze + " Plätze.";
                            Dieses.Spalte2 = flug.AbflugOrt;
                        }
                    }
                    catch (Exception ex)
                    {
                        Dieses.Spalte1 = "!!! Fehler bei Abruf von " + i + ": " + ex.Message;
                    }
                    ErgebnisListe.Add(Dieses);
                    // Setting the same collection again has no further effect; the grid follows
                    // additions through the ObservableCollection's change notifications.
                    C_Ergebnis.ItemsSource = ErgebnisListe;
                }
            }
            try
            {
                // Close is only valid on an opened channel; after a fault it would throw, so a faulted
                // channel is aborted.
                if (client.State == CommunicationState.Opened)
                    client.Close();
                else
                    client.Abort();
                // The time shown covers all ten calls plus closing the client.
                System.Windows.Forms.MessageBox.Show("Dauer= " + sw.ElapsedMilliseconds + " ms");
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Fehler= " + x.Message);
            }
            sw.Stop();
        }

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            // Passes nulls; the handler reads only the grid's selection and the input fields, so
            // Start behaves like a double-click.
            C_Szenarien_MouseDoubleClick(null,null);
        }

        private void Leeren_Click(object sender, RoutedEventArgs e)
        {
            ErgebnisListe.Clear();
            C_Ergebnis.ItemsSource = null;
        }

        private void Ende_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void C_Szenarien_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The scenario's IsOneWay presets the checkbox, and the user can still change it
            // before running.
            Szenario SelektierterService = C_Szenarien.SelectedItem as Szenario;
            if (SelektierterService == null) return;
            C_OneWay.IsChecked = SelektierterService.IsOneWay;
        }
    }


    /// <summary>
    /// One result grid row: the requested ID plus two text columns filled from the call's outcome.
    /// </summary>
    class View
    {
        int id;
        public int ID { get { return id; } set { id = value; } }
        string spalte1;
        public string Spalte1 { get { return spalte1; } set { spalte1 = value; } }
        string spalte2;
        public string Spalte2 { get { return spalte2; } set { spalte2 = value; } }
    }
}
