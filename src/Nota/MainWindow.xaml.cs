/*
 * Records patient histories and clinical notes in a SQLite database at App.databasePath. Each
 * table is cached in a list and bound to one of the window's list controls. Every save, update or
 * delete handler opens a short-lived connection, calls CreateTable for its row type so the table
 * exists, writes, and then calls the matching Leer method to reload the cache and rebind it; the
 * search handlers only filter the cached lists. Selecting a patient copies the record into the
 * form, Button_generar assembles the form into a note in Notafinal, and Button_guardar_nota writes
 * that note to a text file under Documents\NotasMf\Notas\<name> and stores a consultation row.
 * Other handlers compute a dose line, render a prescription PDF with PdfSharp, and download and
 * unpack extra files; after Ctrl+F opens a Chrome session, Button_Llenar copies form fields into a
 * web page by element name.
 */
using Microsoft.Win32;
using Nota.Classes;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using SharpCompress.Readers;
using SQLite;

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
namespace Nota
{
    public partial class MainWindow : Window
    { 
       /// <summary>
       /// Cached copy of every Bdatos row, reloaded by Leerpaciente after each insert, update or
       /// delete. nameTextBox_SelectionChanged filters this list in memory rather than querying the
       /// database.
       /// </summary>
       private List<Bdatos> pacientes;
       /// <summary>
       /// Diagnosis templates loaded by Leerenfermedad. Dx_SelectionChanged filters this list by
       /// Nombre, and selecting an entry fills the exam, analysis and management boxes.
       /// </summary>
       private List<Bdiagnostico> enfermedades;
       /// <summary>
       /// Medication rows loaded by Leermedicamento. medicamento_SelectionChanged filters this list
       /// by Sal, and Button_calcular reads the stored Dosis of the selected row.
       /// </summary>
       private List<Bmedicamento> medicamentos;
       /// <summary>
       /// Every stored consultation, reloaded by Leerconsulta. It is filtered by patient name in
       /// nameTextBox_SelectionChanged and by PacienteId text in fechas_SelectionChanged_1.
       /// </summary>
       private List<Bconsulta> consulta;
       /// <summary>
       /// Browser session created by the Ctrl+F shortcut in Grid_PreviewKeyDown and used by
       /// Button_Llenar. It stays null until that shortcut succeeds, and each later Ctrl+F replaces
       /// the reference with a fresh session.
       /// </summary>
       IWebDriver driver2;
       /// <summary>
       /// Creates the Notas, Res, Pdf and Escalas folders under Documents\NotasMf before anything
       /// else, because later handlers write notes and PDFs there and read images from Res.
       /// Directory.CreateDirectory also builds the NotasMf parent and does nothing for a folder
       /// that already exists.
       /// </summary>
       public MainWindow()
        {
            string s = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
             List<string> rutass = new List<string>() {s+ @"\NotasMf\Notas", s +@"\NotasMf\Res", s + @"\NotasMf\Pdf", s + @"\NotasMf\Escalas" };
            for (int i = 0; i < rutass.Count; i++)
            {
                System.IO.Directory.CreateDirectory(rutass[i]);
            }

            // InitializeComponent must run before the Leer calls below, because each of them
            // assigns ItemsSource on a list control that only exists once the XAML is loaded.
            InitializeComponent();
            pacientes = new List<Bdatos>();
            enfermedades = new List<Bdiagnostico>();
            medicamentos = new List<Bmedicamento>();
            consulta = new List<Bconsulta>();
            // Each Leer method creates its table first, so a new, empty database file starts with
            // empty lists instead of failing.
            Leerpaciente();
            Leerenfermedad();
            Leermedicamento();
            Leerconsulta();
        }

        /// <summary>
        /// Starts a background download to Documents\NotasMf\Pacientes.db and returns at once.
        /// Progress and completion go only to the console, so the window shows nothing, and the
        /// cached lists are not reloaded when the file arrives.
        /// </summary>
        private void descarga_Bd(object sender, RoutedEventArgs e)
        {
            string mydoc = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                client.DownloadFileCompleted += (s,x)=> { Console.WriteLine("Descarga completa"); };
                client.DownloadProgressChanged += (s, x) =>
                {
                    Console.WriteLine($"Downloading {x.ProgressPercentage}%");
                };

                client.DownloadFileAsync(new Uri("https://notas-descargas.example/src/Descargas/Pacientes.db"), mydoc + @"\NotasMf\Pacientes.db");

            }
        }

        /// <summary>
        /// Downloads an archive to Documents\NotasMf\Extras.zip, waits for it, then unpacks each
        /// file entry into Documents\NotasMf with its folder path kept and existing files replaced.
        /// Because the method is async void, the handler returns to the UI at the first await. Any
        /// failure in the download or the unpacking surfaces only through the catch below, as a
        /// message box.
        /// </summary>
        private async void descarga_Ap(object sender, RoutedEventArgs e)
        {
            string mydoc = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            System.Threading.Tasks.Task descarga;
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                client.DownloadFileCompleted += (s, by) => { Console.WriteLine("Descarga completa"); };
                client.DownloadProgressChanged += (s, ch) =>
                {
                    Console.WriteLine($"Downloading {ch.ProgressPercentage}%");
                };

                // The task is kept in descarga and awaited inside the try, so a failed download is
                // reported by the same catch as a bad archive.
                descarga = client.DownloadFileTaskAsync(new Uri("https://notas-descargas.example/src/Descargas/Extras.zip"), mydoc + @"\NotasMf\Extras.zip");

            }
            try
            {
                await descarga;
                // GetFullPath keeps the trailing backslash, so destino ends with a separator. That
                // means the prefix test below cannot match a sibling folder such as NotasMfX.
                string destino = System.IO.Path.GetFullPath(mydoc + @"\NotasMf\");
                using (Stream stream = File.OpenRead(mydoc + @"\NotasMf\Extras.zip"))
                using (var reader = ReaderFactory.Open(stream, null))
                {
                    while (reader.MoveToNextEntry())
                    {
                        if (!reader.Entry.IsDirectory)
                        {
                            // Resolves the entry name against destino, treating a null Key as
                            // empty. For example, Res\Picture1.png becomes
                            // Documents\NotasMf\Res\Picture1.png, while ..\otro.txt resolves to
                            // Documents\otro.txt.
                            string rutaEntrada = System.IO.Path.GetFullPath(System.IO.Path.Combine(destino, reader.Entry.Key ?? ""));
                            // Entries whose resolved path falls outside destino are skipped, so
                            // extraction writes only inside the NotasMf folder. The comparison
                            // ignores case, as Windows paths do.
                            if (!rutaEntrada.StartsWith(destino, StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }

                            Console.WriteLine(reader.Entry.Key);

                            // ExtractFullPath recreates the entry's subfolders under NotasMf, and
                            // Overwrite replaces files left by an earlier unpack, such as the Res
                            // images the prescription reads.
                            reader.WriteEntryToDirectory(mydoc + @"\NotasMf\", new SharpCompress.Common.ExtractionOptions()
                            {
                                ExtractFullPath = true,
                                Overwrite = true
                            });
                        }
                    }
                }
            }catch(Exception c)
            {
                MessageBox.Show(c.Message);
            }

        }

        /// <summary>
        /// Saves the form as a new Bdatos row and makes the patient's note folder
        /// Documents\NotasMf\Notas\&lt;name&gt;, which Button_guardar_nota and Button_abrir_receta
        /// later write into. The three cases differ only in which fields are stored. Masculino
        /// stores no gyneco-obstetric fields; otherwise, with cbox checked, they are stored with
        /// Fum, and with cbox unchecked they are stored without it. A missing birth date (or a
        /// missing FUM in the checked case) makes .Value throw; the catch shows the message and
        /// nothing is inserted.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string s = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                string namef = nameTextBox.Text;
                // An empty name makes path the Notas folder itself, so no per-patient folder is
                // created.
                string path = System.IO.Path.Combine(s, "NotasMf", "Notas", namef);

                if (texto_sexo.Text == "Masculino")
                {
                    // In a custom format '/' stands for the current culture's date separator, so
                    // fconsulta takes that separator. The birth date uses literal hyphens as
                    // dd-MM-yyyy, which pacientelista_SelectionChanged_1 parses back.
                    string fconsulta = (DateTime.Now).ToString("dd/MM/yyyy");
                    string fnacimiento = (snacimiento.SelectedDate).Value.Date.ToString("dd-MM-yyyy");
                    // In this branch the folder is made only after both dates have been read, so a
                    // missing birth date leaves no folder behind.
                    Directory.CreateDirectory(path);
                    var pac = new Bdatos
                    {
                        fconsulta = fconsulta,
                        Nombre = nameTextBox.Text,
                        Sexo = texto_sexo.Text,
                        Fnacimiento = fnacimiento,
                        Edad = edadTextbox.Text,
                        Calle = calleTextbox.Text,
                        Colonia = coloniaTextbox.Text,
                        Numero = numeroTextbox.Text,
                        Telefono = telefonoTextbox.Text,
                        Alergias = alergiasTextbox.Text,
                        Enfermedades = enfTextbox.Text,
                        Hospitalizaciones = hospTextbox.Text,
                        Cirugias = cxTextbox.Text,
                        Traumatismos = traumaTextbox.Text,
                        Transfusiones = transTextbox.Text,
                        Etilismo = etilismoTextbox.Text,
                        Tabaquismo = taqbaTextbox.Text,
                        Toxicomanias = toxiTextbox.Text,
                        Padecimiento = paTextbox.Text
                    };

                    using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                    {
                        // CreateTable creates the Bdatos table if it is missing, so the insert
                        // also works on a fresh database.
                        conn.CreateTable<Bdatos>();
                        conn.Insert(pac);
                    }
                    MessageBox.Show("Paciente almacenado");
                    // Reloading replaces pacientes and the list's ItemsSource, so the new row
                    // appears as read back from the database, and any name filter on the list is
                    // dropped.
                    Leerpaciente();
                }
                else
                {
                    // For any other Sexo value, including empty text, the folder is made before
                    // the dates are read, so it exists even if date reading then throws.
                    Directory.CreateDirectory(path);
                    // cbox marks a pregnancy; only in that case is the FUM date required and
                    // stored.
                    if (cbox.IsChecked == true)
                    {
                        string fconsulta=(DateTime.Now).ToString("dd/MM/yyyy");
                        string fnacimiento = (snacimiento.SelectedDate).Value.Date.ToString("dd-MM-yyyy");
                        string fum = (ffum.SelectedDate).Value.Date.ToString("dd-MM-yyyy");
                        var pac = new Bdatos
                        {
                            fconsulta=fconsulta,
                            Nombre = nameTextBox.Text,
                            Sexo = texto_sexo.Text,
                            Fnacimiento = fnacimiento,
                            Edad = edadTextbox.Text,
                            Calle = calleTextbox.Text,
                            Colonia = coloniaTextbox.Text,
                            Numero = numeroTextbox.Text,
                            Telefono = telefonoTextbox.Text,
                            Alergias = alergiasTextbox.Text,
                            Enfermedades = enfTextbox.Text,
                            Hospitalizaciones = hospTextbox.Text,
                            Cirugias = cxTextbox.Text,
                            Traumatismos = traumaTextbox.Text,
                            Transfusiones = transTextbox.Text,
                            Etilismo = etilismoTextbox.Text,
                            Tabaquismo = taqbaTextbox.Text,
                            Toxicomanias = toxiTextbox.Text,
                            Menarca = menaTextbox.Text,
                            Ivsa = ivsaTextbox.Text,
                            Npsa = npsaTextbox.Text,
                            Gestas = gestaTextbox.Text,
                            Partos = partoTextbox.Text,
                            Cesareas = cesareaTextbox.Text,
                            Abortos = abortoTextbox.Text,
                            Citologias = citoTextbox.Text,
                            Fum = fum,
                            sdgfum = sdgTextbox.Text,
                            Sdgusg = sdguTextbox.Text,
                            Padecimiento= paTextbox.Text
                        };

                        using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                        {
                            conn.CreateTable<Bdatos>();
                            conn.Insert(pac);
                        }
                        MessageBox.Show("Paciente almacenado");
                        Leerpaciente();

                    }
                    else
                    {
                        string fconsulta = (DateTime.Now).ToString("dd/MM/yyyy");
                        string fnacimiento = (snacimiento.SelectedDate).Value.Date.ToString("dd-MM-yyyy");
                        // Same record as the branch above but with Fum left unset, so ffum needs
                        // no date here.
                        var pac = new Bdatos
                        {
                            fconsulta = fconsulta,
                            Nombre = nameTextBox.Text,
                            Sexo = texto_sexo.Text,
                            Fnacimiento = fnacimiento,
                          
                            Edad = edadTextbox.Text,
                            Calle = calleTextbox.Text,
                            Colonia = coloniaTextbox.Text,
                            Numero = numeroTextbox.Text,



                            Telefono = telefonoTextbox.Text,
                            Alergias = alergiasTextbox.Text,
                            Enfermedades = enfTextbox.Text,
                            Hospitalizaciones = hospTextbox.Text,
                            Cirugias = cxTextbox.Text,
                            Traumatismos = traumaTextbox.Text,
                            Transfusiones = transTextbox.Text,
                            Etilismo = etilismoTextbox.Text,
                            Tabaquismo = taqbaTextbox.Text,
                            Toxicomanias = toxiTextbox.Text,
                            Menarca = menaTextbox.Text,
                            Ivsa = ivsaTextbox.Text,
                            Npsa = npsaTextbox.Text,
                            Gestas = gestaTextbox.Text,
                            Partos = partoTextbox.Text,
                            Cesareas = cesareaTextbox.Text,
                            Abortos = abortoTextbox.Text,
                            Citologias = citoTextbox.Text,
                            sdgfum = sdgTextbox.Text,
                            Sdgusg = sdguTextbox.Text,
                            Padecimiento=paTextbox.Text

                        };

                        using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                        {
                            conn.CreateTable<Bdatos>();
                            conn.Insert(pac);
                        }
                        MessageBox.Show("Paciente almacenado");
                        Leerpaciente();

                    }



                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
            
        }
        
    
        /// <summary>
        /// Opens Ventanaenf modally and blocks until it closes. enfermedades is not reloaded
        /// afterwards.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            Ventanaenf edit = new Ventanaenf();
            edit.ShowDialog();




        }
        /// <summary>
        /// Reloads every consultation and rebinds Consulta_lista, which also drops any filter set
        /// by the name or PacienteId searches. The connection is opened and disposed within the
        /// call, like every other database access in this window.
        /// </summary>
        private void Leerconsulta()
        {
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                conn.CreateTable<Bconsulta>();
                consulta = conn.Table<Bconsulta>().ToList();
            }
            if (consulta != null)
            {
                Consulta_lista.ItemsSource = consulta;

            }


        }
        /// <summary>
        /// Reads all Bdatos rows into pacientes and rebinds pacientelista. The list now holds new
        /// objects, so the previous selection is lost and the selection handler receives null.
        /// </summary>
        private void Leerpaciente()
        {
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                conn.CreateTable<Bdatos>();
                pacientes = conn.Table<Bdatos>().ToList();
            }
            if(pacientes != null)
            {
                pacientelista.ItemsSource = pacientes;
            
            }
            

        }
        /// <summary>
        /// Loads the diagnosis templates. In this window it is called only from the constructor.
        /// </summary>
        private void Leerenfermedad()
        {
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                conn.CreateTable<Bdiagnostico>();
                enfermedades = conn.Table<Bdiagnostico>().ToList();
            }
           if(enfermedades != null)
            {
                enfermedadlista.ItemsSource = enfermedades;

            }

        }
        /// <summary>
        /// Reloads medications after each medication insert, update or delete, and after the delete
        /// prompt whichever answer is given.
        /// </summary>
        private void Leermedicamento()
        {
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                conn.CreateTable<Bmedicamento>();
                medicamentos = conn.Table<Bmedicamento>().ToList();
            }
            if (medicamentos != null)
            {
                medicamentolista.ItemsSource = medicamentos;

            }

        }
        
        /// <summary>
        /// Runs on every selection change of the name box, which includes caret moves while typing.
        /// It narrows both the patient list and the consultation list to names containing the text,
        /// ignoring case; for example 'ez' keeps any name containing 'EZ' or 'ez'. Empty text
        /// matches every row, because Contains with an empty string is true. A row with a null
        /// Nombre throws, and the catch shows the message.
        /// </summary>
        private void nameTextBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            try {
                TextBox nameTextbox = sender as TextBox;
                var itemstodisplay = pacientes.Where(c => c.Nombre.ToLower().Contains(nameTextbox.Text.ToLower())).ToList();
                pacientelista.ItemsSource = itemstodisplay;
                var itemstodisplay2 = consulta.Where(d => d.Nombre.ToLower().Contains(nameTextbox.Text.ToLower())).ToList();
                Consulta_lista.ItemsSource = itemstodisplay2;
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);

            }



        }
 
        /// <summary>
        /// Copies the selected patient into the form and reloads consultations. Both branches fill
        /// the same boxes, including the gyneco-obstetric ones for Masculino; only the second
        /// branch sets ffum. A null selection, which happens when Leerpaciente rebinds the list,
        /// does nothing.
        /// </summary>
        private void pacientelista_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            Bdatos b = (Bdatos)pacientelista.SelectedItem;
            try
            {
                if (b != null)
                {
                    if (b.Sexo == "Masculino")
                    {
                        // ident only displays the Id; updates and deletes act on the selected
                        // object itself, not on this box.
                        ident.Text = b.Id.ToString();
                        nameTextBox.Text = b.Nombre;
                        texto_sexo.Text = b.Sexo;
                        // DateTime.Parse reads the stored dd-MM-yyyy text using the current
                        // culture's rules. Text it cannot read throws, and the catch reports it,
                        // leaving filled only the boxes set before this line.
                        snacimiento.SelectedDate = DateTime.Parse(b.Fnacimiento);
                        edadTextbox.Text = b.Edad;
                        calleTextbox.Text = b.Calle;
                        coloniaTextbox.Text = b.Colonia;
                        numeroTextbox.Text = b.Numero;
                        telefonoTextbox.Text = b.Telefono;
                        alergiasTextbox.Text = b.Alergias;
                        enfTextbox.Text = b.Enfermedades;
                        hospTextbox.Text = b.Hospitalizaciones;
                        cxTextbox.Text = b.Cirugias;
                        traumaTextbox.Text = b.Traumatismos;
                        transTextbox.Text = b.Transfusiones;
                        etilismoTextbox.Text = b.Etilismo;
                        taqbaTextbox.Text = b.Tabaquismo;
                        toxiTextbox.Text = b.Toxicomanias;
                        menaTextbox.Text = b.Menarca;
                        ivsaTextbox.Text = b.Ivsa;
                        npsaTextbox.Text = b.Npsa;
                        gestaTextbox.Text = b.Gestas;
                        partoTextbox.Text = b.Partos;
                        cesareaTextbox.Text = b.Cesareas;
                        abortoTextbox.Text = b.Abortos;
                        citoTextbox.Text = b.Citologias;
                        sdgTextbox.Text = b.sdgfum;
                        sdguTextbox.Text = b.Sdgusg;
                        paTextbox.Text= b.Padecimiento;
                        // Rebinds Consulta_lista to the full consultation list after the form is
                        // filled.
                        Leerconsulta();
                    }
                    else
                    {
                        ident.Text = b.Id.ToString();
                        nameTextBox.Text = b.Nombre;

                        texto_sexo.Text = b.Sexo;

                        snacimiento.SelectedDate = DateTime.Parse(b.Fnacimiento);

                        edadTextbox.Text = b.Edad;
                        calleTextbox.Text = b.Calle;
                        coloniaTextbox.Text = b.Colonia;
                        numeroTextbox.Text = b.Numero;
                        telefonoTextbox.Text = b.Telefono;
                        alergiasTextbox.Text = b.Alergias;
                        enfTextbox.Text = b.Enfermedades;
                        hospTextbox.Text = b.Hospitalizaciones;
                        cxTextbox.Text = b.Cirugias;
                        traumaTextbox.Text = b.Traumatismos;
                        transTextbox.Text = b.Transfusiones;
                        etilismoTextbox.Text = b.Etilismo;
                        taqbaTextbox.Text = b.Tabaquismo;
                        toxiTextbox.Text = b.Toxicomanias;
                        menaTextbox.Text = b.Menarca;
                        ivsaTextbox.Text = b.Ivsa;
                        npsaTextbox.Text = b.Npsa;
                        gestaTextbox.Text = b.Gestas;
                        partoTextbox.Text = b.Partos;
                        cesareaTextbox.Text = b.Cesareas;
                        abortoTextbox.Text = b.Abortos;
                        citoTextbox.Text = b.Citologias;


                        // An empty or null Fum, as stored for patients saved without the pregnancy
                        // box, clears the date picker instead of throwing.
                        ffum.SelectedDate = string.IsNullOrEmpty(b.Fum) ? (DateTime?)null : DateTime.Parse(b.Fum);

                        sdgTextbox.Text = b.sdgfum;
                        sdguTextbox.Text = b.Sdgusg;
                        paTextbox.Text = b.Padecimiento;
                        Leerconsulta();
                    }
                    
                    
                    
                    
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Filters the cached medications to those whose Sal contains the typed text, ignoring
        /// case; empty text restores the whole list.
        /// </summary>
        private void medicamento_SelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox med = sender as TextBox;
            var itemstodisplay = medicamentos.Where(c => c.Sal.ToLower().Contains(med.Text.ToLower())).ToList();
            medicamentolista.ItemsSource = itemstodisplay;
        }

        /// <summary>
        /// Fills the strength, volume and dose inputs that Button_calcular reads. The medication
        /// name box medica is left unchanged.
        /// </summary>
        private void medicamentolista_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
           Bmedicamento b = (Bmedicamento)medicamentolista.SelectedItem;
            if (b != null)
            {
                Miligramo.Text = b.Mg;
                Miligram2o.Text = b.Mg2;
                Mililitro.Text = b.Ml;
                Dosis.Text = b.Dosis;

            }
        }

        /// <summary>
        /// Filters diagnosis templates by Nombre containing the typed text, ignoring case; empty
        /// text shows them all.
        /// </summary>
        private void Dx_SelectionChanged(object sender, RoutedEventArgs e)
        {
            TextBox Dx = sender as TextBox;
            var itemstodisplay = enfermedades.Where(c => c.Nombre.ToLower().Contains(Dx.Text.ToLower())).ToList();
            enfermedadlista.ItemsSource = itemstodisplay;
        }

        /// <summary>
        /// Replaces the eight exam boxes and the analysis and management text with the selected
        /// template, discarding whatever was typed in them.
        /// </summary>
        private void enfermedadlista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Bdiagnostico b = (Bdiagnostico)enfermedadlista.SelectedItem;
            if (b != null)
            {
                neuro.Text = b.Neurologico;
                piel.Text = b.Piel;
                cabeza.Text = b.Cabeza;
                cuello.Text = b.Cuello;
                torax.Text = b.Torax;
                abdomen.Text = b.Abdomen;
                genitales .Text = b.Genitales;
                extremidades.Text = b.Extremidades;
                AnalisisTextbox.Text = b.Analisis;
                ManejoTextbox.Text = b.Manejo;

            }
        }

        /// <summary>
        /// Writes the form back into the selected patient object and saves it with Update, which
        /// matches the row by its primary key. The object is the same instance held in pacientes,
        /// so the cache changes even before Leerpaciente reloads it. fconsulta is not touched, so
        /// the first registration date is kept. 'Actualizado' appears and the list reloads even
        /// when no patient is selected.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // A birth date must be chosen. fum becomes null when ffum is empty, and
            // pacientelista_SelectionChanged_1 reads that back as no date.
            string fnacimiento = (snacimiento.SelectedDate).Value.Date.ToString("dd-MM-yyyy");
            string fum = ffum.SelectedDate.HasValue ? (ffum.SelectedDate).Value.Date.ToString("dd-MM-yyyy") : null;
            try
            {
                Bdatos pax = (Bdatos)pacientelista.SelectedItem;
                    if (pax != null)
                    {
                        pax.Nombre = nameTextBox.Text;
                        pax.Sexo = texto_sexo.Text;
                        pax.Fnacimiento = fnacimiento;
                        pax.Edad = edadTextbox.Text;
                        pax.Calle = calleTextbox.Text;
                        pax.Colonia = coloniaTextbox.Text;
                        pax.Numero = numeroTextbox.Text;
                        pax.Telefono = telefonoTextbox.Text;
                        pax.Alergias = alergiasTextbox.Text;
                        pax.Enfermedades = enfTextbox.Text;
                        pax.Hospitalizaciones = hospTextbox.Text;
                        pax.Cirugias = cxTextbox.Text;
                        pax.Traumatismos = traumaTextbox.Text;
                        pax.Transfusiones = transTextbox.Text;
                        pax.Etilismo = etilismoTextbox.Text;
                        pax.Tabaquismo = taqbaTextbox.Text;
                        pax.Toxicomanias = toxiTextbox.Text;
                        pax.Menarca = menaTextbox.Text;
                        pax.Ivsa = ivsaTextbox.Text;
                        pax.Npsa = npsaTextbox.Text;
                        pax.Gestas = gestaTextbox.Text;
                        pax.Partos = partoTextbox.Text;
                        pax.Cesareas = cesareaTextbox.Text;
                        pax.Abortos = abortoTextbox.Text;
                        pax.Citologias = citoTextbox.Text;
                        pax.Fum = fum;
                    pax.sdgfum = sdgTextbox.Text;
                    pax.Sdgusg = sdguTextbox.Text;
                    pax.Padecimiento = paTextbox.Text;
                }

                    using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                    {
                        if (pax != null)
                        {
                            conn.CreateTable<Bdatos>();
                            conn.Update(pax);
                        }

                    }
                    MessageBox.Show("Actualizado");
                    Leerpaciente();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
           
        }

        /// <summary>
        /// Deletes the selected patient row by primary key, without asking for confirmation, then
        /// reloads the list. Consultations whose PacienteId holds this patient's Id stay in the
        /// database, and the note folder is kept.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            Bdatos pax = (Bdatos)pacientelista.SelectedItem;
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                if(pax != null)
                {
                    conn.CreateTable<Bdatos>();
                    conn.Delete(pax);

                }
                
            }
            MessageBox.Show("Eliminado");
            Leerpaciente();

        }
               
        /// <summary>
        /// Builds the note text in Notafinal from the form in a fixed order: current illness,
        /// history, gyneco-obstetric data, vital signs, physical exam, then analysis and
        /// management. Masculino omits the gyneco-obstetric section. Otherwise cbox chooses between
        /// a pregnancy version with FUM and weeks of gestation and a version without them. The
        /// history and exam pieces are joined with no separator, so each box is expected to end in
        /// its own punctuation.
        /// </summary>
        private void Button_generar(object sender, RoutedEventArgs e)
        {
            bool embarazo;
            embarazo=cbox.IsChecked == true;
            if (texto_sexo.Text == "Masculino")
            {
                string padecimiento1 =paTextbox.Text+"\r\n";
                // With the defaults set by Button_Click_limpiar, this reads 'Alergias negado,
                // crónico degenerativos negado, ... toxicomanías negado. ' as one sentence.
                string antecedentes = alergiasTextbox.Text + enfTextbox.Text + hospTextbox.Text + cxTextbox.Text + traumaTextbox.Text + transTextbox.Text + etilismoTextbox.Text + taqbaTextbox.Text + toxiTextbox.Text + "\r\n\r\n";
                string ta = "Tension arterial: " + TaTextbox.Text + " Fc: " + FcTextbox.Text + " Fr: " + FrTextbox.Text + " Temp: " + TempTextbox.Text + " Saturacion: " + SatTextbox.Text + " Glucosa: " + GlucTextbox.Text + " Peso: " + kg.Text + " Estatura: " + mtsTextbox.Text + "\r\n\r\n";
                string efisica = neuro.Text + piel.Text + cabeza.Text + cuello.Text + torax.Text + abdomen.Text + genitales.Text + extremidades.Text + "\r\n\r\n";
                string analisymanejo = AnalisisTextbox.Text + "\r\n\r\n" + ManejoTextbox.Text + "\r\n\r\n" + ReferenciaTextbox.Text;
                // This layout puts two line breaks before 'Analisis y Manejo', where the other two
                // put one. ReferenciaTextbox follows the management text after a blank line.
                Notafinal.Text = "Padecimiento Actual:\r\n" + padecimiento1 + "\r\nAntecedentes:\r\n" + antecedentes + "\r\n\r\nSignos Vitales:\r\n" + ta + "Exploracion fisica:\r\n" + efisica + "\r\n\r\nAnalisis y Manejo:\r\n" + analisymanejo;

            }
            else
            {
                if (embarazo)
                {
                    try { 
                    string padecimiento1 = paTextbox.Text + "\r\n";
                    string antecedentes = alergiasTextbox.Text + enfTextbox.Text + hospTextbox.Text + cxTextbox.Text + traumaTextbox.Text + transTextbox.Text + etilismoTextbox.Text + taqbaTextbox.Text + toxiTextbox.Text + "\r\n\r\n";
                    // Casting ffum.SelectedDate to DateTime throws when no FUM is chosen. The
                    // catch shows the error, and Notafinal keeps its previous text.
                    string ginecoobstectricos = "Menarca: " + menaTextbox.Text + " Ivsa: " + ivsaTextbox.Text + " Npsa: " + npsaTextbox.Text + " Fecha de ultima menstruacion: " + ((DateTime)ffum.SelectedDate).Date.ToString("dd-MM-yyyy")  + ", Gestas: " + gestaTextbox.Text + ", Parto: " + partoTextbox.Text + ", Cesarea: " + cesareaTextbox.Text + ", Aborto: " + abortoTextbox.Text + ", Citologias: " + citoTextbox.Text + ", sdg por fum: " + sdgTextbox.Text + ", sdg por usg: " + sdguTextbox.Text;
                    string ta = "Tension arterial: " + TaTextbox.Text + " Fc: " + FcTextbox.Text + " Fr: " + FrTextbox.Text + " Temp: " + TempTextbox.Text + " Saturacion: " + SatTextbox.Text + " Glucosa: " + GlucTextbox.Text + " Peso: " + kg.Text + " Estatura: " + mtsTextbox.Text + "\r\n\r\n";
                    string efisica = neuro.Text + piel.Text + cabeza.Text + cuello.Text + torax.Text + abdomen.Text + genitales.Text + extremidades.Text + "\r\n\r\n";
                    string analisymanejo = AnalisisTextbox.Text + "\r\n\r\n" + ManejoTextbox.Text + "\r\n\r\n" + ReferenciaTextbox.Text;
                    Notafinal.Text = "Padecimiento Actual:\r\n" + padecimiento1 + "\r\nAntecedentes:\r\n" + antecedentes + "\r\nGinecologico:\r\n" + ginecoobstectricos + "\r\n\r\nSignos Vitales:\r\n" + ta + "Exploracion fisica:\r\n" + efisica + "\r\nAnalisis y Manejo:\r\n" + analisymanejo;
                        
                    }
                    catch(Exception err)
                    {
                        MessageBox.Show("Ocurrio un error: "+err.Message);
                    }

                }
                // Runs only when cbox is unchecked. This version leaves out FUM and the sdg
                // values, so ffum may be empty.
                if(embarazo==false) { 
                string padecimiento1 = paTextbox.Text + "\r\n";
                string antecedentes = alergiasTextbox.Text + enfTextbox.Text + hospTextbox.Text + cxTextbox.Text + traumaTextbox.Text + transTextbox.Text + etilismoTextbox.Text + taqbaTextbox.Text + toxiTextbox.Text + "\r\n\r\n";
                string ginecoobstectricos = "Menarca: " + menaTextbox.Text + " Ivsa: " + ivsaTextbox.Text + " Npsa: " + npsaTextbox.Text + ", Gestas: " + gestaTextbox.Text + ", Parto: " + partoTextbox.Text + ", Cesarea: " + cesareaTextbox.Text + ", Aborto: " + abortoTextbox.Text +  ", Citologias: " + citoTextbox.Text ;
                string ta = "Tension arterial: " + TaTextbox.Text + " Fc: " + FcTextbox.Text + " Fr: " + FrTextbox.Text + " Temp: " + TempTextbox.Text + " Saturacion: " + SatTextbox.Text + " Glucosa: " + GlucTextbox.Text + " Peso: " + kg.Text + " Estatura: " + mtsTextbox.Text + "\r\n\r\n";
                string efisica = neuro.Text + piel.Text + cabeza.Text + cuello.Text + torax.Text + abdomen.Text + genitales.Text + extremidades.Text + "\r\n\r\n";
                string analisymanejo = AnalisisTextbox.Text + "\r\n\r\n" + ManejoTextbox.Text + "\r\n\r\n" + ReferenciaTextbox.Text;
                Notafinal.Text = "Padecimiento Actual:\r\n" + padecimiento1 + "\r\nAntecedentes:\r\n" + antecedentes + "\r\nGinecologico:\r\n" + ginecoobstectricos + "\r\n\r\nSignos Vitales:\r\n" + ta + "Exploracion fisica:\r\n" + efisica + "\r\nAnalisis y Manejo:\r\n" + analisymanejo;
                }
            }
        }
        /// <summary>
        /// Writes Notafinal to a text file in the patient's folder and stores a Bconsulta row with
        /// the vitals, the joined history and exam, analysis, management, diagnosis and today's
        /// date. The first note for a name goes to &lt;name&gt;.txt. Once that file exists, later
        /// notes go to &lt;name&gt;&lt;dd-MM-yyyy&gt;.txt, so a second save on the same day
        /// replaces that day's file. The folder Documents\NotasMf\Notas\&lt;name&gt; must already
        /// exist, as Button_Click makes it; otherwise StreamWriter throws and the catch shows the
        /// message before any row is inserted.
        /// </summary>
        private void Button_guardar_nota(object sender, RoutedEventArgs e)
        {
            string nopac = nameTextBox.Text;
            string fconsulta = DateTime.Now.ToString("dd/MM/yyyy");
            string notafin = Notafinal.Text;
           string m = FcTextbox.Text;
            string s = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "NotasMf", "Notas", nopac);
            // ef and ap join the exam boxes and the history boxes without separators, the same
            // joins Button_generar uses.
            string ef = neuro.Text + piel.Text + cabeza.Text + cuello.Text + torax.Text + abdomen.Text + genitales.Text + extremidades.Text;
            string ap = alergiasTextbox.Text + enfTextbox.Text + hospTextbox.Text + cxTextbox.Text + traumaTextbox.Text + transTextbox.Text + etilismoTextbox.Text + taqbaTextbox.Text + toxiTextbox.Text;
            string ruta = s+"\\NotasMf\\Notas\\" + nopac;
            try
            {

                if (File.Exists(path + "/" + nameTextBox.Text + ".txt"))
                {

                   // The dated name has the date appended directly after the patient name, with no
                   // separator. StreamWriter replaces any file already having that name.
                   using (StreamWriter notag = new StreamWriter(path + "/" + nameTextBox.Text+(DateTime.Now.ToString("dd-MM-yyyy"))+".txt"))
                    {
                        notag.WriteLine(notafin);
                        // PacienteId links the consultation to a patient: it is the selected row's
                        // Id, or 0 when no patient is selected. It is stored as text, which
                        // fechas_SelectionChanged_1 matches with Contains.
                        int identificador=0;
                        Bdatos b = (Bdatos)pacientelista.SelectedItem;
                        if (b != null)
                        {
                            identificador = b.Id;
                        }
                       
                        var con = new Bconsulta
                        {
                            Nombre=nameTextBox.Text,
                            Peso = kg.Text,
                            Ta = TaTextbox.Text,
                            Fc = m,
                            Fr = FrTextbox.Text,
                            Temp = TempTextbox.Text,
                            So2 = SatTextbox.Text,
                            Pa = paTextbox.Text,
                            Ap = ap,
                            Ef = ef,
                            Analisis = AnalisisTextbox.Text,
                            Manejo = ManejoTextbox.Text,
                            Diagnostico=Dx.Text,
                            Fecha =fconsulta,
                            PacienteId= identificador.ToString()
                        };

                        using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                        {
                            conn.CreateTable<Bconsulta>();
                            conn.Insert(con);
                        }
                        // Reloading shows the new consultation and clears any filter on
                        // Consulta_lista.
                        Leerconsulta();
                        MessageBox.Show("Consulta almacenada");
                    }
                    
                    
                    
                  
                }
                else
                {
                  using  (StreamWriter notag = new StreamWriter( path + "/" + nameTextBox.Text + ".txt"))
                    {
                        notag.WriteLine(notafin);
                        int identificador = 0;
                        Bdatos b = (Bdatos)pacientelista.SelectedItem;
                        if (b != null)
                        {
                            identificador = b.Id;
                        }
                        var con = new Bconsulta
                        {
                            Nombre = nameTextBox.Text,
                            Peso = kg.Text,
                            Ta = TaTextbox.Text,
                            Fc = m,
                            Fr = FrTextbox.Text,
                            Temp = TempTextbox.Text,
                            So2 = SatTextbox.Text,
                            Pa = paTextbox.Text,
                            Ap = ap,
                            Ef = ef,
                            Analisis = AnalisisTextbox.Text,
                            Manejo = ManejoTextbox.Text,
                            Diagnostico = Dx.Text,
                            Fecha = fconsulta,
                            PacienteId = identificador.ToString()
                        };

                        using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                        {
                            conn.CreateTable<Bconsulta>();
                            conn.Insert(con);
                        }
                        Leerconsulta();
                        MessageBox.Show("Consulta almacenada");
                    }
                   
                    
                }
               
                
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

        }

        /// <summary>
        /// Lets the user pick any file in the Escalas folder and opens it with its associated
        /// Windows program. UseShellExecute must be true for Process.Start to open a document
        /// rather than run an executable, and it defaults to false on .NET Core and later.
        /// </summary>
        private void abrir_escala(object sender, EventArgs e)
        {
            string newpath3 = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "NotasMf", "Escalas");
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = newpath3;
            openFileDialog.Filter = "All files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    Process.Start(new ProcessStartInfo(@openFileDialog.FileName) { UseShellExecute = true });
                }
                catch (Exception err)
                {
                    MessageBox.Show("Ocurrio un error: " + err.Message);
                }
            }

        }

        /// <summary>
        /// Same pick-and-open pattern for the notes folder, with text files offered first in the
        /// filter.
        /// </summary>
        private void Button_abrir_nota(object sender, RoutedEventArgs e)
        {
            string newpath4 = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),"NotasMf", "Notas");
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = newpath4;
            openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    
                    Process.Start(new ProcessStartInfo(@openFileDialog.FileName) { UseShellExecute = true });
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }

        }
    
        /// <summary>
        /// Same pick-and-open pattern for the Pdf folder.
        /// </summary>
        private void abrir_pdf(object sender, RoutedEventArgs e)
        {
            string s = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            string ruta= s + "\\NotasMf\\Pdf";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = ruta;
            openFileDialog.Filter = "All files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == true)
            {
                try
                {

                    Process.Start(new ProcessStartInfo(@openFileDialog.FileName) { UseShellExecute = true });
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Computes a volume per dose from kg times Dosis times Mililitro, divided by Miligramo,
        /// rounded to two decimals. It then puts a line '&lt;Sal&gt; Tomar &lt;ml&gt;ml cada
        /// &lt;h&gt;hrs por &lt;d&gt; Dias.' at the top of ManejoTextbox. In pediatric mode the
        /// result is split by doses per day: every 6 h divides by 4, 8 h by 3, 12 h by 2, and any
        /// other interval writes nothing. Otherwise the hours are only printed and the volume is
        /// not divided. resultado shows the selected row's stored Dosis times kg.
        /// </summary>
        private void Button_calcular(object sender, RoutedEventArgs e)
        {
            string horas =texto_hr.Text;
            bool pediatria = (check1.IsChecked == true);
            Bmedicamento b = (Bmedicamento)medicamentolista.SelectedItem;
            if (b != null)
            {
                if (pediatria)
                {
                    try
                    {
                        if (int.Parse(horas) == 6)
                        {

                            // Numbers are parsed with the current culture, so the decimal
                            // separator must match it. An empty or non-numeric box throws
                            // FormatException, which is caught below. A Miligramo of 0 does not
                            // throw; md becomes Infinity instead.
                            double md = Math.Round((double.Parse(kg.Text) * (double.Parse(Dosis.Text)) * double.Parse(Mililitro.Text)) / double.Parse(Miligramo.Text) / 4, 2);
                            ManejoTextbox.Text = ManejoTextbox.Text.Insert(0, b.Sal + " Tomar  " + md.ToString() + "ml cada  " + horas + "hrs por " + Dias.Text + " Dias. \r\n");
                            // temporal uses b.Dosis from the stored row, not the Dosis box, so
                            // editing the dose box changes md but not this figure.
                            double temporal = (double.Parse(b.Dosis) * double.Parse(kg.Text));
                            resultado.Text = "Mg: " + temporal.ToString();
                        }
                        if (int.Parse(horas) == 8)
                        {
                            // Example: kg 20, Dosis 10, Mililitro 5 and Miligramo 250 give
                            // 20*10*5/250 = 4; divided by 3 that is 1.333, rounded to 1.33 ml.
                            // resultado shows 'Mg: 200' from 10*20.
                            double md = Math.Round((double.Parse(kg.Text) * (double.Parse(Dosis.Text)) * double.Parse(Mililitro.Text)) / double.Parse(Miligramo.Text) / 3, 2);
                            ManejoTextbox.Text = ManejoTextbox.Text.Insert(0, b.Sal + " Tomar  " + md.ToString() + "ml cada  " + horas + "hrs por " + Dias.Text + " Dias. \r\n");
                            double temporal = (double.Parse(b.Dosis) * double.Parse(kg.Text));
                            resultado.Text = "Mg: " + temporal.ToString();
                        }
                        if (int.Parse(horas) == 12)
                        {
                            double md = Math.Round((double.Parse(kg.Text) * (double.Parse(Dosis.Text)) * double.Parse(Mililitro.Text)) / double.Parse(Miligramo.Text) / 2, 2);
                            ManejoTextbox.Text = ManejoTextbox.Text.Insert(0, b.Sal + " Tomar  " + md.ToString() + "ml cada  " + horas + "hrs por " + Dias.Text + " Dias. \r\n");
                            double temporal = (double.Parse(b.Dosis) * double.Parse(kg.Text));
                            resultado.Text = "Mg: " + temporal.ToString();
                        }

                    }
                    catch(Exception err)
                    {
                        MessageBox.Show("Ocurrio un error: "+err.Message);
                    }
                }
                else
                {
                  
                    try
                    {
                         // Without the pediatric split, kg 20, Dosis 10, Mililitro 5 and Miligramo
                         // 250 give 4 ml per dose, whatever the hours say.
                         double md = Math.Round((double.Parse(kg.Text) * (double.Parse(Dosis.Text)) * double.Parse(Mililitro.Text)) / double.Parse(Miligramo.Text), 2);
                        ManejoTextbox.Text = ManejoTextbox.Text.Insert(0, b.Sal + " Tomar  " + md.ToString() + "ml cada  " + horas + "hrs por " + Dias.Text + " Dias. \r\n");
                        double temporal = (double.Parse(b.Dosis) * double.Parse(kg.Text));
                        resultado.Text = "Mg: " + temporal.ToString();
                    }
                    catch(Exception err)
                    {
                        MessageBox.Show("Ocurrio un error: "+err.Message);
                    }


                }



            }
            // Runs whether or not a medication was selected; it only makes sure the table exists.
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                conn.CreateTable<Bmedicamento>();
            }
        }
        /// <summary>
        /// Inserts a new Bmedicamento built from the name, strength, volume and dose boxes, then
        /// reloads the list while the connection is still open.
        /// </summary>
        private void Button_medguardar(object sender, EventArgs e)
        {
            var b = new Bmedicamento
            {
                Sal = medica.Text,
                Mg = Miligramo.Text,
                Mg2 = Miligram2o.Text,
                Ml = Mililitro.Text,
                Dosis = Dosis.Text
            };

            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                conn.CreateTable<Bmedicamento>();
                conn.Insert(b);
                MessageBox.Show("Medicamento almacenado");
                Leermedicamento();
            }


        }

        /// <summary>
        /// Copies the input boxes into the selected medication object and saves it by primary key.
        /// The confirmation and reload happen even when nothing is selected.
        /// </summary>
        private void Button_medactualizar(object sender, EventArgs e)
        {
            Bmedicamento b = (Bmedicamento)medicamentolista.SelectedItem;
            if (b != null)
            {
                b.Sal = medica.Text;
                b.Mg = Miligramo.Text;
                b.Mg2 = Miligram2o.Text;
                b.Ml = Mililitro.Text;
                b.Dosis = Dosis.Text;
            }

            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
            {
                if (b != null)
                {
                    conn.CreateTable<Bmedicamento>();
                    conn.Update(b);

                }

            }
            MessageBox.Show("Medicamento actualizado");
            Leermedicamento();


        }

        /// <summary>
        /// Asks for confirmation before deleting the selected medication. Leermedicamento runs
        /// inside the Yes branch and again at the end, so the list is also reloaded after a No,
        /// which clears any Sal filter.
        /// </summary>
        private void Button_medeliminar(object sender, EventArgs e)
        {
            if(MessageBox.Show("Deseas eliminar?", "Confirmacion", MessageBoxButton.YesNo)== MessageBoxResult.Yes)
            {
                Bmedicamento b = (Bmedicamento)medicamentolista.SelectedItem;

                using (SQLiteConnection conn = new SQLiteConnection(App.databasePath, true))
                {
                    if (b != null)
                    {
                        conn.CreateTable<Bmedicamento>();
                        conn.Delete(b);
                    }
                    Leermedicamento();
                }
            }
           Leermedicamento();
          
        }

        /// <summary>
        /// Gets the doctor's data from the Medico dialog and builds a one-page prescription PDF:
        /// header text, a patient line, ManejoTextbox inside a framed box, footer text, and two
        /// images from Documents\NotasMf\Res. docinfo needs entries at indices 0 to 6. If the
        /// dialog is cancelled, docinfo stays empty, the first index access throws, and the catch
        /// shows it. The file is saved as &lt;name&gt;.pdf in the patient's note folder and opened
        /// in the default viewer.
        /// </summary>
        private void Button_abrir_receta(object sender, EventArgs e)
        {



            try
            {
                List<String> docinfo = new List<string>();
                Medico ventanadr = new Medico();

               if(ventanadr.ShowDialog() == true)
                {
                    for(int i = 0; i < ventanadr.dr_datos.Count; i++)
                    {
                        docinfo.Add(ventanadr.dr_datos[i]);
                    }
                }


                string fnacimiento = (snacimiento.SelectedDate).Value.Date.ToString("dd-MM-yyyy");
                string fconsulta2 = (DateTime.Now).ToString("dd-MM-yyyy");
                // firman and firma both start with docinfo[0] and 'Medico Familiar'. The header
                // adds docinfo[3]/docinfo[4] before docinfo[1]/docinfo[2]; the footer keeps only
                // the latter.
                string firman = docinfo[0] + "\nMedico Familiar\n" + docinfo[3] + "/" + docinfo[4] + "\n" + docinfo[1] + "/" + docinfo[2];
                // A null entry at index 5 becomes empty text for the second header column.
                string firman2 = docinfo[5] ?? "";
                string nombre = "Nombre: " + nameTextBox.Text.ToString() + "    Edad: " + edadTextbox.Text.ToString() + "    Fnacimiento: " + fnacimiento + "  Fecha: " + fconsulta2;
                string contacto = docinfo[6] + "\n";
                string firma = docinfo[0] + "\nMedico Familiar\n" + docinfo[1] + "/" + docinfo[2];

                string s = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                string stringpath3 = "Picture1.png";
                string combination3 = System.IO.Path.Combine(s, "NotasMf", "Res" , stringpath3);
                string stringpath4 = "Picture2.png";
                // NotasMF here differs only in case from NotasMf; Windows paths ignore case, so
                // both name the same folder.
                string combination4 = System.IO.Path.Combine(s, "NotasMF" ,"Res" , stringpath4);
                PdfDocument document = new PdfDocument();

                PdfPage page = document.AddPage();
                // XGraphics measures in points with the origin at the top-left corner, so each
                // XRect below gives left, top, width and height.
                XGraphics gfx = XGraphics.FromPdfPage(page);
                XFont font = new XFont("Arial", 10);

                // XTextFormatter wraps each string inside its rectangle's 500-point width and
                // starts a new line at each '\n'.
                XTextFormatter tf = new XTextFormatter(gfx);
                // Picture2 is drawn before the text, so the text appears over it.
                XImage image0 = XImage.FromFile(combination4);
                gfx.DrawImage(image0, 250, 250, 370, 330);
                XRect rect = new XRect(12, 100, 500, 300);
                tf.DrawString(firman, font, XBrushes.Black, rect, XStringFormats.TopLeft);
                rect = new XRect(270, 100, 500, 300);
                tf.DrawString(firman2, font, XBrushes.Black, rect, XStringFormats.TopLeft);
                rect = new XRect(50, 200, 500, 300);
                tf.DrawString(nombre, font, XBrushes.Black, rect, XStringFormats.TopLeft);
                rect = new XRect(80, 300, 500, 300);
                tf.DrawString(ManejoTextbox.Text.ToString(), font, XBrushes.Black, rect, XStringFormats.TopLeft);
                rect = new XRect(360, 710, 500, 300);
                tf.DrawString(contacto, font, XBrushes.Black, rect, XStringFormats.TopLeft);
                rect = new XRect(12, 710, 500, 300);
                tf.DrawString(firma, font, XBrushes.Black, rect, XStringFormats.TopLeft);
                // Math.PI gives a frame line about 3.14 points thick around the 500 by 450 box
                // that holds the prescription text drawn at (80, 300).
                XPen marco = new XPen(XColors.Black, Math.PI);
                gfx.DrawRectangle(marco, 50, 250, 500, 450);
                XImage image = XImage.FromFile(combination3);


                // The three transforms scale by 0.35 about the point (500, 50): a point p is drawn
                // at 500 + 0.35*(p.x - 500), 50 + 0.35*(p.y - 50). They come after all the text,
                // so only Picture1 is affected.
                gfx.TranslateTransform(500, 50);
                gfx.ScaleTransform(.35);

                gfx.TranslateTransform(-500, -50);



                // Image size in points is pixels times 72 divided by the image's dots per inch; a
                // 1000-pixel-wide image at 96 dpi is 750 points wide.
                double imagewidth = image.PixelWidth * 72 / image.HorizontalResolution;
                double imageheight = image.PixelHeight * 72 / image.VerticalResolution;

                // Centres the image in a 1000 by 100 band before scaling. Example: an image of 750
                // by 75 points is placed at (125, 12.5), which the transform moves to (368.75,
                // 36.875) with a drawn width of 262.5 points.
                gfx.DrawImage(image, (1000 - imagewidth) / 2, (100 - imageheight) / 2, imagewidth, imageheight);

                string guardarpdf = nameTextBox.Text;
                string nombrereceta = nameTextBox.Text + ".pdf";
                string s3 = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // The patient's note folder must already exist. Save overwrites any earlier
                // prescription saved under the same name.
                string path = System.IO.Path.Combine(s3, "NotasMF", "Notas", guardarpdf, nombrereceta);
                document.Save(path);
                Process.Start(new ProcessStartInfo(@path) { UseShellExecute = true });
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

        }

        /// <summary>
        /// Clears the form for a new patient and fills the personal history boxes with default
        /// 'negado' phrases. Each phrase ends in ', ' (the last in '. ') so that Button_generar's
        /// plain concatenation reads as one sentence. Motivo and Pronostico get their label text
        /// back. Date pickers, cbox, ident and the medication inputs keep their values. The Ctrl+L
        /// branch of Grid_PreviewKeyDown repeats this list, so both need the same edits.
        /// </summary>
        private void Button_Click_limpiar(object sender, EventArgs e)
        {
            nameTextBox.Text = "";
            texto_sexo.Text = "";
      
            edadTextbox.Text = "";
            calleTextbox.Text = "";
            coloniaTextbox.Text = "";
            numeroTextbox.Text = "";
            telefonoTextbox.Text = "";
            alergiasTextbox.Text = "Alergias negado, ";
            enfTextbox.Text = "crónico degenerativos negado, ";
            hospTextbox.Text = "hospitalizaciones negado, ";
            cxTextbox.Text = "cirugías negado, ";
             traumaTextbox.Text = "traumatismos negados, ";
            transTextbox.Text = "transfusiones negados, ";
            etilismoTextbox.Text = "etilismo negado, ";
            taqbaTextbox.Text = "tabaquismo negado, ";
            toxiTextbox.Text = "toxicomanías negado. ";
            menaTextbox.Text = "";
            ivsaTextbox.Text = "";
            npsaTextbox.Text = "";
            gestaTextbox.Text = "";
            partoTextbox.Text = "";
            cesareaTextbox.Text = "";
            abortoTextbox.Text = "";
            citoTextbox.Text = "";
            sdgTextbox.Text = "";
            sdguTextbox.Text = "";
            paTextbox.Text = "";
            AnalisisTextbox.Text = "";
             ManejoTextbox.Text = "";
           Notafinal.Text= "" ;
          neuro.Text = "";
          piel.Text = "";
        cabeza.Text = "";
            cuello.Text = "";
           torax.Text = "";
            abdomen.Text = "";
            genitales.Text = "";
             extremidades.Text = "";
            TaTextbox.Text="";
            FcTextbox.Text = "";
            FrTextbox.Text = "";
            TempTextbox.Text = "";
            GlucTextbox.Text = "";
            kg.Text = "";
            mtsTextbox.Text = "";
            SatTextbox.Text = "";
            ReferenciaTextbox.Text="";
            MotivoTextbox.Text= "Motivo";
            PronosticoTextbox.Text = "Pronostico";

        }

        /// <summary>
        /// Filters consultations to those whose PacienteId contains the typed text, so '1' keeps
        /// ids 1, 10 and 21; empty text shows them all. A row whose PacienteId is null throws, and
        /// the message is shown.
        /// </summary>
        private void fechas_SelectionChanged_1(object sender, RoutedEventArgs e)
        {

            try
            {

                TextBox fechas1 = sender as TextBox;
                var itemstodisplay = consulta.Where(c => c.PacienteId.Contains(fechas1.Text.ToString())).ToList();
                Consulta_lista.ItemsSource = itemstodisplay;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);

            }
        }
        /// <summary>
        /// Replaces the note box with a stored consultation, its parts separated by blank lines.
        /// The vitals stored in the row are not included.
        /// </summary>
        private void Consulta_lista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Bconsulta b = (Bconsulta)Consulta_lista.SelectedItem;
            if (b != null)
            {
              Notafinal.Text= b.Pa + "\n\n" + b.Ap + "\n\n" + b.Ef + "\n\n" + b.Analisis + "\n\n" + b.Manejo + "\n\n" + b.Diagnostico;

            }

        }

       
       
        /// <summary>
        /// Appends the text produced by the Taprom dialog to the note when the dialog returns true;
        /// cancelling leaves the note unchanged.
        /// </summary>
        private void ta_promedio(object sender, RoutedEventArgs e)
        {
            Taprom taprom = new Taprom();
            if (taprom.ShowDialog() == true)
            {
                try
                {
                    Notafinal.Text += taprom.ta_datos;
                }
                catch(Exception err)
                {
                    MessageBox.Show("Ocurrio un error: " + err.Message);
                }
            }       
           
        }

        /// <summary>
        /// When the lab dialog is accepted, appends its three results and its 'otro' text to the
        /// note, separated by blank lines.
        /// </summary>
        private void Laboratorio(object sender, RoutedEventArgs e)
        {
            lab laboratorio = new lab();
            if(laboratorio.ShowDialog() == true)
            {
                Notafinal.Text +=laboratorio.resultado1+ "\n\n"+laboratorio.resultado2+"\n\n"+ laboratorio.resultado3+"\n\n"+laboratorio.otro;
            }
        }

        private void enfTextbox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void nameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }
        /// <summary>
        /// Shows a fixed information box.
        /// </summary>
        private void abrir_acerca(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Autor: Dr. Ejemplo\nCorreo:autor@correo.example\nVersion:A29.09.24");
        }

        /// <summary>
        /// PreviewKeyDown on the grid runs before the focused control handles the key, so these
        /// shortcuts work from any box. Keyboard.IsKeyDown reads the live key state, so only the
        /// left Ctrl key counts, and more than one branch can run if several letters are held.
        /// e.Handled is not set, so the key still reaches the focused control.
        /// </summary>
        private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
            if (Keyboard.IsKeyDown(Key.B) && Keyboard.IsKeyDown(Key.LeftCtrl))

            { 
                // Ctrl+B opens the Blackj dialog modally.
                Blackj blackjack = new Blackj();
            blackjack.ShowDialog();
            }

            if (Keyboard.IsKeyDown(Key.L) && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                // Ctrl+L resets the form with the same values as Button_Click_limpiar.
                nameTextBox.Text = "";
                texto_sexo.Text = "";

                edadTextbox.Text = "";
                calleTextbox.Text = "";
                coloniaTextbox.Text = "";
                numeroTextbox.Text = "";
                telefonoTextbox.Text = "";
                alergiasTextbox.Text = "Alergias negado, ";
                enfTextbox.Text = "crónico degenerativos negado, ";
                hospTextbox.Text = "hospitalizaciones negado, ";
                cxTextbox.Text = "cirugías negado, ";
                traumaTextbox.Text = "traumatismos negados, ";
                transTextbox.Text = "transfusiones negados, ";
                etilismoTextbox.Text = "etilismo negado, ";
                taqbaTextbox.Text = "tabaquismo negado, ";
                toxiTextbox.Text = "toxicomanías negado. ";
                menaTextbox.Text = "";
                ivsaTextbox.Text = "";
                npsaTextbox.Text = "";
                gestaTextbox.Text = "";
                partoTextbox.Text = "";
                cesareaTextbox.Text = "";
                abortoTextbox.Text = "";
                citoTextbox.Text = "";
                sdgTextbox.Text = "";
                sdguTextbox.Text = "";
                paTextbox.Text = "";
                AnalisisTextbox.Text = "";
                ManejoTextbox.Text = "";
                Notafinal.Text = "";
                neuro.Text = "";
                piel.Text = "";
                cabeza.Text = "";
                cuello.Text = "";
                torax.Text = "";
                abdomen.Text = "";
                genitales.Text = "";
                extremidades.Text = "";
                TaTextbox.Text = "";
                FcTextbox.Text = "";
                FrTextbox.Text = "";
                TempTextbox.Text = "";
                GlucTextbox.Text = "";
                kg.Text = "";
                mtsTextbox.Text = "";
                SatTextbox.Text = "";
                ReferenciaTextbox.Text = "";
                MotivoTextbox.Text = "Motivo";
                PronosticoTextbox.Text = "Pronostico";
            }

            if (Keyboard.IsKeyDown(Key.F) && Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                try
                {
                    // Ctrl+F starts a new Chrome session and opens the page whose fields
                    // Button_Llenar fills. If the driver or browser cannot start, the error is
                    // shown instead.
                    driver2 = new ChromeDriver();

                    driver2.Navigate().GoToUrl("http://hospital-intranet.example/urgencias/");


                }
                catch (Exception err)
                {
                    MessageBox.Show("Ocurrio un error: " + err.Message);
                }
            }


        }

        /// <summary>
        /// Copies the form into the open browser page, calling one Llenar helper per field with the
        /// element's name attribute and the value. The helpers run in order, and each can wait up
        /// to 30 seconds on the UI thread. The first field that fails stops the rest, leaving
        /// earlier fields filled, and the catch shows the error. Without a Ctrl+F session driver2
        /// is null, and the first wait throws at once.
        /// </summary>
        private void Button_Llenar(object sender, RoutedEventArgs e)
        {
            try {
                   var notax= AnalisisTextbox.Text;
                var manejox= ManejoTextbox.Text;
                var neuroa = neuro.Text + piel.Text + cabeza.Text + cuello.Text + torax.Text + abdomen.Text + genitales.Text + extremidades.Text;
                // The page's current-illness field receives the illness text, a blank line, then
                // the joined history boxes.
                var padecimiento1 = paTextbox.Text + "\r\n\r\n" + alergiasTextbox.Text + enfTextbox.Text + hospTextbox.Text + cxTextbox.Text + traumaTextbox.Text + transTextbox.Text + etilismoTextbox.Text + taqbaTextbox.Text + toxiTextbox.Text;
                var ta = TaTextbox.Text;
                var fc = FcTextbox.Text;
                var fr = FrTextbox.Text;
                var temp = TempTextbox.Text;
                var gluc = GlucTextbox.Text;
                var peso = kg.Text;
                var est = mtsTextbox.Text;
                var pronostico = PronosticoTextbox.Text;
                var motivo= MotivoTextbox.Text;

            LlenarTa(driver2, "ta", ta??"");
            LlenarFc(driver2, "fc", fc??"");
            LlenarFr(driver2, "fr", fr??"");
            LlenarTemp(driver2, "temp", temp??"");
            LlenarGluc(driver2, "gluc", gluc??"");
            LlenarMotivo(driver2, "motivo", motivo??"");
            LlenarPadecimiento(driver2, "padecimiento", padecimiento1??"");
            LlenarExploracion(driver2, "exploracion", neuroa??"");
            LlenarPronostico(driver2, "pronostico", pronostico??"");
            LlenarNota(driver2, "nota", notax??"");
            LlenarTratamiento(driver2, "tratamiento", manejox??"");
            LlenarPeso(driver2, "peso", peso??"");
            LlenarAltura(driver2, "est", est??"");
        }
            catch(Exception err)
            {
                MessageBox.Show("Ocurrio un error: " + err.Message);
            }
        }

        /// <summary>
        /// Waits until an element whose name attribute equals nota exists; WebDriverWait keeps
        /// retrying while FindElement throws NotFoundException, and throws
        /// WebDriverTimeoutException after 30 seconds. It then looks the element up again, clears
        /// it and types valor. Button_Llenar passes the analysis text here.
        /// </summary>
        internal static void LlenarNota(IWebDriver driver, string nota, string valor)   //nota
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(nota)));

            // FindElement is called again after the wait, so the element used is the one present
            // at that moment.
            IWebElement makeProposalLink = driver.FindElement(By.Name(nota));
            // Clear empties the field first, so SendKeys replaces its content rather than
            // appending to it.
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Same wait, clear and type sequence; Button_Llenar passes ManejoTextbox for the field
        /// named tratamiento.
        /// </summary>
        internal static void LlenarTratamiento(IWebDriver driver, string tratamiento, string valor)   //manejo
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(tratamiento)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(tratamiento));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives the eight exam boxes joined without separators, for the field named
        /// exploracion.
        /// </summary>
        internal static void LlenarExploracion(IWebDriver driver, string exploracion, string valor)    //exploracion fisica
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
                 .Until(d => d.FindElement(By.Name(exploracion)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(exploracion));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives the illness and history text built in Button_Llenar, for the field named
        /// padecimiento.
        /// </summary>
        internal static void LlenarPadecimiento(IWebDriver driver, string padecimiento, string valor)    //padecimiento actual
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(padecimiento)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(padecimiento));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives TaTextbox exactly as typed, for the field named ta.
        /// </summary>
        internal static void LlenarTa(IWebDriver driver, string ta, string valor)   //tension arterial
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(ta)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(ta));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives FcTextbox for the field named fc.
        /// </summary>
        internal static void LlenarFc(IWebDriver driver, string fc, string valor)     //frecuencia cardiaca
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(fc)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(fc));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives FrTextbox for the field named fr.
        /// </summary>
        internal static void LlenarFr(IWebDriver driver, string fr, string valor)    //frecuencia respiratoria
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(fr)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(fr));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives TempTextbox for the field named temp.
        /// </summary>
        internal static void LlenarTemp(IWebDriver driver, string temp, string valor)    //temperatura
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(temp)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(temp));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives GlucTextbox for the field named gluc.
        /// </summary>
        internal static void LlenarGluc(IWebDriver driver, string gluc, string valor)    //glucosa
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(gluc)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(gluc));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives the kg box for the field named peso.
        /// </summary>
        internal static void LlenarPeso(IWebDriver driver, string peso, string valor)    //peso
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(peso)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(peso));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives PronosticoTextbox; after a reset it holds the label text 'Pronostico', which is
        /// sent as is.
        /// </summary>
        internal static void LlenarPronostico(IWebDriver driver, string pronostico, string valor)     //pronostico
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(pronostico)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(pronostico));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives MotivoTextbox; after a reset it holds the label text 'Motivo', which is sent as
        /// is.
        /// </summary>
        internal static void LlenarMotivo(IWebDriver driver, string motivo, string valor)    //motivo
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(motivo)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(motivo));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }

        /// <summary>
        /// Receives mtsTextbox for the field named est. The altura parameter is only the element
        /// name used for lookup.
        /// </summary>
        internal static void LlenarAltura(IWebDriver driver, string altura, string valor)   //altura
        {
            (new WebDriverWait(driver, TimeSpan.FromSeconds(30)))
               .Until(d => d.FindElement(By.Name(altura)));

            IWebElement makeProposalLink = driver.FindElement(By.Name(altura));
            makeProposalLink.Clear();

            makeProposalLink.SendKeys(valor);
        }
    }
}
