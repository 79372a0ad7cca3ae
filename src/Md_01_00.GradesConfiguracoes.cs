/*
 * Handles the cell clicks of the form's document grids, the choice of unloading cities and the
 * MDF-e settings for this partial form class. gridLocCarr_CellClick switches on the clicked grid's
 * Name. Delete columns remove the current row of that grid's binding source after a confirmation.
 * Lookup columns open a Ge_63_00 search dialog and copy the chosen record's cgc_cic and related
 * fields into the current row, and city columns show pnCidade with pesq_cid_est_sel naming the
 * requesting grid. CriarXML serializes the settings controls to XML, which btnSalvaConfig_Click
 * stores as one nota_calculos row per company (tipo_nota 11, numero 51); CarregarConfiguracoes
 * reads that row back through VerificaCampo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using Ionic.Zip;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Meus_Controles;
using System.Text;
using System.Resources;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Linq;

using MessagingToolkit.QRCode.Codec;
using MessagingToolkit.QRCode.Codec.Data;
using MessagingToolkit.QRCode.Codec.Util;
using nota;
using Mestre;


namespace nota
{
	public partial class Md_01_00 : Meus_Controles.Form_pai2
	{
		private void gridLocCarr_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative row or column index means the header row or the row-header column was
			// clicked, so the handler ignores it and does not revalidate either.
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				// One handler serves many grids, so it branches on the sender's Name. A grid with
				// no matching case still reaches the revalidation call after the switch.
				switch (((DataGridView)sender).Name)
				{
					case "gridLocCarr":
						if (e.ColumnIndex == 0)
						{
							// DataRowView.Delete marks the bound row as Deleted, or removes it
							// outright if it was added and never accepted. DataTable.Select and
							// the totals count it no longer.
							if (DialogResult.Yes == MessageBox.Show("Deseja remover esta Local de Carregamento?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsLocCarr.Current).Delete();
						}
						break;
					case "gridUFPerc":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este UF de percurso?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsUFPerc.Current).Delete();
						}
						break;
					case "gridCondutores":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este condutor?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsCondutores.Current).Delete();
						}
						// Column 1 opens the search dialog. Its result is copied only when
						// drRetorno is non-null after the dialog closes.
						if (e.ColumnIndex == 1)
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.TipoFiltro = 3;
							ge_63_00.label_Controles.Text = "PESQUISA CONDUTORES";

							ge_63_00.ShowDialog();

							if (ge_63_00.drRetorno != null)
							{
								// The duplicate check uses DataTable.Select, which skips rows
								// marked Deleted. A driver removed earlier can therefore be picked
								// again, while a CPF present in any live row shows a message and
								// leaves the row unchanged.
								DataRow[] Rows = dtCondutor.Select("CPF = '" + ge_63_00.drRetorno["cgc_cic"].ToString() + "'");
								if (Rows.Length == 0)
								{
									// The values are written through the grid cells, so the
									// binding pushes them into the row behind the current grid
									// row.
									gridCondutores.CurrentRow.Cells["colCPFCond"].Value = ge_63_00.drRetorno["cgc_cic"];
									gridCondutores.CurrentRow.Cells["colNomeCond"].Value = ge_63_00.drRetorno["nome"];
								}
								else
									MessageBox.Show("Condutor já existe!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						break;
					case "gridReboques":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este reboque?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsReboque.Current).Delete();
						}
						else if (e.ColumnIndex == 8)
						{
							// Column 8 only commits the cell being edited, so its value reaches
							// the bound row before the revalidation below runs.
							gridReboques.EndEdit();
						}
						else if (e.ColumnIndex == 9)
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.TipoFiltro = 3;
							ge_63_00.label_Controles.Text = "PESQUISA PROPRIETÁRIOS";

							ge_63_00.ShowDialog();

							if (ge_63_00.drRetorno != null)
							{
								// Rejects an owner whose CPF/CNPJ is already on a trailer in
								// dtReboque; a driver may also own a trailer.
								DataRow[] Rows = dtReboque.Select("CNPJ = '" + ge_63_00.drRetorno["cgc_cic"].ToString() + "'");
								if (Rows.Length == 0)
								{
									gridReboques.CurrentRow.Cells["colCNPJReb"].Value = ge_63_00.drRetorno["cgc_cic"];
									gridReboques.CurrentRow.Cells["colNomeReb"].Value = ge_63_00.drRetorno["nome"];
									gridReboques.CurrentRow.Cells["colIEReb"].Value = ge_63_00.drRetorno["inscricao_estadual"];
									gridReboques.CurrentRow.Cells["colUFReb"].Value = ge_63_00.drRetorno["estado"];
									// Every owner chosen here gets the owner type "0 -
									// TAC-Agregado", whatever the dialog returned.
									gridReboques.CurrentRow.Cells["colTpProReb"].Value = "0 - TAC-Agregado";
								}
								else
									MessageBox.Show("Condutor já existe!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}

						}
						break;
					case "gridPedagios":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este item de pedágio?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsPedagio.Current).Delete();
						}
						//fornecedor 
						else if (e.ColumnIndex == 1)
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.label_Controles.Text = "FORNECEDORA VALE PEDÁGIO";
							ge_63_00.ShowDialog();
							if (ge_63_00.drRetorno != null)
							{
								// Unlike the driver, trailer and CIOT lookups, the two toll
								// lookups do no duplicate check. The same CNPJ can appear on
								// several toll rows.
								gridPedagios.CurrentRow.Cells["CNPJForn"].Value = ge_63_00.drRetorno["cgc_cic"];
							}
						}
						//Responsável pgto
						else if (e.ColumnIndex == 2)
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.label_Controles.Text = "RESPONSÁVEL PAGAMENTO";
							ge_63_00.ShowDialog();
							if (ge_63_00.drRetorno != null)
							{
								gridPedagios.CurrentRow.Cells["CNPJPg"].Value = ge_63_00.drRetorno["cgc_cic"];
							}
						}
						break;
					case "gridConhecimentos":
						// Cursor.Position is in screen coordinates. The panel is moved on every
						// click in this grid, before the column is examined, so that it opens near
						// the clicked row.
						pnCidade.Top = Cursor.Position.Y - tabDocumentos.Height;
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este conhecimento?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsConhecimento.Current).Delete();
						}
						//Carregamento
						else if (e.ColumnIndex == cidadeestado.Index)
						{
							// pesq_cid_est_sel records which grid opened the shared city panel. It
							// is "conhecimento" here, "nota" for the NF-e grid and "mdfe" for the
							// MDF-e grid.
							pesq_cid_est_sel = "conhecimento";
							pnCidade.Visible = true;
						}
						//detalha cargas de cte
						else if(e.ColumnIndex == colPrestParcial.Index)
                        {
							// The detail form gets the CT number from the current row's nCT cell.
							// Merge copies this form's dtindPrestacaoParcial rows into it, adding
							// any missing columns. Nothing is merged back after the dialog closes
							// in this handler.
							Md_01_01 frmPresta = new Md_01_01(Convert.ToInt32(gridConhecimentos.CurrentRow.Cells["nCT"].Value));
							frmPresta.dtindPrestacaoParcial.Merge(dtindPrestacaoParcial, true, MissingSchemaAction.Add);
							frmPresta.ShowDialog();
                        }
						break;
					case "gridNFe":
						pnCidade.Top = Cursor.Position.Y - tabDocumentos.Height;
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover esta NF?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsNFe.Current).Delete();
						}
						//Descarregamento
						else if (e.ColumnIndex == colCidadeNFe.Index)
						{
							pesq_cid_est_sel = "nota";
							pnCidade.Visible = true;
						}
						break;

					case "gridMDFe":
						pnCidade.Top = Cursor.Position.Y - tabDocumentos.Height;
						if (e.ColumnIndex == dataGridViewImageColumn10.Index)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover esta MDF-e?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsMDFe.Current).Delete();
						}
						else if (e.ColumnIndex == colCidadeMdfe.Index)
						{
							pesq_cid_est_sel = "mdfe";
							pnCidade.Visible = true;
						}
						break;
					case "gridLacres":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este lacre?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsLacres.Current).Delete();
						}
						break;
					case "gridVagao":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover este vagão?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsVagoes.Current).Delete();
						}
						break;
					case "gridCidadesDesc":
						if (e.ColumnIndex == 0)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover esta Local de Descarregamento?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsLocalDesc.Current).Delete();
						}
						break;
					case "gridCiot":
						// The CIOT grid finds its columns by named column Index rather than fixed
						// numbers. The two checks are separate ifs, but only one can match a
						// click.
						if (e.ColumnIndex == colRemCiot.Index)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover o CIOT?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsCiot.Current).Delete();
						}
						if (e.ColumnIndex == colLocCiot.Index)							
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.label_Controles.Text = "RESPONSÁVEL PELA GERAÇÃO DO CIOT";
							ge_63_00.ShowDialog();
							if (ge_63_00.drRetorno != null)
							{
								// A CNPJ already present on a live CIOT row is refused with a
								// message.
								DataRow[] Rows = dtCiot.Select("CNPJ = '" + ge_63_00.drRetorno["cgc_cic"].ToString() + "'");
								if (Rows.Length == 0)
								{
									gridCiot.CurrentRow.Cells["cNPJDataGridViewTextBoxColumn"].Value = ge_63_00.drRetorno["cgc_cic"];
								}
								else
									MessageBox.Show("CIOT já existe!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						break;
					case "gridSeguroCarga":
						if (e.ColumnIndex == colRemSeg.Index)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover esses dados de seguro?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsSeguroCarga.Current).Delete();
						}
						//se responsável
						if(e.ColumnIndex == colAddRespSeg.Index)
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.TipoFiltro = 3;
							ge_63_00.label_Controles.Text = "PESQUISA RESPONSÁVEL PELO SEGURO";

							ge_63_00.ShowDialog();

							if (ge_63_00.drRetorno != null)
							{
								// The responsible party and the insurer are checked against
								// different columns. One CNPJ may appear once as responsible and
								// once as insurer, but not twice in the same role.
								DataRow[] Rows = dtSeguroCarga.Select("cnpj = '" + ge_63_00.drRetorno["cgc_cic"].ToString() + "'");
								if (Rows.Length == 0)
									gridSeguroCarga.CurrentRow.Cells["colCNPJRespSeg"].Value = ge_63_00.drRetorno["cgc_cic"];
								else
									MessageBox.Show("Responsável pelo seguro já existe!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
						//se seguradora
						if(e.ColumnIndex == colAddSeguradora.Index)
						{
							ge_63_00 = new padrao.Ge_63_00(Name);
							ge_63_00.label_Controles.Text = "PESQUISA SEGURADORA";

							ge_63_00.ShowDialog();

							if (ge_63_00.drRetorno != null)
							{
								DataRow[] Rows = dtSeguroCarga.Select("CNPJ_seguradora = '" + ge_63_00.drRetorno["cgc_cic"].ToString() + "'");
								if (Rows.Length == 0)
								{
									gridSeguroCarga.CurrentRow.Cells["CNPJ_seguradora"].Value = ge_63_00.drRetorno["cgc_cic"];
									gridSeguroCarga.CurrentRow.Cells["xSeg"].Value = ge_63_00.drRetorno["nome"];
								}
								else
									MessageBox.Show("Seguradora já existe!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}

						break;

					case "gridContratante":
						if (e.ColumnIndex == colExcluiContratante.Index)
						{
							if (DialogResult.Yes == MessageBox.Show("Deseja remover esse contratne?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
								((DataRowView)bsContratante.Current).Delete();
						}
						break;
					case "gridCidadeEstado":
						if (e.ColumnIndex == cidadeestado.Index)
						{
							// Copies the city text of the row picked in gridCidadeEstado into the
							// cidade cell of the current CT-e row.
							gridConhecimentos.CurrentRow.Cells["cidade"].Value = gridCidadeEstado.CurrentRow.Cells["cidade"].Value.ToString();
						}
						break;
				}
				// Every handled click ends with a revalidation, so the form's checks see deletions
				// and lookup results at once.
				ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
			}
		}
		private void cbCidadeDesc_Click(object sender, EventArgs e)
		{
			// The typed or selected city is saved first because the item list is rebuilt below.
			// The restore is wrapped in a try with an empty catch, so a failure there keeps the
			// rebuilt list.
			string v_cidDest = cbCidadeDesc.Text;
			if (!String.IsNullOrEmpty(cbUFDesc.Text))
			{
				// A new table replaces the previous one on each click, so cities from an earlier
				// UF are not carried over. The query doubles single quotes in the UF.
				dtCidade2 = new DataTable();
				cbCidadeDesc.Items.Clear();
				dtCidade2.Rows.Clear();
				dtCidade2.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM cidades c, estados e WHERE e.uf = '" + cbUFDesc.Text.Replace("'", "''") + "' AND c.estado_id = e.record_id AND e.pais_id = 31 ORDER BY nome_cidade").Tables[0], true, MissingSchemaAction.Add);

				for (int i = 0; i < dtCidade2.Rows.Count; i++)
				{
					cbCidadeDesc.Items.Add(dtCidade2.Rows[i]["nome_cidade"].ToString());
				}
				try
				{
					cbCidadeDesc.Text = v_cidDest;
				}
				catch { }
			}
			else
				MessageBox.Show("Favor selecione um estado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// Runs even when no UF was chosen, in which case dtCidade2 keeps whatever an earlier
			// click loaded.
			if (dtCidade2.Rows.Count > 0)
			{
				DataRow[] foundRows;
				// On a match, codigo_municipio_carregamento2 takes the first matching row's code.
				// With no match it keeps its previous value.
				foundRows = dtCidade2.Select("nome_cidade = '" + cbCidadeDesc.Text.Replace("'", "") + "' AND uf = '" + cbUFDesc.Text + "'");
				if (foundRows.Length != 0)
					codigo_municipio_carregamento2 = foundRows[0]["codigo_municipio"].ToString();
			}
		}
		/// <summary>
		/// Adds an unloading municipality to dtLocDesc. It needs a non-empty city, a new UF and
		/// city pair, and the same UF as every location already listed.
		/// </summary>
		private void btnAddLocDesc_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(cbCidadeDesc.Text))
			{
				DataRow[] Rows = dtLocDesc.Select("UF = '" + cbUFDesc.Text + "' AND cidade = '" + cbCidadeDesc.Text.Replace("'", "''") + "'");
				if (Rows.Length == 0)
				{
					//verifica se existe cidades de outro estado inseridos
					DataRow[] RowsOutroEst = dtLocDesc.Select("UF <> '" + cbUFDesc.Text + "'");
					if (RowsOutroEst.Length != 0)
						MessageBox.Show("Não é possível incluir outro estado para este Documento! Caso seja necessário, gere outro documento!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
						DataRow drLoc;
						
						if (dtCidade2.Rows.Count > 0)
						{
							DataRow[] foundRows;
							// The code is looked up by city name alone in dtCidade2. When no row
							// matches, the code left by an earlier lookup is stored in the new
							// row.
							foundRows = dtCidade2.Select("nome_cidade = '" + cbCidadeDesc.Text.Replace("'", "''") + "'");
							
							if (foundRows.Length != 0)
								codigo_municipio_carregamento2 = foundRows[0]["codigo_municipio"].ToString();
						}

						drLoc = dtLocDesc.NewRow();
						drLoc["uf"] = cbUFDesc.Text;
						drLoc["cidade"] = cbCidadeDesc.Text;
						drLoc["codigo_municipio"] = codigo_municipio_carregamento2;
						dtLocDesc.Rows.Add(drLoc);

						// Revalidation runs only after a row is actually added; the refusal paths
						// only show a message.
						ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
					}
				}
				else
				{
					MessageBox.Show("Cidade já inserida como município de descarregamento!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
				MessageBox.Show("Escolha um município de descarregamento!!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		public bool EPlacaValida(string value)
		{
			// Matches exactly three ASCII letters followed by four digits over the whole string.
			// "ABC1234" passes, while "ABC12345" and "ABC1D23" fail. Regex.IsMatch throws on a
			// null value.
			var AntigoRegex = new Regex(@"^[a-zA-Z]{3}\d{4}$");
			if (AntigoRegex.IsMatch(value))
			{
				return true;
			}
			return false;
		}
		private void cbTipoEmitente_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ChamandoValidacao_Validating(sender, new System.ComponentModel.CancelEventArgs());
		}
		private void btnAddValePed_Click(object sender, EventArgs e)
		{
			// The row is attached first and then given a zero value, so the new toll row shows 0
			// rather than an empty cell before revalidation.
			DataRow drVale = dtPedagio.NewRow();
			dtPedagio.Rows.Add(drVale);
			drVale["vValePed"] = 0;
			ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
		}
		private void btnSalvaConfig_Click(object sender, EventArgs e)
		{
			// Saving runs in two phases. The save phase only runs if the first try block ends with
			// ok set to true, and an exception there is logged and shown instead.
			bool ok = false;
			try
            {
				if (!String.IsNullOrEmpty(txtPlacaPadrao.Text))
                {
				}
				ok = true;
			}
			catch (Exception ex1)
			{
				sqlPadrao.relata_erros(Name, ex1.Message, "btnSalvaConfig_Click()", ex1.StackTrace);
				MessageBox.Show(ex1.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ok = false;
			}
			if (ok)
			{
				try
				{
					List<string> listaComandosSQL = new List<string>();
					// The delete and the insert go in one command list, so the company ends up
					// with a single settings row (tipo_nota 11, numero 51). Single quotes in the
					// generated XML are doubled for the SQL literal.
					listaComandosSQL.Add("DELETE FROM nota_calculos WHERE empresa_id = " + Empresa.ToString() + " AND numero = 51 and tipo_nota = 11");
					listaComandosSQL.Add("INSERT INTO nota_calculos(empresa_id,tipo_nota,nome_calculo,ativo,percentual,numero,selecionado, descricao) VALUES( " + Empresa.ToString() + ", 11, 'CONFIG_MDFE',true,0,51,true, '" + CriarXML().Replace("'", "''") + "')");
					// A result greater than zero counts as success; any other result shows an
					// error message and reloads nothing.
					long res = ConsultaSQL.RetornaUpdate(listaComandosSQL);
					if (res > 0)
					{
						// Reloading re-reads the stored XML, so the controls and the environment
						// title show what the database now holds.
						CarregarConfiguracoes();
						MessageBox.Show("Configurações da MDFe salvas com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						
						//se veio da parametrização
						if (!tabMae.TabPages.Contains(tabMDFe))
							this.Close();
						padrao.utilitarios.EnviarEmail("Configurações de MDF-e", "Alteração feita em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss"), true);
					}
					else
						MessageBox.Show("Erro ao salvar as configurações!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (Exception ex)
				{
					sqlPadrao.relata_erros(Name, ex.Message, "btnSalvaConfig_Click()2", ex.StackTrace);
					MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		public string CriarXML()
		{
			// Versao names the settings file. The stored versao element is one higher:
			// Convert.ToInt32("1") + 1 gives "2".
			string Versao = "1";
			StringWriter _StringWriter = new StringWriter();
			MemoryStream genXML;
			XmlTextWriter textWritter;
			XmlTextWriter fileWriter;
			// An empty series is replaced by "0" in the text box itself, so the control shows the
			// value that gets saved.
			if (String.IsNullOrEmpty(txtSerieConfig.Text.Trim()))
				txtSerieConfig.Text = "0";
			string contLote = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mdfe", "config");
			if (!Directory.Exists(contLote))
				Directory.CreateDirectory(contLote);
			// FileMode.Create creates or truncates <SettingCnpj>-1.xml under mdfe/config in the
			// application folder. Closing fileWriter later also closes fs.
			FileStream fs = new FileStream(Path.Combine(contLote, Mestre.Properties.Settings.Default.SettingCnpj + "-" + Versao + ".xml"), FileMode.Create);
			fileWriter = new XmlTextWriter(fs, Encoding.UTF8);
			genXML = new MemoryStream();
			// The returned text comes from this StringWriter. Because it writes to a StringWriter,
			// WriteStartDocument declares UTF-16 encoding.
			textWritter = new XmlTextWriter(_StringWriter);
			textWritter.WriteStartDocument();

			textWritter.WriteStartElement("configuracoes");
			string ambiente;
            // Environment "2" is homologation and "1" is production. With neither option checked
            // the value is empty, which CarregarConfiguracoes reads back as production, since only
            // "2" selects homologation.
            if (rbHomo.Checked)
				ambiente = "2";
			else if (rbProd.Checked)
				ambiente = "1";
			else
				ambiente = "";

			textWritter.WriteStartElement("parametros");
			textWritter.WriteElementString("versao", (Convert.ToInt32(Versao) + 1).ToString());
			textWritter.WriteElementString("ambiente", ambiente);
			textWritter.WriteElementString("tipo_emit", cbTipoEmitConfig.Text);
			textWritter.WriteElementString("serie", txtSerieConfig.Text);
			textWritter.WriteElementString("cbModalConfig", cbModalConfig.Text);
			textWritter.WriteElementString("condutor_padrao", lblCondutorPadrao.Text.Trim());
			textWritter.WriteElementString("cod_interno_padrao", txtCodIntPadrao.Text.Trim());
			textWritter.WriteElementString("placa_padrao", txtPlacaPadrao.Text.Trim());
			textWritter.WriteElementString("tara_padrao", txtTaraPadrao.Text.Trim());
			textWritter.WriteElementString("capkg_padrao", txtCapKgPadrao.Text.Trim());
			textWritter.WriteElementString("capm3_padrao", txtCapM3padrao.Text.Trim());
			// Only the text before the first '-' is kept. An item "2 - X" is stored as "2 ", which
			// loading trims and turns into SelectedIndex 1.
			textWritter.WriteElementString("orientacao", cbOrientacao.Text.Split('-')[0]);
			textWritter.WriteElementString("emailContador", txtEmailContador.Text.Trim());
			textWritter.WriteElementString("tpTransp", cbTipoTransportador.Text.Trim());
			textWritter.WriteElementString("apoliceSeguro", txtApoliceSeguro.Text.Trim());
			textWritter.WriteElementString("RNTRCPadrao", txtRNTRCPadrao.Text.Trim());
			// bool.ToString gives "True" or "False", which Convert.ToBoolean accepts when the
			// setting is loaded.
			textWritter.WriteElementString("ImprimeQRCode", ckQRCode.Checked.ToString());
			textWritter.WriteEndElement();

			textWritter.WriteEndElement();

			textWritter.Flush();
			textWritter.Close();

			fileWriter.Flush();
			fileWriter.Close();

			String xmlConfiguracao = _StringWriter.ToString();
			_StringWriter.Close();
			_StringWriter.Dispose();
			genXML.Close();
			genXML.Dispose();
			return xmlConfiguracao;
		}
		public void CarregarConfiguracoes()
		{
			//consulta no banco
			DataTable dtConfigRegraXML = new DataTable();
			// Only the first returned row is used when the query matches more than one.
			dtConfigRegraXML.Merge(ConsultaSQL.RetornaDataSet("SELECT descricao FROM nota_calculos WHERE tipo_nota = 11 AND numero = 51 AND empresa_id = " + Empresa.ToString() + " order by numero").Tables[0], true, MissingSchemaAction.Add);
			if (dtConfigRegraXML.Rows.Count > 0)
			{
				DataSet dsConfigRegraXML = new DataSet();
				// With XmlResolver set to null the reader does not fetch external resources.
				// ReadXml infers a "parametros" table whose single row has one column per element.
				// This parsing sits outside the try below, so malformed XML throws to the caller.
				XmlTextReader reader = new XmlTextReader(new StringReader(dtConfigRegraXML.Rows[0]["descricao"].ToString().Trim()));
				reader.XmlResolver = null;
				dsConfigRegraXML.ReadXml(reader);
				// The empty catch stops at the first failing assignment, for example a non-numeric
				// orientation or an out-of-range index. The fields after that one keep their
				// previous values without any message.
				try
				{
					txtSerieConfig.Text = VerificaCampo(dsConfigRegraXML, "parametros", "serie", "0");
					// The stored series fills both the settings field and the issuing field.
					txtSerie.Text = VerificaCampo(dsConfigRegraXML, "parametros", "serie", "0");
					cbTipoEmitConfig.Text = VerificaCampo(dsConfigRegraXML, "parametros", "tipo_emit", "1 - Prestador de serviço de transporte");
					cbModalConfig.Text = VerificaCampo(dsConfigRegraXML, "parametros", "cbModalConfig", "Rodoviário");
					lblCondutorPadrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "condutor_padrao", "Escolha o condutor padrão");
					txtCodIntPadrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "cod_interno_padrao", "0");
					txtPlacaPadrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "placa_padrao", "");
					txtTaraPadrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "tara_padrao", "0,00");
					txtCapKgPadrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "capkg_padrao", "0,00");
					txtCapM3padrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "capm3_padrao", "0,00");
					cbTipoTransportador.Text = VerificaCampo(dsConfigRegraXML, "parametros", "tpTransp", "0 - Nenhum");
					// The stored orientation is one-based and SelectedIndex is zero-based. The
					// default "0", also used for an empty value, gives -1, which clears the selection.
					string orientacao = VerificaCampo(dsConfigRegraXML, "parametros", "orientacao", "0").Trim();
					cbOrientacao.SelectedIndex = Convert.ToInt32(orientacao == "" ? "0" : orientacao) - 1;
					txtEmailContador.Text = VerificaCampo(dsConfigRegraXML, "parametros", "emailContador", "");
					txtApoliceSeguro.Text = VerificaCampo(dsConfigRegraXML, "parametros", "apoliceSeguro", "");
					txtRNTRCPadrao.Text = VerificaCampo(dsConfigRegraXML, "parametros", "RNTRCPadrao", "");
					ckQRCode.Checked = Convert.ToBoolean(VerificaCampo(dsConfigRegraXML, "parametros", "ImprimeQRCode","false"));
					// A missing ambiente element defaults to "2", so a settings row without it
					// loads as homologation. Only that branch changes the title colour.
					if (VerificaCampo(dsConfigRegraXML, "parametros", "ambiente", "2") == "2")
                    {
						rbHomo.Checked = true;
						label_Controles.Text = "GERAR MDF-e(Homologação)";
						label_Controles.ForeColor = Color.Yellow;
					}
					else
                    {
						rbProd.Checked = true;
						label_Controles.Text = "GERAR MDF-e(Produção)";
					}
					
				}
				catch
				{

				}
			}
			else
            {
				// With no stored settings, only the settings tab remains, and the user must save
				// before MDF-e issuing and monitoring are available.
				tabMae.TabPages.Remove(tabMDFe);
				tabMae.TabPages.Remove(tabMonitoracao);
				tabMae.SelectedTab = tabConfig;
				// No Mono a aba que passa a ocupar o índice da removida fica selecionada sem ser mostrada.
				tabConfig.Show();
			}
		}
		/// <summary>
		/// Returns the field from the given row (the first by default) of the given table. The
		/// default is returned when the table, the column or that row is missing. A DBNull value
		/// comes back as an empty string, not as the default.
		/// </summary>
		public string VerificaCampo(DataSet ds, string tabela, string campo, string padrao, int linha = 0)
		{
			if (ds.Tables.Contains(tabela))
			{
				if (ds.Tables[tabela].Columns.Contains(campo))
				{
					if (ds.Tables[tabela].Rows.Count > linha)
						return ds.Tables[tabela].Rows[linha][campo].ToString();
					else return padrao;
				}
				else
					return padrao;
			}
			else
				return padrao;
		}
		public void Totalizadores()
		{
			// Ending the edits first commits pending cell changes to the bound rows before they
			// are counted.
			gridNFe.EndEdit();
			gridConhecimentos.EndEdit();

			int qtdeCTe = 0;
			int qtdeNFe = 0;
			int qtdeMDFe = 0;

			//Tratos aqui para desconsiderar os registros que foram excluídos
			for (int i = 0; i < dtConhecimento.Rows.Count; i++)
			{
				// Rows.Count still includes rows marked Deleted by the grid delete columns, so the
				// state is checked. For example, three rows with one deleted count as 2.
				if (dtConhecimento.Rows[i].RowState != DataRowState.Deleted && dtConhecimento.Rows[i].RowState != DataRowState.Detached)
					qtdeCTe += 1;
			}
			for (int i = 0; i < dtNF.Rows.Count; i++)
			{
				if (dtNF.Rows[i].RowState != DataRowState.Deleted && dtNF.Rows[i].RowState != DataRowState.Detached)
					qtdeNFe += 1;
			}
			for (int i = 0; i < dtMDFeDocs.Rows.Count; i++)
			{
				if (dtMDFeDocs.Rows[i].RowState != DataRowState.Deleted && dtMDFeDocs.Rows[i].RowState != DataRowState.Detached)
					qtdeMDFe += 1;
			}


			txtTotalCTEMani.Text = qtdeCTe.ToString();
			txtTotalNFeMani.Text = qtdeNFe.ToString();
			txtTotalMDFe.Text = qtdeMDFe.ToString();
		}
	}
}
