using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    public partial class Md_01_00 : Meus_Controles.Form_pai2
    {
        public string PegaValorCombo(System.Windows.Forms.ComboBox cb, int qtdCar, string busca)
        {
            for (int i = 0; i < cb.Items.Count; i++)
            {

                if (cb.Items[i].ToString().Substring(0, qtdCar) == busca)
                {
                    return cb.Items[i].ToString();
                }
            }
            return cb.Items[0].ToString();
        }

        public void HabilitaPaineis(Boolean habilitar)
        {

            pnDadosGerais.Enabled = habilitar;
            tabModal.Enabled = habilitar;
            pnTopoTransporte.Enabled = habilitar;
            tabCTe.Enabled = habilitar;
            tabNF.Enabled = habilitar;
            tabLacres.Enabled = habilitar;
            tabSeguro.Enabled = habilitar;
            tabMDFesDocs.Enabled = habilitar;
            pnTotalizadores.Enabled = habilitar;
            pnDadosAdicionais.Enabled = habilitar;
            foreach (Control ctl in pnCarregamento.Controls)
            {
                ctl.Enabled = habilitar;
            }

            if (dtMDFe.Rows.Count > 0)
            {
                if ((dtMDFe.Rows[0]["percentual"].ToString() == "0" || dtMDFe.Rows[0]["percentual"].ToString() == "1") || dtMDFe.Rows[0]["percentual"].ToString() == "3")
                {
                    pnCidadeEncerramento.Enabled = true;
                }
                else
                { pnCidadeEncerramento.Enabled = false; }
            }

        }

        private void btnVoltarP_Click(object sender, EventArgs e)
        {
            if (dtMDFe.Rows.Count > 0)
            {
                try
                {
                    int numero = (int)dtMDFe.Rows[0]["numero"];
                    if (numero > 0)
                    {
                        txtMDFe.Text = ((int)dtMDFe.Rows[0]["numero"] - 1).ToString();
                        txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Enter));
                    }
                    else
                        btnVoltarP.Enabled = false;
                }
                catch
                {
                    btnVoltarP.Enabled = false;
                }
            }
        }
        private void btnAvancarP_Click(object sender, EventArgs e)
        {
            if (dtMDFe.Rows.Count > 0)
            {
                int mdfeatual = 0;
                MDFeAnterior = (int)dtMDFe.Rows[0]["numero"];
                try
                {
                    mdfeatual = (int)dtMDFe.Rows[0]["numero"] + 1;
                    txtNMDFe.Text = ((int)dtMDFe.Rows[0]["numero"] + 1).ToString();
                    txtMDFe.Text = mdfeatual.ToString();
                    txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Enter));
                }
                catch
                {
                    mdfeatual = MDFeAnterior;
                    txtNMDFe.Text = MDFeAnterior.ToString();
                    txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Enter));
                }
            }
        }

        private void btnLocalizaMDFe_Click(object sender, EventArgs e)
        {
            Md_01_10 m = new Md_01_10();
            m.ShowDialog();
        }
        private void imgStatusSefaz_Click(object sender, EventArgs e)
        {
            int ufCTe = 0;
            ufCTe = Convert.ToInt16(nfe.codigo_municipio(lblUFEmitente.Text).ToString().Substring(0, 2));
         
            this.Cursor = Cursors.WaitCursor;
            StringBuilder sMsg = new StringBuilder();
            try
            {
                sMsg.AppendLine("Servidor Normal.: " + MontaMDFE.consulta_status(1, rbHomo.Checked ? 2 : 1, ufCTe).ToLower());
            }
            catch
            {
                sMsg.AppendLine("Servidor Normal.: Erro ao tentar obter informação.");
            }

            this.Cursor = Cursors.Default;
            MessageBox.Show(sMsg.ToString(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Cursor = Cursors.Default;
        }

        private void cbUFDesc_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCidadeDesc.Items.Clear();
        }

        private void cbTipoEmitente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoEmitente.SelectedIndex == 0)
            {
                tabDocumentos.TabPages.Remove(tabNF);
                if (!tabDocumentos.TabPages.Contains(tabCTe))
                    tabDocumentos.TabPages.Insert(0, tabCTe);
                dtConhecimento.Rows.Clear();
                tabDocumentos.SelectedTab = tabCTe;
            }
            else
                if (cbTipoEmitente.SelectedIndex == 1)
            {
                tabDocumentos.TabPages.Remove(tabCTe);
                if (!tabDocumentos.TabPages.Contains(tabNF))
                    tabDocumentos.TabPages.Insert(0, tabNF);
                tabDocumentos.SelectedTab = tabNF;
                dtNF.Rows.Clear();
            }
            else if (cbTipoEmitente.SelectedIndex == 2)
            {
                tabDocumentos.TabPages.Remove(tabCTe);
                if (!tabDocumentos.TabPages.Contains(tabNF))
                    tabDocumentos.TabPages.Insert(0, tabNF);
                tabDocumentos.SelectedTab = tabNF;
                dtNF.Rows.Clear();
            }

            txtTotalCTEMani.Text = "0";
            txtTotalNFeMani.Text = "0";
            txtTotalValMerc.Text = "0,00";
            txtPesoBruto.Text = "0,00";
        }

        private void rbRetrato_Click(object sender, EventArgs e)
        {
            if (((ToolStripButton)sender).Text == "Retrato")
                crPre.ReportSource = MontaMDFE.MontaDanfe(1);
            else if (((ToolStripButton)sender).Text == "Paisagem")
                crPre.ReportSource = MontaMDFE.MontaDanfe(2);
            else if (((ToolStripButton)sender).Text == "Retrato Modelo 2020")
                crPre.ReportSource = MontaMDFE.MontaDanfe(3);
        }

        private void tbrNovo_Click(object sender, EventArgs e)
        {
            LimparDados();
            EsconderMostrarPaineisNota(true);
            HabilitaPaineis(true);
            
            pnEmitente.Focus();
            try
            {
                if (!tabMae.Contains(tabDanfe))
                    tabMae.TabPages.Insert(2, tabDanfe);
            }
            catch 
            {
            }
            try
            {
                if (!tabMae.Contains(tabXML))
                    tabMae.TabPages.Insert(1, tabXML);
            }
            catch
            {
            }

            if (lblCondutorPadrao.Text != "Escolha o condutor padrão")
            {
                string[] condutorSplit = lblCondutorPadrao.Text.Split('-');

                DataRow drNovoCondutor = dtCondutor.NewRow();
                drNovoCondutor["cpf"] = condutorSplit[0].Trim();
                drNovoCondutor["xnome"] = condutorSplit[1].Trim();
                drNovoCondutor["decimaisq"] = 1;
                drNovoCondutor["tpRod"] = "01-Truck";
                drNovoCondutor["tpCar"] = "00-não aplicável";
                drNovoCondutor["UF"] = "SP";


                dtCondutor.Rows.Add(drNovoCondutor);
            }

            txtCodIntRodo.Text = txtCodIntPadrao.Text.Trim();
            txtPlacaRodo.Text = txtPlacaPadrao.Text.Trim();
            txtTaraRodo.Text = txtTaraPadrao.Text;
            txtCapRodo.Text = txtCapKgPadrao.Text;
            txtCapm3Rodo.Text = txtCapM3padrao.Text;
            txtRNTCRodo.Text = txtRNTRCPadrao.Text.Trim();


            Random random = new Random();
            codigo_numerico = random.Next(99999999).ToString().PadLeft(8, '0');

            ChamandoValidacao_Validating(new object(), new CancelEventArgs());

        }

        public void tbrEstornarMDFe_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Deseja estornar o MDF-e?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                estornarCTe();
            }
        }

        public void estornarCTe()
        {
            try
            {
                long ret = 0;
                ret = ConsultaSQL.RetornaUpdate("UPDATE nota_calculos SET percentual = 0 WHERE empresa_id = " + Empresa.ToString() + " AND numero = " + numero_mdfe.ToString() + " AND tipo_nota = 12");
                if (ret == 0)
                    throw new Exception("Erro ao tentar estornar o MDFe!");
                txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Enter));
                MessageBox.Show("MDFe estornado com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                sqlPadrao.relata_erros(Name, e.Message, "tbrEstornarMDFe_Click()", e.StackTrace);
                MessageBox.Show(e.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void tbrEncerrarMDFe_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            long qtd = ConsultaSQL.RetornaUpdate("UPDATE nota_calculos SET nome_calculo = '" + CriaCampoNomeCalculo().Replace("'", "''") + "' WHERE empresa_id = " + Empresa.ToString() + " AND numero = " + numero_mdfe.ToString() + " AND tipo_nota = 12");
            if (qtd > 0)
            {
                int tpEmis = Convert.ToInt32(cbTipoEmissao.Text.Substring(0, 1));
                md_01_00.MontaMDFE.encerrar_mdfe(tpEmis, Convert.ToInt32(txtMDFe.Text), chave_mdfe, protocolo_mdfe, "", 0);
            }

            else
                MessageBox.Show("Não foi possível encerrar o MDFe pois ocorreu um erro de banco de dados!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Cursor = Cursors.Default;

        }

        public void btnPesquisaSefaz_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtChaveMDFE.Text.Trim()))
            {
                MontaMDFE.Consulta(txtChaveMDFE.Text.Trim());
                string sPath = System.AppDomain.CurrentDomain.BaseDirectory + "mdfe\\retorno\\" + txtChaveMDFE.Text.PadLeft(15, '0') + "-sit.xml";
                if (System.IO.File.Exists(sPath))
                {
                    DataSet dsPesquisa = new DataSet();
                    dsPesquisa.ReadXml(sPath);
                    if (dsPesquisa.Tables.Contains("retConsSitMDFe"))
                    {
                        StringBuilder mStatus = new StringBuilder();
                        mStatus.AppendLine("Situação atual do MDFe: " + txtMDFe.Text.Trim());
                        mStatus.AppendLine("Status: " + dsPesquisa.Tables["retConsSitMDFe"].Rows[0]["cStat"].ToString() + " - " + dsPesquisa.Tables["retConsSitMDFe"].Rows[0]["xMotivo"].ToString());
                        if (!String.IsNullOrEmpty(mStatus.ToString()))
                            MessageBox.Show(mStatus.ToString(), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        MessageBox.Show("Não foi possível consultar o status do MDFe!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Essa MDFe não possui chave de acesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void cbUFEncerramento_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCidadeEncerramento.Items.Clear();
        }

        private void btnAddContratante_Click(object sender, EventArgs e)
        {
            DataRow drContratante = dtContratante.NewRow();
            dtContratante.Rows.Add(drContratante);
        }

        private void gridCidadeEstado_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (pesq_cid_est_sel == "conhecimento")
            {
                gridConhecimentos.CurrentRow.Cells["cidadeestado"].Value = gridCidadeEstado.CurrentRow.Cells["dataGridViewTextBoxColumn70"].Value.ToString() + "/" + gridCidadeEstado.CurrentRow.Cells["dataGridViewTextBoxColumn69"].Value.ToString();
                bsConhecimento.EndEdit();
                gridConhecimentos.EndEdit();
            }
            else
                if (pesq_cid_est_sel == "nota")
            {
                gridNFe.CurrentRow.Cells["colCidadeNFe"].Value = gridCidadeEstado.CurrentRow.Cells["dataGridViewTextBoxColumn70"].Value.ToString() + "/" + gridCidadeEstado.CurrentRow.Cells["dataGridViewTextBoxColumn69"].Value.ToString();
                bsNFe.EndEdit();
                gridNFe.EndEdit();
            }
            else
                if (pesq_cid_est_sel == "mdfe")
            {
                gridMDFe.CurrentRow.Cells["colCidadeMdfe"].Value = gridCidadeEstado.CurrentRow.Cells["dataGridViewTextBoxColumn70"].Value.ToString() + "/" + gridCidadeEstado.CurrentRow.Cells["dataGridViewTextBoxColumn69"].Value.ToString();
                bsMDFe.EndEdit();
                gridMDFe.EndEdit();
            }
            pnCidade.Visible = false;
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void textBox_global2_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnAddInfPag_Click(object sender, EventArgs e)
        {
            DataRow drInfpag = dtiInfPag.NewRow();
            drInfpag["indPag"] = "0-Pagamento à Vista";
            drInfpag["vContrato"] = "0,00";
            dtiInfPag.Rows.Add(drInfpag);
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void gridPagamentos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colInfPagto.Index)
            {
                Md_01_50 m = new Md_01_50(Convert.ToInt32(gridPagamentos.CurrentRow.Cells["id_reg"].Value),
                    (gridPagamentos.CurrentRow.Cells["indPag"].Value.ToString().Substring(0, 1) == "1" ? true : false));

                m.ShowDialog();
            }
            if (e.ColumnIndex == colDelPagto.Index)
            {
                if (DialogResult.Yes == MessageBox.Show("Deseja remover este pagamento?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    ((DataRowView)bsInfPag.Current).Delete();
            }
        }

        private void pnCidade_VisibleChanged(object sender, EventArgs e)
        {
        }



        private void gridMDFe_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void Md_01_00_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void cbCidadeEncerramento_Click(object sender, EventArgs e)
        {

            string Cidade = cbCidadeEncerramento.Text;

            if (!string.IsNullOrEmpty(cbUFEncerramento.Text))
            {

            
            dtCidade3 = new DataTable();
            cbCidadeEncerramento.Items.Clear();
            dtCidade3.Rows.Clear();
            dtCidade3.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + cbUFEncerramento.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 ORDER BY nome_cidade").Tables[0], true, MissingSchemaAction.Add);
            for (int i = 0; i < dtCidade3.Rows.Count; i++)
            {
                cbCidadeEncerramento.Items.Add(dtCidade3.Rows[i]["nome_cidade"].ToString());
            }
            try
            {
                cbCidadeEncerramento.Text = Cidade;
            }
            catch
            {
            }
        }
        else
            MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            if (dtCidade3.Rows.Count > 0)
            {
                DataRow[] drDadosCid3 = dtCidade3.Select("nome_cidade = '" + cbCidadeEncerramento.Text.Replace("'", "") + "' AND uf = '" + cbUFEncerramento.Text + "'");
                if (drDadosCid3.Length > 0)
                    codigo_municipio_carregamento3 = drDadosCid3[0]["codigo_municipio"].ToString();
            }
        }

        public void tbrCancelarMDFe_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (padrao.utilitarios.dateDiff('d', dtEmissao.Value.Date, DateTime.Now.Date) > 1)
                ok = DialogResult.Yes == MessageBox.Show("O prazo máximo para cancelamento de notas é 24 horas, deseja tentar cancelá-la mesmo assim?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (ok)
            {
                if (DialogResult.Yes == MessageBox.Show("Deseja realmente cancelar o MDFe? Não é possível desfazer esta ação!", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Mestre.classes.InputBox cx = new Mestre.classes.InputBox("Justificativa de Cancelamento...", "Digite a justificativa!", "");
                    if (cx.FileName.Length > 0)
                    {
                        if (cx.FileName.Length >= 15)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            justificativa_cancelamento = cx.FileName.Trim();
                            int tpEmis = Convert.ToInt32(md_01_00.cbTipoEmissao.Text.Substring(0, 1));
                            MontaMDFE.cancelar_mdfe(tpEmis, numero_mdfe, chave_mdfe, protocolo_mdfe, cx.FileName, 0);

                            this.Cursor = Cursors.Default;
                        }
                        else
                        {
                            MessageBox.Show("A justificativa deve ter no mínimo 15 caracteres!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);


                        }
                    }
                }
            }
        }

        public void tbrSalvarMDFe_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Deseja salvar o MDF-e?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                this.Cursor = Cursors.WaitCursor;
                bool ok = SalvarMDFE();
                if (ok)
                {
                    MessageBox.Show("MDFe salvo com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.Cursor = Cursors.Arrow;

            }
        }

        private void tbrEnviarMDFe_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Deseja enviar o MDF-e ao SEFAZ?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                this.Cursor = Cursors.WaitCursor;
                bool salvou = false;
                bool enviou = false;
                if (tbrSalvarMDFe.Enabled)
                    salvou = SalvarMDFE();
                else
                    salvou = true;

                StringBuilder sUF = new StringBuilder();
                for (int i = 0; i < dtLocCarr.Rows.Count; i++)
                {
                    sUF.Append(" AND  descricao like '%<UFIni>" + dtLocCarr.Rows[i]["uf"].ToString().Replace("'", "''") + "</UFIni%>'");
                }
                for (int i = 0; i < dtLocDesc.Rows.Count; i++)
                {
                    sUF.Append(" AND  descricao like '%<UFFim>" + dtLocDesc.Rows[i]["uf"].ToString().Replace("'", "''") + "</UFFim%>'");
                }

                if (salvou)
                {
                    DataTable dt = ConsultaSQL.RetornaDataSet("SELECT numero, percentual from nota_calculos WHERE empresa_id = " + Empresa.ToString() +
                                    " AND descricao like '%<placa>" + txtPlacaRodo.Text.Replace("'", "''") + "</placa>%' " + sUF.ToString() +
                                    " AND percentual = 3").Tables[0];
                    if (dt.Rows.Count == 0)
                    {
                      
                        enviou = MontaMDFE.EnviaMDFeSefaz();

                        if (salvou && enviou)
                        {
                            tabMae.SelectedTab = tabMonitoracao;
                            MessageBox.Show("MDFe salvo com sucesso!" + (enviou ? "\nMDF-e Enviado com sucesso!" : "\nMDF-e não enviado ao sefaz!"), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Enter));    
                        }
                    }
                    else
                        MessageBox.Show("Não é possível enviar o MDF-e pois existe MDFE não encerrado para essa placa, UF de carragamento e UF de descarregamento! Verificar MDF-e Nº " + dt.Rows[0]["numero"].ToString() + ".", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    MessageBox.Show("MDFe não foi salvo!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Cursor = Cursors.Arrow;
            }
        }

        public bool SalvarMDFE()
        {
            List<string> comandos = new List<string>();
            try
            {
                //valida os campos da tela
                PrevalidacaoNFe();

                //em seguida, controla os erros e valida o xml
                if (dtErrosXML.Rows.Count == 0)
                GeraValidaXML(true);

                //se não houver validações, salva a nfe
                if (dtErrosXML.Rows.Count == 0)
                {
                    long qtd = 0;
                    if (dtMDFe.Rows.Count == 0)
                    {
                        comandos.Add("UPDATE empresa_parametro SET campo_valor = " + numero_mdfe.ToString() + " WHERE item = 1 AND empresa_id = " + Empresa.ToString());
                        comandos.Add("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) VALUES( " + Empresa.ToString() + ", 12, '" + CriaCampoNomeCalculo().Replace("'", "''") + "',true,1," + numero_mdfe.ToString() + ",true, '" + MeuXML.Replace("'", "''") + "')");
                    }
                    else
                    {
                        comandos.Add("UPDATE nota_calculos SET descricao = '" + MeuXML.Replace("'", "''") + "', percentual = 1, nome_calculo = '" + CriaCampoNomeCalculo().Replace("'", "''") + "' WHERE empresa_id = " + Empresa.ToString() + " AND numero = " + numero_mdfe.ToString() + " AND tipo_nota = 12");
                    }
                    qtd = ConsultaSQL.RetornaUpdate(comandos);
                    if (qtd == 0)
                        throw new Exception("Erro ao salvar o MDF-e!");
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                sqlPadrao.relata_erros(Name, e.Message, "SalvarMDFE()", e.StackTrace);
                MessageBox.Show(e.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            txtMDFe.Text = numero_mdfe.ToString();
            txtMDFe_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Enter));
            return true;
        }

        public string CriaCampoNomeCalculo()
        {
            //concatena os campos para gravar no "nome_calculo" da tabela nota_calculo
            List<string> ncTags = new List<string>();
            ncTags.Add(dtEmissao.Value.ToString());
            ncTags.Add(cbUFEncerramento.Text);
            ncTags.Add(cbCidadeEncerramento.Text);
            ncTags.Add(recibo_mdfe);
            ncTags.Add(justificativa_cancelamento);
            ncTags.Add(codigo_municipio_carregamento3);
            ncTags.Add(ErroEnvio);
            return String.Join("|", ncTags);
        }

        private void cbCidadeEncerramento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtCidade3.Rows.Count > 0)
            {
                DataRow[] drDadosCidMDFe = dtCidade3.Select("nome_cidade = '" + cbCidadeEncerramento.Text.Replace("'", "''") + "'");
                if (drDadosCidMDFe.Length > 0)
                    codigo_municipio_carregamento3 = drDadosCidMDFe[0]["codigo_municipio"].ToString();
                else
                    codigo_municipio_carregamento3 = "";
            }
        }

        private void btnLocalizaProprietario_Click(object sender, EventArgs e)
        {
            ge_63_00 = new padrao.Ge_63_00(Name);
            ge_63_00.TipoFiltro = 3;
            ge_63_00.label_Controles.Text = "PESQUISA PROPRIETÁRIO DO VEÍCULO TRAÇÃO";
            ge_63_00.ShowDialog();
            if (ge_63_00.drRetorno != null)
            {
                drProprietarioVeicPrincipal = ge_63_00.drRetorno;
                if (drProprietarioVeicPrincipal != null)
                    toolTip1.SetToolTip(btnLocalizaProprietario, "Localiza o proprietário quando este é diferente da Empresa\n" + drProprietarioVeicPrincipal["cgc_cic"].ToString() + "-" + padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(drProprietarioVeicPrincipal["nome"].ToString())));
                else
                    toolTip1.SetToolTip(btnLocalizaProprietario, "Localiza o proprietário quando este é diferente da Empresa");

                ChamandoValidacao_Validating(new object(), new CancelEventArgs());
            }

        }

        private void cbTpPropVeicPrinc_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }

        private void btnADDXMLNota_Click(object sender, EventArgs e)
        {
            OpenFileDialog arquivos = new OpenFileDialog();
            arquivos.Multiselect = true;
            arquivos.Filter = "Arquivos XML(*.xml)|*.xml";
            arquivos.ShowDialog();
            Boolean ok = true;

            List<string> invalidos = new List<string>();

            foreach (string f in arquivos.FileNames)
            {
                ok = true;
                System.Xml.XmlTextReader xmlreader = new System.Xml.XmlTextReader(f);
                xmlreader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                xmlreader.XmlResolver = null;
                DataSet ds = new DataSet();
                ds.Clear();
                ds.ReadXml(xmlreader, XmlReadMode.Auto);

                if (ds.Tables.Contains("ide"))
                {
                    if (!ds.Tables["ide"].Columns.Contains("nNF"))
                    {
                        invalidos.Add(f);
                        ok = false;
                    }
                }
                else
                {
                    invalidos.Add(f);
                    ok = false;
                }

                if (ok)
                {
                    DataRow[] drNota = dtNF.Select("chNFe = '" + ds.Tables["infNfe"].Rows[0]["id"].ToString().Replace("NFe", "") + "'");
                    if (drNota.Length == 0)
                    {

                        DataRow drNot = dtNF.NewRow();
                        drNot["nNF"] = ds.Tables["ide"].Rows[0]["nNf"].ToString();
                        drNot["chNFe"] = ds.Tables["infNfe"].Rows[0]["id"].ToString().Replace("NFe", "");
                        drNot["vNF"] = ds.Tables["icmsTot"].Rows[0]["vNF"].ToString().Replace(".", ",");
                        drNot["cidade"] = ds.Tables["enderDest"].Rows[0]["xMun"].ToString() + "/" + ds.Tables["enderDest"].Rows[0]["uf"].ToString();
                        drNot["modelo"] = "E";
                        dtNF.Rows.Add(drNot);
                    }
                    else
                    {
                        MessageBox.Show("Nota já inserida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                xmlreader.Close();
            }
            if (invalidos.Count > 0)
                MessageBox.Show("Os seguintes arquivos não foram importados pois são inválidos!\n" + String.Join("\n", invalidos), "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            gridNFe.EndEdit();
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }
    }
}
