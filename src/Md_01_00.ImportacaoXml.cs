/*
 * Event handlers for the MDF-e form. They import CT-e and MDF-e XML files into the in-memory
 * tables `dtConhecimento` and `dtMDFeDocs`, add blank CIOT and insurance rows, copy or save the
 * XML shown in `wbXML`, and switch the environment label. Each XML import opens the file, loads it
 * into a `DataSet`, and accepts it only when an `ide` table has the expected number column. It
 * then skips keys already present before adding a row. Every handler that changes a table ends by
 * calling `ChamandoValidacao_Validating` directly, so the form's validation runs again against the
 * new data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace nota
{
    public partial class Md_01_00 : Meus_Controles.Form_pai2
    {
        #region Eventos Click
        //adiciona arquivo de CTE já pronto
        private void btnADDXMLCTe_Click(object sender, EventArgs e)
        {
            // CT-e import is allowed only after at least one unloading city has been entered in
            // `dtLocDesc`.
            if (dtLocDesc.Rows.Count > 0)
            {
                //permite selecionar mais de um arquivo na abertura
                OpenFileDialog importar = new OpenFileDialog();
                importar.Multiselect = true;
                importar.Filter = "Arquivos XML(*.xml)|*.xml";
                // If the dialog is cancelled, `FileNames` is empty, so the loop is skipped and
                // only the grid commit and validation run.
                importar.ShowDialog();

                //lista os arquivos inválidos
                List<string> dr = new List<string>();
                // `retorno` is set again in every branch for each file, so one file's result never
                // carries over to the next.
                bool retorno = true;
                //loop na quantidade de arquivos da seleção
                foreach (string caminho in importar.FileNames)
                {
                    // With `XmlResolver` set to null, external resources such as DTDs referenced
                    // by the file are not fetched while it is read.
                    XmlTextReader reader = new XmlTextReader(caminho);
                    reader.XmlResolver = null;
                    // `ReadXml` with `XmlReadMode.Auto` infers the schema. An element with
                    // children, such as `<ide>`, becomes a table of that name, and its child
                    // elements and attributes become columns.
                    DataSet dsNewMDFeCTe = new DataSet();//CTE
                    dsNewMDFeCTe.Clear();
                    //Ler o aquivo do XML
                    dsNewMDFeCTe.ReadXml(reader, XmlReadMode.Auto);

                    // A file counts as a CT-e only when it has an `ide` table with an `nCT`
                    // column; any other file is added to the invalid list.
                    if (dsNewMDFeCTe.Tables.Contains("ide"))
                    {
                        if (!dsNewMDFeCTe.Tables["ide"].Columns.Contains("nCT"))
                        {
                            dr.Add(caminho);
                            retorno = false;
                        }
                        else
                        {
                            retorno = true;
                        }
                    }
                    else
                    {
                        dr.Add(caminho);
                        retorno = false;
                    }

                    // The duplicate check uses the `infCTe` id with its "CTe" prefix removed, so
                    // "CTe3519…" becomes "3519…". Single quotes are doubled so the value stays a
                    // valid `DataTable.Select` literal.
                    if (retorno)
                    {
                        //verifica se o CT-e já foi inserido
                        DataRow[] NCT = dtConhecimento.Select("chCTe = '" + dsNewMDFeCTe.Tables["infCTe"].Rows[0]["id"].ToString().Replace("CTe", "").Replace("'", "''") + "'");

                        if (NCT.Length == 0)
                        {
                            DataRow linha = dtConhecimento.NewRow();
                            // The column is read as "nct" while the check above uses "nCT".
                            // `DataColumnCollection` falls back to a case-insensitive match when
                            // no exact name exists.
                            linha["nCT"] = dsNewMDFeCTe.Tables["ide"].Rows[0]["nct"].ToString();
                            linha["chCTe"] = dsNewMDFeCTe.Tables["infCTe"].Rows[0]["id"].ToString().Replace("CTe", "");
                            // The XML uses a dot as the decimal separator, and it is swapped for a
                            // comma, so "1500.50" is stored as "1500,50".
                            linha["vcarga"] = dsNewMDFeCTe.Tables["infCarga"].Rows[0]["vCarga"].ToString().Replace(".", ",");
                            linha["modelo"] = "E";
                            // The city is built from the recipient address as
                            // "municipality/state", for example "Campinas/SP".
                            linha["cidade"] = dsNewMDFeCTe.Tables["enderDest"].Rows[0]["xMun"].ToString() + "/" + dsNewMDFeCTe.Tables["enderDest"].Rows[0]["UF"].ToString();
                            dtConhecimento.Rows.Add(linha);
                        }
                        else
                        {
                            MessageBox.Show("CT-e já inserido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // Each reader is closed before the next selected file is opened.
                    reader.Close();
                }

                // `EndEdit` commits any pending cell edit in the grid before validation reads the
                // table.
                gridConhecimentos.EndEdit();

                // The paths of all rejected files are reported together, one per line, after the
                // whole selection has been processed.
                if (dr.Count > 0) MessageBox.Show("Os seguintes arquivos não foram importados pois são inválidos!\n" + String.Join("\n", dr), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The validation handler is called directly with a placeholder sender and a fresh
                // `CancelEventArgs`, so the form's state is refreshed after the table changes.
                ChamandoValidacao_Validating(new object(), new CancelEventArgs());
            }
            else
            {
                MessageBox.Show("Não há cidades de descarregamento. Irforme ao menos uma!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void tbrLocalizar_Click(object sender, EventArgs e)
        {
            // Focus must move to the browser first, because `SendKeys` delivers Ctrl+F to the
            // focused control and that opens the browser's own find box.
            wbXML.Focus();
            SendKeys.Send("^(f)");
        }

        private void tbrCopiar_Click(object sender, EventArgs e)
        {

            // For a page loaded from disk, the raw file text is copied; otherwise the browser's
            // current `DocumentText` is copied.
            string url = wbXML.Url.AbsoluteUri;
            if (url.Contains("file:///"))
            {
                // `LocalPath` turns the file URI into an operating-system path that `StreamReader`
                // can open.
                StreamReader leitor = new StreamReader(wbXML.Url.LocalPath);

                string arquivo = leitor.ReadToEnd();

                Clipboard.Clear();
                Clipboard.SetText(arquivo);

                leitor.Close();
                leitor.Dispose();
            }
            else
            {
                Clipboard.Clear();
                Clipboard.SetText(wbXML.DocumentText);
            }
        }

        //botão para salvar o XML do MDF-e
        private void tbrbxArq_Click(object sender, EventArgs e)
        {
            // When an MDF-e row exists, its stored XML text in `descricao` is written as UTF-8 to
            // the chosen folder. The file is named after the key in `txtChaveMDFE`, such as
            // "<key>.xml", and an existing file is overwritten because append is false.
            if (dtMDFe.Rows.Count > 0)//verifica se o XML existe
            {
                string xml = dtMDFe.Rows[0]["descricao"].ToString();

                FolderBrowserDialog dialog = new FolderBrowserDialog();

                //verifica se um camindo foi selecionado pelo usuario
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //salvando o arquivo XML
                    StreamWriter writer = new StreamWriter(Path.Combine(dialog.SelectedPath, txtChaveMDFE.Text + ".xml"), false, Encoding.UTF8);
                    writer.Write(xml);
                    writer.Close();
                    writer.Dispose();

                    MessageBox.Show("Arquivo salvo com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // With no MDF-e row, the file currently shown in the browser is copied instead. An
                // `about:blank` address means nothing is loaded, so no dialog opens.
                SaveFileDialog salvar = new SaveFileDialog();

                //pega o caminho do XML no webBrowser
                string caminhoReal = wbXML.Url.IsFile ? wbXML.Url.LocalPath : wbXML.Url.AbsoluteUri.Replace("file:///", "");

                //verifica se vai ler o XML
                if (caminhoReal != "about:blank")
                {
                    //nome do arquivo
                    salvar.FileName = Path.GetFileName(caminhoReal);
                    //tipo do arquivo
                    salvar.Filter = "Arquivos XML(*.xml)|*.xml";

                    if (salvar.ShowDialog() == DialogResult.OK)
                    {
                        // A blank file name skips the copy.
                        if (!salvar.FileName.Trim().Equals(""))
                        {
                            // File.Copy is called with overwrite, so an existing target confirmed
                            // in the dialog is replaced.
                            File.Copy(caminhoReal, salvar.FileName, true);
                        }

                        MessageBox.Show("Arquivo salvo com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void btnAddMDFe_Click(object sender, EventArgs e)
        {
            // Adds an empty MDF-e document row for manual entry, then runs validation again.
            DataRow dr = dtMDFeDocs.NewRow();
            dtMDFeDocs.Rows.Add(dr);
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void btnAddXMLMDFe_Click(object sender, EventArgs e)
        {
            // This import does not require unloading cities, unlike the CT-e import.
            OpenFileDialog importar = new OpenFileDialog();
            importar.Multiselect = true;
            importar.Filter = "Arquivos XML(*.xml)|*.xml";
            importar.ShowDialog();

            bool retorno = true;
            List<string> dr = new List<string>();
            //loop na quantidade de arquivos da seleção
            foreach (string caminho in importar.FileNames)
            {
                XmlTextReader reader = new XmlTextReader(caminho);
                reader.XmlResolver = null;
                DataSet dsNewMDFe = new DataSet();
                dsNewMDFe.Clear();

                //Ler o aquivo do XML
                dsNewMDFe.ReadXml(reader, XmlReadMode.Auto);

                // A file is accepted as an MDF-e only when its `ide` table has an `nMDF` column.
                if (dsNewMDFe.Tables.Contains("ide"))
                {
                    if (!dsNewMDFe.Tables["ide"].Columns.Contains("nMDF"))//se não for uma nota válida
                    {
                        dr.Add(caminho);
                        retorno = false;
                    }
                    else
                    {
                        retorno = true;
                    }
                }
                else
                {
                    dr.Add(caminho);
                    retorno = false;
                }

                // The key is the `infMDfe` id with the "MDFe" prefix removed, and quotes are
                // doubled for the filter expression, just as in the CT-e import.
                if (retorno)
                {
                    //verifica se o MDF-e já foi inserido
                    DataRow[] NCT = dtMDFeDocs.Select("chMDFe = '" + dsNewMDFe.Tables["infMDfe"].Rows[0]["id"].ToString().Replace("MDFe", "").Replace("'", "''") + "'");


                    if (NCT.Length == 0)
                    {
                        //busca a cidade de descaregamento no cadastro através do codigo da cidade
                        string cidadeDescarregamento = "";
                        // The unloading city is looked up in the database by matching
                        // `cMunDescarga` against `cidades.codigo_municipio`, joined to `estados`
                        // for the state. Only the first match is used, and if there is no
                        // `infMunDescarga` table or no match, the city stays an empty string.
                        if (dsNewMDFe.Tables.Contains("infMunDescarga"))
                        {
                            DataTable dtCidades = ConsultaSQL.RetornaDataSet("SELECT c.nome_cidade, e.uf " +
                                " FROM cidades c, estados e " +
                                " WHERE " +
                                " c.estado_id = e.record_id AND " +
                                " c.codigo_municipio = '" + dsNewMDFe.Tables["infMunDescarga"].Rows[0]["cMunDescarga"]?.ToString().Replace("'", "''") + "'").Tables[0];

                            if (dtCidades.Rows.Count > 0)
                            {
                                cidadeDescarregamento = dtCidades.Rows[0]["nome_cidade"].ToString() + "/" + dtCidades.Rows[0]["uf"].ToString();
                            }

                        }

                        DataRow linha = dtMDFeDocs.NewRow();
                        // Only the first `ide` and `infMDfe` rows are read, so each file
                        // contributes exactly one document row.
                        linha["mdfe"] = dsNewMDFe.Tables["ide"].Rows[0]["nMDF"].ToString();
                        linha["chMDFe"] = dsNewMDFe.Tables["infMDfe"].Rows[0]["id"].ToString().Replace("MDFe", "");
                        linha["cidade"] = cidadeDescarregamento;
                        dtMDFeDocs.Rows.Add(linha);
                    }
                    else
                    {
                        MessageBox.Show("MDF-e já inserido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                reader.Close();
            }

            if (dr.Count > 0) MessageBox.Show("Os seguintes arquivos não foram importados pois são inválidos!\n" + String.Join("\n", dr), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);

            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void btnAddCiot_Click(object sender, EventArgs e)
        {
            // `CNPJ` and `CIOT` start as empty strings rather than `DBNull`, so later string reads
            // of a new row see "".
            DataRow dr = dtCiot.NewRow();
            dr["CNPJ"] = "";
            dr["CIOT"] = "";
            dtCiot.Rows.Add(dr);
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void btnAddSeguro_Click(object sender, EventArgs e)
        {
            DataRow dr = dtSeguroCarga.NewRow();
            // New insurance rows default the responsible party to "1-Emitente do MDF-e".
            dr["respSeg"] = "1-Emitente do MDF-e";
            dtSeguroCarga.Rows.Add(dr);
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void rbProd_CheckedChanged(object sender, EventArgs e)
        {
            // The label follows `rbHomo.Checked` whichever control raised the event. The sender is
            // then colored maroon when checked and royal blue when unchecked.
            if (rbHomo.Checked)
                label_Controles.Text = "GERAR MDF-e(Homologação)";
            else
                label_Controles.Text = "GERAR MDF-e(Produção)";

            // Any failure while recoloring is ignored, for example when the sender is not a
            // RadioButton.
            try
            {
                ((RadioButton)sender).ForeColor = ((RadioButton)sender).Checked ? Color.Maroon : Color.RoyalBlue;
            }
            catch { }
        }
        #endregion
    }
}
