/*
 * Builds NF-e batches from the XML files in the nota_eletronica\envio folder, sends them, and
 * tracks their receipts and errors through the form's grids. consistencia checks each row of
 * Table_lote against the database note and records erro, tipo_emissao and versao; the grid paint
 * and click handlers use those values to color rows and to stop normal and contingency notes being
 * selected together. btn_enviarLote_Click joins the selected XMLs under a new lot number, calls
 * nf_e.Recepcao, and then numero_recibo_lote reads the reply. That reply sets the shared fields
 * xMotivo, xRecibo and sincrono, which decide whether the lot counts as failed, synchronous or to
 * be polled. monta_grid_recibo and monta_grid_nota_erros rebuild their grids from the file names
 * in the retorno and erros\notas folders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using dataset;
using Mestre.classes;
using padrao;
using financeiro;
using Meus_Controles;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using System.Threading;
using System.Diagnostics;

namespace nota

{
    public partial class Ge_81_00 : Form_pai2
    {
        #region "Diversos"
        /// <summary>
        /// Marks each Table_lote row whose note has a matching XML in the envio folder. erro is set
        /// when the XML disagrees with the database, tipo_emissao comes from tpEmis and versao from
        /// infNfe. Rows with no database note or no matching file are left unchanged.
        /// </summary>
        public void consistencia()
        {
            // Declared outside the loops, so it holds the last document read until the next XML
            // overwrites it.
            string cnpjCpfCliente = null;
            bool errotipo = false;
            List<int> nota = new List<int>();

            // Collects every note number in the lot grid so that one query can fetch them all.
            for (int i = 0; i < Table_lote.Rows.Count; i++)
            {
                nota.Add(Convert.ToInt32(Table_lote.Rows[i]["nota"]));
            }

            // Skips the query when the grid is empty, because an empty list would produce the
            // invalid SQL "in()".
            if (nota.Count > 0)
            {
                // Only notes with uso 6 are returned. The diversos join supplies the client's
                // registered CPF/CNPJ in cgc_cic, which is compared with the XML destination
                // below.
                DataTable dtNotas = sql_.RetornaDataSet(@"SELECT Cast(n.hora_saida as interval) As hora_saida, n.*, d.cgc_cic
            FROM nota n, diversos d
            WHERE n.empresa_id =" + Empresa.ToString() + @"
            AND n.uso = 6
            AND d.record_id = cliente_id
            AND nota in(" + string.Join(",", nota.ToArray()) + ")").Tables[0];

                for (int i = 0; i < Table_lote.Rows.Count; i++)
                {
                    // Finds the fetched database row for this grid row. drN[0] is used as the
                    // reference for the comparisons.
                    DataRow[] drN = dtNotas.Select("nota=" + Convert.ToInt32(Table_lote.Rows[i]["nota"]));

                    if (drN.Length > 0)
                    {
                        // The envio folder is listed again for every grid row, and every file in
                        // it is tested against this row's access key.
                        DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\envio");
                        FileInfo[] Files = di.GetFiles();
                        if (Files.Length > 0)
                        {
                            foreach (FileInfo fi in Files)
                            {
                                // Accepts only names of exactly 52 characters with "-nfe" right
                                // after the first 44 characters, which hold the access key.
                                if ((fi.Name.Length == 52) && (fi.Name.Substring(44, 4) == "-nfe"))
                                {
                                    // Matches the 44-character key in the file name against the
                                    // note's stored nfe_chave_acesso.
                                    if (fi.Name.Substring(0, 44) == drN[0]["nfe_chave_acesso"].ToString())
                                    {
                                        // Resets the flag for each matching file, so an earlier
                                        // file's result does not carry over.
                                        errotipo = false;
                                        DataSet dsNfe = new DataSet();
                                        // Loads the XML into a DataSet, so each element becomes a
                                        // table (ide, dest, ICMSTot and so on) and the first row
                                        // of each is read.
                                        dsNfe.ReadXml(di + @"\" + fi.Name);
                                        // The CPF/CNPJ check runs only for a Brazilian destination
                                        // in tpAmb 1. The single & evaluates both sides, so a
                                        // missing ide table still throws.
                                        if (dsNfe.Tables["enderDest"].Rows[0]["xPais"].ToString().Trim() == "BRASIL" & Convert.ToInt16(dsNfe.Tables["ide"].Rows[0]["tpAmb"]) == 1)
                                        {
                                            try
                                            {
                                                // A dest table without a CPF column makes the
                                                // indexer throw, and the catch then reads CNPJ
                                                // instead.
                                                cnpjCpfCliente = dsNfe.Tables["dest"].Rows[0]["CPF"].ToString();
                                            }
                                            catch
                                            {
                                                cnpjCpfCliente = dsNfe.Tables["dest"].Rows[0]["CNPJ"].ToString();
                                            }
                                            if (cnpjCpfCliente.Trim() != drN[0]["cgc_cic"].ToString().Trim()) errotipo = true;
                                        }
                                        if (Convert.ToDouble(dsNfe.Tables["ICMSTot"].Rows[0]["vNF"].ToString().Replace(".", ",")) > Convert.ToDouble(drN[0]["total"]) || Convert.ToDouble(dsNfe.Tables["ICMSTot"].Rows[0]["vNF"].ToString().Replace(".", ",")) < Convert.ToDouble(drN[0]["total"])) errotipo = true;
                                        // tpEmis is stored as read from the XML. The paint and
                                        // click handlers later read this column as an integer
                                        // emission type.
                                        Table_lote.Rows[i]["tipo_emissao"] = dsNfe.Tables["ide"].Rows[0]["tpEmis"].ToString();
                                        Table_lote.Rows[i]["erro"] = errotipo;
                                        Table_lote.Rows[i]["versao"] = dsNfe.Tables["infNfe"].Rows[0]["versao"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colors a lot-grid row before it is drawn. Red with white text means cell 3 holds true
        /// (XML differs from the database). Otherwise the color follows tipo_emissao.
        /// </summary>
        private void grid_arqLote_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if ((bool)grid_arqLote.Rows[e.RowIndex].Cells[3].Value == true)
            {
                grid_arqLote.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red;
                grid_arqLote.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
            }
            else
            {
                // Type 1 keeps the default style, 3 is orange, and 6 or 7 is green. Any other
                // value leaves the style as it is.
                switch ((int)grid_arqLote.Rows[e.RowIndex].Cells["tipo_emissao"].Value)
                {
                    case 1:
                        {
                            break;
                        }
                    case 3:
                        {
                            grid_arqLote.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Orange;
                            grid_arqLote.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                            break;
                        }
                    case 6:
                    case 7:
                        {
                            grid_arqLote.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Green;
                            grid_arqLote.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Handles clicks on the checkbox in column 2, which is written to Table_lote's integra
        /// column. Error rows cannot be selected. Selecting a contingency note clears every
        /// selected normal note, and selecting a normal note clears every contingency note, so a
        /// lot holds one kind.
        /// </summary>
        private void grid_arqLote_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // Reads the error flag from the grid row but writes Table_lote by the same index,
                // so grid and table row order must match.
                if ((bool)grid_arqLote.Rows[e.RowIndex].Cells[3].Value == true)
                {
                    Table_lote.Rows[e.RowIndex]["integra"] = false;
                    MessageBox.Show("Arquivo XML diverge com os dados do banco de dados !!! Estorne o pedido e faça a nota novamente !!!", "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (Convert.ToInt32(grid_arqLote.Rows[e.RowIndex].Cells["tipo_emissao"].Value) != 1)
                    {

                        for (int i = 0; i < Table_lote.Rows.Count; i++)
                        {
                            if (Convert.ToInt32(Table_lote.Rows[i]["tipo_emissao"]) == 1)
                                Table_lote.Rows[i]["integra"] = false;
                        }
                        // Repaints so the cleared checkboxes show at once.
                        grid_arqLote.Refresh();
                    }
                    else
                    {
                        for (int i = 0; i < Table_lote.Rows.Count; i++)
                        {
                            if (Convert.ToInt32(Table_lote.Rows[i]["tipo_emissao"]) > 1)
                                Table_lote.Rows[i]["integra"] = false;
                        }
                    }
                }
                // Commits the pending checkbox edit so the clicked value reaches Table_lote.
                grid_arqLote.EndEdit();
            }
        }

        /// <summary>
        /// Lists the lots waiting in the retorno folder with their receipts. For each file it sets
        /// numero_lote and calls numero_recibo_lote, which also overwrites xMotivo, xRecibo and
        /// sincrono as a side effect.
        /// </summary>
        public void monta_grid_recibo()
        {
            Table_recibo.Clear();
            try
            {
                DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\retorno");
                FileInfo[] Files = di.GetFiles();
                if (Files.Length > 0)
                {
                    foreach (FileInfo fi in Files)
                    {
                        // Only names of 23 characters ending in "-rec.xml" count. For example,
                        // "000000000000123-rec.xml" gives lot "000000000000123" and numero_lote
                        // 123.
                        if (fi.Name.Length == 23)
                        {
                            if (fi.Name.Substring(15, 8) == "-rec.xml")
                            {
                                DataRow dr = Table_recibo.NewRow();
                                dr["lote"] = fi.Name.Substring(0, 15).PadLeft(15, '0');
                                // Convert.ToInt32 throws OverflowException for a 15-digit prefix
                                // above int.MaxValue. The catch below then ends the scan with the
                                // rows added so far.
                                numero_lote = Convert.ToInt32(fi.Name.Substring(0, 15).PadLeft(15, '0'));
                                numero_recibo_lote();
                                // If the reply had neither infRec nor a protocol, xRecibo still
                                // holds the previous file's value.
                                dr["recibo"] = xRecibo;
                                Table_recibo.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            catch (System.Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "monta_grid_recibo()", erro.StackTrace);
                MessageBox.Show(erro.Message);
            }
            // Runs even after a failed scan, so the grid is still bound and shows whatever rows
            // were added.
            try
            {
                grid_recibo.DataSource = Table_recibo;
                lote.DataPropertyName = Table_recibo.Columns[0].ColumnName;
                recibo.DataPropertyName = Table_recibo.Columns[1].ColumnName;
                grid_recibo.Tamanho();
            }
            catch (System.Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "monta_grid_recibo()2", erro.StackTrace);
                MessageBox.Show(erro.Message);
            }
        }

        /// <summary>
        /// Lists the rejected note files with their stored reasons. It first reloads dts3.nota with
        /// every uso 6 note whose motivo_erro_retorno_nfe is not empty, then looks up each file's
        /// note through notaBindingSource to fill the motivo column.
        /// </summary>
        public void monta_grid_nota_erros()
        {
            comandos_sql comandos_ = new comandos_sql();
            dts3.nota.Rows.Clear();
            dts3.nota.Merge(comandos_.RetornaDataSet(@"SELECT  Cast(n.hora_saida as interval) As hora_saida, n.* FROM nota n WHERE n.empresa_id = " + Empresa.ToString() + @" AND n.uso = 6 and n.motivo_erro_retorno_nfe <> ''").Tables[0], true, MissingSchemaAction.Add);
            Table_nota_erros.Clear();
            try
            {
                DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\erros\notas");
                FileInfo[] Files = di.GetFiles();
                if (Files.Length > 0)
                {
                    foreach (FileInfo fi in Files)
                    {
                        // Only 52-character names are accepted, with the 44-character access key
                        // at the start.
                        if (fi.Name.Length == 52)
                        {
                            DataRow dr = Table_nota_erros.NewRow();
                            // In the NF-e access key, the nine characters from index 25 follow the
                            // state, year-month, CNPJ, model and series, and hold the note number.
                            dr["nota"] = fi.Name.Substring(25, 9).PadLeft(9, '0');
                            dr["nome_arq"] = fi.Name;
                            // Find returns -1 when the note is not in the reloaded list. The check
                            // on the next line then leaves motivo empty instead of reading
                            // Current.
                            notaBindingSource.Position = notaBindingSource.Find("nota", Convert.ToInt32(dr["nota"]));
                            if (notaBindingSource.Find("nota", Convert.ToInt32(dr["nota"])) >= 0) dr["motivo"] = ((DataRowView)notaBindingSource.Current)["motivo_erro_retorno_nfe"];
                            Table_nota_erros.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (System.Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "monta_grid_nota_erros()", erro.StackTrace);
                MessageBox.Show(erro.Message);
            }
            // Binds even after a failed scan so the grid shows the rows collected before the
            // error.
            try
            {
                grid_notas_erros.DataSource = Table_nota_erros;
                grid_nota_erro.DataPropertyName = Table_nota_erros.Columns[0].ColumnName;
                grid_motivo_erro.DataPropertyName = Table_nota_erros.Columns[1].ColumnName;
                grid_arq_erro.DataPropertyName = Table_nota_erros.Columns[2].ColumnName;
                grid_notas_erros.Tamanho();
            }
            catch (System.Exception erro)
            {
                sql_padrao_.relata_erros(this.Name, erro.Message, "monta_grid_nota_erros()2", erro.StackTrace);
                MessageBox.Show(erro.Message);
            }
        }

        #endregion

        #region "Botoes"

        /// <summary>
        /// Loads the signing certificate from the current user's personal store, matching the exact
        /// subject name in certificado_. The false argument also accepts certificates that fail
        /// validation. With no match, nf_e.oCertificado keeps its previous value; with several, the
        /// first is used.
        /// </summary>
        private void pega_certificado()
        {
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection collection = store.Certificates;
            X509Certificate2Collection collection1 = collection.Find(X509FindType.FindBySubjectDistinguishedName, certificado_, false);
            if (collection1.Count == 0)
            {
                return;
            }
            nf_e.oCertificado = collection1[0];
        }

        /// <summary>
        /// Sends the selected notes as one lot. It checks the count (at most 10), takes the next
        /// lot number from empresa_parametro item 46, concatenates the selected XMLs and calls
        /// nf_e.Recepcao. numero_recibo_lote then reads the reply. On rejection the files are moved
        /// and the form closes; on success the receipt or protocol and the lot are saved to each
        /// note.
        /// </summary>
        private void btn_enviarLote_Click(object sender, EventArgs e)
        {
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;

            DataRow[] linhas_mistas = Table_lote.Select("tipo_emissao = 3 and tipo_emissao = 1 AND integra = true");
            if (linhas_mistas.Length > 0)
            {
                MessageBox.Show("Não é possível enviar nota em ambiente normal e em contingência no mesmo lote! Selecione separadamente!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Moving the current cell ends any cell edit in progress, so the last checkbox click
            // is in Table_lote before it is counted.
            grid_arqLote.CurrentCell = grid_arqLote.Rows[grid_arqLote.Rows.Count - 1].Cells[0];
            int quantidadeDeNotas = 0;
            // numero_recibo_lote sets xMotivo only on rejection, so it must start empty for the
            // failure test after sending to mean anything.
            xMotivo = string.Empty;

            #region Confere quantidades de notas

            bool ha_nota_marcada = false;

            foreach (DataRow dr in Table_lote.Rows)
            {
                if ((bool)dr["integra"] == true)
                {
                    ha_nota_marcada = true;
                    quantidadeDeNotas++;
                }
            }
            #endregion

            // The limit is checked before any query or lot number is consumed.
            if (quantidadeDeNotas > 10)
            {
                MessageBox.Show("Só é possível inserir no máximo 10 notas por lote, favor verificar !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (ha_nota_marcada == true)
            {

                // These note numbers drive the reload of dts3.nota and decide between synchronous
                // and asynchronous sending by their count.
                List<int> nota = new List<int>();
                for (int i = 0; i < Table_lote.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(Table_lote.Rows[i]["integra"]))
                    {
                        nota.Add(Convert.ToInt32(Table_lote.Rows[i]["nota"]));
                    }
                }


                comandos_sql sql_notas = new comandos_sql();
                dts3.nota.Rows.Clear();
                // Keeps only the selected notes with modelo_nota 9 and uso 6 in dts3.nota, where
                // notaBindingSource later finds them to store the receipt.
                dts3.nota.Merge(sql_notas.RetornaDataSet(@"SELECT Cast(hora_saida as interval) As hora_saida, * FROM nota WHERE empresa_id = " + Empresa.ToString() + @" AND uso = 6 AND modelo_nota = 9 and nota in(" + string.Join(",", nota.ToArray()) + ")").Tables[0], true, MissingSchemaAction.Add);
                listBox_lote_info.Items.Clear();
                numero_lote = 0;
                dts3.empresa_parametro.Clear();
                dts3.empresa_parametro.Merge(sql_.RetornaDataSet(@"SELECT *  FROM  empresa_parametro WHERE empresa_id=" + Empresa.ToString() + @"  AND  item=46").Tables[0]);
                // The counter is raised only in dts3; for example, campo_valor 41 gives lot 42.
                // atualiza_banco_dados is called only on the success path.
                dts3.empresa_parametro.Rows[0]["campo_valor"] = Convert.ToInt32(dts3.empresa_parametro.Rows[0]["campo_valor"]) + 1;
                numero_lote = Convert.ToInt32(dts3.empresa_parametro.Rows[0]["campo_valor"]);
                // Starts as null; string += treats null as empty, so the first file's text becomes
                // the whole value.
                string zipado = null;
                try
                {

                    foreach (DataRow dr1 in Table_lote.Rows)
                    {
                        if ((bool)dr1["integra"] == true)
                        {
                            // Set per selected row, so the last row's type is the one in effect.
                            // The click handler keeps the selected rows of one kind.
                            nf_e.TpEmis = Convert.ToInt32(dr1["tipo_emissao"]);
                            zipado += nf_e.XmlToString(path_arq + @"\envio\" + dr1["nome_arq"].ToString());
                        }
                    }

                    // Removes every exact utf-8 XML declaration so the notes can be embedded
                    // inside one lot document.
                    zipado = zipado.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                    string flag_sinc_assinc = "0";
                    // A single note is sent with flag "1" (synchronous processing in the NF-e
                    // lot), more notes with "0".
                    if (nota.Count == 1)
                    {
                        flag_sinc_assinc = "1";
                    }
                    else
                    {
                        flag_sinc_assinc = "0";
                    }
                    nf_e.Recepcao(zipado, numero_lote, "Ge_81_00", flag_sinc_assinc);
                    // Reads retorno\<lot>-rec.xml. A rejection fills xMotivo; otherwise xRecibo
                    // gets the receipt or, for a synchronous reply, the protocol number.
                    numero_recibo_lote();

                    // On rejection, each selected file is moved by its 44-character key, and the
                    // form closes without saving the lot counter or the notes.
                    if (string.IsNullOrEmpty(xMotivo) == false)
                    {
                        foreach (DataRow dr in Table_lote.Rows)
                        {
                            if ((bool)dr["integra"] == true) move_arquivo(dr["nome_arq"].ToString().Substring(0, 44));
                        }

                        MessageBox.Show("Problemas no envio do Lote !!!\n" + xMotivo, "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        foreach (DataRow dr in Table_lote.Rows)
                        {
                            if ((bool)dr["integra"] == true)
                            {
                                // Positions on the note in the reloaded dts3.nota so Current
                                // points to it.
                                notaBindingSource.Position = notaBindingSource.Find("nota", Convert.ToInt32(dr["nota"]));
                                // Asynchronous lots store the receipt for later polling.
                                // Synchronous ones store the protocol and clear recibo_nfe.
                                if (flag_sinc_assinc == "0") ((DataRowView)notaBindingSource.Current)["recibo_nfe"] = xRecibo;
                                else
                                {
                                    ((DataRowView)notaBindingSource.Current)["protocolo_nfe"] = xRecibo;
                                    ((DataRowView)notaBindingSource.Current)["recibo_nfe"] = "";
                                }
                                ((DataRowView)notaBindingSource.Current)["lote_nfe"] = numero_lote;
                            }
                        }
                        // Saves the changed notes, then rebuilds the lot grid.
                        atualiza_banco_dados();
                        monta_grid();

                        listBox_lote_info.Items.Add("LOTE ENVIADO COM SUCESSO !!!");
                        listBox_lote_info.Items.Add("");
                        listBox_lote_info.Items.Add("NÚMERO DO LOTE = " + numero_lote.ToString());
                        listBox_lote_info.Items.Add("");
                        listBox_lote_info.Items.Add("RECIBO = " + xRecibo);
                        // sincrono comes from the reply (infRec present or not), not from the flag
                        // that was sent.
                        if (!sincrono)
                        {
                            // monta_grid_recibo passa por xRecibo o recibo de cada lote da pasta retorno; a
                            // consulta automática é a do lote que acabou de ser enviado
                            string recibo_enviado = xRecibo;
                            monta_grid_recibo();
                            xRecibo = recibo_enviado;
                            // Polls the receipt of the lot just sent.
                            consulta_proc_lote_automatico();
                        }
                        else
                        {
                            MessageBox.Show("Nota transmitida e protocolada! Acesse o DANFE pelo pedido de vendas.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (System.Exception erro)
                {
                    sql_padrao_.relata_erros(this.Name, erro.Message, "btn_enviarLote_Click()", erro.StackTrace);
                    MessageBox.Show(erro.Message);
                }
            }
            else
                MessageBox.Show("Selecione pelo menos um arquivo para enviar no lote !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Opens Ge_80_00 modally with "" and "4.00" and waits until it closes.
        /// </summary>
        private void button_21_Click(object sender, EventArgs e)
        {
            Ge_80_00 formnota = new Ge_80_00("", "4.00");
            formnota.ShowDialog();
        }
        /// <summary>
        /// Reloads the certificate and checks the normal-emission (type 1) service.
        /// </summary>
        private void btn_status_Click(object sender, EventArgs e)
        {
            pega_certificado();
            nf_e.TpEmis = 1;
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
            consulta_status();
        }

        /// <summary>
        /// Checks the type 3 service. This path does not reload the certificate, so it uses
        /// whatever pega_certificado last set.
        /// </summary>
        private void btn_status_scan_Click(object sender, EventArgs e)
        {
            nf_e.TpEmis = 3;
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
            consulta_status();
        }

        /// <summary>
        /// Strips accents from the service status text and compares it with "SERVICO EM OPERACAO".
        /// Image 0 marks the service as operating and image 1 as not, on the button matching TpEmis
        /// 1 or 3; other types change no image.
        /// </summary>
        private void consulta_status()
        {
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
            string status_servico = padrao.utilitarios.RemoverAcentos(nf_e.VerStatusServico());
            if (status_servico == "SERVICO EM OPERACAO")
            {
                if (nf_e.TpEmis == 1) btn_status.Image = imageList1.Images[0];
                if (nf_e.TpEmis == 3) btn_status_scan.Image = imageList1.Images[0];
                MessageBox.Show(status_servico, "Situação do serviço da NFe é:", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (nf_e.TpEmis == 1) btn_status.Image = imageList1.Images[1];
                if (nf_e.TpEmis == 3) btn_status_scan.Image = imageList1.Images[1];
                MessageBox.Show(status_servico, "Situação do serviço da NFe é:", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Queries a receipt typed by hand. It must be exactly 15 characters, which also rules out
        /// an empty text.
        /// </summary>
        private void btn_consultar_proc_lotes_Click(object sender, EventArgs e)
        {
            nf_e.cVersaoDados = cbVersaoXML.Text;
            nf_e.utilizar_ssl = ckUtilizarSSL.Checked;
            if (txt_recibo.Text != string.Empty & txt_recibo.Text.Length == 15)
            {
                nf_e.RetRecepcao(txt_recibo.Text);
                retorno_recibo();
            }
            else MessageBox.Show("Recibo inválido !!!", "ERRO !!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Polls a lot receipt up to four times. Each try waits 5 seconds on the calling thread, so
        /// the form is blocked for up to about 20 seconds. A reply with cStat other than 105 (lot
        /// still in processing) opens tab 1 and shows the result; after the fourth try the form
        /// warns and closes.
        /// </summary>
        private void consulta_proc_lote_automatico()
        {
            string enderecoRetRecLote = null;
            txt_recibo.Text = xRecibo;

            for (int i = 0; i < 4; i++)
            {
                System.Threading.Thread.Sleep(5000);
                nf_e.RetRecepcao(txt_recibo.Text);
                // The reply is read from retorno\<receipt padded to 15>-pro-rec.xml. A file left
                // over from an earlier query is also read here.
                enderecoRetRecLote = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\retorno\" + txt_recibo.Text.PadLeft(15, '0') + "-pro-rec.xml";
                if (File.Exists(enderecoRetRecLote))
                {
                    DataSet ds2 = new DataSet();
                    ds2.ReadXml(enderecoRetRecLote);
                    if (ds2.Tables["retConsReciNFe"].Rows[0]["cStat"].ToString() != "105")
                    {
                        tabControl1.SelectedIndex = 1;
                        retorno_recibo();
                        return;
                    }
                }
                if (i == 3)
                {
                    MessageBox.Show("Lote em Processamento !!! \n\nTente consultar novamente mais tarde selecionando o nº do recibo !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
            }
        }

        /// <summary>
        /// Copies the receipt in column 1 of the clicked row into txt_recibo. The empty catch
        /// ignores clicks with no current row or an empty cell.
        /// </summary>
        private void grid_recibo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                txt_recibo.Text = grid_recibo.CurrentRow.Cells[1].Value.ToString();
            }
            catch { }
        }

        #endregion

        #region "Metodos"

        /// <summary>
        /// Reads retorno\&lt;numero_lote padded to 15&gt;-rec.xml; for example, lot 42 gives
        /// "000000000000042-rec.xml". For each retEnviNFe, a cStat other than 103 or 104 copies
        /// xMotivo. infRec gives the receipt nRec and sincrono false; otherwise each infProt gives
        /// nProt on cStat 100 or xMotivo on any other, and sincrono true.
        /// </summary>
        private void numero_recibo_lote()
        {
            XmlDocument xDoc2 = new XmlDocument();
            string end_ret_lote = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nota_eletronica\retorno\" + numero_lote.ToString().PadLeft(15, '0') + "-rec.xml";
            // When the file is missing, xMotivo, xRecibo and sincrono keep their values and only
            // lstErros is told.
            if (File.Exists(end_ret_lote))
            {
                xDoc2.Load(end_ret_lote);
                XmlNodeList tagInfProt = xDoc2.GetElementsByTagName("retEnviNFe");
                foreach (XmlNode tagIP in tagInfProt)
                {
                    XmlElement xEl = (XmlElement)tagIP;
                    if (xEl.GetElementsByTagName("cStat")[0].InnerText != "103" && xEl.GetElementsByTagName("cStat")[0].InnerText != "104") xMotivo = xEl.GetElementsByTagName("xMotivo")[0].InnerText;

                    XmlNodeList rec = xEl.GetElementsByTagName("infRec");
                    if (rec.Count > 0)
                    {
                        foreach (XmlNode tagRec in rec)
                        {
                            XmlElement xEl1 = (XmlElement)tagRec;
                            // With several infRec elements, the last one's nRec is kept.
                            xRecibo = xEl1.GetElementsByTagName("nRec")[0].InnerText;
                        }
                        sincrono = false;
                    }
                    else
                    {
                        XmlNodeList rec1 = xEl.GetElementsByTagName("infProt");
                        if (rec1.Count > 0)
                        {
                            foreach (XmlNode tagRec1 in rec1)
                            {
                                XmlElement xEl1 = (XmlElement)tagRec1;
                                // nota recusada no modo síncrono: o protNFe vem sem nProt e o motivo é a falha do lote
                                if (xEl1.GetElementsByTagName("cStat")[0].InnerText != "100")
                                    xMotivo = xEl1.GetElementsByTagName("xMotivo")[0].InnerText;
                                else
                                    xRecibo = xEl1.GetElementsByTagName("nProt")[0].InnerText;
                            }
                        }
                        sincrono = true;
                    }
                }
            }
            else
            {
                lstErros.Items.Add(end_ret_lote + " não encontrado!");
            }
        }

        #endregion
        
    }
}
