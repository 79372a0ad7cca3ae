/*
 * Windows Forms screen that loads a numbered tax rule of the current company, lets the user adjust
 * its rates and lists, and computes a sale price either from a divisor index or from a markup. The
 * constructor reads the company regime and the unit decimal places, fills the ICMS situation list
 * for that regime, and loads the company's rules into dtTabela. CarregaRegraNumero copies one of
 * those rows into the controls, and can first clone it in the database. The situation combo
 * handlers enable, disable and zero the fields each code uses, while the grids and add buttons
 * edit in-memory CFOP, NCM and state tables. The two calculate buttons recompute the price and,
 * depending on Formulario, write it into a control of the calling form, closing afterwards when
 * fechar_tela is set.
 */
using Mestre.classes;
using Meus_Controles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using financeiro;
using label = System.Windows.Forms.Label;
using button = System.Windows.Forms.Button;
using padrao;
using dataset;

using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;

namespace nota
{
    public partial class Ge_79_50 : Form_pai2
    {
        //tela que abriu a formação de preço e recebe o preço calculado (Ge_23_24, Ge_23_23, Ge_31_00)
        public string Formulario = "";
        /// <summary>
        /// When true, a calculate button closes this form right after writing the price back. If
        /// the write-back throws, Close is skipped and the form stays open.
        /// </summary>
        public bool fechar_tela;
        //1 = Simples Nacional (CSOSN); outro valor, regime normal (CST)
        public int TipoRegime;
        /// <summary>
        /// Decimal places for the unit price rounding and "n" format in CalculaIndice and
        /// btnCalcular. The constructor replaces the default 2 with company parameter 29 when that
        /// row exists.
        /// </summary>
        public int casas_decimais_unitario = 2;
        /// <summary>
        /// Query helper used for loading rules, for the CFOP existence check and for the clone
        /// insert.
        /// </summary>
        comandos_sql ConsultaSQL = new comandos_sql();
        //regras de tributação da empresa (tabela regras)
        DataTable dtTabela = new DataTable();

        /// <summary>
        /// The order matters here. TipoRegime must be set before the ICMS list is filled, because
        /// both the list and cbSTICMS_SelectedIndexChanged branch on it. Rules load last, so number
        /// lookups work as soon as the form opens.
        /// </summary>
        public Ge_79_50()
        {
            InitializeComponent();
            //regime pelo cadastro da empresa (tipo_empresa 4 = Simples Nacional), casas decimais do unitário pelo parâmetro 29
            DataSet ds = ConsultaSQL.RetornaDataSet(
                "SELECT tipo_empresa FROM diversos_juridica WHERE empresa_id = @empresa; " +
                "SELECT campo_valor FROM empresa_parametro WHERE empresa_id = @empresa AND item = 29",
                new Npgsql.NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa));
            // Example: tipo_empresa "4" gives 1, which selects the CSOSN list. Any other value, or
            // no row for the company, gives 3. Every other test only checks for 1, so 3 simply
            // means the normal regime.
            TipoRegime = ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["tipo_empresa"].ToString() == "4" ? 1 : 3;
            // Without parameter 29 the default of 2 stays. A value that is not an integer makes
            // Convert.ToInt32 throw inside the constructor.
            if (ds.Tables[1].Rows.Count > 0) casas_decimais_unitario = Convert.ToInt32(ds.Tables[1].Rows[0]["campo_valor"]);

            // Each item starts with its code followed by " - ". The selection handler reads the
            // code with Substring(0, 3) or Substring(0, 2), and CarregaRegraNumero finds items by
            // the same prefix, so new items must keep this format.
            if (TipoRegime == 1)
                cbSTICMS.Items.AddRange(new object[] { "101 - Tributada com permissão de crédito", "102 - Tributada sem permissão de crédito",
                    "103 - Isenção do ICMS para faixa de receita bruta", "201 - Tributada com permissão de crédito e com cobrança do ICMS por ST",
                    "202 - Tributada sem permissão de crédito e com cobrança do ICMS por ST", "203 - Isenção do ICMS para faixa de receita bruta e com cobrança do ICMS por ST",
                    "300 - Imune", "400 - Não tributada", "500 - ICMS cobrado anteriormente por ST ou por antecipação", "900 - Outros" });
            else
                cbSTICMS.Items.AddRange(new object[] { "00 - Tributada integralmente", "10 - Tributada e com cobrança do ICMS por ST",
                    "20 - Com redução de base de cálculo", "30 - Isenta ou não tributada e com cobrança do ICMS por ST", "40 - Isenta",
                    "41 - Não tributada", "50 - Suspensão", "51 - Diferimento", "60 - ICMS cobrado anteriormente por ST",
                    "70 - Com redução de base de cálculo e cobrança do ICMS por ST", "90 - Outras" });
            // The buttons and CarregaRegraNumero filter this table by rule number, so it has to be
            // filled before the user can act.
            CarregaRegras();
        }

        /// <summary>
        /// Replaces dtTabela with the current company's rules ordered by numero. It runs at startup
        /// and again after a clone, so the new row can be found. Lookups filter this in-memory
        /// copy, so a rule saved elsewhere after the form opened stays invisible until the next
        /// reload.
        /// </summary>
        private void CarregaRegras()
        {
            dtTabela = ConsultaSQL.RetornaDataSet("SELECT * FROM regras WHERE empresa_id = @empresa ORDER BY numero",
                new Npgsql.NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa)).Tables[0];
        }

        /// <summary>
        /// Codes 04, 06, 07, 08 and 09 zero and lock txtPis and clear ckFretePis, ckSeguroPis and
        /// ckOutrasPis. Any other code unlocks them and moves focus to the rate.
        /// </summary>
        private void cbCST_PIS_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ListaCstPi = new List<string>() { "04", "06", "07", "08", "09" };

            // The code is the first two characters of the item text; for example, "06 - ..." gives
            // "06". An item text shorter than two characters would make Substring throw.
            if (ListaCstPi.Contains(cbCST_PIS.Text.Substring(0, 2)))
            {
                txtPis.Text = "0,00";
                txtPis.Enabled = false;

                ckFretePis.Enabled = false;
                ckSeguroPis.Enabled = false;
                ckOutrasPis.Enabled = false;

                // A disabled CheckBox keeps its Checked value, so the boxes are also cleared
                // explicitly rather than only locked.
                ckFretePis.Checked = false;
                ckSeguroPis.Checked = false;
                ckOutrasPis.Checked = false;
            }
            else
            {
                txtPis.Enabled = true;
                ckFretePis.Enabled = true;
                ckSeguroPis.Enabled = true;
                ckOutrasPis.Enabled = true;

                // Selecting all the text lets the user type a new rate straight over the current
                // one.
                txtPis.Focus();
                txtPis.SelectAll();
            }
        }

        /// <summary>
        /// Applies the same code list and locking rule as the PIS handler, here to txtCOFINS and
        /// its three CheckBoxes.
        /// </summary>
        private void cbCST_Cofins_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ListaCstCofins = new List<string>() { "04", "06", "07", "08", "09" };

            if (ListaCstCofins.Contains(cbCST_Cofins.Text.Substring(0, 2)))
            {
                txtCOFINS.Text = "0,00";
                txtCOFINS.Enabled = false;

                ckFreteCofins.Enabled = false;
                ckSeguroCofins.Enabled = false;
                ckOutraCofins.Enabled = false;

                ckFreteCofins.Checked = false;
                ckSeguroCofins.Checked = false;
                ckOutraCofins.Checked = false;
            }
            else
            {
                txtCOFINS.Enabled = true;
                ckFreteCofins.Enabled = true;
                ckSeguroCofins.Enabled = true;
                ckOutraCofins.Enabled = true;

                txtCOFINS.Focus();
                txtCOFINS.SelectAll();
            }
        }

        /// <summary>
        /// Column 0 acts as a delete button, and negative indexes mean a header was clicked. After
        /// confirmation, the binding source's current row is deleted. A row added in this session
        /// is removed outright, while a row loaded by CarregaRegraNumero, already accepted, is
        /// marked Deleted.
        /// </summary>
        private void gridCFOPsInclui_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    if (MessageBox.Show("Deseja excluir definitivamente o CFOP " + gridCFOPsInclui.CurrentRow.Cells["dataGridViewTextBoxColumn2"].Value?.ToString() + "?",
                        "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((DataRowView)bsCFOPInclui.Current).Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Same delete pattern for the CFOP exclusion grid; the confirmation text reads the code
        /// from the colCFOP cell.
        /// </summary>
        private void gridCFOPsExclui_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    if (MessageBox.Show("Deseja excluir definitivamente o CFOP " + gridCFOPsExclui.CurrentRow.Cells["colCFOP"].Value?.ToString() + "?",
                        "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((DataRowView)bsCFOPExclui.Current).Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Same delete pattern for the NCM inclusion grid, whose code is shown from the colNCM
        /// cell.
        /// </summary>
        private void gridNCMsInclui_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    if (MessageBox.Show("Deseja excluir definitivamente o NCM " + gridNCMsInclui.CurrentRow.Cells["colNCM"].Value?.ToString() + "?",
                        "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((DataRowView)bsNCMInclui.Current).Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Same delete pattern for the NCM exclusion grid.
        /// </summary>
        private void gridNCMsExclui_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    if (MessageBox.Show("Deseja excluir definitivamente o NCM " + gridNCMsExclui.CurrentRow.Cells["dataGridViewTextBoxColumn1"].Value?.ToString() + "?",
                        "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((DataRowView)bsNCMExclui.Current).Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a CFOP to dtCFOPExclui only if it exists in the cfo table and is not already in the
        /// list. Each failed check throws a message that the catch shows, and nothing is added.
        /// </summary>
        private void btnExcluiCFOP_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCFOPExclui.Text.Trim())) throw new Exception("Digite uma CFOP válida!");

                // Single quotes are doubled, so a quote in the typed text stays inside the SQL
                // string literal.
                DataTable dtCFOP = ConsultaSQL.RetornaDataSet(
                        "SELECT codigo FROM cfo WHERE codigo = '" + txtCFOPExclui.Text.Trim().Replace("'", "''") + "'").Tables[0];
                if (dtCFOP.Rows.Count == 0) throw new Exception("CFOP não existente!");

                // In-memory DataTable.Select filter, for example "cfop = '5102'", used to reject a
                // duplicate before adding.
                DataRow[] dr = dtCFOPExclui.Select("cfop = '" + txtCFOPExclui.Text.Trim() + "'"); ;
                if (dr.Length != 0) throw new Exception("CFOP já incluída!");
                DataRow row = dtCFOPExclui.NewRow();
                row["cfop"] = txtCFOPExclui.Text;
                dtCFOPExclui.Rows.Add(row);
                // Clearing and refocusing lets the next code be typed right away.
                txtCFOPExclui.Clear(); txtCFOPExclui.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The NCM must be exactly eight characters long. Unlike the CFOP button, no database
        /// lookup is made; only duplicates in dtNCMExclui are rejected.
        /// </summary>
        private void btnExcluirNCM_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtNCMExclui.Text.Length != 8) throw new Exception("NCM incorreta!");
                DataRow[] dr = dtNCMExclui.Select("ncm = '" + txtNCMExclui.Text.Trim() + "'"); ;
                if (dr.Length != 0) throw new Exception("NCM já incluída!");
                DataRow row = dtNCMExclui.NewRow();
                row["ncm"] = txtNCMExclui.Text.Trim();
                dtNCMExclui.Rows.Add(row);
                txtNCMExclui.Clear(); txtNCMExclui.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A SelectedIndex below 0 means no state is chosen. A state already in dtEstados is
        /// refused, so each appears once.
        /// </summary>
        private void btnEstados_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbEstados.SelectedIndex < 0) throw new Exception("Selecione um estado!");

                DataRow[] dr = dtEstados.Select("estado = '" + cbEstados.Text + "'");
                if (dr.Length != 0) throw new Exception("Estado já incluído!");
                DataRow row = dtEstados.NewRow();
                row["estado"] = cbEstados.Text.Trim();
                dtEstados.Rows.Add(row);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same confirm-and-delete pattern for the states grid.
        /// </summary>
        private void gridEstados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    if (MessageBox.Show("Deseja excluir estado " + gridEstados.CurrentRow.Cells["colEstado"].Value?.ToString() + "?",
                        "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ((DataRowView)bsEstados.Current).Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Each block below can override the Enabled state set by an earlier one, so a control ends
        /// in whatever state the last block touching it leaves. Example in the Simples branch: 102
        /// leaves every ICMS field locked and zeroed. Example in the normal branch: 30 leaves
        /// txtICMS locked at 0,00, txtMVA and txtAliqInterna open, and txtRedBaseICMS locked at
        /// 0,00.
        /// </summary>
        private void cbSTICMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TipoRegime == 1)
            {
                // In the CSOSN list, only 900 keeps txtICMS editable.
                if (cbSTICMS.Text.Substring(0, 3) == "900")
                {
                    txtICMS.Enabled = true;
                    ckICMSIPIbASEicms.Enabled = true;
                    ckFreteICMS.Enabled = true;
                    ckSeguroICMS.Enabled = true;
                    ckOutrasICMS.Enabled = true;
                }
                else
                {
                    txtICMS.Enabled = false;
                    txtICMS.Text = "0,00";
                    ckICMSIPIbASEicms.Checked = false;
                    ckICMSIPIbASEicms.Enabled = false;
                    ckFreteICMS.Checked = false;
                    ckFreteICMS.Enabled = false;
                    ckSeguroICMS.Checked = false;
                    ckSeguroICMS.Enabled = false;
                    ckOutrasICMS.Checked = false;
                    ckOutrasICMS.Enabled = false;
                }

                // For 201, 202 and 203 this block re-enables the four base CheckBoxes that the
                // block above disabled, but txtICMS stays locked at 0,00. txtMVA becomes editable,
                // and both txtMVA and txtAliqInterna are reset to 0,00.
                var ListaCstIcmsSimples = new List<string>() { "201", "202", "203", "900" };
                if (ListaCstIcmsSimples.Contains(cbSTICMS.Text.Substring(0, 3)))
                {
                    txtMVA.Enabled = true;
                    txtMVA.Text = "0,00";
                    txtAliqInterna.Text = "0,00";

                    ckICMSIPIbASEicms.Enabled = true;
                    ckFreteICMS.Enabled = true;
                    ckSeguroICMS.Enabled = true;
                    ckOutrasICMS.Enabled = true;
                }
                else
                {
                    txtICMS.Enabled = false;
                    ckICMSIPIbASEicms.Checked = false;
                    ckICMSIPIbASEicms.Enabled = false;
                    ckFreteICMS.Checked = false;
                    ckFreteICMS.Enabled = false;
                    ckSeguroICMS.Checked = false;
                    ckSeguroICMS.Enabled = false;
                    ckOutrasICMS.Checked = false;
                    ckOutrasICMS.Enabled = false;
                    txtICMS.Text = "0,00";
                }

                ListaCstIcmsSimples.Clear();
                // Base reduction applies only to 201, 202 and 900. Because 203 is left out, it
                // ends with txtRedBaseICMS locked and zeroed.
                ListaCstIcmsSimples = new List<string>() { "201", "202", "900" };
                if (ListaCstIcmsSimples.Contains(cbSTICMS.Text.Substring(0, 3)))
                {
                    txtRedBaseICMS.Enabled = true;
                }
                else
                {
                    txtRedBaseICMS.Enabled = false;
                    txtRedBaseICMS.Text = "0,00";
                }

            }
            else
            {
                // In the normal regime these are the codes that charge ICMS on the operation
                // itself. The else branch also locks txtRedBaseICMS, but the last block decides
                // that field again.
                var ListaCstIcms = new List<string>() { "00", "10", "20", "51", "70", "90" };
                if (ListaCstIcms.Contains(cbSTICMS.Text.Substring(0, 2)))
                {
                    txtICMS.Enabled = true;
                    ckICMSIPIbASEicms.Enabled = true;
                    ckFreteICMS.Enabled = true;
                    ckSeguroICMS.Enabled = true;
                    ckOutrasICMS.Enabled = true;
                }
                else
                {
                    ckICMSIPIbASEicms.Checked = false;
                    ckICMSIPIbASEicms.Enabled = false;
                    ckFreteICMS.Checked = false;
                    ckFreteICMS.Enabled = false;
                    ckSeguroICMS.Checked = false;
                    ckSeguroICMS.Enabled = false;
                    ckOutrasICMS.Checked = false;
                    ckOutrasICMS.Enabled = false;
                    txtICMS.Enabled = false;
                    txtRedBaseICMS.Enabled = false;
                    txtICMS.Text = "0,00";
                }

                ListaCstIcms.Clear();
                // Codes 10, 30, 70 and 90 open txtMVA and txtAliqInterna; any other code locks and
                // zeroes both.
                ListaCstIcms = new List<string>() { "10", "30", "70", "90" };
                if (ListaCstIcms.Contains(cbSTICMS.Text.Substring(0, 2)))
                {
                    txtMVA.Enabled = true;
                    txtAliqInterna.Enabled = true;
                }
                else
                {
                    txtMVA.Enabled = false;
                    txtAliqInterna.Enabled = false;
                    txtMVA.Text = "0,00";
                    txtAliqInterna.Text = "0,00";
                }

                ListaCstIcms.Clear();
                // Example: 70 opens txtICMS, txtMVA, txtAliqInterna and txtRedBaseICMS, while 00
                // opens only txtICMS and its CheckBoxes.
                ListaCstIcms = new List<string>() { "20", "51", "70", "90" };
                if (ListaCstIcms.Contains(cbSTICMS.Text.Substring(0, 2)))
                {
                    txtRedBaseICMS.Enabled = true;
                }
                else
                {
                    txtRedBaseICMS.Enabled = false;
                    txtRedBaseICMS.Text = "0,00";
                }
            }
        }

        /// <summary>
        /// Works on whichever TextBox raised Validating. A blank box becomes 0,00, and a value
        /// above 100 is capped at 100,00. Text that is not a number makes Convert.ToDecimal throw
        /// here.
        /// </summary>
        private void txtIPI_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(((TextBox)sender).Text.Trim())) ((TextBox)sender).Text = "0,00";

            if (Convert.ToDecimal(((TextBox)sender).Text.Trim()) > 100)
            {
                ((TextBox)sender).Text = "100,00";
            }
        }

        /// <summary>
        /// IPI codes 00, 49, 50 and 99 keep txtIPI editable. Any other code zeroes it, which also
        /// removes the IPI share that btnCalcular adds to txtCustoProduto.
        /// </summary>
        private void cbCST_IPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ListaCstIpi = new List<string>() { "00", "49", "50", "99" };

            if (ListaCstIpi.Contains(cbCST_IPI.Text.Substring(0, 2)))
            {
                txtIPI.Enabled = true;
            }
            else
            {
                txtIPI.Enabled = false;
                txtIPI.Text = "0,00";
            }
        }

        /// <summary>
        /// Computes a divisor index for the product and another for freight, divides each cost by
        /// its index, and writes the rounded sum to txtPrecoFinal. Example: txtICMS 18, txtPis
        /// 1,65, txtCOFINS 7,6 and txtLucro 20 sum to 47,25, giving an index of 0,5275. A
        /// txtCustoProduto of 100 then gives 189,5735…, which becomes 189,57 at 2 places when there
        /// is no freight cost. If the percentages sum to 100, the index is 0 and the division
        /// throws; btnCalcular catches this and shows it.
        /// </summary>
        public void CalculaIndice()
        {
            decimal icms = 0, pis = 0, cofins = 0, irpj = 0, ContrSocial = 0, inss = 0, comissoes = 0,
                    financeiro = 0, custofixo = 0, lucro = 0, iss = 0, ipi = 0;
            icms = Convert.ToDecimal(RetiraNulo(txtICMS.Text.Trim()));
            pis = Convert.ToDecimal(RetiraNulo(txtPis.Text.Trim()));
            cofins = Convert.ToDecimal(RetiraNulo(txtCOFINS.Text.Trim()));
            irpj = Convert.ToDecimal(RetiraNulo(txtIRPJ.Text.Trim()));
            ContrSocial = Convert.ToDecimal(RetiraNulo(txtContrSocial.Text.Trim()));
            inss = Convert.ToDecimal(RetiraNulo(txtINSS.Text.Trim()));
            comissoes = Convert.ToDecimal(RetiraNulo(txtComissoes.Text.Trim()));
            financeiro = Convert.ToDecimal(RetiraNulo(txtFinanceiro.Text.Trim()));
            custofixo = Convert.ToDecimal(RetiraNulo(txtCustoFixo.Text.Trim()));
            lucro = Convert.ToDecimal(RetiraNulo(txtLucro.Text.Trim()));
            iss = Convert.ToDecimal(RetiraNulo(txtISS.Text.Trim()));
            ipi = Convert.ToDecimal(RetiraNulo(txtIPI.Text.Trim()));

            // Blank fields count as zero through RetiraNulo, so an all-blank group gives an index
            // of 1.
            decimal indice = 1 - (icms + pis + cofins + irpj + ContrSocial + inss + comissoes + financeiro + custofixo + lucro + iss) / 100;
            txtIndice.Text = indice.ToString("n4");

            // The divisor is parsed back from txtIndice. It is therefore the index rounded to four
            // places by the n4 format, not the exact value.
            decimal precoNormal = (Convert.ToDecimal(RetiraNulo(txtCustoProduto.Text.ToString()))) / (Convert.ToDecimal(RetiraNulo(txtIndice.Text.Trim())));

            icms = Convert.ToDecimal(RetiraNulo(txtICMSFrete.Text.Trim()));
            pis = Convert.ToDecimal(RetiraNulo(txtPISFrete.Text.Trim()));
            cofins = Convert.ToDecimal(RetiraNulo(txtCofinsFrete.Text.Trim()));
            irpj = Convert.ToDecimal(RetiraNulo(txtIRPJFrete.Text.Trim()));
            ContrSocial = Convert.ToDecimal(RetiraNulo(txtContrSocialFrete.Text.Trim()));
            inss = Convert.ToDecimal(RetiraNulo(txtINSSFrete.Text.Trim()));
            comissoes = Convert.ToDecimal(RetiraNulo(txtComissoesFrete.Text.Trim()));
            financeiro = Convert.ToDecimal(RetiraNulo(txtFinanceiroFrete.Text.Trim()));
            custofixo = Convert.ToDecimal(RetiraNulo(txtCustoFixoFrete.Text.Trim()));
            lucro = Convert.ToDecimal(RetiraNulo(txtLucroFrete.Text.Trim()));
            iss = Convert.ToDecimal(RetiraNulo(txtISSFrete.Text.Trim()));
            ipi = Convert.ToDecimal(RetiraNulo(txtIPIFrete.Text.Trim()));

            indice = 1 - (icms + pis + cofins + irpj + ContrSocial + inss + comissoes + financeiro + custofixo + lucro + iss) / 100;
            txtIndiceFrete.Text = indice.ToString("n4");

            // Freight uses its own index. With txtCustoFrete blank, the cost is 0 and the freight
            // price adds nothing.
            var precoFrete = (Convert.ToDecimal(RetiraNulo(txtCustoFrete.Text.ToString()))) / (Convert.ToDecimal(RetiraNulo(txtIndiceFrete.Text.Trim())));

            // For example, with casas_decimais_unitario 3 the sum is rounded to three places and
            // shown with "n3".
            txtPrecoFinal.Text = Math.Round((precoNormal + precoFrete), casas_decimais_unitario).ToString("n" + casas_decimais_unitario.ToString());
        }

        /// <summary>
        /// rbModelo1 selects the divisor model; otherwise the markup model runs. Both models write
        /// the result to txtPrecoFinal2.
        /// </summary>
        public void CalculaMarkup()
        {
            if (rbModelo1.Checked == true)
            {
                decimal percSN = 0, percComInt = 0, percDA = 0, percDespFin = 0, percFrete = 0, percMargem = 0,
                    percIndice = 0, preco = 0, indice = 0;

                percSN = Convert.ToDecimal(RetiraNulo(txtPercSN.Text.Trim()));
                percComInt = Convert.ToDecimal(RetiraNulo(txtPercComInt.Text.Trim()));
                percDA = Convert.ToDecimal(RetiraNulo(txtPercDA.Text.Trim()));
                percDespFin = Convert.ToDecimal(RetiraNulo(txtPercDespFin.Text.Trim()));
                percFrete = Convert.ToDecimal(RetiraNulo(txtPercFrete.Text.Trim()));
                percMargem = Convert.ToDecimal(RetiraNulo(txtPercMargem.Text.Trim()));
                percIndice = Convert.ToDecimal(RetiraNulo(txtIndiceMarkup1.Text.Trim()));

                // Model 1 divides the cost by (100 − sum of the percentages) / 100, rounded to
                // four places. For example, percentages summing to 30 give 0,7000.
                preco = percSN + percComInt + percDA + percDespFin + percFrete + percMargem;
                indice = Math.Round(((100 - preco) / 100), 4);
                txtIndiceMarkup2.Text = indice.ToString("n4");

                var custoOriginal = Math.Round(Convert.ToDecimal(txtCustoOriginal2.Text) * percIndice, 2);
                var valorSN = Math.Round(custoOriginal * (percSN / 100), 2);
                var valorComInt = Math.Round(custoOriginal * (percComInt / 100), 2);
                var valorDA = Math.Round(custoOriginal * (percDA / 100), 2);
                var valorDespFin = Math.Round(custoOriginal * (percDespFin / 100), 2);
                var valorFrete = Math.Round(custoOriginal * (percFrete / 100), 2);
                var valorMargem = Math.Round(custoOriginal * (percMargem / 100), 2);
                var PrecoFinal = custoOriginal - valorSN - valorComInt - valorDA - valorDespFin - valorFrete - valorMargem;

                // Continuing the example, a txtCustoOriginal2 of 70 gives 100,00. This text is not
                // passed through RetiraNulo, so a blank cost makes Convert.ToDecimal throw. A sum
                // of 100 makes the index 0 and the division throw.
                preco = Convert.ToDecimal(txtCustoOriginal2.Text.Trim()) / indice;
                txtPrecoFinal2.Text = preco.ToString("n2");
            }
            else
            {
                // Model 2 adds the tax and charge amounts to the cost, then applies the markup
                // percentage. Example: cost 100 plus IPI 10 and freight 5 gives 115,00, and a
                // markup of 30 gives 149,50.
                decimal valIPI, valSubst, valPis, valCofins, valFrete, valSeguro, valOutros, valMarkup;
                valIPI = Convert.ToDecimal(RetiraNulo(txtVIPIMod2.Text.Trim()));
                valSubst = Convert.ToDecimal(RetiraNulo(txtValSubstMod2.Text.Trim()));
                valPis = Convert.ToDecimal(RetiraNulo(txtValPisMod2.Text.Trim()));
                valCofins = Convert.ToDecimal(RetiraNulo(txtValCofinsMod2.Text.Trim()));
                valFrete = Convert.ToDecimal(RetiraNulo(txtValFreteMod2.Text.Trim()));
                valSeguro = Convert.ToDecimal(RetiraNulo(txtValSeguroMod2.Text.Trim()));
                valOutros = Convert.ToDecimal(RetiraNulo(txtValOutrasMod2.Text.Trim()));
                valMarkup = Convert.ToDecimal(RetiraNulo(txtMarkupMod2.Text.Trim()));

                decimal custoproduto = Convert.ToDecimal(txtCustoOriginal2.Text.Trim()) + valIPI + valSubst + valPis + valCofins + valFrete + valSeguro + valOutros;
                decimal total = Math.Round(custoproduto + ((custoproduto * (valMarkup / 100))), 2);

                // The composed cost goes to txtCustoProduto, where btnCalcular2 can pass it on to
                // Ge_31_00.
                txtCustoProduto.Text = custoproduto.ToString("n2");

                txtPrecoFinal2.Text = total.ToString("n2");
            }
        }

        /// <summary>
        /// Whitespace-only fields become empty after the callers trim them, so they count as zero.
        /// Convert.ToDecimal accepts the trailing space in "0,00 " because its default number style
        /// allows trailing white space.
        /// </summary>
        public string RetiraNulo(string valor)
        {
            return string.IsNullOrEmpty(valor) ? "0,00 " : valor;
        }

        /// <summary>
        /// Recomputes with the index model and sends txtPrecoFinal back to the form named in
        /// Formulario.
        /// </summary>
        private void btnCalcular_Click(object sender, EventArgs e)
        {
            try
            {
                // When groupBoxCustom1 is disabled nothing is recomputed, and the current
                // txtPrecoFinal is written back as it is.
                if (groupBoxCustom1.Enabled)
                {
                    if (string.IsNullOrEmpty(txtNumeroRegra.Text.Trim())) throw new Exception("Digite o número da regra!");

                    // Builds a filter such as "numero = 12". Text that is not a valid expression
                    // makes Select throw, and the outer catch shows the message.
                    DataRow[] dr = dtTabela.Select("numero = " + txtNumeroRegra.Text.Trim());
                    if (dr.Length == 0) throw new Exception("Número de regra não encontrado!");
                    // While the number box still has focus, the typed number may not have been
                    // loaded by Enter yet, so the rule is loaded now. This replaces the tax fields
                    // with the stored rule's values.
                    if (txtNumeroRegra.Focused)
                    {
                        txtNumeroRegra_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                    }

                    if (string.IsNullOrEmpty(txtCustoOriginal.Text.Trim())) txtCustoOriginal.Text = "0,00";

                    // Cost plus IPI: 100 with an IPI of 10 gives 110,00 at 2 places. CalculaIndice
                    // then divides this value.
                    txtCustoProduto.Text = Math.Round((Convert.ToDecimal(txtCustoOriginal.Text) +
                        (Convert.ToDecimal(txtCustoOriginal.Text) * (Convert.ToDecimal(txtIPI.Text) / 100))), casas_decimais_unitario).ToString("n" + casas_decimais_unitario.ToString());


                    CalculaIndice();
                }

                try
                {
                    // Each destination has its own try, so any exception while writing back is
                    // swallowed. The form then stays open because Close is skipped.
                    if (Formulario == "Ge_23_24")
                    {
                        financeiro.Ge_23_24.ge_23_24.txtUnitario.Text = txtPrecoFinal.Text;
                        if (fechar_tela) this.Close();
                    }
                }
                catch { }

                try
                {
                    if (Formulario == "Ge_23_23")
                    {
                        // Dots are removed, so a grouped value such as 1.234,56 reaches the grid
                        // as 1234,56.
                        financeiro.Ge_23_23.ge_23_00.grid1.CurrentRow.Cells["unitario"].Value = txtPrecoFinal.Text.Replace(".", "");
                        if (fechar_tela) this.Close();
                    }
                }
                catch { }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same validation and rule reload as btnCalcular, but computes with
        /// CalculaMarkup and sends txtPrecoFinal2 back.
        /// </summary>
        private void btnCalcular2_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtNumeroRegra.Text.Trim())) throw new Exception("Digite o número da regra!");

                DataRow[] dr = dtTabela.Select("numero = " + txtNumeroRegra.Text.Trim());
                if (dr.Length == 0) throw new Exception("Número de regra não encontrado!");
                if (txtNumeroRegra.Focused)
                {
                    txtNumeroRegra_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                }

                if (string.IsNullOrEmpty(txtCustoOriginal.Text.Trim())) txtCustoOriginal.Text = "0,00";

                CalculaMarkup();

                try
                {
                    if (Formulario == "Ge_23_24")
                    {
                        financeiro.Ge_23_24.ge_23_24.txtUnitario.Text = txtPrecoFinal2.Text;
                        if (fechar_tela) this.Close();
                    }
                }
                catch { }

                try
                {
                    if (Formulario == "Ge_23_23")
                    {
                        financeiro.Ge_23_23.ge_23_00.grid1.CurrentRow.Cells["unitario"].Value = txtPrecoFinal2.Text.Replace(".", "");
                        if (fechar_tela) this.Close();
                    }
                }
                catch { }

                try
                {
                    // Ge_31_00 receives the price. With model 2 it also receives the markup
                    // percentage and the composed cost.
                    if (Formulario == "Ge_31_00")
                    {
                        padrao.Ge_31_00.PRODUTOS.txtValor.Text = txtPrecoFinal2.Text.Replace(".", "");

                        if (rbModelo2.Checked == true)
                        {
                            padrao.Ge_31_00.PRODUTOS.txtMarckup.Text = txtMarkupMod2.Text;
                            padrao.Ge_31_00.PRODUTOS.txtCusto.Text = txtCustoProduto.Text;
                        }

                        if (fechar_tela) this.Close();
                    }
                }
                catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// txtNumeroRegra must already hold the number for the new rule. The input box asks for the
        /// rule to copy, and its text comes back in input.FileName.
        /// </summary>
        private void btnClona_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtNumeroRegra.Text.Trim())) throw new Exception("Escolha um número para a nova regra!");

                InputBox input = new InputBox("Clonar Regra", "Digite o número da regra que gostaria de clonar", "");

                if (input.dialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(input.FileName))
                    {
                        if (!utilitarios.IsNumeric(input.FileName)) throw new Exception("O número da regra não possui caracteres, somente números!");
                        // Passing true makes CarregaRegraNumero insert the copy before showing it.
                        CarregaRegraNumero(Convert.ToInt32(input.FileName), true);
                    }
                    else throw new Exception("Digite o número da regra que gostaria de clonar!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On Enter, loads the typed rule into the form. The calculate buttons also call this
        /// directly, with a freshly built Enter argument.
        /// </summary>
        private void txtNumeroRegra_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (!utilitarios.IsNumeric(txtNumeroRegra.Text.Trim())) throw new Exception("Digite o número da regra!");
                    CarregaRegraNumero(Convert.ToInt32(txtNumeroRegra.Text.Trim()), false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mostra a regra numero. Ao clonar, a regra é gravada como cópia com o número que está em
        /// txtNumeroRegra, e a cópia é mostrada.
        /// </summary>
        public void CarregaRegraNumero(int numero, bool clonar)
        {
            // The source rule is looked up in the cached dtTabela. A missing number throws, and
            // each caller shows the message.
            DataRow[] dr = dtTabela.Select("numero = " + numero);
            if (dr.Length == 0) throw new Exception("Número de regra não encontrado!");

            if (clonar)
            {
                // The new number comes from txtNumeroRegra. A value that is not numeric makes
                // Convert.ToInt32 throw, and btnClona shows the error.
                int nova = Convert.ToInt32(txtNumeroRegra.Text.Trim());
                if (dtTabela.Select("numero = " + nova).Length != 0) throw new Exception("Regra " + nova + " já existente!");
                // The column list is every cached column except numero. The INSERT … SELECT copies
                // those columns from the source row in the database, so the copy keeps the company
                // and all stored values, and only numero changes.
                string colunas = string.Join(", ", dtTabela.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "numero").Select(c => c.ColumnName));
                Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("INSERT INTO regras (numero, " + colunas + ") SELECT @nova, " + colunas +
                    " FROM regras WHERE empresa_id = @empresa AND numero = @numero");
                cmd.Parameters.AddWithValue("nova", nova);
                cmd.Parameters.AddWithValue("empresa", Mestre.Properties.Settings.Default.SettingEmpresa);
                cmd.Parameters.AddWithValue("numero", numero);
                // After the insert the cache is reloaded and dr switches to the new row, so the
                // form shows the copy under its own number.
                ConsultaSQL.RetornaUpdate(new List<Npgsql.NpgsqlCommand> { cmd });
                CarregaRegras();
                dr = dtTabela.Select("numero = " + nova);
            }
            DataRow regra = dr[0];
            txtNumeroRegra.Text = regra["numero"].ToString();

            //as situações tributárias primeiro: ao mudar, travam e zeram os campos que não usam
            foreach (ComboBox cb in new ComboBox[] { cbSTICMS, cbCST_IPI, cbCST_PIS, cbCST_Cofins })
            {
                string codigo = regra[cb == cbSTICMS ? "cst_icms" : cb == cbCST_IPI ? "cst_ipi" : cb == cbCST_PIS ? "cst_pis" : "cst_cofins"].ToString().Trim();
                // The search text includes " -", so a code matches only its own item: "10" finds
                // "10 - ..." and not an item starting with "101". FindString returns the first
                // item with that prefix, or -1.
                int indice = cb.FindString(codigo + " -");
                // An empty or unknown code leaves the combo on its previous selection. Setting the
                // index it already has raises no SelectedIndexChanged, so the lock state from the
                // last change remains.
                if (codigo != "" && indice >= 0) cb.SelectedIndex = indice;
            }
            // Rates are set after the combos, so the stored values replace the zeros the handlers
            // wrote. A DBNull in any of these columns makes Convert throw.
            txtICMS.Text = Convert.ToDecimal(regra["icms"]).ToString("n2");
            txtRedBaseICMS.Text = Convert.ToDecimal(regra["redBaseICMS"]).ToString("n2");
            txtMVA.Text = Convert.ToDecimal(regra["MVA"]).ToString("n2");
            txtAliqInterna.Text = Convert.ToDecimal(regra["aliqInterna"]).ToString("n2");
            txtIPI.Text = Convert.ToDecimal(regra["ipi"]).ToString("n2");
            txtPis.Text = Convert.ToDecimal(regra["pis"]).ToString("n2");
            txtCOFINS.Text = Convert.ToDecimal(regra["cofins"]).ToString("n2");
            ckICMSIPIbASEicms.Checked = Convert.ToBoolean(regra["icms_base_ipi"]);
            ckFreteICMS.Checked = Convert.ToBoolean(regra["frete_icms"]);
            ckSeguroICMS.Checked = Convert.ToBoolean(regra["seguro_icms"]);
            ckOutrasICMS.Checked = Convert.ToBoolean(regra["outras_icms"]);
            ckFretePis.Checked = Convert.ToBoolean(regra["frete_pis"]);
            ckSeguroPis.Checked = Convert.ToBoolean(regra["seguro_pis"]);
            ckOutrasPis.Checked = Convert.ToBoolean(regra["outras_pis"]);
            ckFreteCofins.Checked = Convert.ToBoolean(regra["frete_cofins"]);
            ckSeguroCofins.Checked = Convert.ToBoolean(regra["seguro_cofins"]);
            ckOutraCofins.Checked = Convert.ToBoolean(regra["outras_cofins"]);

            //listas gravadas como "5102|6102"
            foreach (KeyValuePair<DataTable, string> lista in new Dictionary<DataTable, string> { { dtCFOPInclui, "CFOP_incluir" },
                { dtCFOPExclui, "CFOP_excluir" }, { dtNCMInclui, "NCM_incluir" }, { dtNCMExclui, "NCM_excluir" }, { dtEstados, "estados" } })
            {
                // Each list table is emptied first, so rows from the previously shown rule do not
                // remain.
                lista.Key.Rows.Clear();
                // Example: "5102|6102|" yields two rows, 5102 and 6102, because the empty piece is
                // dropped; an empty column value yields no rows. Each value goes into the table's
                // first column.
                foreach (string item in regra[lista.Value].ToString().Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                    lista.Key.Rows.Add(item.Trim());
                // Marks the loaded rows Unchanged. A later grid delete then marks them Deleted
                // instead of removing them, and only user additions count as Added.
                lista.Key.AcceptChanges();
            }
        }
    }
}
