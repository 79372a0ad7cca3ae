/*
 * Loads company parameters and the duplicate account from the database, picks services and the
 * tomador through modal search forms, builds the service description text, resets the form for a
 * new document, and serializes the default settings into an XML string. The search buttons set
 * tipo_busca_servico before opening Re_05_00. The shared gridbusca_DoubleClick handler reads that
 * field to decide whether a picked row becomes the default service, a priced line in dtServicos
 * via BuscaProduto, or a rule row in dtEspProduto. BuscaProduto calls GeraDiscriminacao, so each
 * added line rewrites txtDescServico. tbrNovo_Click runs the steps in order: reset, tomador
 * search, default service, then validation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using Meus_Controles;
using Mestre.Properties;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.Data.Common;
using Newtonsoft.Json;
using Mestre.classes;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Security.Authentication;
using System.Net.NetworkInformation;
using Npgsql;
using NpgsqlTypes;
using Mestre;
using Newtonsoft.Json.Linq;


namespace nota
{
	public partial class Ns_06_00 : Meus_Controles.Form_pai3
	{

        /// <summary>
        /// Refreshes dtParametros with this company's empresa_parametro rows for a fixed list of
        /// item numbers, ordered by item. The LEFT JOIN adds the description of the account whose
        /// auxiliar equals campo_valor; items with no matching account still come back, with conta
        /// null. Rows are cleared before Merge so rows from an earlier load do not remain.
        /// </summary>
        public void VerificaParametros()
        {
            Mestre.classes.comandos_sql cs1 = new Mestre.classes.comandos_sql();
            dtParametros.Rows.Clear();
            dtParametros.Merge(cs1.RetornaDataSet("SELECT ep.item, ep.status, ep.campo_valor,  ep.campo_string, c.descricao as conta  FROM empresa_parametro ep LEFT JOIN contas c ON c.auxiliar = ep.campo_valor AND c.empresa_id = ep.empresa_id  WHERE ep.item in (2, 7, 26,39,40, 48, 50, 52, 54,58,71,105) AND ep.empresa_id = " + Empresa.ToString() + " ORDER BY ep.item").Tables[0]);
        }
        /// <summary>
        /// Appends one row to dtParametrosFinanceirosEspecificos from the given values; nothing
        /// checks for an existing row with the same descricaoImposto, so repeated calls add
        /// repeated rows.
        /// </summary>
        public void CriaConta(String desc, Int32 aux_conta, String descConta, int id, string nome)
        {
            DataRow linha = dtParametrosFinanceirosEspecificos.NewRow();
            linha["descricaoImposto"] = desc;
            linha["auxiliar_conta"] = aux_conta;
            linha["conta"] = descConta;
            linha["diversos_id"] = id;
            linha["nome"] = nome;
            dtParametrosFinanceirosEspecificos.Rows.Add(linha);

        }


        /// <summary>
        /// Sets conta_duplicata from the first contatitulos row of this company with titulos = 5;
        /// when no row exists the field keeps whatever value it already had.
        /// </summary>
        public void CarregaContaDuplicata()
        {
            Mestre.classes.comandos_sql cs1 = new Mestre.classes.comandos_sql();
            DataTable dt = cs1.RetornaDataSet("SELECT conta FROM contatitulos WHERE empresa = " + Empresa.ToString() + " and titulos = 5").Tables[0];
            if (dt.Rows.Count > 0)
                conta_duplicata = Convert.ToInt32(dt.Rows[0]["conta"]);
        }



		/// <summary>
		/// Opens the item search in service mode with tipo_busca_servico = 0, so a double-click on
		/// its grid fills the default-service fields. A new Re_05_00 is created on each click, and
		/// the handler is attached to that fresh grid.
		/// </summary>
		private void btnLocaServPadrao_Click(object sender, System.EventArgs e)
		{
			tipo_busca_servico = 0;
            re_05_00 = new padrao.Re_05_00(base.Name);
            re_05_00.rbServico.Checked=true;
			((Control)re_05_00.grid31).DoubleClick += gridbusca_DoubleClick;
			((Form)re_05_00).ShowDialog();
		}
		/// <summary>
		/// Double-click handler shared by every Re_05_00 opened from this form; the mode stored in
		/// tipo_busca_servico by the calling button picks the target. The grid's Parent is cast to
		/// Re_05_00, so the grid must sit directly on that form.
		/// </summary>
		private void gridbusca_DoubleClick(object sender, System.EventArgs e)
		{
			Meus_Controles.Grid3 g = sender as Meus_Controles.Grid3;
			re_05_00 = (padrao.Re_05_00)g.Parent;
			try
			{
				// Finds the clicked code in the search form's dtEstoque; apostrophes are doubled
				// so a code A'1 becomes the filter codigo='A''1'. Only the first match is used,
				// and an empty result makes dr[0] throw, which the empty catch absorbs.
				DataRow[] dr = re_05_00.dtEstoque.Select("codigo='" + re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value.ToString().Replace("'", "''") + "'");
				// Mode 0 closes the dialog after one pick; modes 1 and 2 leave it open, so several
				// rows can be double-clicked in turn.
				if (tipo_busca_servico == 0)
				{
					txtCodServicoPadrao.Text = dr[0]["codigo"].ToString();
					txtDescServPadrao.Text = dr[0]["nome"].ToString();
					txtCodServicoPadrao.Tag = dr[0]["record_id"].ToString();
					nbs_padrao=dr[0]["nbs"].ToString();

					re_05_00.Close();

				}
                else if(tipo_busca_servico == 1)
				{
					// Mode 1 adds a priced line to dtServicos; record_id must parse as an integer
					// or the catch below swallows the error.
					BuscaProduto(dr[0]["codigo"].ToString(), dr[0]["nome"].ToString(), Convert.ToInt32(dr[0]["record_id"].ToString()), dr[0]["nbs"].ToString());
				}
				else if (tipo_busca_servico == 2)
				{

					// Mode 2 adds a service-specific rule with operator '+' and an empty imposto,
					// to be completed in the grid and later written by CriarXML as prodEsp.
					DataRow linha = dtEspProduto.NewRow();
					linha["codigo"] = dr[0]["codigo"].ToString();
					linha["produto"] = dr[0]["nome"].ToString();
                    linha["operador"] = "+";
					linha["imposto"] = "";

					dtEspProduto.Rows.Add(linha);
				}
				// Validation reruns after each of the three modes; an exception in the steps above
				// skips it.
				ValidarNFSe(new object(), new System.ComponentModel.CancelEventArgs());
            }
			catch
			{
			}

		}
		/// <summary>
		/// Adds one service line priced from sale table 1 of estoque_venda, joined with estoque for
		/// service code and product type and with unidade for the unit abbreviation. A blank code
		/// does nothing, and a code missing from any of the three joined tables only shows a
		/// message.
		/// </summary>
		public void BuscaProduto(string codigo, string descricao, int estoque_id, string nbs)
		{
			if (!String.IsNullOrEmpty(codigo))
			{
				Mestre.classes.comandos_sql cs1 = new Mestre.classes.comandos_sql();
				DataTable dt = cs1.RetornaDataSet("SELECT ev.valor, e.unidade AS unidade_nro , u.abreviado AS unidade, e.codigo_servico, e.tipo AS tipo_produto FROM estoque_venda ev, estoque e, unidade u WHERE e.unidade = u.record_id AND e.empresa_id = ev.empresa_id AND e.codigo = ev.codigo AND ev.empresa_id = " + Empresa.ToString() + " AND ev.codigo = '" + codigo.Replace("'", "''") + "' AND ev.tabela = 1").Tables[0];


				if (dt.Rows.Count == 0)
				{
					MessageBox.Show("Código do produto " + codigo + " não localizado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					double valor = 0;
					if (dt.Rows.Count > 0)
						valor = Convert.ToDouble(dt.Rows[0]["valor"]);

                    // Only for the first line, the service-code combo moves to the entry whose
                    // text before the first '-' equals the item's codigo_servico, e.g. entry '1401
                    // - X' matches codigo_servico '1401'. Later lines, or no match, leave the
                    // selection unchanged.
                    if (dtServicos.Rows.Count == 0)
                    {
                        for (int y = 0; y < cbCodServico.Items.Count; y++)
                        {
                            string[] item = cbCodServico.Items[y].ToString().Split('-');
                            if (item.Length > 0)
                            {
                                if (item[0].Trim() == dt.Rows[0]["codigo_servico"].ToString())
                                {
                                    cbCodServico.SelectedIndex = y;
                                    break;
                                }
                            }
                        }


                    }
                    DataRow linha = dtServicos.NewRow();
					linha["estoque_id"] = estoque_id;
					linha["codigo_servico"] = codigo;
					linha["produto"] = descricao;
					linha["valor"] = valor;
					// The operator comes from a dtEspProduto rule for this code with imposto
					// 'Total Serviço'; without such a rule it defaults to '+'.
					DataRow[] m_imposto = dtEspProduto.Select("codigo = '" + codigo.Replace("'", "''") + "' and imposto = 'Total Serviço'");
					if (m_imposto.Length > 0)
                        linha["operador"] = m_imposto[0]["operador"];
					else
                        linha["operador"] = "+";
                    linha["unidade"] =  dt.Rows[0]["unidade"];
                    linha["unidade_nro"] = dt.Rows[0]["unidade_nro"];
                    
                    // Each line starts with quantity 1; picking the same code twice adds a second
                    // line instead of summing.
                    linha["quantidade"] = 1;
					linha["nbs"] = nbs;
                    linha["tipo_produto"]= dt.Rows[0]["tipo_produto"];
                 
                    dtServicos.Rows.Add(linha);

					// The description text is rebuilt after every addition.
					GeraDiscriminacao();
				}
			}
		}

		/// <summary>
		/// Rebuilds txtDescServico from scratch: the trimmed standard text as the first line when
		/// not blank, then one line per live dtServicos row. Deleted and detached rows are skipped,
		/// since reading fields of a deleted row throws.
		/// </summary>
		public void GeraDiscriminacao()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if (!string.IsNullOrEmpty(txtTexoPadraoServicos.Text.Trim()))
				sb.AppendLine(txtTexoPadraoServicos.Text.Trim());
			string valor = "";  
			string qtd = "";
			string descricao = "";

			for (int i = 0; i < dtServicos.Rows.Count; i++)
			{

				if ((dtServicos.Rows[i].RowState != DataRowState.Deleted) && (dtServicos.Rows[i].RowState != DataRowState.Detached))
				{
					valor = "";
					qtd = "";
					descricao = "";

					if ((dtServicos.Rows[i].RowState != DataRowState.Deleted) && (dtServicos.Rows[i].RowState != DataRowState.Detached))
					{
						if (ckDiscUnidQtd.Checked)
							qtd = " " + dtServicos.Rows[i]["quantidade"].ToString()+dtServicos.Rows[i]["unidade"].ToString();
						if (ckImprimeDescValor.Checked)
							valor = " R$ " + Convert.ToDouble(dtServicos.Rows[i]["valor"]).ToString("n2");
						// Descriptions longer than 1024 characters are cut to the first 1024.
						descricao = dtServicos.Rows[i]["produto"].ToString().Length > 1024 ? dtServicos.Rows[i]["produto"].ToString().Substring(0, 1024) : dtServicos.Rows[i]["produto"].ToString();
						sb.AppendLine(descricao + qtd + valor);

					}
				}

			}
			txtDescServico.Text = sb.ToString();
		}

		/// <summary>
		/// A new activity row starts with valor_imposto and valor_municipal at -1; CriarXML writes
		/// those values as they stand into ServicoAtividade.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			DataRow linha = dtServAtividade.NewRow();
			linha["valor_imposto"] = -1;
            linha["valor_municipal"] = -1;
            dtServAtividade.Rows.Add(linha);
		}

		/// <summary>
		/// Opens the search in mode 1, so each double-click adds a service line, and reruns
		/// validation once the dialog closes.
		/// </summary>
		private void btnLocServico_Click(object sender, EventArgs e)
		{
			tipo_busca_servico = 1;
            re_05_00 = new padrao.Re_05_00(base.Name);
			re_05_00.rbServico.Checked=true;
			((Control)re_05_00.grid31).DoubleClick += gridbusca_DoubleClick;
			((Form)re_05_00).ShowDialog();
            ChamandoValidacao_Validating(new object (), new System.ComponentModel.CancelEventArgs() );
                

        }

		/// <summary>
		/// Resets the form for a new document: toolbar actions that need a saved or sent document
		/// are disabled or hidden, working tables are cleared, rates and options are copied from
		/// their default (Padrao) controls, tomador, intermediary and location fields are blanked,
		/// and the XML and preview tabs are restored. limpando_dados stays true during the reset
		/// and is set back to false near the end.
		/// </summary>
		public void Novo()
		{
			limpando_dados = true;
			HabilitarPaineis(true);
			numero_nfse = 0;
			tbrSalvarNFSe.Enabled = false;
			tbrEnviarNFSe.Enabled = false;
            tbrEstornarNFSe.Visible = false;
            tbrCancelarNFSe.Visible = false;
            tbrSubstituir.Visible = false;
            tbrImprimir.Visible = false;
            cbTipoNFSe.SelectedIndex = 0;
             plano_pagto_cliente = 0;
            cbTipoOperacaoIBS.SelectedIndex = 0;

            txtNumeroProcessoISS.Clear();
           
            
            // Competence is set to day 1 of the current month by parsing '01/<month>/<year>';
            // Convert.ToDateTime uses the current culture, so the first number is read as the day
            // only under a day-first culture.
            dtCompetencia.Value = Convert.ToDateTime("01/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Year.ToString());
            
            txtPesqDPS.Clear(); 
            txtPesqNFs.Clear();
            txtPesqNFs.Clear();
            label23.Visible = false;
            cbMotivoSubst.Visible = false;

 			cbMotvEmissao.SelectedIndex = 0;
			cbExigINSS.SelectedIndex = cbExigINSSPadrao.SelectedIndex;
			cbCodServico.SelectedIndex = cbServPadrao.SelectedIndex;
			ckGerarFinanceiro.Checked = ckNaoGerarFinanceiroPadrao.Checked;

			// Calling the handler directly applies its effects even when Checked kept its value,
			// since CheckedChanged is raised only on a change.
			ckGerarFinanceiro_CheckedChanged(new object(), new System.EventArgs());
			txtSerie.Text = txtSerie.Text;
			txtNFs.Text = "0";
			txtDPS.Text = "0";
			dtXML.Rows.Clear();
            dtErrosXML.Rows.Clear();
			dtDiversos.Rows.Clear();
			dtRPS.Rows.Clear();
			dtServicos.Rows.Clear();
			dtFinanceiro.Rows.Clear();
			dtPedido.Rows.Clear();
			dtPedidoItem.Rows.Clear();
			dtCaixaMovimento.Rows.Clear();
			dtParametrosFinanceirosEspecificos.Rows.Clear();
			// The specific financial parameters are restored from dtParEspBk; with
			// MissingSchemaAction.Add, Merge also adds any column the backup has and this table
			// lacks.
			dtParametrosFinanceirosEspecificos.Merge(dtParEspBk, true, MissingSchemaAction.Add);
			dtCentroCusto.Rows.Clear(); 
			txtDescServico.Clear();
			txtChaveAcesso.Clear();

			// Money fields are reset as text with a comma decimal separator, the '0,00' form used
			// throughout the form.
			txtMsgImposto.Text = "VAL APROX TRIBUTOS R$ 0,00";
			txtAliquotaISS.Text = txtISSPadrao.Text;
			txtAliquotaIRRF.Text = txtIRRFPadrao.Text;
			txtAliquotaInss.Text = txtInssPadrao.Text;
			txtAliquotaPIS.Text = txtPisPadrao.Text;
			txtAliquotaCofins.Text = txtCofinsPadrao.Text;
			txtAliquotaCSLL.Text = txtCSLLPadrao.Text;
            txtSerie.Text = txtSeriePadrao.Text;
            txtValorAlqISS.Text = "0,00";
			txtValorIRRF.Text = "0,00";
			txtValorINSS.Text = "0,00";
			txtValorPIS.Text = "0,00";
			txtValorCofins.Text = "0,00";
			txtValorCSLL.Text = "0,00";
			txtDescIncondicionado.Text = "0,00";
			txtDescCondicionado.Text = "0,00";
			txtValorISSRetido.Text = "0,00";
			txtTotalReceber.Text = "0,00";
			txtTotalServico.Text = "0,00";
			txtValorLiquido.Text = "0,00";
			txtBaseCalculo.Text = "0,00";
			txtPDeducaoReducao.Text = "0,00";
			txtTotalRetencoes.Text = "0,00";
			txtPedido.Text = "0";
			txtNFs.Text = "0";
			txtDPS.Text = "0";
			txtPesqPedido.Text = "";
			txtPesqNFs.Text = "";

            
            
            tomador_id = 0;
            lblCNPJTomador.Text = "";
			lblIMTomador.Text = "";
			lblNomeTomador.Text = "";
			lblCEPTomador.Text = "";
			lblEnderecoTomador.Text = "";
			lblNroTomador.Text = "";
            lblComplementoTomador.Text = "";

            lblBairroTomador.Text = "";
			lblCidadeTomador.Text = "";
			lblCidadeTomador.Tag="";
            lblUFTomador.Text = "";
            lblTipoRegime.Text= "";

            valor_aprox_tributos = 0;
            valor_trib_estadual = 0;
            valor_trib_municipal= 0;
            valor_trib_federal = 0;
            perc_trib_estadual  = 0;
            perc_trib_municipal = 0;
            perc_trib_federal = 0;
            inscricao_estadual = "";

            //INTERMEDIADOR
            drIntermediador = null;
            lblCNPJIntermed.Tag = 0;
            lblCNPJIntermed.Text = "";
            lblIMIntermed.Text = "";
            lblRazaoIntermed.Text = "";
            lblCEPIntermed.Text = "";
            lblEnderecoIntermed.Text = "";
            lblNroIntermed.Text = "";
            lblBairroIntermed.Text = "";

            lblCompementoIntermed.Text = "";
            lblRegimeIntermed.Text = "";
            txtNIFIntermed.Text = "";
            cbNaoNifIntermed.SelectedIndex = 0;
            txtEndeIntermed.Text = txtNIFIntermed.Text = "";
            cbNaoNifIntermed.SelectedIndex = 0;
            txtEndeIntermed.Text = "";

            //LOCAL PRESTACAO 

            cbLocalPrestacaoObra.SelectedIndex = 0;
            txtEndPostObra.Text = "";
            txtCEPObra.Text = "";

            txtEndPostObra.Text = "";
            txtNumeroObra.Text = "";
            txtComplementoObra.Text = "";
            txtBairroObra.Text = "";



            cbUFPrestacao.Text = lblUFPrestacao.Text;
            cbCidadePrestacao.Text = lblCidadePrestacao.Text;

            base_iss = 0;
            base_irrf = 0;
            base_pis = 0;
            base_cofins = 0;
            base_csll = 0;
            base_inss = 0;

            rps_fechado = false;
            lblSituacao.Text = "A gerar";
            txtChavesubst.Text = "0";
             
            
            txtCodigoObra.Clear();
            txtInscrImob.Clear();
			cbISSRetido.SelectedIndex = cbIssRetPadrao.SelectedIndex;

            rbMostraFinanceiro.Checked = true;
             drTomador = null;

            // The XML and preview tabs are added back only when absent, so repeated calls do not
            // duplicate them.
            if (!tabMae.Contains(tabXML))
                tabMae.TabPages.Add(tabXML);
            if (!tabMae.Contains(tabDanfe))
                tabMae.TabPages.Add(tabDanfe);

            tabDanfe.Text = "Pré DANFS-e";
            wbXML.Navigate("");

            limpando_dados = false;
            pnTopoFinanceiro.Enabled = true;
           btnConsultarNFe.Enabled = false;
        }

		/// <summary>
		/// Opens the tomador search with filter type 1. A returned row becomes drTomador and fills
		/// the tomador labels: name and address parts pass through RemoverAcentos and then
		/// RemoverCaracteresEspeciais, CPF/CNPJ and CEP are masked, and the municipality code is
		/// kept in lblCidadeTomador.Tag.
		/// </summary>
		private void btnPesquisaTomador_Click(object sender, EventArgs e)
		{
			ge_63_00 = new padrao.Ge_63_00(base.Name);
            ge_63_00.TipoFiltro=1;
            ge_63_00.label_Controles.Text = "PESQUISA TOMADOR";
			((Form)ge_63_00).ShowDialog();
			// A null drRetorno leaves every tomador field and the place of service as they were.
			if (ge_63_00.drRetorno != null)
			{
				drTomador = ge_63_00.drRetorno;
                tomador_id = Convert.ToInt32(ge_63_00.drRetorno["record_id"]);
                lblCNPJTomador.Tag = ge_63_00.drRetorno["record_id"].ToString();
                lblCNPJTomador.Text = padrao.utilitarios.RetornaMascaraCPFCNPJ(ge_63_00.drRetorno["cgc_cic"].ToString());
                lblIMTomador.Text = ge_63_00.drRetorno["inscricao_municipal"].ToString();
                inscricao_estadual = ge_63_00.drRetorno["inscricao_estadual"].ToString();
				lblNomeTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["nome"].ToString()));
				lblCEPTomador.Text = padrao.utilitarios.RetornaMascaraCep(ge_63_00.drRetorno["cep"].ToString());
				lblEnderecoTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["endereco"].ToString()));
				lblNroTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["numero_imovel"].ToString()));
				lblBairroTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["bairro"].ToString()));
				lblCidadeTomador.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(ge_63_00.drRetorno["cidade"].ToString()));
                lblCidadeTomador.Tag = ge_63_00.drRetorno["codigo_municipio"].ToString();
                lblUFTomador.Text = ge_63_00.drRetorno["estado"].ToString();
                lblComplementoTomador.Text = ge_63_00.drRetorno["complemento"].ToString();
                lblTipoRegime.Text = VerificaRegime(ge_63_00.drRetorno["tipo_empresa"].ToString());

                // An empty plan on the customer row is taken as 0.
                plano_pagto_cliente = string.IsNullOrEmpty(ge_63_00.drRetorno["plano_pagamento"].ToString().Trim()) ? 0 : Convert.ToInt32(ge_63_00.drRetorno["plano_pagamento"].ToString());
                // The place of service takes the tomador's state and city unless ckCidadePrest is
                // checked, in which case drEmitente's are used; either way the city combo is
                // reduced to that single entry.
                if (!ckCidadePrest.Checked)
                {
                    cbUFPrestacao.Text = ge_63_00.drRetorno["estado"].ToString();
                    cbCidadePrestacao.Items.Clear();
                    cbCidadePrestacao.Items.Add(ge_63_00.drRetorno["cidade"].ToString());
                    cbCidadePrestacao.Text = ge_63_00.drRetorno["cidade"].ToString();

                }
                else
                {
                    cbUFPrestacao.Text = drEmitente["estado"].ToString();
                    cbCidadePrestacao.Items.Clear(); 
                    cbCidadePrestacao.Items.Add(drEmitente["cidade"].ToString());
                    cbCidadePrestacao.Text = drEmitente["cidade"].ToString();
                }
                if (dtParametrosFinanceirosEspecificos.Rows.Count > 0)
                {
                    // The first 'IMPOSTOS' row of the specific financial parameters, if any, is
                    // pointed at this tomador's record_id and name.
                    DataRow[] dr = dtParametrosFinanceirosEspecificos.Select("descricaoImposto = 'IMPOSTOS'");
                    if(dr.Length > 0)
                    {
                        dr[0]["diversos_id"] = ge_63_00.drRetorno["record_id"];
                        dr[0]["nome"] = ge_63_00.drRetorno["nome"];
                    }

                }
                ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
            }
		}

		/// <summary>
		/// Runs the new-document flow in order: reset, tomador search, then the default service
		/// when no line exists. If the service grid is still empty after that, the service search
		/// opens so a line can be picked, and validation runs last.
		/// </summary>
		private void tbrNovo_Click(object sender, EventArgs e)
		{
			Novo();
			btnPesquisaTomador_Click(new object(), new System.EventArgs());
			pnServicos.Focus();
			if (dtServicos.Rows.Count == 0)
			{
				// BuscaProduto adds nothing when the default code is blank, which leaves the grid
				// empty and opens the search below.
				BuscaProduto(txtCodServicoPadrao.Text, txtDescServPadrao.Text, Convert.ToInt32(txtCodServicoPadrao.Tag), nbs_padrao);
            }
			if (gridServicos.Rows.Count == 0)
                btnLocServico_Click(new object (), new System.EventArgs());

            ChamandoValidacao_Validating(new object (), new System.ComponentModel.CancelEventArgs());

        }


		/// <summary>
		/// Serializes default settings, per-activity values, tax conditions and service-specific
		/// rules into one XML string rooted at configuracoes and returns it. Combo boxes are saved
		/// by SelectedIndex and check boxes as True or False, so a reader must map them back the
		/// same way.
		/// </summary>
		public string CriarXML()
		{

			String tipo_xml = "2";

			StringWriter sw = new StringWriter();
			MemoryStream memStream = new MemoryStream();
			XmlTextWriter xmlTW = new XmlTextWriter(sw);

			// A blank txtSerie makes txtSeriePadrao "0" before it is written as the serie element
			// below.
			if (string.IsNullOrEmpty(txtSerie.Text.Trim()))
				txtSeriePadrao.Text = "0";


			// The folder nota_servico/config under the application's base directory is created
			// when missing.
			string nomeArquivo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.ToString(), "nota_servico", "config");
			if (!Directory.Exists(nomeArquivo))
				Directory.CreateDirectory(nomeArquivo);

			FileStream fs;
			// The file name joins the SettingCnpj setting, '-', tipo_xml "2" and a 12-digit
			// ddMMyyHHmmss timestamp, then '.xml'; FileMode.Create replaces any file with the same
			// name.
			fs = new FileStream(Path.Combine(nomeArquivo, Settings.Default.SettingCnpj + "-" + tipo_xml + DateTime.Now.ToString("ddMMyyHHmmss") + ".xml"), FileMode.Create);

			XmlTextWriter xml;
			xml = new XmlTextWriter(fs, Encoding.UTF8);

			memStream = new MemoryStream();
			xmlTW = new XmlTextWriter(sw);
			// From here xml and xmlTW are the same writer over sw, so every element below goes
			// into the returned string, and the declaration states the StringWriter's UTF-16
			// encoding.
			xml = xmlTW;
			xmlTW.WriteStartDocument();
			xmlTW.WriteStartElement("configuracoes");
			xmlTW.WriteStartElement("parametros");
			xmlTW.WriteElementString("regime_trib_municipal", cbOperacaoPadrao.SelectedIndex.ToString());
			xmlTW.WriteElementString("tributacao_issqn", cbTribISSNPadrao.SelectedIndex.ToString());
			xmlTW.WriteElementString("servico_padrao", cbServPadrao.SelectedIndex.ToString());
			// Unlike the other combo indexes, issRetido is saved as index plus one: index 0 is
			// written as '1'.
			xmlTW.WriteElementString("issRetido", (cbIssRetPadrao.SelectedIndex+1).ToString());
			xmlTW.WriteElementString("opcaoSimples", cbOpcSimplesPadrao.SelectedIndex.ToString());
            xmlTW.WriteElementString("apuracao_trib_sn", cbApuracaoTribSN.SelectedIndex.ToString());
            xmlTW.WriteElementString("serie", txtSeriePadrao.Text.Trim());
			xmlTW.WriteElementString("cod_trib_nacional", cbSubItemServico.Text.Trim());
			xmlTW.WriteElementString("cod_trib_municipal", txtCodTribMunicipal.Text.Trim());
			xmlTW.WriteElementString("codServico", txtCodServicoPadrao.Text.Trim());
			xmlTW.WriteElementString("DescServico", txtDescServPadrao.Text.Trim());
			xmlTW.WriteElementString("id_servico", Convert.ToString(txtCodServicoPadrao.Tag).Trim());
			xmlTW.WriteElementString("nbs", nbs_padrao);
			xmlTW.WriteElementString("ISS", txtISSPadrao.Text.Trim()); 
            xmlTW.WriteElementString("IRRF", txtIRRFPadrao.Text.Trim());
			xmlTW.WriteElementString("INSS", txtInssPadrao.Text.Trim());
			xmlTW.WriteElementString("PIS", txtPisPadrao.Text.Trim());
			xmlTW.WriteElementString("COFINS", txtCofinsPadrao.Text.Trim());
			xmlTW.WriteElementString("CSLL", txtCSLLPadrao.Text.Trim());
            xmlTW.WriteElementString("IBS", txtIBSUFPadrao.Text.Trim());
            xmlTW.WriteElementString("IBSMun", txtIBSMunPadrao.Text.Trim());
            xmlTW.WriteElementString("CBS", txtCBSPadrao.Text.Trim()); 
			xmlTW.WriteElementString("DestacaISS", ckDestacarIss.Checked.ToString());
			xmlTW.WriteElementString("NaoGerarFinanceiro", ckNaoGerarFinanceiroPadrao.Checked.ToString());
			xmlTW.WriteElementString("ImprimeValorProduto", ckImprimeDescValor.Checked.ToString());
			xmlTW.WriteElementString("ImprimeUnidadeQuantidade", ckDiscUnidQtd.Checked.ToString());
			xmlTW.WriteElementString("textoPadrao", txtTexoPadraoServicos.Text.Trim());
			xmlTW.WriteElementString("financeiro_especifico", ckFinanceiroEspecifico.Checked.ToString());
			xmlTW.WriteElementString("NaoGerarPedido", ckNaoPedido.Checked.ToString());
			xmlTW.WriteElementString("reterIssValor", txtReterISSApartir.Text.Trim());
			xmlTW.WriteElementString("nao_envia_email", ckEnviaEmailPref.Checked.ToString());
			xmlTW.WriteElementString("remontaFinanceiro", ckRemontarFinanceiro.Checked.ToString());
			xmlTW.WriteElementString("exigibilidadeISS", cbExigINSSPadrao.SelectedIndex.ToString());
			// loginSistema and tls are written as fixed values, not read from controls.
			xmlTW.WriteElementString("loginSistema", "");
			xmlTW.WriteElementString("ImpostoAproximado", ckImpostoAproximado.Checked.ToString());
            xmlTW.WriteElementString("tls", "false");
            xmlTW.WriteElementString("modotransmissao", modo_transmissao_pweb.ToString());

            xmlTW.WriteElementString("calc_iss", ckCalculaISS.Checked.ToString()); 
            xmlTW.WriteElementString("calc_irrf", ckCalculaIRRF.Checked.ToString());
            xmlTW.WriteElementString("calc_inss", ckCalculaINSS.Checked.ToString());
            xmlTW.WriteElementString("calc_pis", ckCalculaPIS.Checked.ToString());
            xmlTW.WriteElementString("calc_cofins", ckCalculaCofins.Checked.ToString());
            xmlTW.WriteElementString("calc_csll", ckCalculaCSLL.Checked.ToString());
            xmlTW.WriteElementString("calc_ibs", ckCalculaIBSUF.Checked.ToString());
            xmlTW.WriteElementString("calc_ibs_mun", ckCalculaIBSMun.Checked.ToString());
            xmlTW.WriteElementString("calc_cbs", ckCalculaCBS.Checked.ToString());
            xmlTW.WriteElementString("email_contador", txtEmailContador.Text.Trim());
            xmlTW.WriteElementString("cidade_prest_opt", ckCidadePrest.Checked.ToString());


            List<string> s1 = new List<string>();
            string descricao;

            for (int i = 0; i < dtServAtividade.Rows.Count; i++)
            {
                // Each activity row becomes 'servico#valor_imposto#valor_municipal' and rows are
                // joined with '|', e.g. two untouched new rows X and Y give 'X#-1#-1|Y#-1#-1'.
                s1.Add(dtServAtividade.Rows[i]["servico"].ToString() + "#" + dtServAtividade.Rows[i]["valor_imposto"].ToString() + "#" + dtServAtividade.Rows[i]["valor_municipal"].ToString());

            }
            xmlTW.WriteElementString("ServicoAtividade", string.Join("|", s1));
            
            // CondicoesImpostos and ServicosEspecificos are written as children of parametros,
            // which stays open until the end.
            xmlTW.WriteStartElement("CondicoesImpostos");


            // EndEdit commits a cell still being edited so its value is in dtImpostos before the
            // rows are read.
            gridCondImpostos.EndEdit();

            for (int a = 0; a < dtImpostos.Rows.Count; a++)
            {
                // Deleted rows are skipped, since reading their current values throws.
                if (dtImpostos.Rows[a].RowState != DataRowState.Deleted)
                {


                    // Blank valor1 and valor2 are replaced by '0,00' in dtImpostos itself, so the
                    // change persists in the grid after saving.
                    dtImpostos.Rows[a]["valor1"] = String.IsNullOrEmpty(dtImpostos.Rows[a]["valor1"].ToString()) ? "0,00" : dtImpostos.Rows[a]["valor1"];
                    dtImpostos.Rows[a]["valor2"] = String.IsNullOrEmpty(dtImpostos.Rows[a]["valor2"].ToString()) ? "0,00" : dtImpostos.Rows[a]["valor2"];

                    string[] s = new string[] {
                dtImpostos.Rows[a]["imposto"].ToString(),
                dtImpostos.Rows[a]["operador1"].ToString(),
                dtImpostos.Rows[a]["valor1"].ToString(),
                dtImpostos.Rows[a]["operador2"].ToString(),
                dtImpostos.Rows[a]["valor2"].ToString(),
                dtImpostos.Rows[a]["percentual"].ToString(),
                    dtImpostos.Rows[a]["cod_servico"].ToString(),
                    dtImpostos.Rows[a]["tipo_pessoa"].ToString(),
                    dtImpostos.Rows[a]["ordem"].ToString(),
                    dtImpostos.Rows[a]["tipo_empresa"].ToString()
            };

                    // Each condition is ten fields joined by '#' in this fixed order: imposto,
                    // operador1, valor1, operador2, valor2, percentual, cod_servico, tipo_pessoa,
                    // ordem, tipo_empresa; a reader must split in the same order.
                    xmlTW.WriteElementString("condicao", string.Join("#", s));
                }
            }

            xmlTW.WriteEndElement();
            xmlTW.WriteStartElement("ServicosEspecificos");

            // Commits any pending edit in the rules grid before dtEspProduto is read.
            gridEspServ.EndEdit();

            for (int a = 0; a < dtEspProduto.Rows.Count; a++)
            {
                if (dtEspProduto.Rows[a].RowState != DataRowState.Deleted)
                {
                    string[] s = new string[] {
                dtEspProduto.Rows[a]["codigo"].ToString(),
                dtEspProduto.Rows[a]["produto"].ToString(),
                dtEspProduto.Rows[a]["operador"].ToString(),                
                dtEspProduto.Rows[a]["imposto"].ToString()
            };
                    // Each rule is written as 'codigo#produto#operador#imposto'.
                    xmlTW.WriteElementString("prodEsp", string.Join("#", s));
                }
            }


			// These three calls close ServicosEspecificos, parametros and configuracoes, in that
			// order.
			xmlTW.WriteEndElement();
			xmlTW.WriteEndElement();
			xmlTW.WriteEndElement();
			xml.Flush();


			

			xml.Close();
            xmlTW.Flush();
            xmlTW.Close();

            // Closing the writer also closed sw, but StringWriter.ToString still returns all text
            // written before the close.
            descricao = sw.ToString();
            sw.Close();
            sw.Dispose();
            memStream.Close();
            memStream.Dispose();

            return descricao;

		}

    }
}
