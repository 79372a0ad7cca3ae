/*
 * Manages Bdiagnostico rows, each a Nombre plus ten text fields edited in matching text boxes.
 * LeerIdx loads every row into contacts and into the list. Typing filters that in-memory copy by
 * name, and selecting a row copies its fields into the boxes. Each of the three buttons opens its
 * own SQLite connection and then closes the window: one inserts a new row from the boxes, one
 * deletes the selected row, and one writes the boxes back into the selected row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Nota.Classes;
using SQLite;

namespace Nota
{
    /// <summary>
    /// Lógica de interacción para Ventanaenf.xaml
    /// </summary>
    public partial class Ventanaenf : Window
    {
        List<Bdiagnostico> contacts; 

        public Ventanaenf()
        {
            InitializeComponent();
            contacts = new List<Bdiagnostico>();
            LeerIdx();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Bdiagnostico diagnostico = new Bdiagnostico
            {
                Nombre = idx.Text,
                Neurologico = neuro.Text,
                Piel = piel.Text,
                Cabeza = cabeza.Text,
                Cuello = cuello.Text,
                Torax = Torax.Text,
                Abdomen = abdomen.Text,
                Genitales = genitales.Text,
                Extremidades = extremidades.Text,
                Analisis = AnalisisTextbox.Text,
                Manejo = ManejoTextbox.Text
            };
            // CreateTable makes sure the Diagnosticos table exists before the write; Insert always
            // adds a new row with a new Id, so pressing the button twice stores two copies.
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath))
            {
                conn.CreateTable<Bdiagnostico>();
                conn.Insert(diagnostico);
                this.Close();
                LeerIdx();
            }
        }
        private void LeerIdx()
        {
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath))
            {
                conn.CreateTable<Bdiagnostico>();
                var list = conn.Table<Bdiagnostico>().ToList();
                contacts = list;
            }
            if (contacts != null)
            {
                idxlista.ItemsSource = contacts;
            }
        }

        /// <summary>
        /// Filters the list loaded by LeerIdx, not the database, and matches the typed text
        /// anywhere in Nombre regardless of case, so typing "AG" keeps a row named "Tos aguda".
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox idx = sender as TextBox;
            List<Bdiagnostico> datafiltreadas = contacts.Where(c =>
            c.Nombre.ToLower().Contains(idx.Text.ToLower())).ToList();
            idxlista.ItemsSource = datafiltreadas;
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath))
            {
                // Delete finds the row by the selected object's Id; with nothing selected, no row
                // is removed but the window still closes.
                Bdiagnostico eliminar = (Bdiagnostico)idxlista.SelectedItem;
                if (eliminar != null)
                {
                    conn.CreateTable<Bdiagnostico>();
                    conn.Delete(eliminar);
                }
                this.Close();
                LeerIdx();
            }
        }

        private void idxlista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Bdiagnostico diagnostico = (Bdiagnostico)idxlista.SelectedItem;

            if (diagnostico != null)
            {
                idx.Text = diagnostico.Nombre;
                neuro.Text = diagnostico.Neurologico;
                piel.Text = diagnostico.Piel;
                cabeza.Text = diagnostico.Cabeza;
                cuello.Text = diagnostico.Cuello;
                Torax.Text = diagnostico.Torax;
                abdomen.Text = diagnostico.Abdomen;
                genitales.Text = diagnostico.Genitales;
                extremidades.Text = diagnostico.Extremidades;
                AnalisisTextbox.Text = diagnostico.Analisis;
                ManejoTextbox.Text = diagnostico.Manejo;
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // The selected item is the same object held in contacts, so copying the boxes into it
            // also changes the in-memory list before Update writes it to the row with the same Id.
            Bdiagnostico obj = (Bdiagnostico)idxlista.SelectedItem;
            if (obj != null)
            {
                obj.Nombre = idx.Text;
                obj.Neurologico = neuro.Text;
                obj.Piel = piel.Text;
                obj.Cabeza = cabeza.Text;
                obj.Cuello = cuello.Text;
                obj.Torax = Torax.Text;
                obj.Abdomen = abdomen.Text;
                obj.Genitales = genitales.Text;
                obj.Extremidades = extremidades.Text;
                obj.Analisis = AnalisisTextbox.Text;
                obj.Manejo = ManejoTextbox.Text;
            }
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath))
            {
                if (obj != null)
                {
                    conn.CreateTable<Bdiagnostico>();
                    conn.Update(obj);
                }
                this.Close();
                LeerIdx();
            }
        }

        private void doclista_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
