/*
 * Loads a sales order into the invoice form, along with any consumer invoice already tied to it,
 * and sets the panels, tabs and buttons to match the order's state. CarregarPedidoCompleto checks
 * the typed order or invoice number and calls CarregarPedido to fill dtPedido. It then runs four
 * more loaders on the UI thread and fills the emitter and recipient fields, item tax columns,
 * saved note options and the installment table from those shared tables. Form fields such as
 * nota_fechada, nota_estornada, possui_nota, codigo_numerico, ncms_nota and pedido_carregado carry
 * the outcome to the rest of the partial class. Every failure ends in one catch that clears the
 * form, and only exceptions that carry a message are logged and shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using financeiro;
using MessagingToolkit.QRCode.Codec;
using Mestre;
using Meus_Controles;
using Npgsql;
using padrao;
namespace nota
{
  public partial class Nt_08_00 : Form_pai3
  {

    #region Methods

    /// <summary>
    /// tipo 0 looks the order up by txtPedido and any other value looks it up by txtNota; serieSAT
    /// is passed straight through to CarregarPedido. The method throws exceptions with an empty
    /// message to abort quietly, because the catch below shows and logs only non-empty messages.
    /// </summary>
    public void CarregarPedidoCompleto(int tipo, string serieSAT)
    {
      try
      {
        // Set when the recipient's country is not Brazil; nothing later in this method reads it.
        bool adquirenteOutro = false;
        lblNotaCancelada.Visible = false;
        // Per-load state is reset first so that nothing from the previously shown order survives
        // into this one.
        assinaturaQRCodeTeste = "";
        nfe = new nota_eletronica_nfce(versao_xml);
        total_peso = 0;

        linhaDataGridViewTextBoxColumn.Visible = false;
        colunaDataGridViewTextBoxColumn.Visible = false;

        try
        {
          // Removes the temporary NFC-e send folder under the application directory on every load.
          // Errors such as a missing folder are swallowed so the load goes on.
          Directory.Delete(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"nfce\envio\temp\", recursive: true);
        }
        catch { }

        try
        {
          // A visible release button on ge_23_00 means the order is marked in use. Answering No
          // ends the load with a plain return, which skips the catch and its cleanup. Any
          // exception from this check, for example when ge_23_00 is unavailable, is ignored.
          if (ge_23_00.btnLiberaPedido.Visible)
          {
            if (DialogResult.Yes == MessageBox.Show("O pedido está em uso, deseja liberá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
              ge_23_00.btnLiberaPedido_Click(new object(), new EventArgs());
            else
              return;
          }
        }
        catch { }

        // Collects the product code of each note item in the item loop below.
        List<string> codigos_contar = new List<string>();
        // Becomes true only when a saved note exists and is neither reversed nor cancelled; it
        // chooses the monitoring or validation path at the end of the method.
        bool abriu_completa = false;

        // Clears the form before the number is validated, so an invalid entry still leaves an
        // empty form rather than the previous order.
        LimpaDados(true, true, true, true, true, true, true);

        if (tipo == 0)
        {
          // An empty box or a lone "0" aborts without a message; "0" is also cleared from the box.
          if (string.IsNullOrEmpty(txtPedido.Text.Trim()))
            throw new Exception("");
          if (txtPedido.Text.Trim() == "0")
          {
            txtPedido.Clear();
            throw new Exception("");
          }

          // Convert.ToInt32 throws a FormatException on text such as "12a", and that message is
          // what the user sees; negative numbers get the explicit message.
          if (Convert.ToInt32(txtPedido.Text.Trim()) <= 0) throw new Exception("Número do pedido inválido!");
        }
        else
        {
          if (string.IsNullOrEmpty(txtNota.Text.Trim()))
            throw new Exception("");
          if (Convert.ToInt32(txtNota.Text.Trim()) <= 0) throw new Exception("Número da nota inválido!");
        }

        // A false result returns straight away, so the catch cleanup does not run; CarregarPedido
        // is expected to report its own problem.
        bool carregou_pedido = CarregarPedido(tipo, serieSAT);
        if (!carregou_pedido) return;

        // Starts false; it is set from the order's status here and set again from the saved note's
        // status further down.
        bool pedido_fechado = false;
        // No rows means the number matched nothing or belongs to another fiscal document, so the
        // note panels are hidden, the cursor goes back to the order box and the load aborts.
        if (dtPedido.Rows.Count == 0)
        {
          nota_fechada = false;
          btnGerarNFe.Enabled = false;
          EsconderMostrarPaineisNota(false);
          txtPedido.Focus();
          txtPedido.SelectAll();
          throw new Exception(@"Número de Pedido não encontrado ou vinculado a outro documento fiscal!");
        }

        // Row 0 of dtPedido holds the order header values. Later loops treat each row as one
        // installment with parcela, vencimento and valor.
        valor_troco = Convert.ToDouble(dtPedido.Rows[0]["valor_troco"]);
        // The stored change value is shown negated, so a stored -5.5 appears as 5.50 in the
        // current culture's number format.
        txtTroco.Text = (valor_troco * -1).ToString("n2");

        // A null status leaves pedido_fechado false and the button state untouched. A false status
        // marks both the order and the note as closed, and a true status only shows the panels.
        if (!Convert.IsDBNull(dtPedido.Rows[0]["status"]))
        {
          if (!Convert.ToBoolean(dtPedido.Rows[0]["status"]))
          {
            EsconderMostrarPaineisNota(true);
            btnGerarNFe.Enabled = false;
            pedido_fechado = true;
            nota_fechada = true;
          }
          else
          {
            EsconderMostrarPaineisNota(true);
            pedido_fechado = false;
            btnGerarNFe.Enabled = false;
          }
        }

        // An order that is not closed must have situacao_pedido true to go on; false means it is
        // still open and the load is refused.
        if (!pedido_fechado)
        {
          if (!Convert.ToBoolean(dtPedido.Rows[0]["situacao_pedido"]))
          {
            // The user is offered to close the order from here only when Ge_23_23 is open, shows
            // this same order number and has its close button enabled. Closing it still aborts
            // this load quietly, so the user has to load the order again.
            if (Verifica_Aberto("Ge_23_23"))
            {
              if (txtPedido.Text == financeiro.Ge_23_23.ge_23_00.txtPedido.Text && financeiro.Ge_23_23.ge_23_00.btnFechaPedido.Enabled)
              {
                if (DialogResult.Yes == MessageBox.Show("Pedido Aberto! Deseja fechá-lo?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                  financeiro.Ge_23_23.ge_23_00.btnFechaPedido_Click(new object(), new EventArgs());
                  throw new Exception("");
                }
                else
                  throw new Exception("Não é possível gerar a nota com o pedido aberto! Feche-o primeiro!");
              }
              else
                throw new Exception("Pedido Aberto! Feche o pedido para continuar!");
            }
            else
              throw new Exception("Pedido Aberto! Feche o pedido para continuar!");
          }
          // An order that passes the open check shows the note panels with nota_fechada false.
          EsconderMostrarPaineisNota(true);
          nota_fechada = false;
        }

        // A positive nota value means a note number is already linked; when loading by note (tipo
        // 1) the order box is filled back from the row.
        if (Convert.ToInt32(dtPedido.Rows[0]["nota"]) > 0)
        {
          possui_nota = true;

          txtNota.Text = dtPedido.Rows[0]["nota"].ToString();
          txtNNota.Text = dtPedido.Rows[0]["nota"].ToString();
          numero_nota = Convert.ToInt32(dtPedido.Rows[0]["nota"]);

          if (tipo == 1) txtPedido.Text = dtPedido.Rows[0]["pedido"].ToString();
        }
        else
        {
          // Without a note, the note's carrier id is copied from the order's carrier, and an empty
          // value becomes "0".
          possui_nota = false;
          txtNota.Text = "0";
          txtNNota.Text = "0";
          numero_nota = 0;
          dtPedido.Rows[0]["transportadora_id_nota"] = string.IsNullOrEmpty(dtPedido.Rows[0]["transportadora_id"].ToString()) ? "0" : dtPedido.Rows[0]["transportadora_id"].ToString();
        }

        // The order counts as a term sale when any installment falls due after today. One due
        // today does not count: with a due date of tomorrow a_prazo becomes true, with today's
        // date it stays false.
        a_prazo = false;
        for (int i = 0; i < dtPedido.Rows.Count; i++)
        {
          if (Convert.ToDateTime(dtPedido.Rows[i]["vencimento"]) > DateTime.Today)
          {
            a_prazo = true;
            break;
          }
        }

        // MontaNFe.modelo_documento is set to 21 before the loaders run, and it is set to 21 again
        // when a saved note is found.
        MontaNFe.modelo_documento = 21;

        ParallelOptions opcoes;
        opcoes = new ParallelOptions();
        // The scheduler built from the current synchronization context makes each delegate run on
        // the UI thread that owns the controls. Parallel.Invoke returns only after all four
        // finish, so everything below can use the tables they fill.
        opcoes.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

        Parallel.Invoke(opcoes, () => CarregarPedidoItem(), () => CarregaDiversos(), () => CarregarNota(), () => CarregaTabelasNota());

        pnTopoFinanceiro.Enabled = true;
        pnTopoItensNota.Enabled = true;

        // A row in dtNota means a note was already saved for this order, and its state decides the
        // tabs, the panels and the main button.
        if (dtNota.Rows.Count > 0)
        {
          // The eight characters starting at index 35 of the saved access key become
          // codigo_numerico. This keeps the code that is already inside the key rather than
          // drawing a new random one as the no-note branch does.
          codigo_numerico = dtNota.Rows[0]["nfe_chave_acesso"].ToString().Substring(35, 8);
          txtChaveAcesso.Text = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
          nota_estornada = Convert.ToBoolean(dtNota.Rows[0]["estornada"]);
          // pedido_fechado is overwritten here from the note's own status, replacing the value
          // taken from the order.
          pedido_fechado = !Convert.ToBoolean(dtNota.Rows[0]["status"]);
          chave_acesso = dtNota.Rows[0]["nfe_chave_acesso"].ToString();
          protocolo = dtNota.Rows[0]["protocolo_nfe"].ToString();
          txtCFOP.Text = dtNota.Rows[0]["cfop"].ToString();
          lblDescNatOperacao.Text = dtNota.Rows[0]["descricao_cfop"].ToString();
          dtDataSaida.Value = DateTime.Now;
          dtEmissao.Value = Convert.ToDateTime(dtNota.Rows[0]["data_emissao"]);
          MontaNFe.modelo_documento = 21;

          // Transport and volume fields saved with the note are copied over the order row, so the
          // note's values win over the order's.
          dtPedido.Rows[0]["frete_por_conta"] = dtNota.Rows[0]["frete_por_conta"];
          dtPedido.Rows[0]["placa_veiculo"] = dtNota.Rows[0]["placa_veiculo"];
          dtPedido.Rows[0]["especie"] = dtNota.Rows[0]["especie"];
          dtPedido.Rows[0]["marca"] = dtNota.Rows[0]["marca"];
          dtPedido.Rows[0]["numero"] = dtNota.Rows[0]["numero"];
          dtPedido.Rows[0]["quantidade"] = dtNota.Rows[0]["quantidade"];
          dtPedido.Rows[0]["peso_bruto"] = dtNota.Rows[0]["peso_bruto"];
          dtPedido.Rows[0]["peso_liquido"] = dtNota.Rows[0]["peso_liquido"];
          dtPedido.Rows[0]["uf_veiculo"] = dtNota.Rows[0]["uf_veiculo"];

          // Reversed and closed: every tab and panel is restored, but generation and number
          // voiding stay disabled and a centered CANCELADA label is shown.
          if (nota_estornada && pedido_fechado)
          {
            if (!tabMae.Contains(tabOutros)) tabMae.TabPages.Add(tabOutros);
            if (!tabMae.Contains(tabPreview)) tabMae.TabPages.Add(tabPreview);
            if (!tabMae.Contains(tabXML)) tabMae.TabPages.Add(tabXML);
            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
            if (!tabMae.Contains(tabConfig)) tabMae.TabPages.Add(tabConfig);

            lblNotaCancelada.Visible = false;
            foreach (Control c in pnFundo.Controls)
            {
              if (c is Panel)
                c.Enabled = true;
            }

            if (nota_estornada)
            {
              nt_02_30.gpDI.Enabled = true;
              nt_02_30.gpExportacao.Enabled = true;
              nt_02_30.gpValoresImportacao.Enabled = true;
              nt_02_30.pnExportTopo.Enabled = true;
              nt_02_30.pnTopoImport.Enabled = true;

              dtEmissao.Value = DateTime.Now;
            }

            btnGerarNFe.Text = "Gerar NFC-e";
            btnGerarNFe.Image = imageList2.Images[2];
            btnGerarNFe.Enabled = false;
            btnInutilizar.Enabled = false;
            lblNotaCancelada.Visible = true;
            lblNotaCancelada.Text = "NFC-E CANCELADA";
            // Centers the label on the form. With a form width of 800 and a label width of 200 the
            // left edge is 400 - 100 = 300.
            lblNotaCancelada.Location = new Point((Width / 2) - lblNotaCancelada.Width / 2, (Height / 2) - lblNotaCancelada.Height / 2);
          }
          else if (nota_estornada)
          {
            // Reversed but still open: the form is editable again so a new NFC-e can be issued,
            // and the emission date is reset to now.
            if (!tabMae.Contains(tabOutros)) tabMae.TabPages.Add(tabOutros);
            if (!tabMae.Contains(tabPreview)) tabMae.TabPages.Add(tabPreview);
            if (!tabMae.Contains(tabXML)) tabMae.TabPages.Add(tabXML);
            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
            if (!tabMae.Contains(tabConfig)) tabMae.TabPages.Add(tabConfig);

            lblNotaCancelada.Visible = false;
            foreach (Control c in pnFundo.Controls)
            {
              if (c is Panel)
                c.Enabled = true;
            }

            if (nota_estornada)
            {
              nt_02_30.gpDI.Enabled = true;
              nt_02_30.gpExportacao.Enabled = true;
              nt_02_30.gpValoresImportacao.Enabled = true;
              nt_02_30.pnExportTopo.Enabled = true;
              nt_02_30.pnTopoImport.Enabled = true;

              dtEmissao.Value = DateTime.Now;
            }

            // Generation is enabled only while the saved note has no protocol; with a protocol the
            // button stays disabled.
            if (string.IsNullOrEmpty(protocolo))
            {
              btnGerarNFe.Text = "Gerar NFC-e";
              btnGerarNFe.Image = imageList2.Images[0];
              btnGerarNFe.Enabled = true;
            }
            else
            {
              btnGerarNFe.Text = "Gerar NFC-e";
              btnGerarNFe.Image = imageList2.Images[0];
              btnGerarNFe.Enabled = false;
            }

            btnInutilizar.Enabled = true;
          }
          else
          {
            // Issued and not reversed: the form becomes read-only except the billing and items
            // panels, and the items grid itself is read-only. The preview, other and config tabs
            // are removed.
            tabMae.TabPages.Remove(tabOutros);
            tabMae.TabPages.Remove(tabPreview);
            if (!tabMae.TabPages.Contains(tabXML)) tabMae.TabPages.Add(tabXML);
            if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
            tabMae.TabPages.Remove(tabConfig);
            // This branch is reached only when nota_estornada is false, so abriu_completa is
            // always set here.
            if (!nota_estornada)
              abriu_completa = true;
            foreach (Control c in pnFundo.Controls)
            {
              if (c is Panel)
                c.Enabled = false;
            }
            pnFaturamento.Enabled = true;
            pnTopoFinanceiro.Enabled = false;
            pnItens.Enabled = true;
            pnTopoItensNota.Enabled = false;
            gridItensNota.ReadOnly = true;
            nt_02_30.gpDI.Enabled = false;
            nt_02_30.gpExportacao.Enabled = false;
            nt_02_30.gpValoresImportacao.Enabled = false;
            nt_02_30.pnExportTopo.Enabled = false;
            nt_02_30.pnTopoImport.Enabled = false;
            btnInutilizar.Enabled = false;

            // The items are reloaded from the saved note for this read-only view; CarregarNotaItem
            // is called in this branch only.
            CarregarNotaItem();

            // Before a protocol exists the main button turns into a reversal action; after a
            // protocol it is disabled.
            if (string.IsNullOrEmpty(protocolo))
            {
              btnGerarNFe.Text = "Estornar NFC-e";
              btnGerarNFe.Image = imageList2.Images[1];
              btnGerarNFe.Enabled = true;
            }
            else
            {
              btnGerarNFe.Enabled = false;
            }
          }

          // Each later line overrides the earlier ones, so the last matching rule wins. For
          // example, a reversed open note with a protocol ends as "Enviada", and any closed note
          // with a protocol ends as "Cancelada".
          lblSituacao.Text = "Não enviada";
          if (nota_estornada)
            lblSituacao.Text = "Estornada";
          if (pedido_fechado)
            lblSituacao.Text = "Cancelada";

          if (!string.IsNullOrEmpty(protocolo.Trim()))
            lblSituacao.Text = "Enviada";
          if (!string.IsNullOrEmpty(protocolo.Trim()) && pedido_fechado)
            lblSituacao.Text = "Cancelada";

        }
        else
        {
          Random r = new Random();
          // Random.Next(99999999) returns 0 to 99999998, padded to eight digits, so 4521 becomes
          // "00004521".
          codigo_numerico = r.Next(99999999).ToString().PadLeft(8, '0');

          // No saved note yet: every tab and panel is enabled and the state reads "A gerar".
          btnInutilizar.Enabled = true;
          lblSituacao.Text = "A gerar";

          if (!tabMae.Contains(tabOutros)) tabMae.TabPages.Add(tabOutros);
          if (!tabMae.Contains(tabPreview)) tabMae.TabPages.Add(tabPreview);
          if (!tabMae.Contains(tabXML)) tabMae.TabPages.Add(tabXML);
          if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
          if (!tabMae.Contains(tabConfig)) tabMae.TabPages.Add(tabConfig);
          foreach (Control c in pnFundo.Controls)
          {
            if (c is Panel)
              c.Enabled = true;
          }

          btnGerarNFe.Text = "Gerar NFC-e";
          btnGerarNFe.Image = imageList2.Images[0];
          btnGerarNFe.Enabled = true;

          nt_02_30.gpDI.Enabled = true;
          nt_02_30.gpExportacao.Enabled = true;
          nt_02_30.gpValoresImportacao.Enabled = true;
          nt_02_30.pnExportTopo.Enabled = true;
          nt_02_30.pnTopoImport.Enabled = true;
        }

        cbTipoEndereco.Items.Clear();
        // Only tipo_endereco values 1 to 4 are looked up for the client's record. A label is added
        // for each type found, in that order, so an index in the combo depends on which address
        // types the client has.
        for (int x = 1; x < 5; x++)
        {
          DataRow[] enderecos_diversos = dtDiversos.Select("record_id = " + dtPedido.Rows[0]["diversos_id"]?.ToString() + " AND tipo_endereco = " + x.ToString());
          if (enderecos_diversos.Length != 0)
          {
            switch (enderecos_diversos[0]["tipo_endereco"].ToString())
            {
              case "1":
                cbTipoEndereco.Items.Add("PRÓPRIO");
                break;
              case "2":
                cbTipoEndereco.Items.Add("COBRANÇA");
                break;
              case "3":
                cbTipoEndereco.Items.Add("ENTREGA");
                break;
              case "4":
                cbTipoEndereco.Items.Add("FATURAMENTO");
                break;
              case "5":
                cbTipoEndereco.Items.Add("RETIRADA");
                break;
            }
          }
        }
        cbTipoEndereco.Enabled = true;

        // One pass over the note items fills the distinct CFOP list, the product and service
        // classification codes, the FCI codes and a default expense account.
        for (int x = 0; x < dsNotas.Rows.Count; x++)
        {
          codigos_contar.Add(dsNotas.Rows[x]["codigo"].ToString());
          if (!cfops_nota.Contains(dsNotas.Rows[x]["cfo"].ToString()))
            cfops_nota.Add(dsNotas.Rows[x]["cfo"].ToString());
          // Items with tipo_produto "3" contribute their nbs code in place of ncm. Codes are
          // stored wrapped in single quotes so they can be joined straight into the SQL IN list
          // near the end.
          if (dsNotas.Rows[x]["tipo_produto"].ToString() != "3")
          {
            if (!ncms_nota.Contains(dsNotas.Rows[x]["ncm"].ToString()))
            {
              if (!string.IsNullOrEmpty(dsNotas.Rows[x]["ncm"].ToString().Trim()))
                ncms_nota.Add("'" + dsNotas.Rows[x]["ncm"].ToString() + "'");
            }
          }
          else
          {
            if (!ncms_nota.Contains(dsNotas.Rows[x]["nbs"].ToString()))
            {
              if (!string.IsNullOrEmpty(dsNotas.Rows[x]["nbs"].ToString().Trim()))
              {
                ncms_nota.Add("'" + dsNotas.Rows[x]["nbs"].ToString() + "'");
              }
            }
          }
          if (!fcis_nota.Contains(dsNotas.Rows[x]["fci"].ToString()))
          {
            if (!string.IsNullOrEmpty(dsNotas.Rows[x]["fci"].ToString().Trim()))
              fcis_nota.Add(dsNotas.Rows[x]["fci"].ToString());
          }
          // An empty expense account is set to 0 so later numeric conversions of that column do
          // not fail.
          if (string.IsNullOrEmpty(dsNotas.Rows[x]["conta_despesa"].ToString()))
            dsNotas.Rows[x]["conta_despesa"] = 0;
        }
        // Both the emitter (Empresa) and the client come from the same dtDiversos table, matched
        // by record_id.
        drEmitente = dtDiversos.Select("record_id = " + Empresa.ToString());
        drCliente = dtDiversos.Select("record_id = " + dtPedido.Rows[0]["diversos_id"]?.ToString());
        cliente_id = Convert.ToInt32(dtPedido.Rows[0]["diversos_id"]);
        // Emitter text fields go through VerificaTamanho with 59 and then have their accents and
        // special characters removed before display. A state-registration number that is empty is
        // shown as ISENTO.
        if (drEmitente.Length != 0)
        {
          lblCNPJEmitente.Text = padrao.utilitarios.RetornaMascaraCPFCNPJ(drEmitente[0]["cgc_cic"].ToString());
          lblIEEmitente.Text = string.IsNullOrEmpty(drEmitente[0]["inscricao_estadual"].ToString()) ? "ISENTO" : drEmitente[0]["inscricao_estadual"].ToString();
          lblRazaoEmitente.Text = padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["nome"].ToString(), 59)));
          lblCEPEmitente.Text = padrao.utilitarios.RetornaMascaraCep(drEmitente[0]["cep"].ToString());
          lblEnderecoEmitente.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["endereco"].ToString(), 59)));
          lblNumeroEmitente.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(drEmitente[0]["numero_imovel"].ToString()));
          lblBairroEmitente.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["bairro"].ToString(), 59)));
          lblCidadeEmitente.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(drEmitente[0]["cidade"].ToString()));
          lblUFEmitente.Text = drEmitente[0]["estado"].ToString();
          lblComplementoEmitente.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drEmitente[0]["complemento"].ToString(), 59)));
          Nt_02_30.nt_02_30.cbUfEmbarqueExp.Text = drEmitente[0]["estado"].ToString();
          codigo_municipio_emitente = drEmitente[0]["codigo_municipio"].ToString();
        }

        if (drCliente.Length != 0)
        {
          // A CPF/CNPJ handed in through cnpj_cfp_enviado takes precedence over the one saved on
          // the order.
          if (!string.IsNullOrEmpty(cnpj_cfp_enviado))
          {
            txtCNPJDestinatario.Text = cnpj_cfp_enviado;
          }
          else
            txtCNPJDestinatario.Text = dtPedido.Rows[0]["cnpj_cic"].ToString();
          // Only the digits of the state registration are kept, and ISENTO is shown when none
          // remain. The email first goes through RetornaNumeros and is then overwritten a few
          // lines below with an accent-stripped version.
          txtIEDest.Text = string.IsNullOrEmpty(padrao.utilitarios.RetornaNumeros(drCliente[0]["inscricao_estadual"].ToString())) ? "ISENTO" : padrao.utilitarios.RetornaNumeros(drCliente[0]["inscricao_estadual"].ToString());
          txtInscricaoMunicipal.Text = padrao.utilitarios.RetornaNumeros(drCliente[0]["inscricao_municipal"].ToString());
          txtSuframa.Text = padrao.utilitarios.RetornaNumeros(drCliente[0]["suframa"].ToString());
          txtEmailEnvio.Text = padrao.utilitarios.RetornaNumeros(drCliente[0]["email_nfe"].ToString());
          txtRazaoDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais2(padrao.utilitarios.RemoverAcentos(VerificaTamanho(dtPedido.Rows[0]["nome_cliente"].ToString(), 59)));
          txtCEPDestinatario.Text = padrao.utilitarios.RetornaNumeros(drCliente[0]["cep"].ToString());
          txtEnderecoDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drCliente[0]["endereco"].ToString(), 59)));
          txtBairroDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drCliente[0]["bairro"].ToString(), 59)));
          cbPaisDestinatario.Text = drCliente[0]["pais"].ToString();
          cbUFDestinatario.Text = drCliente[0]["estado"].ToString();

          txtComplementoDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(VerificaTamanho(drCliente[0]["complemento"].ToString(), 59)));
          txtNumeroDestinatario.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(drCliente[0]["numero_imovel"].ToString()));
          txtEmailEnvio.Text = padrao.utilitarios.RemoverCaracteresEspeciais(padrao.utilitarios.RemoverAcentos(drCliente[0]["email_nfe"].ToString()));
          ckConsumidorFinal.Checked = true;
          cbCidadeDestinatario.Items.Clear();
          cbCidadeDestinatario.Items.Add(drCliente[0]["cidade"].ToString());
          cbCidadeDestinatario.SelectedIndex = 0;
          // Eleven digits in the client document mean a CPF, so the municipal registration and
          // Suframa fields are hidden. The IE field stays visible only when atividade_id is "9",
          // under the label I.E. Prod. Rural.
          if (padrao.utilitarios.RetornaNumeros(drCliente[0]["cgc_cic"].ToString()).Length == 11)
          {
            if (drCliente[0]["atividade_id"].ToString() == "9")
            {
              txtIEDest.Visible = true;
              label23.Visible = true;
              label23.Text = "I.E. Prod. Rural";
            }
            else
            {
              label23.Visible = false;
              txtIEDest.Visible = false;
              label23.Text = "I.E.";
            }
            txtSuframa.Visible = false;
            txtInscricaoMunicipal.Visible = false;
            lblIM.Visible = false;
            lblSuframa.Visible = false;
          }
          else
          {
            label23.Visible = true;
            txtIEDest.Visible = true;
            label23.Text = "I.E.";
            txtIEDest.Visible = true;
            txtInscricaoMunicipal.Visible = true;
            lblIM.Visible = true;
            lblSuframa.Visible = true;
            label23.Visible = true;
          }

          try
          {
            // Tries the configured default address type and falls back to index 0 when that leaves
            // the text empty or throws. If the combo has no items, index 0 throws again and the
            // outer catch aborts the load.
            cbTipoEndereco.Text = Configuracoes.Tipo_endereco_padrao;
            if (string.IsNullOrEmpty(cbTipoEndereco.Text))
              cbTipoEndereco.SelectedIndex = 0;
          }
          catch
          {
            cbTipoEndereco.SelectedIndex = 0;
          }

          if (drCliente[0]["pais"].ToString().ToLower() != "brasil")
            adquirenteOutro = true;

          // cliente_id 233 gets a shorter recipient panel with the IE field hidden, and the name
          // label and box are moved left into its place. Every other client gets the recipient
          // panel enabled exactly like the emitter panel.
          if (cliente_id == 233)
          {
            pnDestinatario.Height = 65;
            label23.Visible = false;
            txtIEDest.Visible = false;
            label18.Left = txtIEDest.Left;
            txtRazaoDestinatario.Left = txtIEDest.Left;
          }
          else
          {
            pnDestinatario.Enabled = pnEmitente.Enabled;
            pnDestinatario.Visible = true;
          }
        }
        else
        {
          // A client record not found in dtDiversos for this order stops the load with an
          // explanation.
          throw new Exception("Cliente não vinculado! Verifique se no cadastro do cliente se possui um vínculo com a empresa!");
        }

        // The destination defaults to index 0 and ModificandoOpcoes runs on that value. A saved
        // sequence 24 option further down can still change the destination.
        cbDestinoOperacao.SelectedIndex = 0;
        ModificandoOpcoes();

        // The interstate ICMS rate is taken from the dtEstado row for the recipient's UF. The
        // reversed-note loop reads ficms[0] for Brazilian recipients, so a UF with no row throws
        // there.
        DataRow[] ficms = dtEstado.Select("uf = '" + cbUFDestinatario.Text + "'");
        // A reversed note is rebuilt from its saved items so that it can be issued again: codes
        // are converted back, percentages are copied into the product columns and derived tax
        // values are reset.
        if (nota_estornada)
        {
          for (int x = 0; x < dsNotas.Rows.Count; x++)
          {
            // The saved PIS and COFINS situation codes are converted through
            // MontaNFe.ConverteCodigoPisCofins before they are reused.
            dsNotas.Rows[x]["cst_pis"] = MontaNFe.ConverteCodigoPisCofins(Convert.ToInt32(dsNotas.Rows[x]["cst_pis"]));
            dsNotas.Rows[x]["cst_cofins"] = MontaNFe.ConverteCodigoPisCofins(Convert.ToInt32(dsNotas.Rows[x]["cst_cofins"]));
            dsNotas.Rows[x]["ipi_produto"] = dsNotas.Rows[x]["ipi_percentual"];
            dsNotas.Rows[x]["icms_produto"] = dsNotas.Rows[x]["icms_percentual"];
            dsNotas.Rows[x]["reducao_produto"] = dsNotas.Rows[x]["r_b_icms_per"];
            // Dots are stripped from the NCM, so "1234.56.78" becomes "12345678"; service items
            // (tipo_produto 3) get "00" instead.
            dsNotas.Rows[x]["ncm"] = dsNotas.Rows[x]["ncm"].ToString().Replace(".", "").Trim();
            if (Convert.ToInt32(dsNotas.Rows[x]["tipo_produto"]) == 3) dsNotas.Rows[x]["ncm"] = "00";

            // A three-character ICMS code is split into its origin digit and the two-digit code,
            // so "060" becomes origem_cst "0" and cst_icms "60". Codes of any other length are
            // left as they are.
            if (dsNotas.Rows[x]["cst_icms"].ToString().Length == 3)
            {
              dsNotas.Rows[x]["origem_cst"] = dsNotas.Rows[x]["cst_icms"].ToString().Substring(0, 1);
              dsNotas.Rows[x]["cst_icms"] = dsNotas.Rows[x]["cst_icms"].ToString().Substring(1);
            }

            // These computed tax columns are zeroed first, so only the values stored in the item's
            // impostos XML below bring anything back.
            dsNotas.Rows[x]["val_deducoes"] = 0;
            dsNotas.Rows[x]["outras_retencoes"] = 0;
            dsNotas.Rows[x]["desc_cond"] = 0;
            dsNotas.Rows[x]["desc_indcond"] = 0;
            dsNotas.Rows[x]["val_retido"] = 0;
            dsNotas.Rows[x]["perc_iss"] = 0;
            dsNotas.Rows[x]["valor_servico"] = 0;
            dsNotas.Rows[x]["vICMSDeson"] = 0;
            dsNotas.Rows[x]["vICMSOp"] = 0;
            dsNotas.Rows[x]["pDif"] = 0;
            dsNotas.Rows[x]["vICMSDif"] = 0;
            dsNotas.Rows[x]["vBCSTRet"] = 0;
            dsNotas.Rows[x]["vICMSSTRet"] = 0;
            dsNotas.Rows[x]["vBCII"] = 0;
            dsNotas.Rows[x]["vDespAdu"] = 0;
            dsNotas.Rows[x]["vIOF"] = 0;
            dsNotas.Rows[x]["vImpSel"] = 0;
            dsNotas.Rows[x]["pDifEstadualIBS"] = 0;
            dsNotas.Rows[x]["vDifEstadualIBS"] = 0;
            dsNotas.Rows[x]["pRedAliqEstadual"] = 0;
            dsNotas.Rows[x]["pAliqEfetEstadual"] = 0;
            dsNotas.Rows[x]["valor_ibs_uf"] = 0;
            dsNotas.Rows[x]["pDifMunicipalIBS"] = 0;
            dsNotas.Rows[x]["vDifMunicipalIBS"] = 0;
            dsNotas.Rows[x]["pRedAliqMunicipal"] = 0;
            dsNotas.Rows[x]["pAliqEfetMunicipal"] = 0;
            dsNotas.Rows[x]["valor_ibs_municipio"] = 0;
            dsNotas.Rows[x]["pDifCBS"] = 0;
            dsNotas.Rows[x]["vDifCBS"] = 0;
            dsNotas.Rows[x]["pRedAliqCBS"] = 0;
            dsNotas.Rows[x]["vIOF"] = 0;
            dsNotas.Rows[x]["valor_cbs"] = 0;

            // Brazilian recipients get the UF's ICMS rate as the interstate rate, and any other
            // country gets 0.
            if (cbPaisDestinatario.Text.ToUpper() == "BRASIL")
              dsNotas.Rows[x]["aliquota_interestadual"] = ficms[0]["icms"];
            else
              dsNotas.Rows[x]["aliquota_interestadual"] = 0;
            if (Convert.ToInt32(dsNotas.Rows[x]["tipo_produto"]) == 3) possui_servico = true;

            // ISS_Retido 0 stores "1=Sim" and any other value stores "2=Não", in the text form
            // that the column holds.
            if (Configuracoes.ISS_Retido == 0)
              dsNotas.Rows[x]["iss_retido"] = "1=Sim";
            else
              dsNotas.Rows[x]["iss_retido"] = "2=Não";

            // The impostos column holds XML with camposGerais and ii tables. Each value read here
            // has its dots replaced by commas so that a later comma-decimal conversion reads it
            // correctly.
            if (!string.IsNullOrEmpty(dsNotas.Rows[x]["impostos"].ToString()))
            {
              DataSet d = new DataSet();
              XmlTextReader xmlSR = new XmlTextReader(new StringReader(dsNotas.Rows[x]["impostos"].ToString().Trim()));
              // With no XmlResolver, the reader does not fetch external entities or DTDs that are
              // referenced by the stored XML.
              xmlSR.XmlResolver = null;
              d.ReadXml(xmlSR);

              dsNotas.Rows[x]["nve"] = d.Tables["camposGerais"].Rows[0]["nve"];
              dsNotas.Rows[x]["extipi"] = d.Tables["camposGerais"].Rows[0]["extipi"];
              dsNotas.Rows[x]["vICMSDeson"] = d.Tables["camposGerais"].Rows[0]["vICMSDeson"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["motDesICMS"] = d.Tables["camposGerais"].Rows[0]["motDesICMS"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vICMSOp"] = d.Tables["camposGerais"].Rows[0]["vICMSOp"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["pDif"] = d.Tables["camposGerais"].Rows[0]["pDif"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vICMSDif"] = d.Tables["camposGerais"].Rows[0]["vICMSDif"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vBCSTRet"] = d.Tables["camposGerais"].Rows[0]["vBCSTRet"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vICMSSTRet"] = d.Tables["camposGerais"].Rows[0]["vICMSSTRet"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vBCII"] = d.Tables["ii"].Rows[0]["vBC"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vDespAdu"] = d.Tables["ii"].Rows[0]["vDespAdu"].ToString().Replace(".", ",");
              dsNotas.Rows[x]["vIOF"] = d.Tables["ii"].Rows[0]["vIOF"].ToString().Replace(".", ",");
            }
          }

          // CalculosNota runs on the rebuilt rows before the company-specific override below.
          CalculosNota();

          // Only Empresa 93823 has an override. It forces CST codes and rates by CFOP, recomputes
          // each row's PIS, COFINS and ICMS values and then recalculates the totals.
          switch (Empresa)
          {
            case 93823:
              for (int x = 0; x < dsNotas.Rows.Count; x++)
              {
                // Sales CFOPs 5101, 5102, 6101 and 6102 get CST 00 and 18% ICMS. 5405 gets CST 60,
                // and both of these get PIS 0.65% and COFINS 3%. 5927 gets CST 60 with PIS and
                // COFINS code 08.
                if (dsNotas.Rows[x]["cfo"].ToString() == "5101" || dsNotas.Rows[x]["cfo"].ToString() == "5102" || dsNotas.Rows[x]["cfo"].ToString() == "6101" || dsNotas.Rows[x]["cfo"].ToString() == "6102")
                {
                  dsNotas.Rows[x]["origem_cst"] = "0";
                  dsNotas.Rows[x]["cst_icms"] = "00";
                  dsNotas.Rows[x]["cst_pis"] = "01";
                  dsNotas.Rows[x]["cst_cofins"] = "01";
                  dsNotas.Rows[x]["icms_percentual"] = 18;
                  dsNotas.Rows[x]["aliquota_pis"] = 0.65;
                  dsNotas.Rows[x]["aliquota_cofins"] = "3";
                }
                else if (dsNotas.Rows[x]["cfo"].ToString() == "5405")
                {
                  dsNotas.Rows[x]["origem_cst"] = "0";
                  dsNotas.Rows[x]["cst_icms"] = "60";
                  dsNotas.Rows[x]["cst_pis"] = "01";
                  dsNotas.Rows[x]["cst_cofins"] = "01";
                  dsNotas.Rows[x]["aliquota_pis"] = 0.65;
                  dsNotas.Rows[x]["aliquota_cofins"] = "3";
                }
                else if (dsNotas.Rows[x]["cfo"].ToString() == "5927")
                {
                  dsNotas.Rows[x]["origem_cst"] = "0";
                  dsNotas.Rows[x]["cst_icms"] = "60";
                  dsNotas.Rows[x]["cst_pis"] = "08";
                  dsNotas.Rows[x]["cst_cofins"] = "08";
                }
                else if (dsNotas.Rows[x]["cfo"].ToString() == "5910")
                {
                  // For CFOP 5910 the ICMS CST is chosen by product code from these three lists. A
                  // code that is in none of them keeps the CST it already had.
                  List<string> listaCst00 = new List<string>();
                  listaCst00.AddRange(new string[] {
              "1614",
              "30",
              "31",
              "32",
              "33",
              "1622",
              "1623"
            });

                  List<string> listaCst60 = new List<string>();
                  listaCst60.AddRange(new string[] {
              "1617",
              "1618",
              "1619",
              "1620",
              "1621",
              "1453"
            });

                  List<string> listaCst20 = new List<string>();
                  listaCst20.AddRange(new string[] {
              "1342",
              "1343",
              "1344"
            });

                  dsNotas.Rows[x]["origem_cst"] = "0";
                  if (listaCst00.Contains(dsNotas.Rows[x]["codigo"].ToString()))
                  {
                    dsNotas.Rows[x]["cst_icms"] = "00";
                  }
                  else if (listaCst20.Contains(dsNotas.Rows[x]["codigo"].ToString()))
                  {
                    dsNotas.Rows[x]["cst_icms"] = "20";
                  }
                  else if (listaCst60.Contains(dsNotas.Rows[x]["codigo"].ToString()))
                  {
                    dsNotas.Rows[x]["cst_icms"] = "60";
                  }


                  dsNotas.Rows[x]["cst_pis"] = "08";
                  dsNotas.Rows[x]["cst_cofins"] = "08";
                }

                // Every row is recomputed here, including rows whose CFOP matched no rule, using
                // the rates each row now carries. A total of 100.00 with PIS 0.65 and COFINS 3
                // gives 0.65 and 3.00, and ICMS 18 gives 18.00, each rounded to two places.
                dsNotas.Rows[x]["pis"] = Math.Round(Convert.ToDecimal(dsNotas.Rows[x]["total"]) * (Convert.ToDecimal(dsNotas.Rows[x]["aliquota_pis"]) / 100), 2);
                dsNotas.Rows[x]["cofins"] = Math.Round(Convert.ToDecimal(dsNotas.Rows[x]["total"]) * (Convert.ToDecimal(dsNotas.Rows[x]["aliquota_cofins"]) / 100), 2);

                dsNotas.Rows[x]["v_icms"] = Math.Round(Convert.ToDecimal(dsNotas.Rows[x]["total"]) * (Convert.ToDecimal(dsNotas.Rows[x]["icms_percentual"]) / 100), 2);
              }
              CalcularTotais();
              break;
          }
        }
        else
        {
          // For a new or non-reversed note, each note item is matched to its order item by item
          // number to copy freight, insurance, other costs and the observation. Items with no
          // match keep their values.
          for (int x = 0; x < dsNotas.Rows.Count; x++)
          {
            DataRow[] dpi = dtPedidoItem.Select("item = " + dsNotas.Rows[x]["item"]?.ToString());
            if (dpi.Length != 0)
            {
              dsNotas.Rows[x]["item_frete"] = dpi[0]["item_frete"];
              dsNotas.Rows[x]["item_seguro"] = dpi[0]["item_seguro"];
              dsNotas.Rows[x]["item_outras"] = dpi[0]["item_outras"];
              dsNotas.Rows[x]["observacao"] = dpi[0]["observacao"];
              dsNotas.Rows[x]["ipi_produto"] = dsNotas.Rows[x]["ipi_percentual"];
              dsNotas.Rows[x]["icms_produto"] = dsNotas.Rows[x]["icms_percentual"];

              if (Convert.ToInt32(dsNotas.Rows[x]["tipo_produto"]) == 3) possui_servico = true;

              // The same impostos XML layout as the reversed path, but here the values are copied
              // without replacing dots by commas.
              if (!string.IsNullOrEmpty(dpi[0]["impostos"].ToString()))
              {
                DataSet d = new DataSet();
                XmlTextReader xmlSR = new XmlTextReader(new StringReader(dpi[0]["impostos"].ToString().Trim()));
                xmlSR.XmlResolver = null;
                d.ReadXml(xmlSR);

                dsNotas.Rows[x]["nve"] = d.Tables["camposGerais"].Rows[0]["nve"];
                dsNotas.Rows[x]["extipi"] = d.Tables["camposGerais"].Rows[0]["extipi"];
                dsNotas.Rows[x]["vICMSDeson"] = d.Tables["camposGerais"].Rows[0]["vICMSDeson"];
                dsNotas.Rows[x]["motDesICMS"] = d.Tables["camposGerais"].Rows[0]["motDesICMS"];
                dsNotas.Rows[x]["vICMSOp"] = d.Tables["camposGerais"].Rows[0]["vICMSOp"];
                dsNotas.Rows[x]["pDif"] = d.Tables["camposGerais"].Rows[0]["pDif"];
                dsNotas.Rows[x]["vICMSDif"] = d.Tables["camposGerais"].Rows[0]["vICMSDif"];
                dsNotas.Rows[x]["vBCSTRet"] = d.Tables["camposGerais"].Rows[0]["vBCSTRet"];
                dsNotas.Rows[x]["vICMSSTRet"] = d.Tables["camposGerais"].Rows[0]["vICMSSTRet"];
                dsNotas.Rows[x]["vBCII"] = d.Tables["ii"].Rows[0]["vBC"];
                dsNotas.Rows[x]["vDespAdu"] = d.Tables["ii"].Rows[0]["vDespAdu"];
                dsNotas.Rows[x]["vIOF"] = d.Tables["ii"].Rows[0]["vIOF"];
              }
            }
          }
        }

        // Saved note options are restored from dtTabelasNota rows. Sequence 1 holds the free-text
        // notes, 23 is skipped, and 24 holds the combo and checkbox settings.
        for (int x = 0; x < dtTabelasNota.Rows.Count; x++)
        {
          switch (Convert.ToInt32(dtTabelasNota.Rows[x]["sequencia"]))
          {
            case 1:
              // The text is split on the ¥ character: the first part goes to the additional data
              // box and the second to the manual data box. Text without that character goes
              // entirely to the manual box.
              if (dtTabelasNota.Rows[x]["descricao"].ToString().Contains("¥"))
              {
                string[] botoes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(new char[] { '¥' });
                txtDadosAdicionais.Text = botoes[0];
                txtDadosManuais.Text = botoes[1];
              }
              else
              {
                txtDadosManuais.Text = dtTabelasNota.Rows[x]["descricao"].ToString();
              }
              break;
            case 23: break;
            case 24:
              string[] partes = dtTabelasNota.Rows[x]["descricao"].ToString().Split(new char[] { ';' });
              // At least six semicolon-separated parts are needed, for example "0;1;0;2;0;True". A
              // seventh part sets ckCalculosManuais, and when that part is true the click handler
              // runs too. Shorter strings are ignored.
              if (partes.Length > 5)
              {
                modelo_banco_dados = Convert.ToInt32(partes[0]);
                cbModelo.SelectedIndex = Convert.ToInt32(partes[0]);
                cbFinalidade.SelectedIndex = Convert.ToInt32(partes[1]);
                cbDestinoOperacao.SelectedIndex = Convert.ToInt32(partes[2]);
                cbPresencaConsumidor.SelectedIndex = Convert.ToInt32(partes[3]);
                cbDataSaida.SelectedIndex = Convert.ToInt32(partes[4]);
                ckGerarFinanceiro.Checked = Convert.ToBoolean(partes[5]);
                if (partes.Length > 6)
                {
                  ckCalculosManuais.Checked = Convert.ToBoolean(partes[6]);
                  if (ckCalculosManuais.Checked)
                    ckCalculosManuais_Click(ckCalculosManuais, new EventArgs());
                }
              }
              break;
          }
        }
        // Totals are recalculated after all item changes, because the financial step below reads
        // lblTotalProdutos and txtTotalNota.
        CalcularTotais();
        // The installments are rebuilt only when financial generation is not already checked. A
        // product total of zero disables the financial controls and checks the box.
        if (!ckGerarFinanceiro.Checked)
        {
          if (Convert.ToDouble(lblTotalProdutos.Text) > 0)
          {
            // An order not flagged as caixa gets its pre-installments from Nt_02_20, which is
            // created, queried and disposed on the spot.
            if (!Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
            {
              Nt_02_20 n2 = new Nt_02_20(Name);
              dtFinanceiro.Rows.Clear();
              dtFinanceiro.Merge(n2.RetornaPreParcelas());
              n2.Close();
              n2.Dispose();
              ckGerarFinanceiro.Enabled = true;
              valor_anterior.Visible = false;
              btnFinanceiro.Enabled = true;
            }
            else
            {
              // A caixa order keeps its paid installments, and the gap between the note total and
              // their sum is placed according to Configuracoes.Config_financ.
              valor_anterior.Visible = true;
              decimal total_atual = Convert.ToDecimal(txtTotalNota.Text),
                soma_anterior = 0,
                valor_difererenca = 0,
                valor_parcela = 0;

              for (int x = 0; x < dtPedido.Rows.Count; x++)
              {
                soma_anterior += Convert.ToDecimal(dtPedido.Rows[x]["valor"]);
              }

              // dtPedido is known to have rows at this point, so the division is safe. With a
              // total of 310 and three installments of 100, the difference is 10 and valor_parcela
              // is 3.333… as a decimal.
              valor_difererenca = total_atual - soma_anterior;
              valor_parcela = valor_difererenca / dtPedido.Rows.Count;

              // Mode 0 adds an equal share of the difference to each existing installment and
              // keeps the old value in valor_anterior.
              if (Configuracoes.Config_financ == 0)
              {
                for (int x = 0; x < dtPedido.Rows.Count; x++)
                {
                  DataRow linha = dtFinanceiro.NewRow();
                  linha["parcela"] = dtPedido.Rows[x]["parcela"];
                  linha["vencimento"] = dtPedido.Rows[x]["vencimento"];
                  linha["valor"] = Convert.ToDecimal(dtPedido.Rows[x]["valor"]) + valor_parcela;
                  linha["valor_anterior"] = Convert.ToDecimal(dtPedido.Rows[x]["valor"]);
                  linha["tipo"] = dtPedido.Rows[x]["tipo"];
                  linha["tipo_string"] = dtPedido.Rows[x]["tipo_string"];
                  linha["nome_conta"] = dtPedido.Rows[x]["nome_conta"];
                  linha["auxiliar"] = dtPedido.Rows[x]["auxiliar"];
                  dtFinanceiro.Rows.Add(linha);
                }
              }
              else if (Configuracoes.Config_financ == 1)
              {
                // Mode 1 puts the whole difference in a new installment 1, due on the first
                // installment's date with a previous value of zero. The original installments
                // follow, renumbered +1 and unchanged.
                DataRow linha1 = dtFinanceiro.NewRow();
                linha1["parcela"] = 1;
                linha1["vencimento"] = dtPedido.Rows[0]["vencimento"];
                linha1["valor"] = valor_difererenca;
                linha1["valor_anterior"] = "0,00";
                linha1["tipo"] = dtPedido.Rows[0]["tipo"];
                linha1["tipo_string"] = dtPedido.Rows[0]["tipo_string"];
                linha1["nome_conta"] = dtPedido.Rows[0]["nome_conta"];
                linha1["auxiliar"] = dtPedido.Rows[0]["auxiliar"];

                dtFinanceiro.Rows.Add(linha1);

                for (int x = 0; x < dtPedido.Rows.Count; x++)
                {
                  DataRow linha = dtFinanceiro.NewRow();
                  linha["parcela"] = Convert.ToInt32(dtPedido.Rows[x]["parcela"]) + 1;
                  linha["vencimento"] = dtPedido.Rows[x]["vencimento"];
                  linha["valor"] = Convert.ToDecimal(dtPedido.Rows[x]["valor"]);
                  linha["valor_anterior"] = Convert.ToDecimal(dtPedido.Rows[x]["valor"]);
                  linha["tipo"] = dtPedido.Rows[x]["tipo"];
                  linha["tipo_string"] = dtPedido.Rows[x]["tipo_string"];
                  linha["nome_conta"] = dtPedido.Rows[x]["nome_conta"];
                  linha["auxiliar"] = dtPedido.Rows[x]["auxiliar"];
                  dtFinanceiro.Rows.Add(linha);
                }
              }
              else if (Configuracoes.Config_financ == 2)
              {
                // Mode 2 adds the whole difference to the installment whose parcela is 1 and
                // leaves the others as they were.
                for (int x = 0; x < dtPedido.Rows.Count; x++)
                {
                  DataRow linha = dtFinanceiro.NewRow();
                  linha["parcela"] = Convert.ToInt32(dtPedido.Rows[x]["parcela"]);
                  linha["vencimento"] = dtPedido.Rows[x]["vencimento"];
                  linha["valor"] = Convert.ToDecimal(dtPedido.Rows[x]["valor"]) + (Convert.ToInt32(dtPedido.Rows[x]["parcela"]) == 1 ? valor_difererenca : 0);
                  linha["valor_anterior"] = Convert.ToDecimal(dtPedido.Rows[x]["valor"]);
                  linha["tipo"] = dtPedido.Rows[x]["tipo"];
                  linha["tipo_string"] = dtPedido.Rows[x]["tipo_string"];
                  linha["auxiliar"] = dtPedido.Rows[x]["auxiliar"];
                  linha["nome_conta"] = dtPedido.Rows[x]["nome_conta"];
                  dtFinanceiro.Rows.Add(linha);
                }
              }
              DataView dv = new DataView(dtFinanceiro);
              // When any installment has tipo 2, 3 or 28, the order's active corrente accounts are
              // queried. Each installment is then given the CNPJ and name of the first account
              // that has the same tipo.
              dv.RowFilter = "tipo in(2,3,28)";
              if (dv.ToTable().Rows.Count > 0)
              {
                DataTable corrente = ConsultaSQL.RetornaDataSet("SELECT c.diversos_id, c.nome_conta, c.tipo, d.cgc_cic " +
                                                                 "FROM corrente c, diversos d " +
                                                                 "WHERE d.record_id = c.diversos_id " +
                                                                 "AND c.empresa_id = " + Empresa.ToString() + " " +
                                                                 "AND c.pedido = " + Convert.ToInt32(dtPedido.Rows[0]["pedido"]).ToString() + " " +
                                                                 "AND c.situacao = true " +
                                                                 "and c.diversos_id > 0").Tables[0];
                for (int x = 0; x < dtFinanceiro.Rows.Count; x++)
                {
                  DataRow[] operadora_cartao = corrente.Select("tipo =" + dtFinanceiro.Rows[x]["tipo"]?.ToString());
                  if (operadora_cartao.Length != 0)
                  {
                    dtFinanceiro.Rows[x]["cnpj_operadora_cartao"] = operadora_cartao[0]["cgc_cic"].ToString();
                    dtFinanceiro.Rows[x]["operadora_nome_cartao"] = operadora_cartao[0]["nome_conta"];
                  }
                }
              }
            }
            if (cliente_id == 233)
            {

            }
            else
            {
              ckGerarFinanceiro.Enabled = true;
            }

            // A caixa order ends with both financial controls disabled, whatever the cliente_id
            // check above did.
            if (Convert.ToBoolean(dtPedido.Rows[0]["caixa"]))
            {
              ckGerarFinanceiro.Enabled = false;
              btnFinanceiro.Enabled = false;
            }
          }
          else
          {
            btnFinanceiro.Enabled = false;
            ckGerarFinanceiro.Enabled = false;
            ckGerarFinanceiro.Checked = true;
            valor_anterior.Visible = false;
          }
        }

        // The classification lookup against classificacao_fiscal runs only for final-consumer
        // notes with at least one collected code. CriarMensagem runs only when no note was saved
        // before.
        if (dtNota.Rows.Count == 0)
        {
          if (ckConsumidorFinal.Checked)
          {
            if (ncms_nota.Count > 0)
            {
              // The quoted codes gathered earlier are joined with commas into the IN list, for
              // example ('12345678','87654321'), and VerificaTributos then uses TableNCMS.
              TableNCMS = ConsultaSQL.RetornaDataSet("SELECT * FROM classificacao_fiscal WHERE empresa_id = 1 AND codigo in (" + String.Join(",", ncms_nota.ToArray()) + ")").Tables[0];
              VerificaTributos();
            }
          }

          CriarMensagem();
        }
        else
        {
          if (ckConsumidorFinal.Checked)
          {
            if (ncms_nota.Count > 0)
            {
              TableNCMS = ConsultaSQL.RetornaDataSet("SELECT * FROM classificacao_fiscal WHERE empresa_id = 1 AND codigo in (" + String.Join(",", ncms_nota.ToArray()) +
                ")").Tables[0];
              VerificaTributos();
            }
          }
        }
        // The taxes panel is made taller when any item is a service, so the service tax fields
        // fit.
        pnImpostos.Height = possui_servico ? 279 : 115;

        tabMae.SelectedTab = tabNota;

        pnEmitente.Focus();

        // Marks the load as complete; the catch resets this flag on any failure.
        pedido_carregado = true;

        if (!string.IsNullOrEmpty(txtChaveAcesso.Text.Trim()))
        {
          btnChave.Enabled = true;
        }

        // For an issued note without a protocol, the note configuration is applied through
        // MontaNFe. With a protocol, the monitoring tab is moved to the end, selected, and its
        // report viewer's print and export buttons are shown.
        if (abriu_completa)
        {
          if (string.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString()))
          {
            string _recibo_nfe = dtNota.Rows[0]["recibo_nfe"].ToString();
            int _lote_nfe = Convert.ToInt32(dtNota.Rows[0]["lote_nfe"]);

            MontaNFe.ColocaConfigClassNota();
            if (!string.IsNullOrEmpty(_recibo_nfe))
            {
            }
          }
          else
          {
            if (tabMae.Contains(tabMonitoracao))
            {
              tabMae.TabPages.Remove(tabMonitoracao);
              tabMae.TabPages.Add(tabMonitoracao);
            }
            try
            {
              tabMae.SelectedTab = tabMonitoracao;
            }
            catch { }
            // Ends here without touching the viewer while direct printing is generating a
            // document.
            if (impressao_direta && gerando_documento) return;
            if (!string.IsNullOrEmpty(dtNota.Rows[0]["protocolo_nfe"].ToString()))
            {
              Nt_04_00.nt_04_00.crArquivos.ShowPrintButton = true;
              Nt_04_00.nt_04_00.crArquivos.ShowExportButton = true;
            }
            else
            {
              Nt_04_00.nt_04_00.crArquivos.ShowPrintButton = false;
              Nt_04_00.nt_04_00.crArquivos.ShowExportButton = false;
            }

            Nt_04_00.nt_04_00.crArquivos.ShowPrintButton = true;
            Nt_04_00.nt_04_00.crArquivos.ShowExportButton = true;
            if (!string.IsNullOrEmpty(dtNota.Rows[0]["motivo_erro_retorno_nfe"].ToString()))
            {
            }
          }
        }
        else
        {
          // When no saved note was reopened in full, the finalidade comes from finalidade_enviada
          // or defaults to index 0. Open orders and notes are then validated right away.
          if (string.IsNullOrEmpty(finalidade_enviada))
            cbFinalidade.SelectedIndex = 0;
          else
            cbFinalidade.Text = finalidade_enviada;

          if (!pedido_fechado && !nota_fechada)
            ChamandoValidacao_Validating(new object(), new CancelEventArgs());
        }
      }
      catch (Exception ex)
      {
        // Every failure, including the silent empty-message aborts, clears the form, hides the
        // note panels, disables generation and leaves only the monitoring tab among the optional
        // tabs.
        LimpaDados(true, true, true, true, true, true, true);
        EsconderMostrarPaineisNota(false);
        btnGerarNFe.Enabled = false;
        tabMae.TabPages.Remove(tabOutros);
        tabMae.TabPages.Remove(tabPreview);
        tabMae.TabPages.Remove(tabXML);
        if (!tabMae.Contains(tabMonitoracao)) tabMae.TabPages.Add(tabMonitoracao);
        tabMae.TabPages.Remove(tabConfig);
        pedido_carregado = false;
        // Only exceptions with a message are logged through sqlPadrao.relata_erros and shown to
        // the user.
        if (!string.IsNullOrEmpty(ex.Message))
        {
          sqlPadrao.relata_erros(Name, ex.Message, "CarregarPedidoCompleto()", ex.StackTrace);
          MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
    #endregion
  }
}
