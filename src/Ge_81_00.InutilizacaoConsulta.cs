/*
 * Handles the NF-e maintenance tabs of this form: voiding ranges of note numbers with SEFAZ,
 * looking up and querying a single note, clearing error notes, backing up and exporting XML files,
 * saving the XML version, and opening the CC-e window. Voiding is a three-step flow.
 * btn_justificar_Click validates the range and sets xSerieNota. txt_justificativa2_TextChanged
 * unlocks sending. btn_enviar_inutilizacao_Click builds the key with chave_inutilizacao and calls
 * nf_e. Several handlers share dts3.nota through notaBindingSource: they reload it, move its
 * position with Find, and read the current row. The consultation send depends on the lookup having
 * positioned that row first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Meus_Controles;
using Npgsql;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Xml;
using System.Diagnostics;
using MessagingToolkit.QRCode.Codec;
using System.Security.Cryptography.X509Certificates;
using Mestre.classes;
using System.Data.OleDb;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using System.Linq;


namespace nota
{
    public partial class Ge_81_00 : Form_pai2
    {
        /// <summary>
        /// First step of voiding. It validates the typed range against the database and only then
        /// enables the justification box. Both fields must hold integers, because Convert.ToInt32
        /// throws on any other text. Every rejection path disables both the send button and the
        /// justification box, so a stale earlier validation cannot be sent.
        /// </summary>
        private void btn_justificar_Click(object sender, EventArgs e)
        {
            if (txt_inutilizar_inicio.Text == string.Empty || txt_inutilizar_final.Text == string.Empty)
            {
                MessageBox.Show("Campos nota inicial e nota final não podem estar em branco !!!", "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btn_enviar_inutilizacao.Enabled = false;
                txt_justificativa2.Enabled = false;
            }
            else
            {
                // The range may be a single note. For example, start 15 and end 15 passes this
                // check and is handled as one number.
                if (Convert.ToInt32(txt_inutilizar_inicio.Text) > Convert.ToInt32(txt_inutilizar_final.Text))
                {
                    MessageBox.Show("Nota inicial não pode ser maior que nota final !!!", "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btn_enviar_inutilizacao.Enabled = false;
                    txt_justificativa2.Enabled = false;
                }
                else
                {
                    bool bo_nota_faltando = false;
                    var conexao = new Mestre.classes.comandos_sql();

                    // Reloads every note of this company with the model filter, ordered by number.
                    // The protocol loop and the series lookup further down read from this table.
                    dts3.nota.Clear();
                    dts3.nota.Merge(sql_.RetornaDataSet(" SELECT Cast(nota.hora_saida as interval) As hora_saida, nota.* " +
                                                        " ,diversos.nome " +
                                                        " FROM nota " +
                                                        " , diversos " +
                                                        " WHERE nota.cliente_id =diversos.record_id " +
                                                        " AND nota.empresa_id = " + Empresa +
                                                        " AND nota.modelo_nota = 9 ORDER BY nota.nota").Tables[0]);

                    bool bo_no_intervalo = false;

                    #region Valida se a nota está em uso
                    // Joins each note in the range to its cash movement, its order and, through
                    // the LEFT JOIN, its cash session. Notes with no cash movement produce no row,
                    // so they are never blocked by the checks below.
                    DataTable tabela_pedidos = conexao.RetornaDataSet("SELECT p.em_uso, n.nota, p.pedido, p.em_uso, c.status, c.abertura_dia " +
                                                                   "  FROM nota n, caixa_movimento cx " +
                                                                   "       LEFT JOIN caixa c on c.record_id = cx.caixa_id AND c.empresa_id = cx.empresa_id, " +
                                                                   "       pedido p " +
                                                                   "  WHERE n.nota = cx.nota AND n.empresa_id = cx.empresa_id " +
                                                                   "       AND p.pedido = cx.pedido AND p.empresa_id = cx.empresa_id " +
                                                                   "       AND p.uso = cx.uso " +
                                                                   "       AND n.empresa_id = " + Empresa + " and n.nota between " + txt_inutilizar_inicio.Text.Trim() + " and " + txt_inutilizar_final.Text.Trim()).Tables[0];

                    List<string> notas_uso = new List<string>();
                    List<string> notas_abertos = new List<string>();
                    for (int m = 0; m < tabela_pedidos.Rows.Count; m++)
                    {
                        // A row whose em_uso is true lists the order as in use. Voiding the whole
                        // range is then refused below.
                        if (Convert.ToBoolean(tabela_pedidos.Rows[m]["em_uso"].ToString()) == true)
                        {
                            notas_uso.Add("Pedido: " + tabela_pedidos.Rows[m]["pedido"].ToString() + " Nota: " + tabela_pedidos.Rows[m]["nota"].ToString());
                        }

                        // Status is read only when the cash session exists and has a non-empty
                        // value. A false status queues the message asking the user to reopen that
                        // day's session.
                        if (tabela_pedidos.Rows[m]["status"] != System.DBNull.Value)
                        {
                            if (!String.IsNullOrEmpty(tabela_pedidos.Rows[m]["status"].ToString()))
                            {
                                if (Convert.ToBoolean(tabela_pedidos.Rows[m]["status"]) == false)
                                {
                                    notas_abertos.Add("O caixa do Pedido: " + tabela_pedidos.Rows[m]["pedido"] + " Nota: " + tabela_pedidos.Rows[m]["nota"].ToString() + " do dia " + Convert.ToDateTime(tabela_pedidos.Rows[m]["abertura_dia"]).ToString("dd/MM/yyyy") + " está fechado! Reabra o caixa desse dia para poder inutilizar a nota!");
                                }
                            }
                        }
                    }

                    // The closed-session message returns early and disables the send button and
                    // justification box.
                    if (notas_abertos.Count > 0)
                    {
                        MessageBox.Show(string.Join("\r\n", notas_abertos), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btn_enviar_inutilizacao.Enabled = false;
                        txt_justificativa2.Enabled = false;
                        return;
                    }

                    // In-use orders only show the message and leave both controls in whatever
                    // state they had.
                    if (notas_uso.Count > 0)
                    {
                        MessageBox.Show("A(s) nota(s) abaixo não poderá(ão) ser inutilizada(s) pois o(s) pedido(s) relacionado(s) a ela(s) está(ão) em uso!\n\n" +
                                         string.Join("\n", notas_uso) + ".", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        #endregion

                        // Scans every number in the range and stops at the first one whose row
                        // already carries a SEFAZ protocol.
                        for (int bb = Convert.ToInt32(txt_inutilizar_inicio.Text); bb <= Convert.ToInt32(txt_inutilizar_final.Text); bb++)
                        {
                            DataRow[] linha_erro = dts3.nota.Select("nota = " + bb.ToString() + " AND protocolo_nfe <>''");
                            if (linha_erro.Length > 0)
                            {
                                MessageBox.Show("Não é possível inutilizar a nota " + bb.ToString() + " pois ela já foi enviada ou cancelada no SEFAZ!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                bo_no_intervalo = true;
                                break;
                            }
                        }

                        if (bo_no_intervalo == false)
                        {
                            // The series is taken from the starting note's row, so the first
                            // number must exist for this branch to set it.
                            notaBindingSource.Position = notaBindingSource.Find("nota", Convert.ToInt32(txt_inutilizar_inicio.Text));
                            if (notaBindingSource.Find("nota", Convert.ToInt32(txt_inutilizar_inicio.Text)) >= 0)
                            {
                                xSerieNota = ((DataRowView)notaBindingSource.Current)["serie"].ToString();

                                // Any gap in the range sets bo_nota_faltando, and the user must confirm
                                // voiding numbers that have no database row.
                                for (int p = Convert.ToInt32(txt_inutilizar_inicio.Text); p <= Convert.ToInt32(txt_inutilizar_final.Text); p++)
                                {
                                    notaBindingSource.Position = notaBindingSource.Find("nota", p);
                                    if (notaBindingSource.Find("nota", p) < 0)
                                    {
                                        bo_nota_faltando = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The starting number itself has no row, which counts as a gap.
                                bo_nota_faltando = true;
                            }

                            if (bo_nota_faltando == true)
                            {
                                if (MessageBox.Show("Há nota(s) que não existe(m) dentro do intervalo no banco de dados!!! Deseja continuar mesmo assim ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    txt_inutilizar_inicio.Focus();
                                    btn_enviar_inutilizacao.Enabled = false;
                                    txt_justificativa2.Enabled = false;

                                }
                                else
                                {
                                    // After the user accepts the gaps, the series falls back to
                                    // the first row with a non-empty serie, in note order. That
                                    // value replaces any series read from the starting note.
                                    for (int i = 0; i < dts3.nota.Rows.Count; i++)
                                    {
                                        if (dts3.nota.Rows[i]["serie"].ToString() != string.Empty)
                                        {
                                            xSerieNota = dts3.nota.Rows[i]["serie"].ToString();
                                            break;
                                        }
                                    }
                                    txt_justificativa2.Enabled = true;
                                    txt_justificativa2.Focus();
                                }

                            }
                            else
                            {
                                txt_justificativa2.Enabled = true;
                                txt_justificativa2.Focus();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the live character count. Sending is enabled only at 15 or more characters, so 14
        /// characters keeps the button off and 15 turns it on.
        /// </summary>
        private void txt_justificativa2_TextChanged(object sender, EventArgs e)
        {
            label_caracteres2.Text = txt_justificativa2.Text.Length.ToString();
            if (txt_justificativa2.Text.Length > 14) btn_enviar_inutilizacao.Enabled = true; else btn_enviar_inutilizacao.Enabled = false;
        }

        /// <summary>
        /// Second step of voiding. It relies on xSerieNota having been set by btn_justificar_Click
        /// for the same range.
        /// </summary>
        private void btn_enviar_inutilizacao_Click(object sender, EventArgs e)
        {
            #region Seleciona versão da NF-e
            // Copies the chosen XML version and SSL flag into nf_e before any call, so the request
            // uses the settings shown on screen.
            nf_e.cVersaoDados = cbVersaoXML.Text; nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
            #endregion

            //Verifica se realmente quer inutilizar as notas
            if (MessageBox.Show("Deseja realmente inutilizar as notas da sequência ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool b_nota = false;
                // Repeats the protocol check against dts3.nota as loaded by the last validation,
                // in case the range fields were edited after validating.
                for (int p = Convert.ToInt32(txt_inutilizar_inicio.Text); p <= Convert.ToInt32(txt_inutilizar_final.Text); p++)
                {
                    DataRow[] linha_erro = dts3.nota.Select("nota = " + p.ToString() + " AND protocolo_nfe <>''");

                    if (linha_erro.Length > 0)
                    {
                        MessageBox.Show("Não é possível inutilizar a nota " + p.ToString() + " pois ela já foi enviada ao SEFAZ!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        b_nota = true;
                        break;
                    }
                }

                if (b_nota == false)
                {
                    #region Trazendo o certificado para enviar na nota
                    // The certificate must be loaded before nf_e.inutilizacao signs and sends the
                    // request.
                    pega_certificado();
                    #endregion

                    //Enviando a inutilização
                    nf_e.inutilizacao(this.chave_inutilizacao().Trim(), xSerieNota.PadLeft(3, '0'), txt_inutilizar_inicio.Text.PadLeft(9, '0'), txt_inutilizar_final.Text.PadLeft(9, '0'), txt_justificativa2.Text);

                    //Mostrando o retorno no richtextbox
                    retorno_inutilizacao();
                }
            }
        }

        /// <summary>
        /// Builds the voiding identifier by concatenation: UF code, two-digit current year, CNPJ
        /// left-padded to 14, model "55", series padded to 3, then start and end padded to 9. For
        /// example, series "1", start "15" and end "20" contribute "001", "000000015" and
        /// "000000020". With a two-digit UF code the result has 41 characters.
        /// </summary>
        private string chave_inutilizacao()
        {
            string retorno = nf_e.vUF.ToString(); //PEGA O CÓDIGO UF
            retorno += DateTime.Now.ToString("yy"); // PEGA O ANO ATUAL
            retorno += Mestre.Properties.Settings.Default.SettingCnpj.Trim().PadLeft(14, '0'); //PEGA O CNPJ
            retorno += "55"; //MODELO 
            retorno += xSerieNota.PadLeft(3, '0');  //SERIE
            retorno += txt_inutilizar_inicio.Text.PadLeft(9, '0');  //NUMERO NOTA
            retorno += txt_inutilizar_final.Text.PadLeft(9, '0');  //NUMERO NOTA
            return retorno;
        }

        /// <summary>
        /// Looks up one note by number and fills the consultation panel. Its result leaves
        /// notaBindingSource on that note, which btn_enviar_consulta_Click and
        /// btn_gravar_n_protocolo_Click read afterwards.
        /// </summary>
        private void btn_localizar_consulta_Click(object sender, EventArgs e)
        {
            btnLocaArqXML.Visible = false;
            if (txt_localizar_nota_consulta.Text != string.Empty)
            {
                var conexao = new Mestre.classes.comandos_sql();

                // Clears the rows and then merges the single matching note. The merge adds any
                // columns the query returns that the typed table lacks.
                dts3.nota.Rows.Clear();
                dts3.nota.Merge(conexao.RetornaDataSet("SELECT Cast(n.hora_saida as interval) As hora_saida, n.* " +
                                                     ",d.nome " +
                                                     "FROM nota n " +
                                                     ", diversos d " +
                                                     "WHERE n.cliente_id =d.record_id " +
                                                     "AND n.empresa_id = " + Empresa + " AND n.uso = 6 AND n.modelo_nota = 9" +
                                                     " and n.nota = " + Convert.ToInt32(txt_localizar_nota_consulta.Text) + " ORDER BY n.nota").Tables[0], true, MissingSchemaAction.Add);

                // Fetches the stored XML for the same note from atividade_economica. It is checked
                // below for a protocol section.
                DataTable dt_xml = conexao.RetornaDataSet("SELECT nota, xml,situacao FROM atividade_economica WHERE empresa_id = " + Empresa + " and nota = " + Convert.ToInt32(txt_localizar_nota_consulta.Text.Trim()) + " AND uso = 6 AND modelo_nota = 9").Tables[0];

                notaBindingSource.Position = notaBindingSource.Find("nota", Convert.ToInt32(txt_localizar_nota_consulta.Text));
                if (notaBindingSource.Find("nota", Convert.ToInt32(txt_localizar_nota_consulta.Text)) >= 0)
                {
                    label_numero_nota_consulta.Text = ((DataRowView)notaBindingSource.Current)["nota"].ToString();
                    label_cliente_consulta.Text = ((DataRowView)notaBindingSource.Current)["nome"].ToString();
                    label_emissao_consulta.Text = Convert.ToDateTime(((DataRowView)notaBindingSource.Current)["data_emissao"]).ToShortDateString();
                    // The access key goes into an editable box, and btn_gravar_n_protocolo_Click
                    // saves that box's text with the protocol.
                    txt_chave_leitura.Text = ((DataRowView)notaBindingSource.Current)["nfe_chave_acesso"].ToString();

                    // In the 44-digit access key, the character at index 34 is the emission type.
                    // "2" is shown as contingency. A key shorter than 35 characters is shown as
                    // normal.
                    string cont = txt_chave_leitura.Text.Length > 34 ? txt_chave_leitura.Text.Substring(34, 1) : string.Empty;
                    if (cont == "2")
                    {
                        label_contingencia_consulta.Text = "CONTINGÊNCIA";
                        label_contingencia_consulta.ForeColor = Color.Orange;
                    }
                    else
                    {
                        label_contingencia_consulta.Text = "NORMAL";
                        label_contingencia_consulta.ForeColor = Color.Green;
                    }

                    btn_enviar_consulta.Enabled = true;

                    txt_gravar_n_protocolo.Text = "";
                    // Manual protocol entry is offered only while the note has no protocol.
                    // Otherwise the label saying it already has one is shown.
                    if (string.IsNullOrEmpty(((DataRowView)notaBindingSource.Current)["protocolo_nfe"].ToString()))
                    {
                        txt_gravar_n_protocolo.Enabled = true;
                        btn_gravar_n_protocolo.Enabled = true;
                        label_possui_n_protocolo.Visible = false;
                    }
                    else
                    {
                        txt_gravar_n_protocolo.Enabled = false;
                        btn_gravar_n_protocolo.Enabled = false;
                        label_possui_n_protocolo.Visible = true;
                    }

                    // Only the first XML row is inspected. The XML is loaded into a DataSet, which
                    // turns each repeating element into a table.
                    if (dt_xml.Rows.Count > 0)
                    {
                        DataSet dsxml = new DataSet();
                        XmlTextReader xmlLido = new XmlTextReader(new StringReader(dt_xml.Rows[0]["xml"].ToString()));
                        dsxml.ReadXml(xmlLido);
                        // A missing InfProt table (the name is matched case-sensitively) marks the
                        // XML as not protocolled and reveals the button for locating the XML file.
                        if (!dsxml.Tables.Contains("InfProt"))
                        {
                            lblSituacaoXML.Text = "XML não protocolado";
                            btnLocaArqXML.Visible = true;
                        }
                        else
                        {
                            lblSituacaoXML.Text = "O XML está OK!";
                            btnLocaArqXML.Visible = false;
                        }

                    }
                    else
                    {
                        lblSituacaoXML.Text = "XML não encontrado no banco de dados";
                        btnLocaArqXML.Visible = true;
                    }
                }
                else
                {
                    // On a miss the panel is cleared and sending the consultation and saving a
                    // protocol are both locked.
                    MessageBox.Show("Nota não localizada !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btn_enviar_consulta.Enabled = false;
                    limpa_campos_consulta();

                    txt_gravar_n_protocolo.Enabled = false;
                    btn_gravar_n_protocolo.Enabled = false;
                    label_possui_n_protocolo.Visible = false;
                }
            }
            else
            {
                MessageBox.Show("Favor coloque o número do nota que deseja consultar !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Blanks the four display labels of the consultation panel. The access key box and the XML
        /// status label are left unchanged.
        /// </summary>
        private void limpa_campos_consulta()
        {
            label_numero_nota_consulta.Text = "";
            label_cliente_consulta.Text = "";
            label_emissao_consulta.Text = "";
            label_contingencia_consulta.Text = "";
        }

        /// <summary>
        /// Opens whatever the label's Tag holds as a process start target. The Tag must be set,
        /// since ToString is called on it.
        /// </summary>
        private void label_endereco_sefaz_Click(object sender, EventArgs e)
        {
            Process s = new Process();
            s.StartInfo = new ProcessStartInfo(label_endereco_sefaz.Tag.ToString());
            s.Start();
        }

        /// <summary>
        /// Sends the consultation for the note currently selected in notaBindingSource. It uses
        /// that row's stored access key, not the text in the key box.
        /// </summary>
        private void btn_enviar_consulta_Click(object sender, EventArgs e)
        {

            #region Seleciona versão da NF-e
            nf_e.cVersaoDados = cbVersaoXML.Text; nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
            #endregion
            // The emission type follows the label set by the lookup. Only the exact text "NORMAL"
            // sends 1, and any other text, including the contingency text, sends 3.
            if (label_contingencia_consulta.Text == "NORMAL") nf_e.TpEmis = 1; else nf_e.TpEmis = 3;

            nf_e.Consulta(((DataRowView)notaBindingSource.Current)["nfe_chave_acesso"].ToString());

            //Mostrando o retorno na richtextbox
            retorno_consulta();

        }

        private void txt_localizar_nota_consulta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btn_localizar_consulta_Click(sender, e); //Se pressionar enter localiza a nota
        }

        /// <summary>
        /// Marks or unmarks the integra flag for every lot row.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Commits any pending grid edit first, so a cell being edited is not left inconsistent
            // with the values written below.
            grid_arqLote.EndEdit();
            foreach (DataRow r in Table_lote.Rows)
            {
                if (checkBox1.Checked)
                {
                    // When checked, only rows with no error and tipo_emissao 1 are marked, and all
                    // others are explicitly cleared. Both columns must hold non-null bool and int
                    // values for these casts.
                    if ((bool)r["erro"] == false && (int)r["tipo_emissao"] == 1)
                        r["integra"] = true;
                    else
                        r["integra"] = false;
                }
                else
                {
                    r["integra"] = false;
                }

                grid_arqLote.Refresh();
            }

        }

        /// <summary>
        /// Rebuilds the error-notes grid each time the tab is entered, so it reflects the current
        /// state.
        /// </summary>
        private void tabPage_diversos_Enter(object sender, EventArgs e)
        {
            monta_grid_nota_erros();
        }

        private void grid_notas_erros_KeyDown(object sender, KeyEventArgs e)
        {
            //Usa tecla Delete para deletar a nota
            if (e.KeyCode == Keys.Delete)
            {
                if (Table_nota_erros.Rows.Count > 0)
                {
                    if (MessageBox.Show("Deseja realmente deletar a nota selecionada ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        bool bo_nota_nota = false;
                        // The file path is built from cell 2 before the grid row is removed,
                        // because CurrentRow changes after removal. Cell 0 holds the note number
                        // used for the lookup below.
                        string path_nfe = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\erros\\notas\\" + grid_notas_erros.CurrentRow.Cells[2].Value.ToString();

                        //Limpa o campo de erro na tabela nota, se a nota existir
                        notaBindingSource.Position = notaBindingSource.Find("nota", Convert.ToInt32(grid_notas_erros.CurrentRow.Cells[0].Value));
                        // The error text is cleared only when the note exists in dts3.nota. The
                        // file is deleted either way.
                        if (notaBindingSource.Find("nota", Convert.ToInt32(grid_notas_erros.CurrentRow.Cells[0].Value)) >= 0)
                        {
                            bo_nota_nota = true;
                            ((DataRowView)notaBindingSource.Current)["motivo_erro_retorno_nfe"] = null;
                        }

                        grid_notas_erros.Rows.Remove(grid_notas_erros.Rows[grid_notas_erros.CurrentRow.Index]);

                        if (bo_nota_nota == true)
                        {
                            // Ends the edit so the cleared field is part of the row before
                            // UpdateNota builds its statements from the whole dts3.nota table.
                            notaBindingSource.EndEdit(); //FECHA EDIÇÃO
                            List<string> sql = new List<string>();
                            sql.AddRange(sql_padrao_.UpdateNota(dts3.nota));
                            sql_.RetornaUpdate(sql);

                        }
                        // The file is deleted only if it exists, so a missing file does not stop
                        // the removal.
                        System.IO.FileInfo fd = new System.IO.FileInfo(path_nfe);
                        if (fd.Exists) fd.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the link's LinkData as a process start target.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { System.Diagnostics.Process.Start(e.Link.LinkData.ToString()); }
        /// <summary>
        /// Copies the whole access key to the clipboard before opening the SEFAZ page, so the user
        /// can paste it there.
        /// </summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txt_chave_leitura.SelectAll();
            txt_chave_leitura.Copy();
            MessageBox.Show("PRESSIONE Ctrl + V ná página da SEFAZ para colar a chave de acesso !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void pictureBox_helpControles_Click(object sender, EventArgs e)
        {
            // Opens the help form modally, passing this form's name so it can show the matching
            // help.
            padrao.Ge_61_00 f = new padrao.Ge_61_00("Ge_81_00");
            f.ShowDialog();
            f.Close();
        }

        /// <summary>
        /// Copies the electronic-note folder tree (path_arq) into a new folder chosen by the user.
        /// Any exception is reported through relata_erros and shown.
        /// </summary>
        private void btn_backup_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Deseja realmente realizar o backup dos arquivos da nota eletrônica ??", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                try
                {
                    // The default name embeds the current date and time with "/" and ":" replaced
                    // by "-", since those characters are not allowed in file names.
                    saveFileDialog.FileName = "Backup_nfe" + DateTime.Now.ToString().Replace("/", "-").Replace(":", "-");
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The name picked in the save dialog is used as a directory, not as a
                        // file, and is created before copying.
                        System.IO.Directory.CreateDirectory(saveFileDialog.FileName);
                        var dir = new DirectoryInfo(path_arq);
                        DirectoryInfo di = new DirectoryInfo(saveFileDialog.FileName);

                        CopiaDiretorios(dir, di);
                        MessageBox.Show("Backup realizado com sucesso !!!", "SUCESSO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception erro)
                {
                    sql_padrao_.relata_erros(this.Name, erro.Message, "btn_backup_Click()", erro.StackTrace);
                    MessageBox.Show("Problemas ao realizar backup !!!\n" + erro.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Recursively copies dir_origem into dir_destino, overwriting files that already exist. It
        /// creates the destination first, so a fresh target works.
        /// </summary>
        public static void CopiaDiretorios(DirectoryInfo dir_origem, DirectoryInfo dir_destino)
        {

            if (!Directory.Exists(dir_destino.FullName))
            {
                Directory.CreateDirectory(dir_destino.FullName);
            }

            foreach (FileInfo fi in dir_origem.GetFiles())
            {
                fi.CopyTo(Path.Combine(dir_destino.ToString(), fi.Name), true);
            }

            foreach (DirectoryInfo di in dir_origem.GetDirectories())
            {
                // Subfolders named erros, envio, retorno, schemas, lotes or integradas are skipped
                // at every depth, because each recursive call applies the same filter. The single
                // & operators give the same result as && here.
                if (di.Name.ToString() != "erros" & di.Name.ToString() != "envio" & di.Name.ToString() != "retorno" & di.Name.ToString() != "schemas" & di.Name.ToString() != "lotes" & di.Name.ToString() != "integradas")
                {
                    DirectoryInfo diretorio_destino = dir_destino.CreateSubdirectory(di.Name);
                    CopiaDiretorios(di, diretorio_destino);
                }
            }

        }

        /// <summary>
        /// Saves a manually typed protocol together with the access key box for the note selected
        /// by the last lookup.
        /// </summary>
        private void btn_gravar_n_protocolo_Click(object sender, EventArgs e)
        {
            // Any text shorter than 15 characters is rejected, so a 14-character entry never
            // reaches the database.
            if (txt_gravar_n_protocolo.Text.Length < 15)
            {
                MessageBox.Show("Nº do protocolo não está completo !!!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else
            {
                if (MessageBox.Show("Deseja salvar o nº protocolo na nota selecionada ?", "ATENÇÃO !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {

                        // Single quotes in both typed values are doubled to keep the SQL literals
                        // intact. The note number comes from the current binding row.
                        sql_.RetornaUpdate("UPDATE nota SET protocolo_nfe = '" + txt_gravar_n_protocolo.Text.Trim().Replace("'", "''") + "',  nfe_chave_acesso = '" + txt_chave_leitura.Text.Trim().Replace("'", "''") + "' WHERE uso = 6 AND modelo_nota = 9 AND empresa_id = " + Empresa + " AND nota = " + Convert.ToInt32(((DataRowView)notaBindingSource.Current)["nota"].ToString()));
                        // After saving, the protocol box, its button and the key box are locked
                        // until the next lookup.
                        txt_gravar_n_protocolo.Enabled = false;
                        btn_gravar_n_protocolo.Enabled = false;
                        txt_chave_leitura.ReadOnly = true;
                    }
                    catch (Exception erro)
                    {
                        sql_padrao_.relata_erros(this.Name, erro.Message, "btn_gravar_n_protocolo_Click", erro.StackTrace);
                        MessageBox.Show("Problemas ao salvar nº do protocolo !!\n" + erro.Message, "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btn_exporta_contabilidade_Click(object sender, EventArgs e)
        {
            // Opens the accounting export form modally, passing this form's name.
            Df_02_00 frm = new Df_02_00("Ge_81_00");
            frm.ShowDialog();
        }

        /// <summary>
        /// Writes the stored XML of every note emitted in the chosen period to disk, grouped by
        /// month of emission. Files that already exist are never overwritten.
        /// </summary>
        private void btnBaixarNotas_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string pathNFEEnviadas = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_eletronica\\enviados\\" + Mestre.Properties.Settings.Default.SettingCnpj;
            string pathNFEEnviadasCCe = AppDomain.CurrentDomain.BaseDirectory.ToString() + "cce\\enviadas\\" + Mestre.Properties.Settings.Default.SettingCnpj;

            // Only situacao 8, 25 and 26 are fetched. The end bound is the final date plus one day
            // minus one second, so notes from any time on the last day are included.
            var table = sql_.RetornaDataSet("SELECT ae.nota, " +
                " ae.xml," +
                " n.data_emissao as emissao" +
                ", n.total as valor" +
                ", n.nfe_chave_acesso as chave" +
                ", d.nome as cliente" +
                ", n.protocolo_nfe as protocolo" +
                ", ae.situacao " +
                " FROM atividade_economica ae" +
                ", nota n" +
                ", diversos d " +
                " WHERE d.record_id = n.cliente_id AND n.nota = ae.nota AND n.empresa_id = ae.empresa_id" +
                " AND n.uso = 6 and n.modelo_nota = 9" +
                " AND ae.situacao IN(8,25,26)" +
                " AND n.empresa_id = " + Empresa +
                " AND n.data_emissao between '" + dataInicial.Value.Date + "' and '" + dataFinal.Value.Date.AddDays(1).AddSeconds(-1) + "'").Tables[0];

            if (table.Rows.Count == 0)
            {
                MessageBox.Show("Não existe XML dentro deste período!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // The file name defaults to "<key>-procNFe.xml". Situacao 26 switches it to
                    // "-canc.xml" and 25 to "-cce.xml".
                    string arquivo = table.Rows[i]["chave"].ToString() + "-procNFe.xml";
                    if (Convert.ToInt32(table.Rows[i]["situacao"]) == 26)
                    {
                        arquivo = table.Rows[i]["chave"].ToString() + "-canc.xml";
                    }

                    if (Convert.ToInt32(table.Rows[i]["situacao"]) == 25)
                    {
                        arquivo = table.Rows[i]["chave"].ToString() + "-cce.xml";
                    }

                    string pathDestino = "";
                    // Situacao 25 files go under the CC-e folder and all others under the NF-e
                    // folder. Each lands in a yyyyMM subfolder from the emission date, created
                    // when absent, so a note emitted in March goes to a folder ending in 03.
                    if (Convert.ToInt32(table.Rows[i]["situacao"]) == 25)
                    {
                        pathDestino = Path.Combine(pathNFEEnviadasCCe, Convert.ToDateTime(table.Rows[i]["emissao"]).ToString("yyyyMM"), arquivo);
                        if (!Directory.Exists(Path.Combine(pathNFEEnviadasCCe, Convert.ToDateTime(table.Rows[i]["emissao"]).ToString("yyyyMM"))))
                        {
                            Directory.CreateDirectory(Path.Combine(pathNFEEnviadasCCe, Convert.ToDateTime(table.Rows[i]["emissao"]).ToString("yyyyMM")));
                        }
                    }
                    else
                    {
                        pathDestino = Path.Combine(pathNFEEnviadas, Convert.ToDateTime(table.Rows[i]["emissao"]).ToString("yyyyMM"), arquivo);
                        if (!Directory.Exists(Path.Combine(pathNFEEnviadas, Convert.ToDateTime(table.Rows[i]["emissao"]).ToString("yyyyMM"))))
                        {
                            Directory.CreateDirectory(Path.Combine(pathNFEEnviadas, Convert.ToDateTime(table.Rows[i]["emissao"]).ToString("yyyyMM")));
                        }
                    }

                    // An existing file is left untouched, so repeating the download only adds
                    // missing files.
                    if (!File.Exists(pathDestino))
                    {
                        using (FileStream fs = File.Create(pathDestino))
                        {
                            // The XML text is written as UTF-8.
                            StreamWriter w = new StreamWriter(fs, Encoding.UTF8);
                            w.Write(table.Rows[i]["xml"].ToString());
                            w.Flush();
                            w.Close();
                            fs.Close();
                        }
                    }
                }
                // The message names only the NF-e folder, even when CC-e files were written
                // elsewhere.
                MessageBox.Show("XML baixados com sucesso em " + pathNFEEnviadas + ".", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The wait cursor set at the start is restored here on both the empty and the
            // non-empty path.
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Keeps nf_e in step with the combo on every index change, including changes made from
        /// code.
        /// </summary>
        private void cbVersaoXML_SelectedIndexChanged(object sender, EventArgs e)
        {
            nf_e.cVersaoDados = cbVersaoXML.Text; nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
        }

        /// <summary>
        /// Persists the choice only on a user's selection, since SelectionChangeCommitted is not
        /// raised by changes made from code.
        /// </summary>
        private void cbVersaoXML_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SalvarVersao();
        }

        public void SalvarVersao()
        {
            // Stores the version text and the SSL flag in one nota_calculos row. bool.ToString
            // yields "True" or "False", which PostgreSQL accepts as a boolean literal.
            long retorno = sql_.RetornaUpdate("UPDATE nota_calculos SET nome_calculo = '" + cbVersaoXML.Text.Trim().Replace("'", "''") + "', selecionado = " + ckUtilizarSSL.Checked.ToString() + " WHERE tipo_nota = 9 AND numero = '26' AND descricao = 'VERSAO XML' AND empresa_id = " + Empresa);
            // A return of 0 is treated as a failure to save.
            if (retorno == 0)
            {
                MessageBox.Show("Não foi possível salvar a versão! Tente novamente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //Carta de Correção eletrônica
        private void btnCCe_Click(object sender, EventArgs e)
        {
            // Only one CC-e window is kept. If none is open, the form is created by reflection
            // from nota.dll and kept in cc_01_00. Otherwise the existing one is brought forward.
            if (VerificaCCeAberto("Cc_01_00") == false)
            {
                var assembly = System.Reflection.Assembly.LoadFrom("nota.dll");
                cc_01_00 = (Cc_01_00)assembly.CreateInstance("nota.Cc_01_00");

                cc_01_00.Show();
            }
            else
            {
                cc_01_00.Activate();
                // Restores a minimized window and sets it topmost so it appears above this form.
                cc_01_00.WindowState = FormWindowState.Normal;
                cc_01_00.TopMost = true;
            }
        }

    }


}
