using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Mestre;
using Xunit;

namespace nota.Tests
{
    /// <summary>
    /// CT-e Simplificado (Cp_06_00) aberto pelo menu da janela principal, com o tomador 221 e as NF-e 2001 e 2002
    /// de db/dados.sql, contra o servidor substituto (bin/servidor/estado.xml); as entregas pelo Cp_06_01 e o
    /// IBS/CBS do item pelo Cp_01_40 da nota de entrada Cp_01_00.
    /// </summary>
    public class Cp_06_00Tests
    {
        const string ChaveNFe2002 = "35250111222333000181550010000020021134579248";

        public Cp_06_00Tests()
        {
            Banco.Executa("DELETE FROM nota WHERE uso = 37");
            foreach (string tabela in new[] { "caixa_movimento", "corrente", "titulos" })
                Banco.Executa("DELETE FROM " + tabela + " WHERE uso = 37");
            Banco.Executa("DELETE FROM nota_calculos WHERE tipo_nota = 33");
            Banco.Executa("DELETE FROM contrapartida");
            Banco.Executa("UPDATE empresa_parametro SET campo_valor = 0 WHERE empresa_id = 1 AND item IN (110, 19, 31)");
            Banco.Executa("UPDATE empresa_parametro SET campo_valor = 3101, campo_string = '5353 | 1 | 12345678 | 0 | 0 | 4.00 | 0 | 3 | CARGA GERAL |  | False | 2 | ' WHERE empresa_id = 1 AND item = 115");
            Banco.Executa("INSERT INTO caixa (empresa_id, usuario, abertura_dia, status) SELECT 1, 'CAIXA', current_date, true WHERE NOT EXISTS (SELECT 1 FROM caixa WHERE empresa_id = 1 AND status)");
        }

        static T Campo<T>(object tela, string nome)
        {
            return (T)tela.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tela);
        }

        static object Chama(object tela, string metodo, params object[] argumentos)
        {
            return tela.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(tela, argumentos);
        }

        // Faz a ação respondendo as janelas modais que ela abrir: as caixas de mensagem fecham (título e texto
        // ficam na lista devolvida); cada outra janela passa uma vez por responde.
        static List<string> Responde(Action acao, Action<Form> responde = null)
        {
            List<string> vistas = new List<string>();
            HashSet<Form> respondidas = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Tela.FormsAbertas().ToList())
                {
                    if (!f.Modal || !f.Visible || respondidas.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        vistas.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        f.Close();
                    }
                    else if (responde != null)
                    {
                        respondidas.Add(f);
                        responde(f);
                    }
                }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return vistas;
        }

        // responde a caixa de digitação com o texto
        static Action<Form> Digita(string texto)
        {
            return f =>
            {
                if (!(f is Mestre.classes.InputBox)) return;
                Campo<TextBox>(f, "txtValor").Text = texto;
                f.AcceptButton.PerformClick();
            };
        }

        // clique numa célula: ela fica a atual e o evento CellClick da grade corre
        static void Celula(DataGridView grid, int coluna, int linha)
        {
            grid.CurrentCell = grid[coluna, linha];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(coluna, linha) });
        }

        static Cp_06_00 AbreTela()
        {
            Ge_00_00 janela = Ge_00_00.mestre != null && !Ge_00_00.mestre.IsDisposed ? Ge_00_00.mestre : new Ge_00_00();
            janela.Show();
            janela.primeira_entrada_caixa = "S";
            Assert.Empty(Responde(() =>
            {
                janela.menu_modulos.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "CT-e Simplificado").PerformClick();
                Tela.Eventos();
            }));
            return (Cp_06_00)janela.MdiChildren.Last(f => f is Cp_06_00);
        }

        // Tomador pela pesquisa (F3), duas entregas de São Paulo (Campinas e Santos) com valores, a primeira com a
        // NF-e 2001 pelo número e um lacre na unidade de carga, a segunda com a NF-e 2002 pela chave; medida da
        // carga, ICMS e as parcelas do plano de pagamento em cheque.
        static void PreencheCTe(Cp_06_00 tela)
        {
            Responde(() => Campo<Button>(tela, "btnTomador").PerformClick(), f =>
            {
                DataGridView grid = Campo<DataGridView>(f, "grid31");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["record_id"].ToString() == "221").Cells[1];
                Campo<Button>(f, "btnSelecionar").PerformClick();
            });
            Assert.Equal("TRANSPORTES CLIENTE LTDA", tela.txtNomeTomador.Text);

            foreach (string cidade in new[] { "Campinas", "Santos" })
            {
                tela.cbUFInicioPrest.Text = "SP";
                tela.cbCidadeInicio.Text = "SAO PAULO";
                tela.cbUFTermino.Text = "SP";
                tela.cbCidadeTermino.Text = cidade;
                Assert.Empty(Responde(() => tela.btnAddEntrega.PerformClick()));
            }
            tela.dtEntregas.Rows[0]["vPrest"] = 100.0;
            tela.dtEntregas.Rows[0]["vRec"] = 100.0;
            tela.dtEntregas.Rows[1]["vPrest"] = 150.5;
            tela.dtEntregas.Rows[1]["vRec"] = 150.5;
            Assert.Equal("3550308", tela.dtEntregas.Rows[1]["cMunIni"].ToString());
            Assert.Equal("3548500", tela.dtEntregas.Rows[1]["cMunFim"].ToString());

            DataGridViewColumn editar = tela.gridEntregas.Columns["colEditarNotas"];
            Assert.Empty(Responde(() => Celula(tela.gridEntregas, editar.Index, 0), f =>
            {
                Cp_06_01 entrega = (Cp_06_01)f;
                Assert.Equal("1", entrega.lblItem.Text);
                Assert.Equal("Campinas", entrega.lblCidadeFinal.Text);
                entrega.txtNotaAdd.Text = "2001";
                Campo<ToolStripButton>(entrega, "tbrAddNota").PerformClick();
                DataGridView notas = Campo<DataGridView>(entrega, "gridNotas");
                Celula(notas, notas.Columns["colCargas"].Index, 0);
                Campo<ToolStripButton>(entrega, "btnAddUnidTransp").PerformClick();
                entrega.dtUnidCarga.Rows[0]["idUnidCarga"] = "CONT001";
                Campo<DataGridView>(entrega, "gridUnidadeCarga").CurrentCell = Campo<DataGridView>(entrega, "gridUnidadeCarga").Rows[0].Cells[1];
                Campo<ToolStripButton>(entrega, "btnAddLacreCarga").PerformClick();
                entrega.dtnLacre.Rows[0]["nLacre"] = "LACRE77";
                Campo<Button>(entrega, "btnSalvarDados").PerformClick();
            }));
            Assert.Empty(Responde(() => Celula(tela.gridEntregas, editar.Index, 1), f =>
            {
                ((Cp_06_01)f).txtNotaAdd.Text = ChaveNFe2002;
                Campo<ToolStripButton>(f, "tbrAddNota").PerformClick();
                Campo<Button>(f, "btnSalvarDados").PerformClick();
            }));
            Assert.Equal(new[] { "2001", "2002" }, tela.dtNotas.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["nota"]).ToString()).ToArray());
            Assert.Equal("LACRE77", tela.dtnLacre.Rows[0]["nLacre"]);

            tela.btnAddMedidasCarga.PerformClick();
            tela.dtQtdCarga.Rows[0]["qtd_carga"] = 1250.5;
            tela.dtQtdCarga.Rows[0]["unid_medida"] = "02-Peso Bruto da NF-e";
            tela.txtValCarga.Text = "4.000,00";
            tela.txtBase.Text = "250,50";
            tela.txtAliqICMS.Text = "12,00";
            tela.ChamandoValidacao_Validating(tela, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("250,50", tela.txtTotalPrestServico.Text);
            Assert.Equal("30,06", tela.txtValICMS.Text);

            Assert.Empty(Responde(() => tela.btnFinanceiro.PerformClick(), f =>
            {
                Campo<ComboBox>(f, "cbForma").SelectedValue = 2;
                Campo<ComboBox>(f, "cbConta").SelectedValue = 1201;
                Campo<Button>(f, "btnConfirmar").PerformClick();
            }));
            Assert.Equal(250.5, Convert.ToDouble(tela.dtFinanceiro.Rows[0]["valor"]));
            Assert.Empty(tela.dtErros.Rows);
        }

        static List<string> Salva(Cp_06_00 tela)
        {
            return Responde(() => Campo<ToolStripButton>(tela, "tbrSalvarCTe").PerformClick());
        }

        static void Carrega(Cp_06_00 tela, string numero)
        {
            tela.txtCTe.Text = numero;
            Responde(() => tela.txtCTe_PreviewKeyDown(tela.txtCTe, new PreviewKeyDownEventArgs(Keys.Return)));
        }

        static XmlDocument EstadoServidor()
        {
            XmlDocument estado = new XmlDocument();
            estado.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servidor", "estado.xml"));
            return estado;
        }

        [Fact]
        public void CTeNovoComEntregasSalvoComLancamentosEnviadoAutorizadoERecarregado()
        {
            Tela.Roda(() =>
            {
                Cp_06_00 tela = AbreTela();
                PreencheCTe(tela);
                Assert.Empty(Salva(tela));

                DataTable nota = Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 37");
                Assert.Equal(1, nota.Rows.Count);
                Assert.Equal(1, Convert.ToInt32(nota.Rows[0]["nota"]));
                Assert.Equal(221, Convert.ToInt32(nota.Rows[0]["cliente_id"]));
                Assert.Equal(44, nota.Rows[0]["nfe_chave_acesso"].ToString().Length);
                Assert.Equal(1m, Banco.Consulta("SELECT campo_valor FROM empresa_parametro WHERE empresa_id = 1 AND item = 110").Rows[0][0]);
                Assert.Equal(1m, Banco.Consulta("SELECT percentual FROM nota_calculos WHERE tipo_nota = 33 AND numero = 1").Rows[0][0]);
                Assert.Equal(250.5, Convert.ToDouble(Banco.Consulta("SELECT sum(valor) FROM caixa_movimento WHERE uso = 37 AND pedido = 1").Rows[0][0]));
                Assert.Equal(new[] { 250.5m, -250.5m }, Banco.Consulta("SELECT valor FROM corrente WHERE historico_id = 27 AND pedido = 1 ORDER BY record_id").Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToArray());
                Assert.Equal(2, Banco.Consulta("SELECT * FROM contrapartida").Rows.Count);
                Assert.Equal(1, Banco.Consulta("SELECT * FROM titulos WHERE uso = 37 AND situacao").Rows.Count);
                Assert.Equal("Fechado", tela.lblSituacaoCTe.Text);

                // pré-visualização do DACTE do CT-e fechado
                tela.tabMae.SelectedTab = tela.tabPreview;
                ReportClass dacte = (ReportClass)Campo<CrystalReportViewer>(tela, "crPre").ReportSource;
                string texto = dacte.Texto();
                Assert.Contains("nome_empresa = EMPRESA TESTE LTDA", texto);
                Assert.Contains("TRANSPORTES CLIENTE LTDA", texto);
                tela.tabMae.SelectedTab = tela.tabCTe;

                List<string> envio = Responde(() => tela.tbrEnviarCTe.PerformClick());
                nota = Banco.Consulta("SELECT * FROM nota WHERE empresa_id = 1 AND uso = 37 AND nota = 1");
                string protocolo = nota.Rows[0]["protocolo_nfe"].ToString(), chave = nota.Rows[0]["nfe_chave_acesso"].ToString();
                Assert.Equal(new[] { "Atenção!: CT-e autorizado! Protocolo: " + protocolo }, envio);
                Assert.Equal(15, nota.Rows[0]["recibo_nfe"].ToString().Length);
                XmlElement autorizado = (XmlElement)EstadoServidor().SelectSingleNode("/estado/cte[@chave='" + chave + "']");
                Assert.Equal(protocolo, autorizado.GetAttribute("nProt"));
                Assert.Equal("100", autorizado.GetAttribute("situacao"));
                Assert.Equal(2m, Banco.Consulta("SELECT percentual FROM nota_calculos WHERE tipo_nota = 33 AND numero = 1").Rows[0][0]);
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CTe", "envio", chave + "_cte.xml")));

                // carregado de novo pelo número: enviado, com o protocolo na monitoração
                Carrega(tela, "1");
                Assert.Equal("Enviado", tela.lblSituacaoCTe.Text);
                Assert.Equal(chave, tela.txtChaveAcesso.Text);
                Assert.Equal("TRANSPORTES CLIENTE LTDA", tela.txtNomeTomador.Text);
                Assert.Equal(2, tela.dtEntregas.Rows.Count);
                Assert.Equal(new[] { "CONT001" }, tela.dtUnidCarga.Rows.Cast<DataRow>().Select(r => r["idUnidCarga"].ToString()).ToArray());
                Assert.Equal("LACRE77", tela.dtnLacre.Rows[0]["nLacre"]);
                Assert.Equal("250,50", tela.txtTotalPrestServico.Text);
                Assert.Same(tela.tabMonitoracao, tela.tabMae.SelectedTab);
                DataGridView monitor = tela.tabMonitoracao.Controls.OfType<Cp_06_02>().Single().grid31;
                Assert.Equal(protocolo, ((DataRowView)monitor.Rows[0].DataBoundItem)["protocolo"]);

                // o DACTE do CT-e autorizado, pela monitoração, com o protocolo
                int antes = Ge_00_00.mestre.MdiChildren.Length;
                tela.tabMonitoracao.Controls.OfType<Cp_06_02>().Single().btnDacte.PerformClick();
                ReportClass autorizadoDacte = (ReportClass)Ge_00_00.mestre.MdiChildren.Skip(antes).Single().Controls.OfType<CrystalReportViewer>().Single().ReportSource;
                Assert.Contains(protocolo, autorizadoDacte.Texto());
            });
        }
    }
}
