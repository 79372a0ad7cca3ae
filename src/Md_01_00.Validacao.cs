/*
 * Validates a transport manifest (MDF-e) being edited on this form, rebuilds its XML, and picks
 * what each tab shows. Switching tabs shows the generated XML or a stored description in a browser
 * control. It can also embed a monitoring form or load a report through ChamaDanfe. Each add
 * button appends a default row to a grid-bound table, then reruns ChamandoValidacao_Validating.
 * That method recomputes totals and lets PrevalidacaoNFe refill dtErrosXML. Only when no error was
 * recorded does it queue GeraValidaXML. Each error row keeps its message with the control and tabs
 * it refers to, and validation and XML generation do nothing once mdfe_fechado is true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Meus_Controles;

namespace nota
{
	public partial class Md_01_00 : Form_pai2
	{
		/// <summary>
		/// Every tab switch first makes the control panels visible again and restores the window to
		/// normal size, then acts on whichever tab is now selected.
		/// </summary>
		private void tabMae_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.painelGradiente_Controles.Visible = true;
			this.pnInferior.Visible = true;
			this.pnPedido.Visible = true;
			base.WindowState = FormWindowState.Normal;
			if (this.tabMae.SelectedTab == this.tabXML)
			{
				// With rows in dtMDFe, a nonzero percentual shows the descricao text as raw HTML.
				// A zero percentual leaves the browser unchanged. Only when dtMDFe is empty is the
				// XML rebuilt and shown.
				if (this.dtMDFe.Rows.Count > 0)
				{
					if (Convert.ToInt16(this.dtMDFe.Rows[0]["percentual"]) != 0)
					{
						this.wbXML.DocumentText = this.dtMDFe.Rows[0]["descricao"].ToString();
						return;
					}
				}
				else
				{
					// Validation runs now, but GeraValidaXML is queued with BeginInvoke and runs
					// after this handler returns. So the File.Exists check below sees caminho_xml
					// from an earlier generation. When no file exists there, the browser is sent
					// to an empty address.
					this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
					if (File.Exists(this.caminho_xml))
					{
						this.wbXML.Navigate(this.caminho_xml);
						return;
					}
					this.wbXML.Navigate("");
				}
			}
			else if (this.tabMae.SelectedTab == this.tabMonitoracao)
			{
				// The monitoring form is embedded only the first time this tab opens. TopLevel
				// must be false before a Form can be added to another control's Controls
				// collection.
				if (!this.tabMonitoracao.Controls.Contains(this.md_02_00))
				{
					this.md_02_00.TopLevel = false;
					this.md_02_00.AutoScroll = true;
					this.tabMonitoracao.Controls.Add(this.md_02_00);
					this.md_02_00.cbTipoMonitoracao.SelectedIndex = 0;
					this.md_02_00.pnArquivosXML.Width = 0;
					this.md_02_00.Show();
					// Print and export stay hidden only while there is no protocol and the
					// emission type text starts with "1". Any other type, or any existing
					// protocol, shows both buttons.
					if (string.IsNullOrEmpty(this.protocolo_mdfe))
					{
						if (this.cbTipoEmissao.Text.Substring(0, 1) == "1")
						{
							this.md_02_00.crArquivos.ShowPrintButton = false;
							this.md_02_00.crArquivos.ShowExportButton = false;
					}
					else
					{
							this.md_02_00.crArquivos.ShowPrintButton = true;
							this.md_02_00.crArquivos.ShowExportButton = true;
						}
					}
					else
					{
						this.md_02_00.crArquivos.ShowPrintButton = true;
						this.md_02_00.crArquivos.ShowExportButton = true;
					}
					// Resizing is forced so the newly embedded form is laid out inside the tab.
					this.Md_01_00_Resize(new object(), new EventArgs());
				}
				// This branch reads dtMDFe.Rows[0], so it relies on possui_mdfe being true only
				// when that row exists. A percentual of zero or less skips the report.
				if (this.possui_mdfe)
				{
					if (Convert.ToInt32(this.dtMDFe.Rows[0]["percentual"]) <= 0)
					{
						return;
					}
					// BeginInvoke defers the report build until the tab switch has finished. The
					// combo index is shifted by one, so index 0 becomes orientation 1.
					base.BeginInvoke(new MethodInvoker(delegate()
					{
						this.ChamaDanfe(this.cbOrientacao.SelectedIndex + 1, 0);
					}));
				}
			}
			else if (this.tabMae.SelectedTab == this.tabDanfe)
			{
				// The DANFE tab uses tipo 1, which sends the report to crPre on this form instead
				// of the monitoring viewer.
				this.Md_01_00_Resize(new object(), new EventArgs());
				base.BeginInvoke(new MethodInvoker(delegate()
				{
					this.ChamaDanfe(this.cbOrientacao.SelectedIndex + 1, 1);
				}));
			}
		}

		/// <summary>
		/// chave_acesso is set from chave_mdfe before MontaDanfe runs, so the report is built for
		/// the current manifest key. With tipo 0 the result goes to the viewer reached through the
		/// Md_02_00 type, not this form's md_02_00 field. Any other tipo fills crPre.
		/// </summary>
		public void ChamaDanfe(int orientacao, int tipo)
		{
			this.MontaMDFE.chave_acesso = this.chave_mdfe;
			if (tipo == 0)
			{
				Md_02_00.md_02_00.crArquivos.ReportSource = this.MontaMDFE.MontaDanfe(orientacao);
				return;
			}
			this.crPre.ReportSource = this.MontaMDFE.MontaDanfe(orientacao);
		}

		/// <summary>
		/// Errors recorded here have line and column 0, which is why PrevalidacaoNFe hides those
		/// grid columns. Every occurrence of the prefix "O valor do elemento" is stripped from the
		/// message.
		/// </summary>
		public void InserirErro(string descricao, object controle, object tabControle, object tabControle2, object tabControle3)
		{
			DataRow dataRow = this.dtErrosXML.NewRow();
			dataRow["linha"] = 0;
			dataRow["coluna"] = 0;
			dataRow["descricao"] = descricao.Replace("O valor do elemento", "");
			dataRow["nota"] = "999999";
			dataRow["controle"] = controle;
			dataRow["tabSelected"] = tabControle;
			dataRow["tabSelected2"] = tabControle2;
			this.dtErrosXML.Rows.Add(dataRow);
			try
			{
				// Each recorded error deletes the file at MontaMDFE.path_arq. Any exception from
				// the delete is swallowed, so recording an error cannot fail here.
				File.Delete(this.MontaMDFE.path_arq);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Warning columns are created lazily on the first call. Later calls only add rows, and the
		/// tab caption shows the running count, e.g. "Avisos(3)" after the third warning.
		/// </summary>
		public void InserirAvisos(string descricao, object controle, object tabControle, object tabControle2, object tabControle3)
		{
			if (this.dtAvisos.Columns.Count == 0)
			{
				this.dtAvisos.Columns.Add("descricao", typeof(string));
				this.dtAvisos.Columns.Add("controle", typeof(object));
				this.dtAvisos.Columns.Add("tabSelected", typeof(object));
				this.dtAvisos.Columns.Add("tabSelected2", typeof(object));
				this.dtAvisos.Columns.Add("tabSelected3", typeof(object));
			}
			DataRow dataRow = this.dtAvisos.NewRow();
			dataRow["descricao"] = descricao;
			dataRow["controle"] = controle;
			dataRow["tabSelected"] = tabControle;
			dataRow["tabSelected2"] = tabControle2;
			dataRow["tabSelected3"] = tabControle3;
			this.dtAvisos.Rows.Add(dataRow);
			// The grid is rebound to bsAvisos on every call so it shows the table once the columns
			// exist.
			this.gridAvisos.DataSource = this.bsAvisos;
			this.tabAvisos.Text = "Avisos(" + this.dtAvisos.Rows.Count.ToString() + ")";
		}

		private void btnAddCondutor_Click(object sender, EventArgs e)
		{
			// At most ten conductors are allowed. A new row has empty CPF and name, so the
			// validation run that follows reports both fields until they are filled.
			if (this.dtCondutor.Rows.Count < 10)
			{
				DataRow dataRow = this.dtCondutor.NewRow();
				dataRow["cpf"] = "";
				dataRow["xnome"] = "";
				dataRow["decimaisq"] = "1";
				dataRow["tpRod"] = "01-Truck";
				dataRow["tpCar"] = "00-não aplicável";
				dataRow["UF"] = "SP";
				this.dtCondutor.Rows.Add(dataRow);
				this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
				return;
			}
			MessageBox.Show("Não é possível adicionar mais de 10 condutores!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void btnAddCN_Click(object sender, EventArgs e)
		{
			// A new CT-e row needs at least one unloading location, because its city defaults to
			// the first one as "city/UF". PrevalidacaoNFe later matches the part before the slash
			// against dtLocDesc.
			if (this.dtLocDesc.Rows.Count > 0)
			{
				DataRow dataRow = this.dtConhecimento.NewRow();
				dataRow["cidade"] = this.dtLocDesc.Rows[0]["cidade"] + "/" + this.dtLocDesc.Rows[0]["uf"];
				this.dtConhecimento.Rows.Add(dataRow);
				this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
				return;
			}
			MessageBox.Show("Não há cidades de descarregamento. Irforme ao menos uma!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// NF rows start with modelo "E" and nothing else. An empty key and city then produce
		/// errors on the next validation.
		/// </summary>
		private void btnAddNF_Click(object sender, EventArgs e)
		{
			DataRow dataRow = this.dtNF.NewRow();
			dataRow["modelo"] = "E";
			this.dtNF.Rows.Add(dataRow);
			this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
		}

		private void btnAddLacre_Click(object sender, EventArgs e)
		{
			// An empty seal number makes validation report this row until a number is typed.
			DataRow dataRow = this.dtLacres.NewRow();
			dataRow["nLacre"] = "";
			this.dtLacres.Rows.Add(dataRow);
			this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
		}

		private void btnAddReboque_Click(object sender, EventArgs e)
		{
			// At most three trailers are allowed. The state fields copy the emitter's estado, so
			// drEmitente must hold a row.
			if (this.dtReboque.Rows.Count < 3)
			{
				DataRow dataRow = this.dtReboque.NewRow();
				dataRow["tara"] = 0;
				dataRow["capKG"] = 0;
				dataRow["capM3"] = 0;
				dataRow["tpCar"] = "00 = Não aplicável";
				dataRow["UF"] = this.drEmitente[0]["estado"].ToString();
				dataRow["UFProp"] = this.drEmitente[0]["estado"].ToString();
				dataRow["tpProp"] = "0 - TAC-Agregado";
				// proprietario starts true, which makes validation skip the owner CNPJ, RNTRC and
				// name checks for this trailer.
				dataRow["proprietario"] = true;
				this.dtReboque.Rows.Add(dataRow);
				this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
				return;
			}
			MessageBox.Show("Não é possível escolher mais de três veículos reboques!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void btnAddVagoes_Click(object sender, EventArgs e)
		{
			DataRow dataRow = this.dtVagoes.NewRow();
			// Wagon rows start with serie and TU at zero, and no check on them runs in this file's
			// validation.
			dataRow["serie"] = 0;
			dataRow["TU"] = 0;
			this.dtVagoes.Rows.Add(dataRow);
			this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
		}

		private void btnAddLocPercurso_Click(object sender, EventArgs e)
		{
			// A loading city is added only if the same UF and city pair is not already listed.
			// Apostrophes in the city are doubled so the Select filter stays a valid string
			// literal, e.g. D'Oeste becomes D''Oeste.
			if (!string.IsNullOrEmpty(this.cbCidadeDestinatario.Text))
			{
				DataRow[] array = this.dtLocCarr.Select("UF = '" + this.cbUFDestinatario.Text + "' AND cidade = '" + this.cbCidadeDestinatario.Text.Replace("'", "''") + "'");
				if (array.Length == 0)
				{
					DataRow dataRow = this.dtLocCarr.NewRow();
					dataRow["uf"] = this.cbUFDestinatario.Text;
					dataRow["cidade"] = this.cbCidadeDestinatario.Text;
					// The municipality code comes from codigo_municipio_carregamento1, set
					// elsewhere. If it is empty, validation reports this city.
					dataRow["codigo_municipio"] = this.codigo_municipio_carregamento1;
					this.dtLocCarr.Rows.Add(dataRow);
					this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
					return;
				}
				MessageBox.Show("Cidade de carregamento já inserida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			else
			{
				MessageBox.Show("Escolha uma cidade de carregamento!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnAddUFPerc_Click(object sender, EventArgs e)
		{
			// Each route UF may appear once. A repeated one only shows a message and adds nothing.
			DataRow[] array = this.dtUFPercurso.Select("uf = '" + this.cbUFPercurso.Text + "'");
			if (array.Length == 0)
			{
				DataRow dataRow = this.dtUFPercurso.NewRow();
				dataRow["uf"] = this.cbUFPercurso.Text;
				this.dtUFPercurso.Rows.Add(dataRow);
				this.ChamandoValidacao_Validating(new object(), new CancelEventArgs());
				return;
			}
			MessageBox.Show(this.cbUFPercurso.Text + " já foi inserido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public void GeraValidaXML(bool cria_arquivo)
		{
			// Once mdfe_fechado is set, neither the XML nor the buttons change.
			if (this.mdfe_fechado)
			{
				return;
			}
			this.caminho_xml = this.MontaMDFE.CriaXML(cria_arquivo);
			// Send and save are enabled only if dtErrosXML is empty after CriaXML returns. The
			// path it returns becomes caminho_xml for the tab handler too.
			this.tbrEnviarMDFe.Enabled = (this.dtErrosXML.Rows.Count == 0);
			this.tbrSalvarMDFe.Enabled = (this.dtErrosXML.Rows.Count == 0);
			try
			{
				this.tabErros.Text = "Erros(" + this.dtErrosXML.Rows.Count.ToString() + ")";
				this.tabAvisos.Text = "Avisos(" + this.dtAvisos.Rows.Count.ToString() + ")";
				this.tabErros.Refresh();
				this.tabAvisos.Refresh();
				// The line and column columns are shown again after PrevalidacaoNFe hid them.
				// These UI updates run in a try whose exceptions are ignored.
				this.linhaDataGridViewTextBoxColumn.Visible = true;
				this.colunaDataGridViewTextBoxColumn.Visible = true;
				if (File.Exists(this.caminho_xml))
				{
					this.wbXML.Navigate(this.caminho_xml);
				}
				else
				{
					this.wbXML.Navigate("");
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// This handler is also called directly by the add buttons and the XML tab. Totals are
		/// computed before the checks run.
		/// </summary>
		public void ChamandoValidacao_Validating(object sender, CancelEventArgs e)
		{
			if (this.mdfe_fechado)
			{
				return;
			}
			this.Totalizadores();
			this.PrevalidacaoNFe();
			// Any prevalidation error disables send and save and stops here, so no XML is
			// generated. Otherwise GeraValidaXML(false) is queued to run after the current event
			// finishes.
			if (this.dtErrosXML.Rows.Count != 0)
			{
				this.tbrEnviarMDFe.Enabled = false;
				this.tbrSalvarMDFe.Enabled = false;
				return;
			}
			base.BeginInvoke(new MethodInvoker(delegate()
			{
				this.GeraValidaXML(false);
			}));
		}

		public void PrevalidacaoNFe()
		{
			// The line and column columns are hidden because errors from this method carry no
			// position.
			this.linhaDataGridViewTextBoxColumn.Visible = false;
			this.colunaDataGridViewTextBoxColumn.Visible = false;
			// EndEdit commits pending cell edits so the checks below read what the user typed, not
			// the last committed values.
			this.gridMDFe.EndEdit();
			this.gridConhecimentos.EndEdit();
			this.gridNFe.EndEdit();
			this.MeuXML = "";
			// The error table is cleared on every run, so the list always reflects only this pass.
			this.dtErrosXML.Rows.Clear();
			this.gridCidadesDesc.EndEdit();
			this.gridLocCarr.EndEdit();
			this.gridUFPerc.EndEdit();
			this.gridCondutores.EndEdit();
			this.gridConhecimentos.EndEdit();
			this.gridNFe.EndEdit();
			this.gridVagao.EndEdit();
			this.gridPedagios.EndEdit();
			this.gridReboques.EndEdit();
			this.gridContratante.EndEdit();
			if (this.dtLocCarr.Rows.Count == 0)
			{
				this.InserirErro("Informar municípios de carregamento.", this.cbUFDestinatario, this.tabMDFe, null, null);
			}
			if (this.dtLocDesc.Rows.Count == 0)
			{
				this.InserirErro("Informar municípios de descarregamento.", this.cbUFDesc, this.tabMDFe, null, null);
			}
			if (this.dtCondutor.Rows.Count == 0)
			{
				this.InserirErro("Informar os condutores do veículo!", this.gridCondutores, this.tabMDFe, this.tabCondutores, null);
			}
			// A route UF must not also be a loading or unloading UF. For example, SP in the route
			// while a loading city is in SP yields an error, and the same UF can yield two errors.
			for (int i = 0; i < this.dtUFPercurso.Rows.Count; i++)
			{
				DataRow[] array = this.dtLocCarr.Select("uf = '" + this.dtUFPercurso.Rows[i]["uf"] + "'");
				if (array.Length != 0)
				{
					this.InserirErro("UF de Percurso: O estado " + this.dtUFPercurso.Rows[i]["uf"] + " já existe na lista de cidades de carregamento! Remova este estado!", this.cbUFPercurso, this.tabMDFe, null, null);
				}
				array = this.dtLocDesc.Select("uf = '" + this.dtUFPercurso.Rows[i]["uf"] + "'");
				if (array.Length != 0)
				{
					this.InserirErro("UF de Percurso: O estado " + this.dtUFPercurso.Rows[i]["uf"] + " já existe na lista de cidades de descarregamento! Remova este estado!", this.cbUFPercurso, this.tabMDFe, null, null);
				}
			}
			// Every unloading and loading city needs a municipality code. An empty code adds one
			// error per city.
			for (int i = 0; i < this.dtLocDesc.Rows.Count; i++)
			{
				if (string.IsNullOrEmpty(this.dtLocDesc.Rows[i]["codigo_municipio"].ToString()))
				{
					this.InserirErro("O Código do Município da cidade " + this.dtLocDesc.Rows[i]["cidade"].ToString() + " do local de descarregamento está em branco! Favor entrar em contato com a Welnozo.", this.cbUFDesc, this.tabMDFe, null, null);
				}
			}
			for (int i = 0; i < this.dtLocCarr.Rows.Count; i++)
			{
				if (string.IsNullOrEmpty(this.dtLocCarr.Rows[i]["codigo_municipio"].ToString()))
				{
					this.InserirErro("O Código do Município da cidade " + this.dtLocCarr.Rows[i]["cidade"].ToString() + " do local de carregamento está em branco! Favor entrar em contato com a Welnozo.", this.cbUFDestinatario, this.tabMDFe, null, null);
				}
			}
			if (string.IsNullOrEmpty(this.cbCidadeEncerramento.Text.Trim()))
			{
				this.InserirErro("Inserir cidade de encerramento!", this.cbCidadeEncerramento, this.tabMDFe, null, null);
			}
			// At least one document of any kind is required: an NF-e, a CT-e or an MDF-e row.
			if (this.dtNF.Rows.Count == 0 && this.dtConhecimento.Rows.Count == 0 && this.dtMDFeDocs.Rows.Count == 0)
			{
				this.InserirErro("Obrigatório informar documentos fiscais(NF-e, CT-e, MDF-e)!", this.gridNFe, this.tabMDFe, null, null);
			}
			// Deleted and detached rows are skipped. The city is split at '/', so "Santos/SP" is
			// looked up as "Santos" by name alone and the UF is not compared. An empty city yields
			// both the missing-city error and the not-found error.
			for (int i = 0; i < this.dtConhecimento.Rows.Count; i++)
			{
				if (this.dtConhecimento.Rows[i].RowState != DataRowState.Detached && this.dtConhecimento.Rows[i].RowState != DataRowState.Deleted)
				{
					if (string.IsNullOrEmpty(this.dtConhecimento.Rows[i]["chCTe"].ToString()))
					{
						this.InserirErro("Informe a chave do conhecimento. Item: " + (i + 1).ToString(), this.gridConhecimentos, this.tabMDFe, this.tabCTe, null);
					}
					if (string.IsNullOrEmpty(this.dtConhecimento.Rows[i]["cidade"].ToString()))
					{
						this.InserirErro("Informe a cidade do conhecimento. Item: " + (i + 1).ToString(), this.gridConhecimentos, this.tabMDFe, this.tabCTe, null);
					}
					string[] array = this.dtConhecimento.Rows[i]["cidade"].ToString().Split(new char[]
					{
						'/'
					});
					DataRow[] array2 = this.dtLocDesc.Select("cidade = '" + array[0].Replace("'", "''") + "'");
					if (array2.Length == 0)
					{
						this.InserirErro("A cidade não foi encontrada na cidade de descarregamento. Item: " + (i + 1).ToString(), this.gridConhecimentos, this.tabMDFe, this.tabCTe, null);
					}
				}
			}
			// NF rows get the same key, city and unloading-city checks as CT-e rows, with their
			// own grid and tab.
			for (int i = 0; i < this.dtNF.Rows.Count; i++)
			{
				if (this.dtNF.Rows[i].RowState != DataRowState.Detached && this.dtNF.Rows[i].RowState != DataRowState.Deleted)
				{
					if (string.IsNullOrEmpty(this.dtNF.Rows[i]["chNFe"].ToString()))
					{
						this.InserirErro("Documentos Nota: Informe a chave da nota! Item: " + (i + 1).ToString(), this.gridNFe, this.tabMDFe, this.tabNF, null);
					}
					if (string.IsNullOrEmpty(this.dtNF.Rows[i]["cidade"].ToString()))
					{
						this.InserirErro("Informe a cidade da nota. Item: " + (i + 1).ToString(), this.gridNFe, this.tabMDFe, this.tabNF, null);
					}
					string[] array = this.dtNF.Rows[i]["cidade"].ToString().Split(new char[]
					{
						'/'
					});
					DataRow[] array2 = this.dtLocDesc.Select("cidade = '" + array[0].Replace("'", "''") + "'");
					if (array2.Length == 0)
					{
						this.InserirErro("A cidade não foi encontrada na cidade de descarregamento. Item: " + (i + 1).ToString(), this.gridNFe, this.tabMDFe, this.tabNF, null);
					}
				}
			}
			// Referenced MDF-e rows repeat the same three checks. Their missing-key message reuses
			// the note wording.
			for (int i = 0; i < this.dtMDFeDocs.Rows.Count; i++)
			{
				if (this.dtMDFeDocs.Rows[i].RowState != DataRowState.Detached && this.dtMDFeDocs.Rows[i].RowState != DataRowState.Deleted)
				{
					if (string.IsNullOrEmpty(this.dtMDFeDocs.Rows[i]["chMDFe"].ToString()))
					{
						this.InserirErro("Documentos Nota: Informe a chave da nota! Item: " + (i + 1).ToString(), this.gridMDFe, this.tabMDFe, this.tabMDFesDocs, null);
					}
					if (string.IsNullOrEmpty(this.dtMDFeDocs.Rows[i]["cidade"].ToString()))
					{
						this.InserirErro("Informe a cidade do MDF-e. Item: " + (i + 1).ToString(), this.gridMDFe, this.tabMDFe, this.tabMDFesDocs, null);
					}
					string[] array = this.dtMDFeDocs.Rows[i]["cidade"].ToString().Split(new char[]
					{
						'/'
					});
					DataRow[] array2 = this.dtLocDesc.Select("cidade = '" + array[0].Replace("'", "''") + "'");
					if (array2.Length == 0)
					{
						this.InserirErro("A cidade não foi encontrada na cidade de descarregamento. Item: " + (i + 1).ToString(), this.gridMDFe, this.tabMDFe, this.tabMDFesDocs, null);
					}
				}
			}
			// Each seal with an empty number adds one error, numbered from 1.
			for (int i = 0; i < this.dtLacres.Rows.Count; i++)
			{
				if (string.IsNullOrEmpty(this.dtLacres.Rows[i]["nLacre"].ToString()))
				{
					this.InserirErro("Informe o número do Lacre! Item: " + (i + 1).ToString(), this.gridLacres, this.tabMDFe, this.tabLacres, null);
				}
			}
			// Only "Rodoviário" gets the road checks below. "Marítimo" is rejected, while "Aéreo"
			// and any other text add no modal-specific errors.
			if (!(this.cbModal.Text == "Rodoviário"))
			{
				if (this.cbModal.Text != "Aéreo")
				{
					if (this.cbModal.Text == "Marítimo")
					{
						this.InserirErro("Módulo não implementado pelo SEFAZ ainda!", this.cbModal, this.tabMDFe, null, null);
					}
				}
			}
			else
			{
				// The RNTRC is optional, but if filled it must be exactly 8 characters after
				// trimming.
				if (!string.IsNullOrEmpty(this.txtRNTCRodo.Text.Trim()) && this.txtRNTCRodo.Text.Trim().Length != 8)
				{
					this.InserirErro("O RNTRC deve ter 8 caracteres!", this.txtRNTCRodo, this.tabMDFe, this.tabRod, null);
				}
				// The conductor binding source is committed before reading its rows. CPF is
				// checked only by length 11, and the name must not be empty.
				this.bsCondutores.EndEdit();
				for (int i = 0; i < this.dtCondutor.Rows.Count; i++)
				{
					if (this.dtCondutor.Rows[i].RowState != DataRowState.Deleted && this.dtCondutor.Rows[i].RowState != DataRowState.Detached)
					{
						if (this.dtCondutor.Rows[i]["cpf"].ToString().Length != 11)
						{
							this.InserirErro("O CPF do condutor é inválido!", this.gridCondutores, this.tabMDFe, this.tabCondutores, null);
						}
						if (this.dtCondutor.Rows[i]["xnome"].ToString().Length == 0)
						{
							this.InserirErro("O nome do condutor é inválido!", this.gridCondutores, this.tabMDFe, this.tabCondutores, null);
						}
					}
				}
				for (int i = 0; i < this.dtReboque.Rows.Count; i++)
				{
					// Owner data is checked only for trailers not marked proprietario. The CNPJ
					// field accepts 11 or 14 characters, so it takes either a CPF or a CNPJ.
					if (!Convert.ToBoolean(this.dtReboque.Rows[i]["proprietario"]))
					{
						if (this.dtReboque.Rows[i]["cnpj"].ToString().Length != 11 && this.dtReboque.Rows[i]["cnpj"].ToString().Length != 14)
						{
							this.InserirErro("O CNPJ do proprietário do veículo reboque é inválido! Item: " + (i + 1).ToString(), this.gridReboques, this.tabMDFe, this.tabReboque, null);
						}
						if (this.dtReboque.Rows[i]["RNTRC"].ToString().Length != 8)
						{
							this.InserirErro("O RNTRC do proprietário do veículo reboque é inválido! Item: " + (i + 1).ToString(), this.gridReboques, this.tabMDFe, this.tabReboque, null);
						}
						if (string.IsNullOrEmpty(this.dtReboque.Rows[i]["xNome"].ToString()))
						{
							this.InserirErro("O Nome do proprietário do veículo reboque é inválido! Item: " + (i + 1).ToString(), this.gridReboques, this.tabMDFe, this.tabReboque, null);
						}
					}
				}
				for (int i = 0; i < this.dtPedagio.Rows.Count; i++)
				{
					// The supplier CNPJ must have 14 characters. The payer CNPJ is optional, but
					// if filled it must also have 14.
					if (this.dtPedagio.Rows[i]["CNPJForn"].ToString().Length != 14)
					{
						this.InserirErro("O CNPJ da empresa forncedora de pedágio é inválido!", this.gridPedagios, this.tabMDFe, this.tabValePedagio, null);
					}
					if (!string.IsNullOrEmpty(this.dtPedagio.Rows[i]["CNPJPg"].ToString()) && this.dtPedagio.Rows[i]["CNPJPg"].ToString().Length != 14)
					{
						this.InserirErro("O CNPJ  do responsável pelo pagamento do Vale-Pedágio é inválido!", this.gridPedagios, this.tabMDFe, this.tabValePedagio, null);
					}
					// An empty purchase number and one that converts to zero give the same error.
					if (string.IsNullOrEmpty(this.dtPedagio.Rows[i]["nCompra"].ToString()))
					{
						this.InserirErro("Número do comprovante de compra é inválido!", this.gridPedagios, this.tabMDFe, this.tabValePedagio, null);
					}
					else if (Convert.ToInt32(this.dtPedagio.Rows[i]["nCompra"].ToString()) == 0)
					{
						this.InserirErro("Número do comprovante de compra é inválido!", this.gridPedagios, this.tabMDFe, this.tabValePedagio, null);
					}
				}
				for (int i = 0; i < this.dtCiot.Rows.Count; i++)
				{
					// A CIOT must have 12 characters after trimming, and its document 11 (CPF) or
					// 14 (CNPJ).
					if (this.dtCiot.Rows[i]["ciot"].ToString().Trim().Length != 12)
					{
						this.InserirErro("Código Identificador da Operação de Transporte inválido! Deve ter 12 caracteres!", this.gridCiot, this.tabMDFe, this.tabCIOT, null);
					}
					if (this.dtCiot.Rows[i]["cnpj"].ToString().Trim().Length != 14 && this.dtCiot.Rows[i]["cnpj"].ToString().Trim().Length != 11)
					{
						this.InserirErro("Código Identificador da Operação de Transporte inválido! Deve ter 11 caracteres para CPF ou 14 para CNPJ!", this.gridCiot, this.tabMDFe, this.tabCIOT, null);
					}
				}
				if (this.dtSeguroCarga.Rows.Count > 0)
				{
					for (int i = 0; i < this.dtSeguroCarga.Rows.Count; i++)
					{
						// Insurance rows skip deleted and detached entries. The responsible party
						// accepts 11 or 14 characters, the insurer CNPJ only 14, and the insurer
						// name must not be empty.
						if (this.dtSeguroCarga.Rows[i].RowState != DataRowState.Deleted && this.dtSeguroCarga.Rows[i].RowState != DataRowState.Detached)
						{
							if (this.dtSeguroCarga.Rows[i]["CNPJ"].ToString().Length != 14 && this.dtSeguroCarga.Rows[i]["CNPJ"].ToString().Length != 11)
							{
								this.InserirErro("Informar o CNPJ ou CPF responsável pelo seguro! Deve ter 11 número para CPF e 14 para CNPJ!", this.gridSeguroCarga, this.tabMDFe, this.tabSeguro, null);
							}
							if (this.dtSeguroCarga.Rows[i]["CNPJ_Seguradora"].ToString().Length != 14)
							{
								this.InserirErro("Informar o CNPJ da Seguradora! Deve ter 11 número para CPF e 14 para CNPJ!", this.gridSeguroCarga, this.tabMDFe, this.tabSeguro, null);
							}
							if (string.IsNullOrEmpty(this.dtSeguroCarga.Rows[i]["xSeg"].ToString()))
							{
								this.InserirErro("Informar o nome da seguradora!", this.gridSeguroCarga, this.tabMDFe, this.tabSeguro, null);
							}
						}
					}
				}
			}
			// Whatever the modal, a closing city without a municipality code in
			// codigo_municipio_carregamento3 adds an error.
			if (string.IsNullOrEmpty(this.codigo_municipio_carregamento3))
			{
				this.InserirErro("O município de encerramento '' " + this.cbCidadeEncerramento.Text + "'' não possui código de município! Entre em contato com a Welnozo para resolver este problema!", this.cbCidadeEncerramento, this.tabMDFe, null, null);
			}
		}
	}
}
