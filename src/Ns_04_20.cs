/*
 * Windows Forms screen that lists the current company's service-invoice RPS records from the
 * database, totals them and lets the user act on the selected row. A search builds SQL filter text
 * from the chosen mode and date range and merges the results into the monitoracao table. The radio
 * buttons then narrow the grid through a BindingSource filter and recompute the total. Clicking an
 * action cell sends, reverses, cancels, prints or emails that RPS. Most of these actions go
 * through the static Ns_04_00.ns_04_00 form: they load the RPS into its search box, simulate
 * Enter, then call its buttons or read its tables and settings.
 */
using static Mestre.Ge_00_00;
using Mestre.classes;
using Meus_Controles;
using nota.classes;
using padrao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Mestre.Properties;

namespace nota
{
	public partial class Ns_04_20 : Form
	{
		/// <summary>
		/// Shared query helper used by the search and by the update that marks a nota as emailed.
		/// </summary>
		private comandos_sql ConsultaSQL = new comandos_sql();

		/// <summary>
		/// Set by the constructor so other code can reach the open instance of this form.
		/// </summary>
		public static Ns_04_20 ns_04_20;

		/// <summary>
		/// Company id read once from settings; every query and update here is limited to this
		/// empresa_id.
		/// </summary>
		public int Empresa = Settings.Default.SettingEmpresa;

		/// <summary>
		/// Its oCertificado is copied into a separate nota_servico when a type-6 note is printed.
		/// </summary>
		public nota_servico nf_s = new nota_servico();

		private DataSet dts;

		/// <summary>
		/// Backing table for the grid; search results are merged into it and the radio filters act
		/// on it through MonitoracaoBindingSource.
		/// </summary>
		private DataTable monitoracao;

		private DataColumn lote;

		private DataColumn n_rps;

		private DataColumn serie;

		private DataColumn tipo;

		private DataColumn emissao;

		private DataColumn n_nfse;

		private DataColumn tomador;

		private DataColumn tomador_cid;

		private DataColumn total;

		private DataColumn obs;

		private DataColumn protocolo_nfe;

		private DataColumn email;

		private DataColumn email_enviado;

		private DataTable transmissao;

		private DataColumn gerar;

		private DataColumn n_rps2;

		private DataColumn tomador2;

		private DataColumn total2;

		private DataColumn rps_substituida;

		private DataColumn dados_substituida;

		private DataColumn emissao2;

		private DataColumn deducao;

		private DataColumn nome_arquivo;

		private BindingSource MonitoracaoBindingSource;

		private TabControl tabControl1;

		private TabPage tabMonitoracao;

		private Label label10;

		private DateTimePicker dtFim;

		private Label label8;

		private DateTimePicker dtInicio;

		private Panel panel4;

		private Label label5;

		private Label lblTotal;

		private Label label12;

		private Panel panel3;

		private Panel panel2;

		private Panel panel1;

		private Label label11;

		private Label label42;

		private Grid3 grid_monitoracao;

		private DataTable dataTable1;

		private DataColumn protocolo;

		private RadioButton rbCriticas;

		private RadioButton rbCancelada;

		private RadioButton rbTransmitidas;

		private RadioButton rbTodas;

		public GroupBoxCustom groupBoxCustom2;

		public GroupBoxCustom groupBoxCustom1;

		private ToolStrip toolStrip_monitoracao;

		private ToolStripLabel toolStripLabel1;

		private ToolStripComboBox cbTipoPesquisa;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripTextBox txtBusca;

		private ToolStripButton btnPesquisar;

		private Panel panel5;

		private Label label19;

		private ToolStripDropDownButton toolStripButton1;

		private ToolStripMenuItem arquivosParaEnvioToolStripMenuItem;

		private ToolStripMenuItem arquivosEnviadosToolStripMenuItem;

		private Label label2;

		private Label label1;

		public string msg_erro = "";

		private DataColumn dataColumn1;

		public string nome_arquivo_pendente = "";

		public string StrSQL = "";

		/// <summary>
		/// Folder for XML files waiting to be sent; the constructor creates it, and cancelling
		/// through estorno deletes the RPS file from it.
		/// </summary>
		public string caminho_envio = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\envio\\";

		/// <summary>
		/// Folder of sent XML files; the email action attaches the file from here when it exists.
		/// </summary>
		public string caminho_enviados = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\enviados\\";

		public bool esperar = false;

		public bool protocolandoRPS = false;

		public bool tentar_novamente = false;

		public string numero_recibo = "";

		public string im_emitente = "";

		public string municipio_prestador = "";

		public int RPS_enviando = 0;

		public int tentativas = 5;

		public int rps_protocolado = 0;

		public int num_tentativa = 0;

		private BackgroundWorker bgW1 = new BackgroundWorker();

		private BackgroundWorker bgW2 = new BackgroundWorker();

		public List<int> enviar_Lista_RPS = new List<int>();

		public int tomador_busca = 0;

		public int rps_substituido = 0;

		public int id_caixa_substituido = 0;

		public int numero_lote = -1;

		private ToolStripButton tbrEnviar;

		private Panel pnAtRSP;

		public Meus_Controles.TextBox_global txtCodigoVerificacao;

		public Meus_Controles.TextBox_global txtNFs;

		private Label label3;

		private PictureBox btnFecharAtRPS;

		private Label label40;

		private DataGridViewCheckBoxColumn selecionar;

		private DataGridViewTextBoxColumn lote_nfe;

		private DataGridViewTextBoxColumn nota;

		private DataGridViewButtonColumn numero;

		private DataGridViewTextBoxColumn serieDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn emissaoDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn tomadorDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn totalDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn ColSituacao;

		private DataGridViewTextBoxColumn colRecibo;

		private DataGridViewTextBoxColumn motivo_erro_retorno_nfe;

		private Label label_numero_nota;

		private BotaoGrad2 btnSalvaConfig;

		private DataGridViewImageColumn colEnviar;

		private DataGridViewImageColumn colEstornar;

		private DataGridViewImageColumn colCancelar;

		private DataGridViewImageColumn colImprimir;

		private DataGridViewImageColumn colEmail;

		private DataGridViewTextBoxColumn colEmailDesc;

		private DataGridViewTextBoxColumn obsDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn colProtocolo;

		private DataGridViewCheckBoxColumn ColEnviadoEmail;

		private DataGridViewTextBoxColumn status;

		private DataColumn dataColumn2;

		private ToolStripButton tbrEnviarListaEmail;

		public CheckBox ckSelecionarTudo;

		private BotaoGrad2 btnEmailContador;

		private IContainer components = null;

		public Ns_04_20()
		{
			// Runs first so that the designer-built controls, tables and columns used below
			// already exist.
			this.InitializeComponent();
			// Sets the search-mode combo's initial text; the search itself reads SelectedIndex,
			// not this text.
			this.cbTipoPesquisa.Text = "Todas";
			// The three working folders are created at start-up so later file reads, writes and
			// deletes find their directory.
			if (!Directory.Exists(this.caminho_envio))
			{
				Directory.CreateDirectory(this.caminho_envio);
			}
			if (!Directory.Exists(this.caminho_enviados))
			{
				Directory.CreateDirectory(this.caminho_enviados);
			}
			string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "nota_servico\\pendente";
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			// Adds the columns that the search query returns by these aliases, so they exist and
			// can be filtered on before the first search.
			this.monitoracao.Columns.Add("situacao", typeof(string));
			this.monitoracao.Columns.Add("recibo_nfe", typeof(string));
			this.monitoracao.Columns.Add("motivo_erro_retorno_nfe", typeof(string));
			// Publishes this instance in the static field; a second instance would replace the
			// reference.
			Ns_04_20.ns_04_20 = this;
			// Handlers are attached once here; attaching them again elsewhere would run each one
			// twice per job.
			this.bgW1.DoWork += this.bgW1_DoWork;
			this.bgW1.RunWorkerCompleted += this.bgW1_RunWorkerCompleted;
		}

		private void painelGradiente_Controles_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Builds the WHERE fragment for the selected search mode, reloads monitoracao from the
		/// database, totals every row, blanks "-" error texts and recolours the grid.
		/// </summary>
		private void btnPesquisar_Click(object sender, EventArgs e)
		{
			string text = "";
			// Date-range fragment, compared against the nota's data_emissao, built from the dates'
			// default string form; modes 0 and 4 use it, and modes 1 to 3 ignore the date pickers.
			string text2 = string.Concat(new object[]
			{
				" AND data_emissao between '",
				this.dtInicio.Value.Date,
				"' AND '",
				this.dtFim.Value.Date,
				"'"
			});
			// Makes the selection checkbox column editable again after a search.
			this.selecionar.ReadOnly = false;
			// Single quotes are removed from the typed text before it is spliced into the SQL
			// strings below.
			string text3 = this.txtBusca.Text.Trim().Replace("'", "");
			switch (this.cbTipoPesquisa.SelectedIndex)
			{
			// Mode 0 matches any part of the tomador name, for example "SILVA" becomes like
			// '%SILVA%', within the date range.
			case 0:
				text = " AND d.nome like '%" + text3 + "%'" + text2;
				break;
			case 1:
				// Keeps only what RetornaNumeros returns; an empty result becomes 0 so the numeric
				// comparison stays valid SQL.
				text3 = utilitarios.RetornaNumeros(text3).Trim();
				if (text3.Length == 0)
				{
					text3 = "0";
				}
				text = " AND n.nota = " + text3;
				break;
			case 2:
				text3 = utilitarios.RetornaNumeros(text3).Trim();
				if (text3.Length == 0)
				{
					text3 = "0";
				}
				text = " AND n.numero = " + text3;
				break;
			// Mode 3 compares lote_nfe as text, with no date limit.
			case 3:
				text = " AND n.lote_nfe = '" + text3 + "'";
				break;
			// Mode 4 filters by date alone; any other index leaves text empty, so only the company
			// and uso filters apply.
			case 4:
				text = text2;
				break;
			}
			// Clears the old rows first so the merge leaves only this search's results.
			this.monitoracao.Rows.Clear();
			// The CASE labels each row: status false gives CANCELADA, otherwise estornada false
			// gives FECHADA and true gives ESTORNADA. Rows come newest nota first, for uso 12
			// only, and each tomador is joined to its type-1 address and type-3, local-1 contact.
			this.monitoracao.Merge(this.ConsultaSQL.RetornaDataSet(string.Concat(new string[]
			{
				"SELECT n.nota, n.numero,n.data_emissao as emissao, n.serie, n.lote_nfe, n.recibo_nfe, d.nome as tomador, n.total, de.cidade, dc.descricao as email, n.motivo_erro_retorno_nfe, n.protocolo_nfe, n.status,n.email  AS email_enviado, dc.descricao as email, n.estornada, true as selecionar  ,CASE WHEN n.status = false THEN 'CANCELADA' WHEN n.estornada = false THEN 'FECHADA' WHEN n.estornada = true THEN 'ESTORNADA' END AS situacao  FROM nota n, diversos d LEFT JOIN diversos_contatos dc ON d.record_id = dc.empresa_id AND dc.tipo = 3 and dc.local = 1, diversos_enderecos de  WHERE d.record_id = n.cliente_id AND d.record_id  = de.empresa_id AND de.tipo_endereco = 1 AND n.empresa_id = ",
				this.Empresa.ToString(),
				" AND n.uso = 12 ",
				text,
				" ORDER BY nota DESC"
			})).Tables[0]);
			decimal num = default(decimal);
			// Sums every loaded row, ignoring any radio filter, and blanks "-" errors so the
			// rbCriticas filter (non-empty error) does not count them.
			for (int i = 0; i < this.monitoracao.Rows.Count; i++)
			{
				num += Convert.ToDecimal(this.monitoracao.Rows[i]["total"]);
				if (this.monitoracao.Rows[i]["motivo_erro_retorno_nfe"].ToString() == "-")
				{
					this.monitoracao.Rows[i]["motivo_erro_retorno_nfe"] = "";
				}
			}
			// "n2" uses the current culture, e.g. 1234.5 shows as 1,234.50 under en-US.
			this.lblTotal.Text = num.ToString("n2");
			this.txtBusca.Clear();
			this.txtBusca.Focus();
			this.ColorirGrid();
		}

		/// <summary>
		/// Sums the grid rows rather than the table, so only rows passing the current BindingSource
		/// filter count; the radio handler calls it after each filter change.
		/// </summary>
		public void SomaTotal()
		{
			decimal num = default(decimal);
			for (int i = 0; i < this.grid_monitoracao.Rows.Count; i++)
			{
				num += Convert.ToDecimal(this.grid_monitoracao.Rows[i].Cells["totalDataGridViewTextBoxColumn"].Value);
			}
			this.lblTotal.Text = num.ToString("n2");
		}

		private void txtBusca_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter or Tab in the search box runs the same search as the button.
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				this.btnPesquisar_Click(new object(), new EventArgs());
			}
		}

		/// <summary>
		/// Each mode change clears the search box and resets tomador_busca to 0.
		/// </summary>
		private void cbTipoPesquisa_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txtBusca.Clear();
			this.txtBusca.Focus();
			this.tomador_busca = 0;
			// Choosing "Tomador" opens the Ge_63_00 picker; when it returns a row, its record_id
			// goes to tomador_busca and its name to the search box, and cancelling leaves both
			// empty.
			if (this.cbTipoPesquisa.Text == "Tomador")
			{
				Ge_63_00 ge_63_ = new Ge_63_00(this.Name);
				ge_63_.TipoFiltro = 1;
				ge_63_.label_Controles.Text = "PESQUISA TOMADOR";
				ge_63_.ShowDialog();
				if (ge_63_.drRetorno != null)
				{
					this.tomador_busca = Convert.ToInt32(ge_63_.drRetorno["record_id"]);
					this.txtBusca.Text = ge_63_.drRetorno["nome"].ToString();
				}
			}
		}

		/// <summary>
		/// One handler serves all four radio buttons, choosing the filter by the sender's Name; a
		/// name not listed keeps the current filter and only recolours the grid.
		/// </summary>
		private void rbTodas_CheckedChanged(object sender, EventArgs e)
		{
			string name;
			switch (name = ((RadioButton)sender).Name)
			{
			case "rbTodas":
				this.MonitoracaoBindingSource.Filter = "";
				this.SomaTotal();
				break;
			default:
				if (!(name == "rbTransmitidas"))
				{
					if (!(name == "rbCancelada"))
					{
						if (name == "rbCriticas")
						{
							// Critics are rows with any error text; the search blanked "-" errors
							// so they are excluded here.
							this.MonitoracaoBindingSource.Filter = "motivo_erro_retorno_nfe <> ''";
							this.SomaTotal();
						}
					}
					else
					{
						this.MonitoracaoBindingSource.Filter = "status = false";
						this.SomaTotal();
					}
				}
				else
				{
					// Transmitted means a protocol is present and the nota is not cancelled
					// (status true).
					this.MonitoracaoBindingSource.Filter = "protocolo_nfe <> '' AND status = true";
					this.SomaTotal();
				}
				break;
			}
			this.ColorirGrid();
		}

		/// <summary>
		/// Dispatches a grid click by column name to the RPS action for the current row; header
		/// clicks (index -1) are ignored.
		/// </summary>
		private void grid_monitoracao_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
				return;
			// Commits pending edits before acting, except on the checkbox column, so the user's
			// tick is not ended early.
			if (this.grid_monitoracao.Columns[e.ColumnIndex].Name != "selecionar")
			{
				this.grid_monitoracao.EndEdit();
			}
			// Despite its name, lote holds the row's "nota" value (the RPS number) that the
			// actions below pass on.
			int lote = Convert.ToInt32(Convert.ToInt32(this.grid_monitoracao.CurrentRow.Cells["nota"].Value));
			string name;
			if ((name = this.grid_monitoracao.Columns[e.ColumnIndex].Name) != null)
			{
				if (!(name == "colEnviar"))
				{
					if (!(name == "colEstornar"))
					{
						if (!(name == "colCancelar"))
						{
							if (!(name == "colImprimir"))
							{
								if (!(name == "colEmail"))
								{
									if (name == "numero")
									{
										bool flag;
										// A FECHADA row with NFS-e number "0" has no number yet,
										// so the panel for typing the number and verification code
										// opens; other rows ignore the click.
										if (this.grid_monitoracao.CurrentRow.Cells["ColSituacao"].Value.ToString() == "FECHADA")
										{
											flag = (this.grid_monitoracao.CurrentRow.Cells["numero"].Value.ToString() == "0");
										}
										else
										{
											flag = false;
										}
										if (flag)
										{
											this.pnAtRSP.Visible = true;
											this.txtNFs.Text = "";
											this.txtCodigoVerificacao.Text = "";
											this.txtNFs.Focus();
											return;
										}
										return;
									}
								}
								else
								{
									if (MessageBox.Show("Deseja enviar um e-mail com os dados para consultar a nota na web para este Tomador?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
									{
										// Three checks run in turn before any mail is built: a
										// valid tomador address in the bound row, SMTP settings
										// present on Ns_04_00, and a non-empty address.
										if (!utilitarios.ValidaEmail(((DataRowView)this.MonitoracaoBindingSource.Current)["email"].ToString()))
										{
											MessageBox.Show("Empresa não possui e-mail cadastrado ou e-mail é inválido!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
											return;
										}
										if (!Ns_04_00.ns_04_00.empresa_possui_email_config)
										{
											MessageBox.Show("Empresa não configurou e-mail (SMTP,Porta,SSL,Usuario,Senha)!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
											return;
										}
										if (string.IsNullOrEmpty(((DataRowView)this.MonitoracaoBindingSource.Current)["email"].ToString()))
										{
											MessageBox.Show("Tomador não possui e-mail cadastrado!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
											return;
										}
										StringBuilder stringBuilder = new StringBuilder();
										stringBuilder.Append("Nota Fiscal eletrônica de serviço emitida por:");
										stringBuilder.Append(Environment.NewLine);
										stringBuilder.Append(mestre.nome_empresa + "    CNPJ:" + Settings.Default.SettingCnpj);
										stringBuilder.Append(Environment.NewLine);
										stringBuilder.Append(Environment.NewLine);
										stringBuilder.Append("Para poder visualizar a NFS-e acesse:");
										stringBuilder.Append(Environment.NewLine);
										string text2;
										// The consulting site in the body is picked by the emitter
										// city label; unknown cities get a generic instruction
										// instead.
										switch (text2 = Ns_04_00.ns_04_00.lblCidadeEmitente.Text)
										{
										case "SAO CARLOS":
											stringBuilder.Append("https://scarlos.giap.com.br/apex/scarlos/f?p=1600:71");
											break;
										case "ARARAQUARA":
											stringBuilder.Append("http://araraquara.ginfes.com.br/");
											break;
										case "RIBEIRAO PRETO":
											stringBuilder.Append("http://ribeiraopreto.ginfes.com.br/");
											break;
										default:
											stringBuilder.Append("Entre no site do Ginfes de sua cidade.");
											break;
										}
										// XML generator 1 adds NFS-e number, verification code and
										// CNPJ; generator 12 adds municipal registration and code;
										// others add nothing more.
										if (Ns_04_00.ns_04_00.GeradorXML == 1)
										{
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.Append("Clique em autenticação e em seguida preencha com os seguintes dados:");
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.Append("Número da NFS-e: " + this.grid_monitoracao.CurrentRow.Cells["numero"].Value.ToString());
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.Append("Código de Verificação: " + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString());
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.Append("CNPJ Prestador: " + Settings.Default.SettingCnpj);
										}
										else if (Ns_04_00.ns_04_00.GeradorXML == 12)
										{
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.AppendLine("Entre com a Inscrição Municipal: " + Ns_04_00.ns_04_00.dtEmitente.Rows[0]["inscricao_municipal"]);
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.AppendLine("Código de Verificação: " + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString());
											stringBuilder.Append(Environment.NewLine);
											stringBuilder.AppendLine("Clique em consultar.");
											stringBuilder.Append(Environment.NewLine);
										}
										try
										{
											MailMessage mailMessage = new MailMessage();
											// The attachment name joins nota, NFS-e number and
											// code, e.g. nota 15, number 230, code ABC gives
											// RPS_15_NFSe_230_Verificacao_ABC.xml; a missing file
											// just sends no attachment.
											string path = Path.Combine(this.caminho_enviados, "RPS_" + this.grid_monitoracao.CurrentRow.Cells["nota"].Value.ToString() + "_NFSe_" + this.grid_monitoracao.CurrentRow.Cells["numero"].Value.ToString() + "_Verificacao_" + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString() + ".xml");
											if (File.Exists(path))
											{
												mailMessage.Attachments.Add(new Attachment(path));
											}
											// ConfigEmail is read by position: 0 host, 1 port, 2
											// SSL flag ("true" in any case), 3 user and sender, 4
											// password.
											mailMessage.From = new MailAddress(Ns_04_00.ns_04_00.ConfigEmail[3].ToString().Trim());
											mailMessage.To.Add(this.grid_monitoracao.CurrentRow.Cells["colEmailDesc"].Value.ToString().Trim());
											mailMessage.Subject = "Consultar NFS-e";
											mailMessage.Body = stringBuilder.ToString();
											SmtpClient smtpClient = new SmtpClient(Ns_04_00.ns_04_00.ConfigEmail[0].ToString().Trim());
											smtpClient.EnableSsl = (Ns_04_00.ns_04_00.ConfigEmail[2].ToString().Trim().ToLower() == "true");
											// An empty port setting becomes 0.
											smtpClient.Port = ((Ns_04_00.ns_04_00.ConfigEmail[1].ToString().Trim() != string.Empty) ? Convert.ToInt32(Ns_04_00.ns_04_00.ConfigEmail[1]) : 0);
											smtpClient.Credentials = new NetworkCredential(Ns_04_00.ns_04_00.ConfigEmail[3].Trim(), Ns_04_00.ns_04_00.ConfigEmail[4].Trim());
											smtpClient.Send(mailMessage);
											// Only after a successful send is the nota flagged as
											// emailed and its row painted orange.
											this.ConsultaSQL.RetornaUpdate("UPDATE nota SET email=true WHERE modelo_nota=12 AND nota=" + this.grid_monitoracao.CurrentRow.Cells["nota"].Value.ToString() + " AND empresa_id = " + this.Empresa.ToString());
											this.grid_monitoracao.CurrentRow.DefaultCellStyle.BackColor = Color.Orange;
											MessageBox.Show("E-mail enviado com sucesso!", "Sucesso!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
											return;
										}
										catch (Exception ex2)
										{
											// Any failure, from building the addresses to sending,
											// is logged with this method's name and shown to the
											// user.
											sql_padrao1 sql_padrao = new sql_padrao1();
											sql_padrao.relata_erros(this.Name, ex2.Message, "grid_monitoracao_CellClick()", ex2.StackTrace);
											MessageBox.Show("Problemas ao enviar e-mail !!\nVerifique se sua conta de email possui o SMTP configurado corretamente !!!\n\n" + ex2.Message, "ATENÇÃO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
											return;
										}
									}
								}
							}
							else
							{
								// Printing needs the verification code in colProtocolo; without it
								// the RPS is refused.
								if (string.IsNullOrEmpty(this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString()))
								{
									MessageBox.Show("Esse RPS não pode ser impresso pois ainda não foi protocolado!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
									return;
								}
								// With ambiente_nfse 1, the generator picks the viewer; with 2, a
								// test viewer opens; other values do nothing.
								if (Ns_04_00.ns_04_00.ambiente_nfse == 1)
								{
									// Generators 1, 4 and 5 open a viewer address built from the
									// code, NFS-e number and, for 4, the municipal registration;
									// generators not listed open nothing.
									switch (Ns_04_00.ns_04_00.GeradorXML)
									{
									case 1:
										Process.Start("http://visualizar.ginfes.com.br/report/consultarNota?__report=nfs_ver15&cdVerificacao=" + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString().Trim() + "&numNota=" + this.grid_monitoracao.CurrentRow.Cells["numero"].Value.ToString().Trim() + "&cnpjPrestador=null");
										break;
									case 4:
										Process.Start("https://notacarioca.rio.gov.br/nfse.aspx?ccm=" + Ns_04_00.ns_04_00.dtEmitente.Rows[0]["inscricao_municipal"].ToString() + "&nf=" + this.grid_monitoracao.CurrentRow.Cells["numero"].Value.ToString().Trim() + "&cod=" + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString().Trim());
										break;
									case 5:
										Process.Start("http://saomanuel.sistemas4r.com.br/CS/Em_Impressao_Nfe.aspx?id=" + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString().Trim());
										break;
									case 6:
									{
										nota_servico notaServico = new nota_servico();
										notaServico.GeradorXML = Ns_04_00.ns_04_00.GeradorXML;
										notaServico.vAmbiente = Ns_04_00.ns_04_00.ambiente_nfse;
										notaServico.CodigoMunicipioPrestador = Ns_04_00.ns_04_00.dtEmitente.Rows[0]["codigo_municipio"].ToString();
										notaServico.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
										// Runs before nf_s.oCertificado is copied into the new
										// instance, which then asks the service for this NFS-e
										// number.
										this.localiza_certificado();
										notaServico.oCertificado = this.nf_s.oCertificado;
										notaServico.utilizar_tls = Ns_04_00.ns_04_00.ckTLS.Checked;
										notaServico.impressao_nfe(Ns_04_00.ns_04_00.dtEmitente.Rows[0]["inscricao_municipal"].ToString(), Convert.ToInt32(this.grid_monitoracao.CurrentRow.Cells["numero"].Value));
										try
										{
											// Cuts the text between the UrlVisualizacao tags, e.g.
											// "<UrlVisualizacao>X</UrlVisualizacao>" gives start
											// 0, length 17 plus X's length, then the tag is
											// removed, leaving X.
											int inicio = notaServico.XMLRetorno.IndexOf("<UrlVisualizacao>");
											int fim = notaServico.XMLRetorno.IndexOf("</UrlVisualizacao>");
											string url = notaServico.XMLRetorno.Substring(inicio, fim - inicio).Replace("<UrlVisualizacao>", "").Replace("</UrlVisualizacao>", "");
											Process.Start(url);
										}
										catch (Exception)
										{
										}
										break;
									}
									case 12:
										// Generator 12 loads the RPS into Ns_04_00 by its search
										// box and a simulated Enter, then builds the document
										// there.
										Ns_04_00.ns_04_00.txtPesqRPS.Text = lote.ToString();
										Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
										Ns_04_00.ns_04_00.MontaDanfeGeral(0);
										break;
									}
									return;
								}
								if (Ns_04_00.ns_04_00.ambiente_nfse == 2)
								{
									Process.Start("http://saocarlos.ginfesh.com.br/report/consultarNota?__report=nfs_ver4&cdVerificacao=" + this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString().Trim() + "&numNota=" + this.grid_monitoracao.CurrentRow.Cells["numero"].Value.ToString().Trim() + "&cnpjPrestador=null");
									return;
								}
							}
						}
						else
						{
							// Loads the RPS into Ns_04_00 the same way; its cancel button being
							// visible decides whether the cancellation is handed to it.
							Ns_04_00.ns_04_00.txtPesqRPS.Text = lote.ToString();
							Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
							if (Ns_04_00.ns_04_00.tbrCancelarRPS.Visible)
							{
								Ns_04_00.ns_04_00.tbrCancelarRPS_Click(new object(), new EventArgs());
								return;
							}
							// Otherwise, when a pedido was loaded and the RPS status is false, a
							// pedido whose situacao_pedido is true is reversed through estorno
							// using its id_caixa, and the waiting XML in the send folder is
							// deleted.
							if (Ns_04_00.ns_04_00.dtPedido.Rows.Count > 0 && !Convert.ToBoolean(Ns_04_00.ns_04_00.dtRPS.Rows[0]["status"]))
							{
								if (Convert.ToBoolean(Ns_04_00.ns_04_00.dtPedido.Rows[0]["situacao_pedido"]))
								{
									string text3 = Path.Combine(this.caminho_envio, Ns_04_00.ns_04_00.dtRPS.Rows[0]["nota"].ToString() + ".xml");
									int id_caixa = Convert.ToInt32(Ns_04_00.ns_04_00.dtPedido.Rows[0]["id_caixa"]);
									new estorno("Ns_04_00", Ns_04_00.ns_04_00.dtRPS.Rows[0]["nota"].ToString(), 12, this.Empresa, id_caixa);
									if (File.Exists(text3))
									{
										File.Delete(text3);
									}
								}
								return;
							}
							MessageBox.Show("Esse RPS não pode ser cancelado pois já foi enviado, está aberto ou já foi cancelado!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							return;
						}
					}
					else
					{
						// Reversal is delegated to Ns_04_00 only when its reverse button is
						// visible after loading the RPS; otherwise the user is told why not.
						Ns_04_00.ns_04_00.txtPesqRPS.Text = lote.ToString();
						Ns_04_00.ns_04_00.txtPesqPedido_PreviewKeyDown(Ns_04_00.ns_04_00.txtPesqRPS, new PreviewKeyDownEventArgs(Keys.Return));
						if (Ns_04_00.ns_04_00.tbrEstornarRPS.Visible)
						{
							Ns_04_00.ns_04_00.tbrEstornarRPS_Click(new object(), new EventArgs());
							return;
						}
						MessageBox.Show("Esse RPS não pode ser estornado pois já foi enviado, está aberto ou já foi cancelado!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						return;
					}
				}
				else
				{
					// Only an RPS with no protocol yet is passed to EnviarLote, using the nota
					// number held in lote.
					if (this.grid_monitoracao.CurrentRow.Cells["colProtocolo"].Value.ToString() == "")
					{
						this.EnviarLote(lote);
						return;
					}
					MessageBox.Show("RPS já enviado!", "Atenção!",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}
			}
		}
	}
}
