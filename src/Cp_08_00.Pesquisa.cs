/*
 * Calls CarregarCte when Enter or Tab is pressed in txtPesquisaCte holding a positive number, and
 * disposes the form's components with the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Meus_Controles;
using Mestre.classes;
using Mestre.componentes;
using nota;

namespace nota
{
    public partial class Cp_08_00 : Form_pai3
    {
        public void txtPesquisaCte_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (!string.IsNullOrEmpty(txtPesquisaCte.Text.Trim()))
                {
                    // Text that isn't a whole number or is beyond Int32 range makes
                    // Convert.ToInt32 throw; zero and negatives do nothing.
                    if (Convert.ToInt32(txtPesquisaCte.Text.Trim()) > 0)
                    {
                        CarregarCte();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs even when components is null, so base cleanup always happens.
            base.Dispose(disposing);
        }
    }
}
