/*
 * Lets the user pick a stored Bmedico record from a list and hands its fields back to the window
 * that opened it. The constructor loads every row into the list. Choosing one copies its seven
 * fields into dr_datos and closes the dialog with a true result, so the caller reads the values by
 * position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Nota.Classes;
using SQLite;

namespace Nota
{
    public partial class Medico : Window
    {
        List<Bmedico> bmedico;
        public List<string> dr_datos { get; set; }

        public Medico()
        {
            InitializeComponent();
            LeerMedico();
            dr_datos = new List<string>();
        }

        private void LeerMedico()
        {
            // CreateTable creates the Medico table when it is missing, so an empty database gives
            // an empty list instead of an error.
            using (SQLiteConnection conn = new SQLiteConnection(App.databasePath))
            {
                conn.CreateTable<Bmedico>();
                var lista = conn.Table<Bmedico>().ToList();
                bmedico = lista;
            }
            if (bmedico != null)
            {
                Vistamedico.ItemsSource = bmedico;
            }
        }

        private void VistaMedico_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Bmedico medico = (Bmedico)Vistamedico.SelectedItem;
            if (medico != null)
            {
                // The caller depends on this order: Nombre, Cedula, Cedula_esp, Uni1, Uni2,
                // direccion and farmacia at indexes 0 to 6.
                dr_datos.Add(medico.Nombre);
                dr_datos.Add(medico.Cedula);
                dr_datos.Add(medico.Cedula_esp);
                dr_datos.Add(medico.Uni1);
                dr_datos.Add(medico.Uni2);
                dr_datos.Add(medico.direccion);
                dr_datos.Add(medico.farmacia);
                // On a window opened with ShowDialog, setting DialogResult closes it and makes
                // ShowDialog return true.
                this.DialogResult = true;
            }
        }
    }
}
