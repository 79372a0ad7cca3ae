/*
 * A report filter form for electronic notes: the user picks a note model (sale or purchase), a
 * report type, a date range and the fields to show, and the report button turns these choices into
 * a SQL query whose rows feed a Crystal report. The report type picks three things: the WHERE
 * fragment, the title and the report class. Purchase notes swap in different uso and filter
 * values. Seven checkbox states are restored from custom_settings on Load and written back on
 * FormClosing, both under the same keys. The config store is keyed by the form's Name, so it must
 * be built after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;
using Meus_Controles;

namespace nota
{
    public partial class Ge_84_00 : Form_pai2
    {
        // ESTA FORM APLICA O FILTRO PADRÃO PARA APURAÇÃO DE RELATÓRIOS
        public static Ge_84_00 frmGe_84_00;
        //INICIALIZA ARQUIVO DE CONFIGURAÇÃO DO FORM PARA LER AS CONFIGURAÇÕES DE CHECKBOX
        private Mestre.classes.custom_settings config;

        /// <summary>
        /// Read once, when the form is constructed; every query below filters nota.empresa_id and
        /// caixa_movimento.empresa_id by this value.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;

        //INICIA A UTILIZACÃO DAS FUNÇÕES DE SQL
        Mestre.classes.comandos_sql sql_ = new Mestre.classes.comandos_sql();

        //INICIA AS CONFIGURAÇÕES
        public Ge_84_00()
        {
            InitializeComponent();
            // this.Name is only "Ge_84_00" after InitializeComponent has run, and the settings
            // store is keyed by it, so this line has to stay after that call.
            config = new custom_settings(this.Name);
        }

        //INTERVENÇÃO NA CARGA DO FORM PARA INICIAR O TIPO DE CONSULTA E DEFINIR OS CHECKBOX DA CONFIG
        private void Ge_84_00_Load(object sender, EventArgs e)
        {
            // The static field points at the most recently loaded instance of this form.
            frmGe_84_00 = this;
            // A single try covers all seven reads. If one read or conversion throws, that checkbox
            // and every one after it keep their designer defaults.
            try
            {
                ckMChave.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_chave"));
                ckMProtocolo.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_protocolo"));
                ckMLote.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_lote"));
                ckMPedVenda.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_pedido"));
                ckMCFOP.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_cfop"));
                ckMFatura.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_fatura"));
                ckMTotal.Checked = Convert.ToBoolean(config.RetornaPropriedade("mostra_total"));
            }
            catch { }
        }

        //FUNÇÃO DE RELATÓRIO DE NOTAS
        private void toolStripButton_relatorio_Click(object sender, EventArgs e)
        {
            string titulo=String.Empty;

            //INICIA VARIAVELS DE CONTROLE DO SQL
            DataTable TabelaResultado = new DataTable();
            // Each fragment ends with "AND " so it can sit between " AND " and retornos in the
            // generic query. Left empty, the query reads " AND  nota.protocolo_nfe <> '' AND
            // nota.data_emissao ...", which is still valid.
            string where_nota = "";

            /////INICIA VARIAVEL DE DEFINIÇÃO DE CAMPOS E RELATORIOS CORRESPONDENTES A QUERY DO CAMPO INDICADO NO CHECKBOX//////
            CrystalDecisions.CrystalReports.Engine.ReportClass rel = null;

            // Nota enviada e processadas
            if (radioButton_enviadas.Checked == true)
            {
                where_nota = " nota.status = TRUE AND ";
                titulo = "PROCESSADAS";
                rel = new Ge_84_10();
            }
            // Nota cancelada
            else if (radioButton_canceladas.Checked == true)
            {
                where_nota = " nota.status = FALSE AND ";
                titulo = "CANCELADAS";
                rel = new Ge_84_30();
            }
            // Nota retornada por erros durante processamento
            else if (radioButton_erros.Checked == true)
            {
                where_nota = " nota.status = true AND nota.motivo_erro_retorno_nfe <> '' AND ";
                titulo = "ERROS";
                rel = new Ge_84_40();
            }
            // notas eviadas por lote
            else if (radioButton_lote.Checked == true)
            {
                where_nota = " nota.lote_nfe > 0 AND ";
                titulo = "LOTES";
                rel = new Ge_84_50();
            }
            else if (rbNotaPorForma.Checked)
            {
                titulo = "FORMA DE PAGTO";
                rel = new Ge_84_60();
            }
            else if (rbPorTransportadora.Checked)
            {
                titulo = "TRANSPORTADORA";
                rel = new Ge_84_60();
            }

            // For sale notes every report is limited to notes with a non-empty protocol. Note the
            // trailing "AND" with no space; the date clause that follows starts with a space.
            int uso = 6;
            string retornos = " nota.protocolo_nfe <> '' AND";

            // Choosing purchase notes hides panel1 and forces radioButton_enviadas on, so the
            // generic query runs. It keeps only the company, uso 7 and date filters: " AND
            // nota.data_emissao BETWEEN ...".
            if (rbNotaCompras.Checked)
            {
                uso = 7;
                retornos = "";
                where_nota = "";
            }

            TabelaResultado.Clear();

            //Agrupando por forma de pagamento
            if (rbNotaPorForma.Checked)
            {
                // The tabelasitens description is aliased into motivo_erro_retorno_nfe so the
                // report can reuse that column as its group label. This is an inner join on
                // caixa_movimento, so a note gets one row per matching movement. The dates go into
                // the SQL as DateTime text in the current culture.
                TabelaResultado.Merge(sql_.RetornaDataSet(
                    " SELECT Cast(nota.hora_saida as interval) As hora_saida,  ti.descricao as motivo_erro_retorno_nfe, nota.*, diversos.nome, diversos.cgc_cic"+                    
                    "  FROM  nota , diversos, caixa_movimento cx, tabelasitens ti " +
                    "   WHERE nota.empresa_id = " + Empresa.ToString() +
                    " AND nota.uso="+uso+" "+
                    " AND  nota.status = TRUE " +
                    "   AND nota.protocolo_nfe <> ''" +
                    "   AND nota.data_emissao BETWEEN '" + dateTimePicker_inicial.Value.Date + "' AND '" + dateTimePicker_final.Value.Date + "'" +
                    " AND nota.cliente_id = diversos.record_id " +
                    "   AND ti.tabela_id = 25" +
                    "   AND cx.tipo = ti.item " +
                    "   AND cx.nota = nota.nota " +
                    "   AND cx.modelo_nota = nota.modelo_nota " +
                    "   AND cx.empresa_id = nota.empresa_id " +
                    "   ORDER BY ti.descricao, nota.nota"
                    ).Tables[0]);

            }
            else if (rbPorTransportadora.Checked)
            {
                // The left join keeps notes that have no transporter. For those, the concatenated
                // label comes back null. uso is fixed at 6 here, which is fine because this option
                // sits in panel1 and panel1 is hidden for purchases.
                TabelaResultado.Merge(sql_.RetornaDataSet(
                    " SELECT Cast(nota.hora_saida as interval) As hora_saida,  d2.cgc_cic || ' - ' || d2.nome as motivo_erro_retorno_nfe, nota.*, diversos.nome, diversos.cgc_cic " +
                    "  FROM  nota left join diversos d2 ON  d2.record_id = nota.transportadora, diversos " +
                    "   WHERE nota.empresa_id = " + Empresa.ToString() +
                    " AND nota.uso=6 AND  nota.status = TRUE" +
                    "   AND nota.protocolo_nfe <> ''" +
                    "   AND nota.data_emissao BETWEEN '" + dateTimePicker_inicial.Value.Date + "' AND '" + dateTimePicker_final.Value.Date + "'" +
                    " AND nota.cliente_id = diversos.record_id " +
                    "   ORDER BY d2.nome, nota.nota"
                    ).Tables[0]);
                // A DBNull label turns into "" through ToString. Replacing it with a fixed text
                // lets all notes without a transporter fall into one group in the report.
                for(int i = 0; i < TabelaResultado.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(TabelaResultado.Rows[i]["motivo_erro_retorno_nfe"].ToString()))
                    {
                        TabelaResultado.Rows[i]["motivo_erro_retorno_nfe"] = "SEM TRANSPORTADORA";
                    }
                }
            }
            else
            {
                TabelaResultado.Merge(sql_.RetornaDataSet(
                    " SELECT  Cast(nota.hora_saida as interval) As hora_saida,nota.*, diversos.nome, diversos.cgc_cic" +
                    " FROM  nota , diversos" +
                    "  WHERE nota.empresa_id = " + Empresa.ToString() +
                    " AND   nota.uso="+uso+" "+
                    " AND " + where_nota + retornos +
                    " nota.data_emissao BETWEEN '" + dateTimePicker_inicial.Value.Date + "' AND '" + dateTimePicker_final.Value.Date + "'" +
                    " AND nota.cliente_id = diversos.record_id ORDER BY nota.nota"
                    ).Tables[0]);
            }

            // verifica se a consulta retornou dados
            if (TabelaResultado.Rows.Count > 0)
            {
                if (ckMFatura.Checked)
                {
                    // The note numbers are collected unquoted for the IN list below. Duplicates,
                    // such as the repeated rows from the payment-form query, are harmless inside
                    // IN.
                    System.Collections.Generic.List<string> nts = new System.Collections.Generic.List<string>();
                    for (int i = 0; i < TabelaResultado.Rows.Count; i++)
                        nts.Add(TabelaResultado.Rows[i]["nota"].ToString());

                    // uso 6 is mapped to 1 for caixa_movimento, and 7 stays 7. With uso 6 or 7 the
                    // modelo test gives "7,9". array_agg cast to varchar returns text shaped like
                    // "{d1,d2}", one due date per movement.
                    DataTable fat = sql_.RetornaDataSet("SELECT nota, Cast(array_agg (to_char(vencimento, 'DD/MM/YYYY')) AS varchar) as faturas, modelo_nota FROM caixa_movimento WHERE empresa_id ="
                                            + Empresa.ToString() + " AND uso = " + (uso == 6 ? 1 : (uso)).ToString() + " AND nota in(" + String.Join(",", nts) + ")  AND modelo_nota in(" + (uso == 1 ? "9" : "7,9") + ") GROUP BY nota, modelo_nota  ORDER BY nota").Tables[0];

                    for (int i = 0; i < TabelaResultado.Rows.Count; i++)
                    {
                        // The match uses both nota and modelo_nota because the same note number
                        // can appear under more than one model. Only the first match is used.
                        var dr = fat.Select("nota = " + TabelaResultado.Rows[i]["nota"] + " AND modelo_nota = " + TabelaResultado.Rows[i]["modelo_nota"]);
                        if (dr.Length > 0)
                        {
                            // The due dates go into the local_embarque column, which the report
                            // uses to show invoices. For example "{d1,d2}" becomes "d1, d2".
                            TabelaResultado.Rows[i]["local_embarque"] = dr[0]["faturas"].ToString().Replace("{", "").Replace("}", "").Replace(",", ", ");
                        }
                    }
                }


                // The data source is set only after the invoice column has been filled in. From
                // here on, rel must not be null, and every one of the six report types assigns it.
                rel.SetDataSource(TabelaResultado);                

                // These four parameters are set on every report class used here.
                rel.DataDefinition.ParameterFields[("nome_empresa")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(Mestre.Ge_00_00.mestre.nome_empresa));
                rel.DataDefinition.ParameterFields[("data_inicial")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dateTimePicker_inicial.Value.Date));
                rel.DataDefinition.ParameterFields[("data_final")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dateTimePicker_final.Value.Date));
                rel.DataDefinition.ParameterFields[("usuario")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(Mestre.Properties.Settings.Default.SettingUsuario));
                
                // Only the reports behind these three types receive the field-visibility
                // parameters; the lot, error and cancelled reports get just the four common ones.
                // ckCNPJ and ckMFatura are read at this point, so the report follows the checkbox
                // state as it is when the button is clicked.
                if (radioButton_enviadas.Checked == true || rbNotaPorForma.Checked == true ||   rbPorTransportadora.Checked == true)
                {
                    rel.DataDefinition.ParameterFields[("mostra_chave")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMChave.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_protocolo")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMProtocolo.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_lote")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMLote.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_pedido")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMPedVenda.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_cfop")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMCFOP.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_faturas")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMFatura.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_total")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckMTotal.Checked));
                    rel.DataDefinition.ParameterFields[("mostra_cnpj")].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(ckCNPJ.Checked));
                }
                // This only runs when rows were found; an empty period shows the message box
                // instead.
                relatorios_crystal.AbreTela(rel);
            }
            else
                MessageBox.Show("Não há movimentações no período especificado !!!", "ATENÇÃO !!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Every checkbox in panel5 shares this handler. Checked boxes turn Maroon and unchecked
        /// ones RoyalBlue, the same colours the designer gives their initial states.
        /// </summary>
        private void ckMChave_CheckedChanged(object sender, EventArgs e) { ((CheckBox)sender).ForeColor = (((CheckBox)sender).Checked == true ? System.Drawing.Color.Maroon : System.Drawing.Color.RoyalBlue); }
        
        /// <summary>
        /// This handler fires for both the button being unchecked and the one being checked, so the
        /// previous choice goes back to RoyalBlue.
        /// </summary>
        private void radioButton_enviadas_CheckedChanged(object sender, EventArgs e) { ((RadioButton)sender).ForeColor = (((RadioButton)sender).Checked == true ? System.Drawing.Color.Maroon : System.Drawing.Color.RoyalBlue); }
        
        //FUNÇÃO GRAVA INFORMAÇÕES DAS CONFIGURAÇÕES DE CHECKBOX
        private void Ge_84_00_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // These are the same seven keys that Load reads. The surrounding try swallows any
                // save error, so a failed save never stops the form from closing.
                System.Collections.Generic.List<System.Collections.DictionaryEntry> campos = new System.Collections.Generic.List<System.Collections.DictionaryEntry>();

                campos.Add(new System.Collections.DictionaryEntry("mostra_chave", ckMChave.Checked));
                campos.Add(new System.Collections.DictionaryEntry("mostra_protocolo", ckMProtocolo.Checked));
                campos.Add(new System.Collections.DictionaryEntry("mostra_lote", ckMLote.Checked));
                campos.Add(new System.Collections.DictionaryEntry("mostra_pedido", ckMPedVenda.Checked));
                campos.Add(new System.Collections.DictionaryEntry("mostra_cfop", ckMCFOP.Checked));
                campos.Add(new System.Collections.DictionaryEntry("mostra_fatura", ckMFatura.Checked));
                campos.Add(new System.Collections.DictionaryEntry("mostra_total", ckMTotal.Checked));

                config.SalvarCofig(campos);
            }
            catch { }
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// SELECIONA VENDA SE FOR MARCAO DE COMPRAS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNotaVenda_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbNotaVenda has this handler. It still runs when purchases are chosen, because
            // checking rbNotaCompras unchecks rbNotaVenda. panel1 holds the report types and is
            // shown only for sale notes.
            panel1.Visible = rbNotaVenda.Checked;
            if (rbNotaCompras.Checked)
            {
                // This forces the generic query path for purchases whatever report type was chosen
                // before, because the hidden options build sale-only queries.
                radioButton_enviadas.Checked = true;
                ckMPedVenda.Text = "Pedido de Compra";
            }
            else
            {
                ckMPedVenda.Text = "Pedido de Venda";
            }
        }
    }
}
