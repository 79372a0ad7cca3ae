/*
 * Collects two separate sets of systolic/diastolic integer readings and shows each set in its own
 * list box. Within a set, the list box items and the two integer lists stay aligned by index:
 * adding appends to all three and deleting removes the same index from all three. Three buttons
 * close the dialog with a true result after putting the rounded averages of the first set, the
 * second set or both into ta_datos.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Nota
{
    /// <summary>
    /// Lógica de interacción para Taprom.xaml
    /// </summary>
    public partial class Taprom : Window
    {
        public string ta_datos { get; set; }
        public Taprom()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The four lists form one pair per set, and the two lists in a pair always have the same
        /// length because entries are only added and removed together.
        /// </summary>
        List<int> sistolicam = new List<int>();
        List<int> diastolicam = new List<int>();
        List<int> sistolicat = new List<int>();
        List<int> diastolicat = new List<int>();
        private void Add_Tasm(object sender, System.EventArgs e)
        {
            // Nothing is added unless both boxes parse as integers, so a bad entry leaves the
            // typed text in place.
            if (!int.TryParse(Text_tas.Text, out int sistolica) || !int.TryParse(Text_tad.Text, out int diastolica))
                return;
            L_tas.Items.Add(Text_tas.Text + "/" + Text_tad.Text);
            sistolicam.Add(sistolica);
            diastolicam.Add(diastolica);
            Text_tas.Text = "";
            Text_tad.Text = "";
            Text_tas.Focus();
        }
        private void Add_Tast(object sender, System.EventArgs e)
        {
            if (!int.TryParse(Text_tast.Text, out int sistolica) || !int.TryParse(Text_tadt.Text, out int diastolica))
                return;
            L_tast.Items.Add(Text_tast.Text + "/" + Text_tadt.Text);
            sistolicat.Add(sistolica);
            diastolicat.Add(diastolica);
            Text_tast.Text = "";
            Text_tadt.Text = "";
            Text_tast.Focus();
        }
        private void Prom_tasm(object sender, System.EventArgs e)
        {
            if (sistolicam.Count == 0)
                return;
            // "N0" rounds each average to a whole number; readings 120/80, 125/84 and 131/85
            // average to 125.33 and 83 and give "125/83". Only the systolic count is checked
            // because the diastolic list has the same length.
            string ta = sistolicam.Average(x => x).ToString("N0") + "/" +
                            diastolicam.Average(x => x).ToString("N0");
            ta_datos = ta;
            this.DialogResult = true;
        }

        private void Prom_tast(object sender, System.EventArgs e)
        {
            if (sistolicat.Count == 0)
                return;
            string ta = sistolicat.Average(x => x).ToString("N0") + "/" +
                            diastolicat.Average(x => x).ToString("N0");
            ta_datos = ta;
            this.DialogResult = true;
        }
        private void Prom_tm(object sender, System.EventArgs e)
        {
            // Both sets need at least one reading, and the result joins the two averages as "first
            // - second", for example "125/83 - 118/76".
            if (sistolicam.Count == 0 || sistolicat.Count == 0)
                return;
            string tam = sistolicam.Average(x => x).ToString("N0") + "/" +
                            diastolicam.Average(x => x).ToString("N0");
            string tat = sistolicat.Average(x => x).ToString("N0") + "/" +
                            diastolicat.Average(x => x).ToString("N0");
            ta_datos = tam + " - " + tat;
            this.DialogResult = true;
        }
    

        private void eliminar_tm(object sender, System.EventArgs e)
        {
            int indice = L_tas.SelectedIndex;
            if (indice < 0)
                return;
            // Removing the same index from the list box and from both lists keeps all three
            // aligned for later deletes and averages.
            L_tas.Items.RemoveAt(indice);
            sistolicam.RemoveAt(indice);
            diastolicam.RemoveAt(indice);
        }
        private void eliminar_tast(object sender, System.EventArgs e)
        {
            int indice = L_tast.SelectedIndex;
            if (indice < 0)
                return;
            L_tast.Items.RemoveAt(indice);
            sistolicat.RemoveAt(indice);
            diastolicat.RemoveAt(indice);
        }
    }
}
