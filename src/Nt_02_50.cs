/*
 * Shows a tile list of document types and, when a tile is clicked, opens the matching form as a
 * child of the MDI window Ge_00_00.mestre, then closes itself. The constructor removes tiles whose
 * access rows are missing from Ge_00_00.mestre.dt_menus_itens. The click handler then picks the
 * branch from the tile's Tag string, and some branches check access again. It copies values from
 * the order screen financeiro.Ge_23_23.ge_23_00 (customer document, order number, invoice number,
 * order items) into the forms it opens. Before the import and export tiles open anything, they
 * must pass VerificaExtrangeiro and then VerificaCFOP, and both read that same order screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using System.Reflection;

namespace nota
{
    /// <summary>
    /// Inherits Form_pai2, which supplies the header controls (painelGradiente_Controles,
    /// label_Controles, checkBox_controles, pictureBox_helpControles) that InitializeComponent
    /// resizes, relabels or hides here.
    /// </summary>
    public class Nt_02_50 : Meus_Controles.Form_pai2
    {
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        /// <summary>
        /// Query helper used by VerificaExtrangeiro; RetornaDataSet's first table holds the result
        /// rows.
        /// </summary>
        public comandos_sql ConsultaSQL = new comandos_sql();
        public Nt_02_50()
        {
            // Must run before the pruning loop, because InitializeComponent creates lvItens and
            // fills it with the tiles the loop inspects.
            InitializeComponent();
            
            // verifica se a pessoa tem acesso aos modulos
            DataRow[] dr = null;
            // The loop enumerates a copy of the items in an ArrayList, so lvItens.Items.Remove can
            // run inside it without invalidating the enumerator of the live collection.
            foreach (ListViewItem item in new System.Collections.ArrayList(lvItens.Items))
            {
                // The six NF-e tiles share one access test, a Ge_79_00 row with tipo 0. A Select
                // call that returns an empty array means no access, and the tile is removed.
                if (item.Tag.ToString() == "nfe" || item.Tag.ToString() == "nfedev" || item.Tag.ToString() == "nfecomp" 
                    || item.Tag.ToString() == "nfeajuste" || item.Tag.ToString() == "nfimport" || item.Tag.ToString() == "nfexport") 
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Ge_79_00' and tipo = 0");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                // NFC-e emission and NFC-e printing both depend on a Nt_08_00 row; removing that
                // row hides both tiles together.
                if (item.Tag.ToString() == "nfce")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_08_00'");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                if (item.Tag.ToString() == "gerar_carne")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'fn_18_00'");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                if (item.Tag.ToString() == "imprime_nfce")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_08_00'");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                // The three CF-e tiles (cfe, ImprimeCupom, cancela_cupom) share the filter
                // Nt_02_00 with tipo 22. The mixed "AND"/"and" spelling does not matter, because
                // DataTable.Select keywords are case-insensitive.
                if (item.Tag.ToString() == "cfe")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00' AND tipo = 22");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                if (item.Tag.ToString() == "ImprimeCupom")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00' and tipo = 22");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                if (item.Tag.ToString() == "cancela_cupom")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00' and tipo = 22");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                if (item.Tag.ToString() == "nfs")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Ns_01_00' and tipo = 0");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }
                if (item.Tag.ToString() == "nfat")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_06_00'");
                    // The tile stays if either lookup finds a row, which matches the click
                    // handler: it opens Nt_06_00 when that row exists and otherwise falls back to
                    // Ns_01_00 with tipo 20.
                    DataRow[] dr2 = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Ns_01_00' and tipo = 20");
                    if (dr.Length == 0 && dr2.Length == 0)
                        lvItens.Items.Remove(item);
                }
                // This tag is removed without any table lookup, whatever the user's menu rows are.
                if (item.Tag.ToString() == "NfeNova")
                {
                    lvItens.Items.Remove(item);
                }
                // The cce and gerar_boleto tiles are never pruned here; their access checks happen
                // only when they are clicked.
                if (item.Tag.ToString() == "nfs2")
                {
                    dr = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Ns_04_00'");
                    if (dr.Length == 0)
                        lvItens.Items.Remove(item);
                }

            }
        }

        private void lvItens_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false when the customer's pais_id text is exactly "31"; every other value
        /// returns true. The lookup is keyed on the order screen's txtCgc and uses addresses with
        /// tipo_endereco = 1. Single quotes are doubled so the text stays inside the SQL literal.
        /// If no row comes back, it returns false.
        /// </summary>
        public bool VerificaExtrangeiro()
        {
            // Only Rows[0] is examined, and the query has no ORDER BY, so when a customer has
            // several tipo_endereco = 1 addresses, the row order the database returns decides
            // which country counts.
            DataTable dt = ConsultaSQL.RetornaDataSet("SELECT e.pais_id FROM diversos_enderecos de, diversos d, estados e WHERE d.record_id = de.empresa_id AND e.uf = de.estado AND tipo_endereco = 1 AND d.cgc_cic = '" + financeiro.Ge_23_23.ge_23_00.txtCgc.Text.Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count == 0 || dt.Rows[0]["pais_id"].ToString() == "31")
                return false;
            else
                return true;
        }
        /// <summary>
        /// Checks every order item on the order screen's dts4.pedido_item. When tipo is 1 the cfo
        /// must start with "3", and when tipo is 2 it must start with "7"; any other tipo skips all
        /// checks and returns true. At the first item that fails, the user chooses: Cancel returns
        /// false, Yes runs the order screen's btn_estornar_Click and returns false, No returns true
        /// at once without looking at the remaining items. Example: with tipo 1 and cfo values
        /// "3102" then "5102", the first item passes and the second triggers the prompt. A false
        /// result keeps the caller from opening the note form.
        /// </summary>
        public bool VerificaCFOP(int tipo)
        {
            // The bound Count-1 with <= visits every row; with zero rows the body never runs and
            // the method returns true.
            for (int x = 0; x <= financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows.Count-1 ; x++)
            {
                if (tipo == 1)
                {
                    // Only the first character of the cfo text is compared, so "3" and "3949" both
                    // pass for imports.
                    if (financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[x]["cfo"].ToString().Substring(0, 1) != "3")
                    {
                        DialogResult dr = MessageBox.Show("O produto - código = " + financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[x]["codigo"].ToString() +
                            "-"+financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[x]["produto"].ToString() +
                            " não possui CFOP de importação, deve iniciar com 3! Deseja estornar o pedido para acertar?"+
                            "\n Observação: O item pode ser acertado espelhando na nota!", "Atenção!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Cancel)
                            return false;
                        if (dr == DialogResult.Yes)
                        {
                            // The order screen's click handler is called directly with a throwaway
                            // sender. Returning false afterwards keeps the import form from
                            // opening over the reversed order.
                            financeiro.Ge_23_23.ge_23_00.btn_estornar_Click(new object(), new EventArgs());
                            return false;
                        }
                        // Answering No accepts the mismatch for the whole order; the loop stops
                        // here, so later items are never checked.
                        if (dr == DialogResult.No) 
                        {
                            return true;
                        }
                    }
                    
                }
                else if (tipo == 2)
                {
                    // Export counterpart of the import check: same prompt flow and results, but
                    // the cfo must start with "7".
                    if (financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[x]["cfo"].ToString().Substring(0, 1) != "7")
                    {
                        DialogResult dr = MessageBox.Show("O produto - código = " + financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[x]["codigo"].ToString() +
                            "-" + financeiro.Ge_23_23.ge_23_00.dts4.pedido_item.Rows[x]["produto"].ToString() +
                            " não possui CFOP de exportação, deve iniciar com 7! Deseja estornar o pedido para acertar?" +
                            "\n Observação: O item pode ser acertado espelhando na nota!", "Atenção!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Cancel)
                            return false;
                        if (dr == DialogResult.Yes)
                        {
                            financeiro.Ge_23_23.ge_23_00.btn_estornar_Click(new object(), new EventArgs());
                            return false;
                        }
                        if (dr == DialogResult.No) 
                        {
                            return true;
                        }
                    }
                    
                }
            }
            // Reached when every item passed, when there are no items, or when tipo is neither 1
            // nor 2.
            return true;
        }

        private void lvItens_MouseClick(object sender, MouseEventArgs e)
        {
            // HitTest turns the click coordinates into a tile; a click on empty space yields null,
            // so nothing opens and this form stays open.
            ListViewHitTestInfo hit = lvItens.HitTest(e.X, e.Y);
            ListViewItem item = hit.Item;

            if (item != null)
            {
                // Both assemblies are loaded by file name on every click. Forms are created by
                // full type name and cast to their known types, so the names in CreateInstance
                // must match the types exactly or the cast fails.
                Assembly myAssembly1 = Assembly.LoadFrom("nota.dll");
                Assembly myAssembly11 = Assembly.LoadFrom("financeiro2.dll");
                // The Ge_79_00 form is created for every tile but shown only by the nfe, nfedev,
                // nfecomp, nfeajuste, nfimport and nfexport branches.
                Ge_79_00 cs_01_00 = (Ge_79_00)myAssembly1.CreateInstance("nota.Ge_79_00");
                cs_01_00.MdiParent = Ge_00_00.mestre;
                switch (item.Tag.ToString())
                {
                    case "nfe":
                        // The four finalidade codes used here are nfe 1, nfecomp 2, nfeajuste 3
                        // and nfedev 4. They are assigned after Show, so any code the target form
                        // runs while showing does not see them yet.
                        cs_01_00.Show();
                        cs_01_00.manda_finalidade_nota = 1;
                        break;
                    case "cce":
                        // Unlike the pruned tiles, CC-e access is checked only here. A missing
                        // Ge_81_00 row produces a message instead of a hidden tile.
                        DataRow[] drCCe = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Ge_81_00'");
                        if (drCCe.Length != 0)
                        {
                            Cc_01_00 cce = (Cc_01_00)myAssembly1.CreateInstance("nota.Cc_01_00");
                            cce.MdiParent = Ge_00_00.mestre;
                            cce.Show();
                            // The invoice number from the order screen is placed in the field. A
                            // synthetic Enter keypress is then passed to the field's
                            // PreviewKeyDown handler, so the form acts as if the user had typed
                            // the number and pressed Enter.
                            cce.txt_numero_nota.Text = financeiro.Ge_23_23.ge_23_00.txtNota.Text.Trim();
                            cce.txt_numero_nota_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                        }
                        else
                        {
                            MessageBox.Show("Menu não disponível!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case "nfedev":
                        cs_01_00.Show();
                        cs_01_00.manda_finalidade_nota = 4;
                        break;
                    case "nfce":
                        // Without a Nt_08_00 row nothing opens and no message is shown, but this
                        // form still closes at the end of the handler.
                        DataRow[] drNfce = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_08_00'");
                        if (drNfce.Length != 0)
                        {
                            Nt_08_00 nc = (Nt_08_00)myAssembly1.CreateInstance("nota.Nt_08_00");
                            nc.MdiParent = Ge_00_00.mestre;
                            nc.Show();
                        }
                        break;
                    case "imprime_nfce":
                        DataRow[] drNfce2 = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_08_00'");
                        if (drNfce2.Length != 0)
                        {
                            bool abrir_nfce2 = false;
                            string cpf_cnpj_n2 = "";
                            if (drNfce2.Length != 0)
                            {
                                // The CPF/CNPJ prompt appears only when the order screen's txtCgc
                                // holds exactly "99999". An empty answer opens the form with no
                                // document. An answer that is 11 or 14 characters long after Trim
                                // is accepted; any other length shows an error and opens nothing.
                                // Example: " 12345678901 " trims to 11 characters and is accepted,
                                // while "1234" is rejected. Only the length is checked, not the
                                // characters.
                                if (financeiro.Ge_23_23.ge_23_00.txtCgc.Text == "99999")
                                {
                                    InputBox ibox = new InputBox("Inserir CPF/CNPJ", "Digite o número do CPF(11 caracteres) ou CNPJ(14 caracteres)", "");
                                    if (String.IsNullOrEmpty(ibox.FileName))
                                        abrir_nfce2 = true;
                                    else if (ibox.FileName.Trim().Length == 11 || ibox.FileName.Trim().Length == 14)
                                    {
                                        abrir_nfce2 = true;
                                        cpf_cnpj_n2 = ibox.FileName.Trim();
                                    }
                                    else
                                    {
                                        MessageBox.Show("CPF/CNPJ inválido!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        abrir_nfce2 = false;
                                    }
                                }
                                else
                                    abrir_nfce2 = true;
                                if (abrir_nfce2)
                                {
                                    Nt_08_00 nc = (Nt_08_00)myAssembly1.CreateInstance("nota.Nt_08_00");
                                    nc.MdiParent = Ge_00_00.mestre;
                                    // impressao_direta and cnpj_cfp_enviado are set before Show,
                                    // unlike the finalidade values in the NF-e branches.
                                    nc.impressao_direta = true;
                                    if (!String.IsNullOrEmpty(cpf_cnpj_n2))
                                        nc.cnpj_cfp_enviado = cpf_cnpj_n2.Trim();
                                    nc.Show();
                                }
                            }
                        }
                        break;
                    case "nfecomp":
                        cs_01_00.Show();
                        cs_01_00.manda_finalidade_nota = 2;
                        break;
                    case "nfeajuste":
                        cs_01_00.Show();
                        cs_01_00.manda_finalidade_nota = 3;
                        break;
                    case "nfimport":
                        // Import needs both checks in order: first the customer-country test, then
                        // the CFOP prefix "3" test, which may prompt the user or reverse the
                        // order.
                        if (VerificaExtrangeiro())
                        {
                            if (VerificaCFOP(1))
                            {
                                cs_01_00.Show();
                                cs_01_00.checkBox_importacao.Checked = true;
                                // The checkbox and manda_tipo_import_export are set after Show;
                                // import uses 1 and export uses 2.
                                cs_01_00.manda_tipo_import_export = 1;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não é possível gerar nota de importação pois o cliente não é extrangeiro!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case "nfexport":
                        if (VerificaExtrangeiro())
                        {
                            if (VerificaCFOP(2))
                            {
                                cs_01_00.Show();
                                cs_01_00.ckExportacao.Checked = true;
                                cs_01_00.manda_tipo_import_export = 2;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Não é possível gerar nota de exportação pois o cliente não é extrangeiro!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case "nfs":
                        // The service-note branch sets Tipo to 0 on the MDI parent and tipo_tela
                        // to 0 on the form before showing it, so both hold the same value.
                        Ge_00_00.mestre.Tipo = 0;
                        Ns_01_00 os = (Ns_01_00)myAssembly1.CreateInstance("nota.Ns_01_00");
                        os.MdiParent = Ge_00_00.mestre;
                        os.tipo_tela = 0;
                        os.Show();
                        break;
                    case "nfs2":
                        Ns_04_00 os2 = (Ns_04_00)myAssembly1.CreateInstance("nota.Ns_04_00");
                        os2.MdiParent = Ge_00_00.mestre;
                        // Ns_04_00 is opened with pedido_externo set before Show; no data from the
                        // order screen is passed to it.
                        os2.pedido_externo = true;
                        os2.Show();
                        break;
                    case "nfat":
                        // Nt_06_00 is preferred when its access row exists. Otherwise Ns_01_00 is
                        // opened with Tipo and tipo_tela both 20, the same tipo the constructor
                        // accepted for this tile.
                        DataRow[] lf = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_06_00'");
                        if (lf.Length != 0)
                        {
                            Nt_06_00 fi = (Nt_06_00)myAssembly1.CreateInstance("nota.Nt_06_00");
                            fi.MdiParent = Ge_00_00.mestre;
                            fi.Show();
                        }
                        else
                        {
                            Ge_00_00.mestre.Tipo = 20;
                            Ns_01_00 os1 = (Ns_01_00)myAssembly1.CreateInstance("nota.Ns_01_00");
                            os1.MdiParent = Ge_00_00.mestre;
                            os1.tipo_tela = 20;
                            os1.Show();
                        }
                        break;
                    case "cfe":
                        // All three CF-e branches set Tipo to 22 and modelo_enviado to "CF-e"
                        // before Show, and each repeats the constructor's access lookup.
                        DataRow[] mpsCfe = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00' AND tipo = 22");
                        if (mpsCfe.Length != 0)
                        {
                            Ge_00_00.mestre.Tipo = 22;
                            Nt_02_00 cfe = (Nt_02_00)myAssembly1.CreateInstance("nota.Nt_02_00");
                            cfe.MdiParent = Ge_00_00.mestre;
                            cfe.modelo_enviado = "CF-e";
                            cfe.Show();
                        }
                        break;
                    case "cancela_cupom":
                        DataRow[] mpsCan = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00' AND tipo = 22");
                        if (mpsCan.Length != 0)
                        {
                            Ge_00_00.mestre.Tipo = 22;
                            Nt_02_00 cfe = (Nt_02_00)myAssembly1.CreateInstance("nota.Nt_02_00");
                            cfe.MdiParent = Ge_00_00.mestre;
                            // This branch differs from the plain CF-e tile only by
                            // cancelamento_direto, set before Show.
                            cfe.cancelamento_direto = true;
                            cfe.modelo_enviado = "CF-e";
                            cfe.Show();
                        }
                        break;
                    // This branch uses the same CPF/CNPJ prompt rules as imprime_nfce, but it
                    // opens Nt_02_00 as a CF-e with impressao_direta set.
                    case "ImprimeCupom":
                        DataRow[] mps = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00' AND tipo = 22");
                        bool abrir = false;
                        string cpf_cnpj = "";
                        if (mps.Length != 0)
                        {
                            if (financeiro.Ge_23_23.ge_23_00.txtCgc.Text == "99999")
                            {
                                InputBox ibox = new InputBox("Inserir CPF/CNPJ", "Digite o número do CPF(11 caracteres) ou CNPJ(14 caracteres)", "");
                                if (String.IsNullOrEmpty(ibox.FileName))
                                    abrir = true;
                                else if (ibox.FileName.Trim().Length == 11 || ibox.FileName.Trim().Length == 14)
                                {
                                    abrir = true;
                                    cpf_cnpj = ibox.FileName.Trim();
                                }
                                else
                                {
                                    MessageBox.Show("CPF/CNPJ inválido!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    abrir = false;
                                }
                            }
                            else
                                abrir = true;
                            if (abrir)
                            {
                                Ge_00_00.mestre.Tipo = 22;
                                Nt_02_00 cfe = (Nt_02_00)myAssembly1.CreateInstance("nota.Nt_02_00");
                                cfe.MdiParent = Ge_00_00.mestre;
                                cfe.modelo_enviado = "CF-e";
                                cfe.impressao_direta = true;
                                if (!String.IsNullOrEmpty(cpf_cnpj))
                                    cfe.cnpj_cfp_enviado = cpf_cnpj.Trim();
                                cfe.Show();
                            }
                        }
                        break;
                    case "NfeNova":
                        // This lookup checks Nt_02_00 with no tipo filter, unlike the CF-e
                        // branches, which also require tipo 22.
                        DataRow[] dr4 = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Nt_02_00'");
                        if (dr4.Length != 0)
                        {
                            Ge_00_00.mestre.Tipo = 0;
                            Nt_02_00 nt_02 = (Nt_02_00)myAssembly1.CreateInstance("nota.Nt_02_00");
                            nt_02.MdiParent = Ge_00_00.mestre;
                            nt_02.Show();
                        }
                        break;
                    case "gerar_boleto":
                        DataRow[] gb = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'Fn_03_00'");
                        if (gb.Length != 0)
                        {
                            Ge_00_00.mestre.Tipo = 0;
                            // Fills the boleto form by calling its handlers directly, in click
                            // order: Shown, choose search by order, copy the order number, search,
                            // then tick and apply select-all. All of this happens after Show,
                            // because the calls act on the visible form.
                            financeiro2.Fn_03_00 fn_03 = (financeiro2.Fn_03_00)myAssembly11.CreateInstance("financeiro2.Fn_03_00");
                            fn_03.MdiParent = Ge_00_00.mestre;
                            fn_03.Show();
                            fn_03.Fn_03_00_Shown(new object(), new EventArgs());
                            fn_03.rbBolPedido.Checked = true;
                            fn_03.txtPesqPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text;
                            fn_03.btnLocalizar_Click(new object(), new EventArgs());
                            fn_03.ckSelTitulos.Checked = true;
                            fn_03.ckSelTitulos_CheckedChanged(fn_03.ckSelTitulos, new EventArgs());
                        }
                        break;
                    case "gerar_carne":
                        // The filter writes 'fn_18_00' in lower case. DataTable string comparisons
                        // are case-insensitive unless CaseSensitive is set, so whether a row
                        // matches depends on that table setting.
                        DataRow[] gc = Ge_00_00.mestre.dt_menus_itens.Select("programa = 'fn_18_00'");
                        if (gc.Length != 0)
                        {
                            Ge_00_00.mestre.Tipo = 0;
                            financeiro2.Fn_18_00 fn_18 = (financeiro2.Fn_18_00)myAssembly11.CreateInstance("financeiro2.Fn_18_00");
                            fn_18.MdiParent = Ge_00_00.mestre;
                            fn_18.Show();
                            fn_18.Fn_18_00_Shown(new object(), new EventArgs());
                            fn_18.rbPedido.Checked = true;
                            fn_18.txtPedido.Text = financeiro.Ge_23_23.ge_23_00.txtPedido.Text;
                            fn_18.btnLocalizar_Click(new object(), new EventArgs());
                            fn_18.ckSelTitulos.Checked = true;
                            fn_18.ckSelTitulos_CheckedChanged(fn_18.ckSelTitulos, new EventArgs());
                        }
                        break;
                }
                // Runs for every tile hit, including after a failed access check or a cancelled
                // prompt. Forms opened above have Ge_00_00.mestre as their MDI parent, so closing
                // this chooser does not close them.
                this.Close();
            }
        }

        private System.Windows.Forms.ListView lvItens;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Holds imageList1, so Dispose releases the tile images through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five groups and eighteen tiles. Each tile's Tag string is the key that both the
        /// constructor pruning and the click switch test, so renaming a Tag means changing all
        /// three places. Image indexes point into imageList1's order set by SetKeyName, except NF-e
        /// Complementar, which uses a key name. With OneClick activation and HoverSelection, a
        /// single MouseClick is enough to open a document.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Nota Fiscal Eletrônica", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Nota Fiscal de Consumidor Eletrônica", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Cupom Fiscal Eletrônico", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Nota de Serviço", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Financeiro", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("NF-e", 2);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("NF-e Ajuste", 8);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("NF-e Devolução/Retorno", 6);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("NF-e Complementar", "nfecompelmentar.png");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("NF-e Importação", 5);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("NF-e Exportação", 4);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("CC-e", 12);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("CF-e", 0);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("NFC-e", 0);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("Imprimir NFC-e", 0);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("NFS-e", 3);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("NFS-e", 3);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("Nota Fatura", 1);
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("Imprimir Cupom", 0);
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("Cancelar Cupom", 9);
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("Nota Fiscal Teste", 2);
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("Gerar Carnês", 10);
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("Gerar Boletos", 11);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nt_02_50));
            this.lvItens = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.painelGradiente_Controles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).BeginInit();
            this.SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.Dock = System.Windows.Forms.DockStyle.Top;
            this.painelGradiente_Controles.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente_Controles.Size = new System.Drawing.Size(605, 38);
            // 
            // pictureBox_helpControles
            // 
            this.pictureBox_helpControles.Location = new System.Drawing.Point(765, 1);
            this.pictureBox_helpControles.Visible = false;
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(245, 18);
            this.label_Controles.Text = "ESCOLHA UM DOCUMENTO A EMITIR";
            // 
            // checkBox_controles
            // 
            this.checkBox_controles.Location = new System.Drawing.Point(710, 10);
            this.checkBox_controles.Visible = false;
            // 
            // lvItens
            // 
            this.lvItens.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvItens.BackColor = System.Drawing.Color.White;
            this.lvItens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvItens.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvItens.ForeColor = System.Drawing.Color.Navy;
            listViewGroup1.Header = "Nota Fiscal Eletrônica";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Nota Fiscal de Consumidor Eletrônica";
            listViewGroup2.Name = "listViewGroup2";
            listViewGroup3.Header = "Cupom Fiscal Eletrônico";
            listViewGroup3.Name = "listViewGroup3";
            listViewGroup4.Header = "Nota de Serviço";
            listViewGroup4.Name = "listViewGroup4";
            listViewGroup5.Header = "Financeiro";
            listViewGroup5.Name = "listViewGroup5";
            this.lvItens.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5});
            this.lvItens.HotTracking = true;
            this.lvItens.HoverSelection = true;
            listViewItem1.Group = listViewGroup1;
            listViewItem1.Tag = "nfe";
            listViewItem2.Group = listViewGroup1;
            listViewItem2.Tag = "nfeajuste";
            listViewItem3.Group = listViewGroup1;
            listViewItem3.Tag = "nfedev";
            listViewItem4.Group = listViewGroup1;
            listViewItem4.Tag = "nfecomp";
            listViewItem5.Group = listViewGroup1;
            listViewItem5.Tag = "nfimport";
            listViewItem6.Group = listViewGroup1;
            listViewItem6.Tag = "nfexport";
            listViewItem7.Group = listViewGroup1;
            listViewItem7.Tag = "cce";
            listViewItem8.Group = listViewGroup3;
            listViewItem8.Tag = "cfe";
            listViewItem9.Group = listViewGroup2;
            listViewItem9.Tag = "nfce";
            listViewItem10.Group = listViewGroup2;
            listViewItem10.Tag = "imprime_nfce";
            listViewItem11.Group = listViewGroup4;
            listViewItem11.Tag = "nfs";
            listViewItem12.Group = listViewGroup4;
            listViewItem12.Tag = "nfs2";
            listViewItem13.Group = listViewGroup4;
            listViewItem13.Tag = "nfat";
            listViewItem14.Group = listViewGroup3;
            listViewItem14.Tag = "ImprimeCupom";
            listViewItem15.Group = listViewGroup3;
            listViewItem15.Tag = "cancela_cupom";
            listViewItem16.Group = listViewGroup1;
            listViewItem16.Tag = "NfeNova";
            listViewItem17.Group = listViewGroup5;
            listViewItem17.Tag = "gerar_carne";
            listViewItem18.Group = listViewGroup5;
            listViewItem18.Tag = "gerar_boleto";
            this.lvItens.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18});
            this.lvItens.LabelWrap = false;
            this.lvItens.LargeImageList = this.imageList1;
            this.lvItens.Location = new System.Drawing.Point(8, 44);
            this.lvItens.MultiSelect = false;
            this.lvItens.Name = "lvItens";
            this.lvItens.Size = new System.Drawing.Size(593, 390);
            this.lvItens.SmallImageList = this.imageList1;
            this.lvItens.StateImageList = this.imageList1;
            this.lvItens.TabIndex = 1;
            this.lvItens.TileSize = new System.Drawing.Size(150, 36);
            this.lvItens.UseCompatibleStateImageBehavior = false;
            this.lvItens.View = System.Windows.Forms.View.Tile;
            this.lvItens.DoubleClick += new System.EventHandler(this.lvItens_DoubleClick);
            this.lvItens.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvItens_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "cupom.png");
            this.imageList1.Images.SetKeyName(1, "fatura.png");
            this.imageList1.Images.SetKeyName(2, "nfe.gif");
            this.imageList1.Images.SetKeyName(3, "servico.png");
            this.imageList1.Images.SetKeyName(4, "exportacao.png");
            this.imageList1.Images.SetKeyName(5, "importacao.png");
            this.imageList1.Images.SetKeyName(6, "devolucao.png");
            this.imageList1.Images.SetKeyName(7, "nfecompelmentar.png");
            this.imageList1.Images.SetKeyName(8, "ajuste.png");
            this.imageList1.Images.SetKeyName(9, "excluir__20x20.png");
            this.imageList1.Images.SetKeyName(10, "carne.png");
            this.imageList1.Images.SetKeyName(11, "boleto.png");
            this.imageList1.Images.SetKeyName(12, "cartao_correcao64.png");
            // 
            // Nt_02_50
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 441);
            this.Controls.Add(this.lvItens);
            this.MaximizeBox = false;
            this.Name = "Nt_02_50";
            this.Controls.SetChildIndex(this.painelGradiente_Controles, 0);
            this.Controls.SetChildIndex(this.lvItens, 0);
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_helpControles)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
