/*
 * Part of the CT-e form that resets the screen for a new document, totals the delivery values and
 * builds the DACTE as a Crystal report from a DadosCTe. MontaDacte is the main path: it replaces
 * the previous report, fills the one-row header table dtCabeca, reads the taker and emitter from
 * the database, lists up to three NF-e keys, copies the deliveries with a QR code image on each
 * row, loads the logo into dtLogo, binds all of these to the report tables and sets the emitter
 * and barcode parameters. The report object, dtCabeca and dtLogo are fields kept between calls, so
 * each call clears their rows before refilling them. The header columns must exist before any row
 * is filled, which is why CriarCamposCabecaCTe runs before the row is added.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Ionic.Zip;
using Mestre;
using Mestre.classes;
using Meus_Controles;
using Newtonsoft.Json;
using Npgsql;
using padrao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace nota
{
	public partial class Cp_06_00 : Form_pai3
	{
		/// <summary>
		/// Resets the form to defaults for a new CT-e. The defaults come from the settings tab (series,
		/// CFOP, RNTRC, modal, tax situation, taker and predominant product) and the states and cities
		/// from the issuer's address. Every table of the document is emptied, dtCaixaSalvo included, so a
		/// later save deletes only the cash entries of the CT-e loaded after this.
		/// </summary>
		public void Novo()
		{
			this.dtCTe.Rows.Clear();
			this.txtNumeroCTe.Text = "0";
			this.txtCTe.Clear();
			this.txtSerie.Text = this.txtSeriePadrao.Text;
			this.txtChaveAcesso.Clear();
			this.txtChaveAcessoSubstituicao.Clear();
			this.txtCFOP.Text = this.txtCFOPadrao.Text;
			this.txtNatOp.Text = this.DescricaoCFOP(this.txtCFOPadrao.Text);
			this.txtCaracteristicaTransp.Clear();
			this.txtCaracteristicaServ.Clear();
			this.txtTotalPrestServico.Text = "0,00";
			this.txtValReceber.Text = "0,00";
			this.txtRNTRC.Text = this.txtRNTRCPadrao.Text;
			this.txtCIOT.Clear();
			this.txtProdutoPred.Text = this.txtProdutoPredominantePadrao.Text;
			this.txtOutrasCaracteristicas.Clear();
			this.txtValCarga.Text = "0,00";
			this.txtvCargaAverb.Text = "0,00";
			this.txtObs.Clear();
			this.txtCNPJTomador.Clear();
			// The taker's Tag goes back to 0 together with clearing drTomador, so nothing of the
			// previous taker stays on the box or in the loaded row.
			this.txtCNPJTomador.Tag = 0;
			this.txtNomeTomador.Clear();
			this.drTomador = null;
			this.cbTipoEmissao.SelectedIndex = 0;
			this.cbTipoCTE.SelectedIndex = 0;
			this.cbTipoServico.SelectedIndex = 0;
			this.cbRetira.SelectedIndex = 0;
			this.cbTomador.SelectedIndex = this.cbTomadorPadrao.SelectedIndex;
			// The states and cities start at the issuer's own; the city lists are refilled from the
			// cidades table of each state, so the municipality codes follow the chosen names.
			string uf = this.drEmitente != null ? this.drEmitente["estado"].ToString().Trim() : "";
			string cidade = this.drEmitente != null ? this.drEmitente["cidade"].ToString().Trim() : "";
			this.cbUFEnvioCTe.Text = uf;
			this.cbUFInicio.Text = uf;
			this.cbUFFim.Text = uf;
			this.cbUFInicioPrest.Text = uf;
			this.cbUFTermino.Text = uf;
			this.CarregaCidades(uf, this.dtCidadeEnvio, this.cbCidadeEnvioCTe);
			this.cbCidadeEnvioCTe.Text = cidade;
			this.CarregaCidades(uf, this.dtCidadeInicio, this.cbCidadeInicio);
			this.cbCidadeInicio.Text = cidade;
			this.CarregaCidades(uf, this.dtCidadeFim, this.cbCidadeTermino);
			this.cbCidadeTermino.Text = cidade;
			this.cidade_emissao = cidade;
			this.cbCodSitTrib.SelectedIndex = this.cbCodSitTribPadrao.SelectedIndex;
			// Falls back to the first item when the default's index lies past the end of this
			// combo, e.g. default index 5 with 4 items gives 0; a default with no selection (-1)
			// passes the check and leaves no item selected.
			this.cbTipoTransp.SelectedIndex = this.cbTipoTranspPadrao.SelectedIndex < this.cbTipoTransp.Items.Count ? this.cbTipoTranspPadrao.SelectedIndex : 0;
			this.ckPrestServTransp.Checked = false;
			this.ckNaoGerarFinanceiro.Checked = false;
			this.txtPercRedBase.Text = "0,00";
			this.txtBase.Text = "0,00";
			this.txtAliqICMS.Text = "0,00";
			this.txtValICMS.Text = "0,00";
			this.txtValCred.Text = "0,00";
			this.txtMinutaAereo.Clear();
			this.dtPrevEntrega.Value = DateTime.Now;
			this.dtPrevEntregaAereo.Value = DateTime.Now;
			this.cbClasseAereo.SelectedIndex = 0;
			this.txtValTarifaAereo.Text = "0,00";
			this.txtDimensaoAereo.Clear();
			this.txtNroControleAqua.Clear();
			this.txtIdNavio.Clear();
			this.txtValorPrestacaoAqua.Text = "0,00";
			this.txtAdicionalFrete.Text = "0,00";
			this.txtBCIcmsUfFim.Text = "0,00";
			this.txtICMSCombPobreza.Text = "0,00";
			this.txtValICMSCombPobreza.Text = "0,00";
			this.txtAliqIntUFFim.Text = "0,00";
			this.txtAliqInterUF.Text = "0,00";
			this.txtPartilhaICMS.Text = "0,00";
			this.txtValICMSPartFim.Text = "0,00";
			this.txtValIcmsPartInicio.Text = "0,00";
			this.dtEntregas.Rows.Clear();
			this.dtNotas.Rows.Clear();
			this.dtComponentesPrest.Rows.Clear();
			this.dtEmiDocAnt.Rows.Clear();
			this.dtNotaParcial.Rows.Clear();
			this.dtUnidCarga.Rows.Clear();
			this.dtnLacre.Rows.Clear();
			this.dtinfUnidTransp.Rows.Clear();
			this.dtlacUnidTransp.Rows.Clear();
			this.dtFinanceiro.Rows.Clear();
			this.dtCaixaSalvo.Rows.Clear();
			this.dtQtdCarga.Rows.Clear();
			this.dtCTeXML.Rows.Clear();
			this.dtErros.Rows.Clear();
			this.numero_cte = 0;
			this.chave_cte = "";
			this.MeuXML = "";
			this.cte_fechado = false;
			this.possui_cte = false;
			this.cte_existente = false;
			this.cte_cancelado = false;
			// A new document can only be saved: the cancel, reverse and send buttons are hidden
			// and the key button is disabled.
			this.HabilitaPaineis(true);
			this.tbrCancelarCTe.Visible = false;
			this.tbrEstornarCTe.Visible = false;
			this.tbrEnviarCTe.Visible = false;
			this.tbrSalvarCTe.Enabled = true;
			this.btnChave.Enabled = false;
			this.lblSituacaoCTe.Text = "Novo";
			this.lblVersaoXML.Text = this.cbVersaoCte.Text;
			// The XML and preview tabs are removed so no output of the previous CT-e is shown.
			this.tabMae.TabPages.Remove(this.tabXML);
			this.tabMae.TabPages.Remove(this.tabPreview);
			this.dtEmissao.Value = DateTime.Now;
		}

		/// <summary>
		/// Totals the service value (vPrest) and the amount to receive (vRec) of all delivery rows
		/// into the two total boxes.
		/// </summary>
		public void Somar()
		{
			// Commits the cell still being edited, so a value just typed is counted in the totals.
			this.gridEntregas.EndEdit();
			double totalPrestacao = 0.0;
			double totalReceber = 0.0;
			foreach (object obj in this.dtEntregas.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				// Empty cells are skipped; with no delivery rows both totals are 0, written with
				// two decimals in the current culture's format, e.g. 1234.5 shows as "1.234,50"
				// under a Brazilian culture.
				if (dataRow["vPrest"] != DBNull.Value)
				{
					totalPrestacao += Convert.ToDouble(dataRow["vPrest"]);
				}
			}
			this.txtTotalPrestServico.Text = totalPrestacao.ToString("n2");

			foreach (object obj in this.dtEntregas.Rows)
			{
				DataRow linhaReceber = (DataRow)obj;
				if (linhaReceber["vRec"] != DBNull.Value)
				{
					totalReceber += Convert.ToDouble(linhaReceber["vRec"]);
				}
			}
			this.txtValReceber.Text = totalReceber.ToString("n2");
		}

		/// <summary>
		/// Keeps only text that parses as a whole number, so the SQL IN list gets numbers only:
		/// "15" gives "15", "007" gives "7", "" or "12a" gives "0".
		/// </summary>
		private static string SomenteNumero(string valor)
		{
			long numero;
			return long.TryParse(valor, out numero) ? numero.ToString() : "0";
		}

		/// <summary>
		/// Builds the DACTE report for dadosCTe and returns it as an object; the caller shows or
		/// prints it.
		/// </summary>
		public object MontaDacte(int orientacao, bool imprimir, DadosCTe dadosCTe)
		{
			Ge_00_00.mestre.Cursor = Cursors.WaitCursor;
			try
			{
				// On the first call report is still null and the exception is swallowed; on later
				// calls the previous report is closed and released before a new one is created.
				this.report.Close();
				this.report.Dispose();
			}
			catch
			{
			}
			this.report = new Cp_06_11();
			sql_padrao1 sql_padrao = new sql_padrao1();
			// Columns are created once; the rows are cleared on each call, so the header always
			// has exactly one row, read below as Rows[0].
			this.CriarCamposCabecaCTe();
			this.dtCabeca.Rows.Clear();
			ParallelOptions parallelOptions = new ParallelOptions();
			parallelOptions.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
			// Parallel.Invoke returns only after CarregaLogoTipo has finished, on the current
			// synchronization context, so dtLogo is already filled when it is bound to the report.
			Parallel.Invoke(parallelOptions, new Action[]
			{
				new Action(this.CarregaLogoTipo)
			});
			DataRow novaLinha = this.dtCabeca.NewRow();
			this.dtCabeca.Rows.Add(novaLinha);
			// Empty participant ids become "0", so the IN list and the emitter filter below always
			// get a value.
			if (string.IsNullOrEmpty(dadosCTe.id_remetente))
			{
				dadosCTe.id_remetente = "0";
			}
			if (string.IsNullOrEmpty(dadosCTe.id_expedidor))
			{
				dadosCTe.id_expedidor = "0";
			}
			if (string.IsNullOrEmpty(dadosCTe.id_recebedor))
			{
				dadosCTe.id_recebedor = "0";
			}
			if (string.IsNullOrEmpty(dadosCTe.id_destinatario))
			{
				dadosCTe.id_destinatario = "0";
			}
			if (string.IsNullOrEmpty(dadosCTe.id_tomador))
			{
				dadosCTe.id_tomador = "0";
			}
			if (string.IsNullOrEmpty(dadosCTe.id_emitente))
			{
				dadosCTe.id_emitente = "0";
			}
			DataTable dtDiversos = new DataTable();
			DataTable dtEntregasQrCode = new DataTable();
			DataTable dtEmitente = new DataTable();
			DataTable dtParticipantes = new DataTable();
			dtDiversos.Rows.Clear();
			// One query loads both the taker and the emitter record.
			dtDiversos.Merge(sql_padrao.CarregaDiversos(" AND d.record_id in (" + string.Join(",", new string[]
			{
				Cp_06_00.SomenteNumero(dadosCTe.id_tomador),
				Cp_06_00.SomenteNumero(dadosCTe.id_emitente)
			}) + ")", new List<string>
			{
				"1"
			}));
			DataView dataView = new DataView(dtDiversos);
			// The participants table receives every returned row, but only its first row gets the
			// masked CPF/CNPJ and CEP and the house number appended to the address.
			dtParticipantes.Merge(dataView.ToTable(), true, MissingSchemaAction.Add);
			if (dtParticipantes.Rows.Count > 0)
			{
				dtParticipantes.Rows[0]["cgc_cic"] = utilitarios.RetornaMascaraCPFCNPJ(dtParticipantes.Rows[0]["cgc_cic"].ToString());
				dtParticipantes.Rows[0]["cep"] = utilitarios.RetornaMascaraCep(dtParticipantes.Rows[0]["cep"].ToString());
				dtParticipantes.Rows[0]["endereco"] = dtParticipantes.Rows[0]["endereco"] + ", " + dtParticipantes.Rows[0]["numero_imovel"];
			}
			// The emitter is filtered from the unformatted query result, so it is formatted
			// separately below.
			dataView.RowFilter = "record_id = " + dadosCTe.id_emitente;
			dtEmitente.Merge(dataView.ToTable(), true, MissingSchemaAction.Add);
			if (dtEmitente.Rows.Count > 0)
			{
				dtEmitente.Rows[0]["cgc_cic"] = utilitarios.RetornaMascaraCPFCNPJ(dtEmitente.Rows[0]["cgc_cic"].ToString());
				dtEmitente.Rows[0]["cep"] = utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["cep"].ToString());
				dtEmitente.Rows[0]["endereco"] = dtEmitente.Rows[0]["endereco"] + ", " + dtEmitente.Rows[0]["numero_imovel"];
			}
			this.dtCabeca.Rows[0]["tipoCTe"] = dadosCTe.finalidade;
			this.dtCabeca.Rows[0]["tipo_servico"] = dadosCTe.tipo_servico;
			this.dtCabeca.Rows[0]["tomador_servico"] = dadosCTe.nome_tomador;
			// The payment form is shown only for layout version "2.00"; other versions print it
			// empty.
			if (dadosCTe.versaoXML == "2.00")
			{
				this.dtCabeca.Rows[0]["formapagto"] = dadosCTe.forma_pagto;
			}
			else
			{
				this.dtCabeca.Rows[0]["formapagto"] = "";
			}
			this.dtCabeca.Rows[0]["cfop"] = dadosCTe.cfop;
			this.dtCabeca.Rows[0]["inicio_prestacao"] = dadosCTe.cidade_inicio;
			this.dtCabeca.Rows[0]["termino_prestacao"] = dadosCTe.cidade_fim;
			this.dtCabeca.Rows[0]["produto"] = dadosCTe.produto_predominante;
			this.dtCabeca.Rows[0]["outras_caracteristicas"] = dadosCTe.outras_caracteristicas_carga;
			this.dtCabeca.Rows[0]["cubagem"] = dadosCTe.cubagem;
			this.dtCabeca.Rows[0]["volume"] = dadosCTe.qtdeVolume;
			this.dtCabeca.Rows[0]["valor_mercadoria"] = dadosCTe.valor_mercadoria;
			// The status is false only when the situation is exactly "CANCELADO".
			this.dtCabeca.Rows[0]["status"] = (dadosCTe.situacao != "CANCELADO");
			// Only the first insurance row is printed; with none, the responsible, policy and
			// endorsement fields are empty and the insurer field is left unset.
			if (dadosCTe.dtSeguro.Rows.Count > 0)
			{
				this.dtCabeca.Rows[0]["seguradora"] = dadosCTe.dtSeguro.Rows[0]["seguradora"];
				this.dtCabeca.Rows[0]["responsavel"] = dadosCTe.dtSeguro.Rows[0]["responsavel"];
				this.dtCabeca.Rows[0]["apolice"] = dadosCTe.dtSeguro.Rows[0]["apolice"];
				this.dtCabeca.Rows[0]["averbacao"] = dadosCTe.dtSeguro.Rows[0]["averbacao"];
			}
			else
			{
				this.dtCabeca.Rows[0]["responsavel"] = "";
				this.dtCabeca.Rows[0]["apolice"] = "";
				this.dtCabeca.Rows[0]["averbacao"] = "";
			}
			this.dtCabeca.Rows[0]["valor_servico"] = dadosCTe.valor_prest_servico;
			this.dtCabeca.Rows[0]["valor_receber"] = dadosCTe.valor_receber;
			this.dtCabeca.Rows[0]["situacao_tributaria"] = dadosCTe.cod_situacao_trib;
			this.dtCabeca.Rows[0]["base_calculo"] = dadosCTe.valorBase;
			this.dtCabeca.Rows[0]["icms"] = dadosCTe.aliquota_icms;
			this.dtCabeca.Rows[0]["valor_icms"] = dadosCTe.valor_icms;
			this.dtCabeca.Rows[0]["reducao"] = dadosCTe.valor_red_base;
			this.dtCabeca.Rows[0]["observacao"] = dadosCTe.observacao;
			this.dtCabeca.Rows[0]["msgImposto"] = dadosCTe.impostos_aproximado;
			this.dtCabeca.Rows[0]["rntrc"] = dadosCTe.rntrc;
			this.dtCabeca.Rows[0]["ciot"] = dadosCTe.ciot;
			this.dtCabeca.Rows[0]["data_prev_entrega"] = dadosCTe.previsao_entrega;
			this.dtCabeca.Rows[0]["nota"] = dadosCTe.numero_cte;
			this.dtCabeca.Rows[0]["data_emissao"] = dadosCTe.data_emissao;
			// Splits the key into eleven blocks of four characters separated by spaces; a
			// 44-character key becomes 54 characters, and a non-empty key shorter than 44 makes
			// Substring throw.
			if (!string.IsNullOrEmpty(dadosCTe.chave_acesso))
			{
				this.dtCabeca.Rows[0]["nfe_chave_acesso"] = string.Concat(new string[]
				{
					dadosCTe.chave_acesso.Substring(0, 4),
					" ",
					dadosCTe.chave_acesso.Substring(4, 4),
					" ",
					dadosCTe.chave_acesso.Substring(8, 4),
					" ",
					dadosCTe.chave_acesso.Substring(12, 4),
					" ",
					dadosCTe.chave_acesso.Substring(16, 4),
					" ",
					dadosCTe.chave_acesso.Substring(20, 4),
					" ",
					dadosCTe.chave_acesso.Substring(24, 4),
					" ",
					dadosCTe.chave_acesso.Substring(28, 4),
					" ",
					dadosCTe.chave_acesso.Substring(32, 4),
					" ",
					dadosCTe.chave_acesso.Substring(36, 4),
					" ",
					dadosCTe.chave_acesso.Substring(40, 4)
				});
			}
			else
			{
				this.dtCabeca.Rows[0]["nfe_chave_acesso"] = "";
			}
			this.dtCabeca.Rows[0]["protocolo_nfe"] = dadosCTe.protocolo_nfe;
			this.dtCabeca.Rows[0]["serie"] = dadosCTe.serie;
			// Up to three cargo quantity rows go into the three unit/quantity column pairs;
			// missing ones print "" and "0,00".
			this.dtCabeca.Rows[0]["tipo_medida"] = ((dadosCTe.dtQtdCarga.Rows.Count > 0) ? dadosCTe.dtQtdCarga.Rows[0]["unid_medida"] : "");
			this.dtCabeca.Rows[0]["qtde_medida"] = ((dadosCTe.dtQtdCarga.Rows.Count > 0) ? dadosCTe.dtQtdCarga.Rows[0]["qtd_carga"] : "0,00");
			this.dtCabeca.Rows[0]["tipo_medida2"] = ((dadosCTe.dtQtdCarga.Rows.Count > 1) ? dadosCTe.dtQtdCarga.Rows[1]["unid_medida"] : "");
			this.dtCabeca.Rows[0]["qtde_medida2"] = ((dadosCTe.dtQtdCarga.Rows.Count > 1) ? dadosCTe.dtQtdCarga.Rows[1]["qtd_carga"] : "0,00");
			this.dtCabeca.Rows[0]["tipo_medida3"] = ((dadosCTe.dtQtdCarga.Rows.Count > 2) ? dadosCTe.dtQtdCarga.Rows[2]["unid_medida"] : "");
			this.dtCabeca.Rows[0]["qtde_medida3"] = ((dadosCTe.dtQtdCarga.Rows.Count > 2) ? dadosCTe.dtQtdCarga.Rows[2]["qtd_carga"] : "0,00");
			DataTable dtDocumentos = new DataTable();
			dtDocumentos.Columns.Add("tipo", typeof(string));
			dtDocumentos.Columns.Add("cnpj", typeof(string));
			dtDocumentos.Columns.Add("nrodoc", typeof(string));
			dtDocumentos.Columns.Add("chave_acesso", typeof(string));
			// Only the first three note rows are examined, so deleted rows among them lower the
			// count and are not replaced by later rows.
			int qtdeNotas = dadosCTe.dtNotas.Rows.Count;
			if (qtdeNotas > 3)
			{
				qtdeNotas = 3;
			}
			for (int i = 0; i < qtdeNotas; i++)
			{
				if (dadosCTe.dtNotas.Rows[i].RowState != DataRowState.Deleted && dadosCTe.dtNotas.Rows[i].RowState != DataRowState.Detached)
				{
					// Only 44-character keys are listed; the 9 characters from index 25 are the
					// note number, which in the access key layout follows the state code (2),
					// year-month (4), CNPJ (14), model (2) and series (3). The cnpj column is left
					// empty.
					if (dadosCTe.dtNotas.Rows[i]["chave_acesso"].ToString().Length == 44)
					{
						DataRow linhaDocumento = dtDocumentos.NewRow();
						linhaDocumento["tipo"] = "NF-e";
						linhaDocumento["nrodoc"] = dadosCTe.dtNotas.Rows[i]["chave_acesso"].ToString().Substring(25, 9);
						linhaDocumento["chave_acesso"] = dadosCTe.dtNotas.Rows[i]["chave_acesso"].ToString();
						dtDocumentos.Rows.Add(linhaDocumento);
					}
				}
			}
			// The deliveries are copied so the logotipo column and images never touch dtEntregas;
			// the try ignores the error when the copy already has that column.
			dtEntregasQrCode.Merge(this.dtEntregas, true, MissingSchemaAction.Add);
			try
			{
				dtEntregasQrCode.Columns.Add("logotipo", typeof(byte[]));
			}
			catch
			{
			}
			// The environment is fixed at "1", so the QR link always uses the production address
			// and carries tpAmb=1.
			string tpAmb = "1";
			string str_qrcode = Cp_06_00.QrCodeEstado(dadosCTe.endereco_emitente.uf, tpAmb) + "?chCTe=" + dadosCTe.chave_acesso + "&tpAmb=" + tpAmb;
			// Every delivery row carries the same QR image; with no deliveries no QR row reaches
			// the report.
			for (int j = 0; j < dtEntregasQrCode.Rows.Count; j++)
			{
				dtEntregasQrCode.Rows[j]["logotipo"] = this.CriarQrCode(str_qrcode);
			}
			// Each prepared table is bound to the report table of the name given here.
			this.report.Database.Tables["comissao"].SetDataSource(dtDocumentos);
			this.report.Database.Tables["nota"].SetDataSource(this.dtCabeca);
			this.report.Database.Tables["banco"].SetDataSource(dtEntregasQrCode);
			this.report.Database.Tables["centro_custo"].SetDataSource(dtParticipantes);
			this.report.Database.Tables["empresa_parametro"].SetDataSource(this.dtLogo);
			// An emitter id that matches no record gets a blank row, so the emitter parameters
			// below are filled with empty text instead of failing.
			if (dtEmitente.Rows.Count == 0)
			{
				DataRow linhaVazia = dtEmitente.NewRow();
				foreach (DataColumn coluna in dtEmitente.Columns)
				{
					if (coluna.DataType == typeof(string))
					{
						linhaVazia[coluna] = "";
					}
				}
				dtEmitente.Rows.Add(linhaVazia);
			}
			// These parameters read dtEmitente.Rows[0], which the blank-row guard above ensures
			// exists.
			this.report.DataDefinition.ParameterFields["nome_empresa"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["nome"]));
			this.report.DataDefinition.ParameterFields["endereco_empresa"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["endereco"] + " CEP: " + utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["cep"].ToString())));
			this.report.DataDefinition.ParameterFields["cidade_empresa"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmitente.Rows[0]["cidade"] + "-" + dtEmitente.Rows[0]["estado"] + " - " + utilitarios.RetornaMascaraCep(dtEmitente.Rows[0]["bairro"].ToString()) + " Telefone: " + dtEmitente.Rows[0]["fone"]));
			// The barcode parameter is empty when the CT-e has no access key.
			this.report.DataDefinition.ParameterFields["chave_acesso_barra"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros((!string.IsNullOrEmpty(dadosCTe.chave_acesso)) ? this.monta_codigo_barras(dadosCTe.chave_acesso) : ""));
			this.report.DataDefinition.ParameterFields["situacao_cte"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dadosCTe.situacao));
			this.report.DataDefinition.ParameterFields["cnpj_ie_emit"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros("CNPJ: " + utilitarios.RetornaMascaraCPFCNPJ(dtEmitente.Rows[0]["cgc_cic"].ToString()) + " IE: " + dtEmitente.Rows[0]["inscricao_estadual"]));
			this.report.DataDefinition.ParameterFields["modelo_cte"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dadosCTe.modelo_cte));
			Ge_00_00.mestre.Cursor = Cursors.Arrow;
			return this.report;
		}

		//relatório do DACTE e suas tabelas de cabeçalho e logotipo (MontaDacte)
		ReportClass report = null;
		/// <summary>
		/// Single header row of the DACTE; kept between calls, so its columns are created once and
		/// only its rows change.
		/// </summary>
		DataTable dtCabeca = new DataTable("nota");
		DataTable dtLogo = new DataTable("empresa_parametro");

		//colunas do cabeçalho do DACTE que MontaDacte preenche
		private void CriarCamposCabecaCTe()
		{
			// Returns at once when columns already exist, so repeated calls add no duplicates.
			if (dtCabeca.Columns.Count > 0) return;
			foreach (string coluna in new string[] { "tipoCTe", "tipo_servico", "tomador_servico", "formapagto", "cfop", "inicio_prestacao",
				"termino_prestacao", "produto", "outras_caracteristicas", "valor_mercadoria", "seguradora", "responsavel", "apolice",
				"averbacao", "valor_servico", "valor_receber", "situacao_tributaria", "base_calculo", "icms", "valor_icms", "reducao",
				"observacao", "msgImposto", "rntrc", "ciot", "data_prev_entrega", "nota", "data_emissao", "nfe_chave_acesso",
				"protocolo_nfe", "serie", "tipo_medida", "qtde_medida", "tipo_medida2", "qtde_medida2", "tipo_medida3", "qtde_medida3" })
				dtCabeca.Columns.Add(coluna, typeof(string));
			// Apart from these three columns every header column is text, so any value assigned is
			// stored as a string.
			dtCabeca.Columns.Add("cubagem", typeof(double));
			dtCabeca.Columns.Add("volume", typeof(double));
			dtCabeca.Columns.Add("status", typeof(bool));
		}

		//logotipo da empresa: o parâmetro 48
		private void CarregaLogoTipo()
		{
			// The rows are cleared first, so repeated calls do not stack logo rows.
			dtLogo.Rows.Clear();
			dtLogo.Merge(ConsultaSQL.RetornaDataSet("SELECT item, campo_valor, campo_string FROM empresa_parametro WHERE empresa_id = @empresa AND item = 48",
				new NpgsqlParameter("empresa", Empresa)).Tables[0], true, MissingSchemaAction.Add);
		}

		//imagem PNG do QR code do endereço
		private byte[] CriarQrCode(string endereco)
		{
			// The address is encoded into a bitmap, saved as PNG to memory and returned as bytes;
			// the bitmap and stream are disposed after use.
			using (System.Drawing.Bitmap imagem = new MessagingToolkit.QRCode.Codec.QRCodeEncoder().Encode(endereco))
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				imagem.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				return ms.ToArray();
			}
		}

		//endereço da consulta do QR code do CT-e da UF do emitente (autorizadores próprios; os demais, SVRS)
		internal static string QrCodeEstado(string uf, string tpAmb)
		{
			// Only "1" counts as production; any other value selects the test address where the
			// state has one.
			bool producao = tpAmb == "1";
			// A null or padded state code is reduced to trimmed text, so null, empty or unknown
			// codes all fall to the default address.
			switch ((uf ?? "").Trim())
			{
				case "SP": return producao ? "https://nfe.fazenda.sp.gov.br/CTeConsulta/qrCode" : "https://homologacao.nfe.fazenda.sp.gov.br/CTeConsulta/qrCode";
				case "MG": return "https://cte.fazenda.mg.gov.br/portalcte/sistema/qrcode.xhtml";
				case "MS": return "http://www.dfe.ms.gov.br/cte/qrcode";
				case "MT": return producao ? "https://www.sefaz.mt.gov.br/cte/qrcode" : "https://homologacao.sefaz.mt.gov.br/cte/qrcode";
				case "PR": return "http://www.fazenda.pr.gov.br/cte/qrcode";
				// Any state not listed above uses the SVRS portal address.
				default: return "https://dfe-portal.svrs.rs.gov.br/cte/qrCode";
			}
		}

		//chave em código de barras Code 128 (conjunto C, pares de dígitos) para a fonte do relatório:
		//início 105, um caractere por par, dígito verificador módulo 103 e parada 106
		private string monta_codigo_barras(string chave)
		{
			string digitos = padrao.utilitarios.RetornaNumeros(chave);
			// Set C encodes digit pairs, so an odd count gets a leading zero: "123" becomes
			// "0123".
			if (digitos.Length % 2 == 1) digitos = "0" + digitos;
			// Values 0 to 94 map to characters 32 to 126 and values 95 and up to 195 and up, e.g.
			// 12 gives ',' and the start value 105 gives character 205.
			Func<int, char> caractere = v => (char)(v < 95 ? v + 32 : v + 100);
			System.Text.StringBuilder barras = new System.Text.StringBuilder().Append(caractere(105));
			int soma = 105;
			for (int i = 0; i < digitos.Length; i += 2)
			{
				int par = Convert.ToInt32(digitos.Substring(i, 2));
				// Each pair is weighted by its position from 1, added to the start value 105.
				soma += par * (i / 2 + 1);
				barras.Append(caractere(par));
			}
			// Example for "1234": the sum is 105 + 12×1 + 34×2 = 185, and 185 mod 103 = 82 gives
			// 'r', so the result is character 205, ",", "B", "r", then stop character 206.
			return barras.Append(caractere(soma % 103)).Append(caractere(106)).ToString();
		}
	}
}
