/*
 * Builds a fresh DadosCTe from what the screen holds. The emitente address comes from drEmitente,
 * the tomador id from txtCNPJTomador.Tag, most other fields straight from control text, and the
 * status and protocol from the first dtCTe row. The notes and cargo-quantity tables are copied in,
 * and the cargo rows are summed by unit code into cubage and volume. drEmitente and the tomador
 * Tag must both be set before the call, or it throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Mestre.classes;

namespace nota
{

    public partial class Cp_06_00 : Meus_Controles.Form_pai3
    {

        /// <summary>
        /// Builds a new DadosCTe from the current form state on each call.
        /// </summary>
        public DadosCTe MontaDadosCTe()
        {
            // Each call starts from empty tables, so two results never share rows with each other
            // or with the form.
            DadosCTe dados = new DadosCTe();

            dados.dtMotorista = new DataTable();
            dados.dtNotas = new DataTable();
            dados.dtQtdCarga = new DataTable();
            dados.dtSeguro = new DataTable();
            dados.dtVeicPrincipal = new DataTable();

            #region Endereco Emitente
            // drEmitente is filled when the screen is shown; if it is still null, the first index
            // here throws NullReferenceException.
            dados.endereco_emitente.bairro = drEmitente["bairro"].ToString();
            dados.endereco_emitente.cep = drEmitente["cep"].ToString();
            dados.endereco_emitente.cidade = drEmitente["cidade"].ToString();
            dados.endereco_emitente.cnpj = drEmitente["cgc_cic"].ToString();
            dados.endereco_emitente.endereco = drEmitente["endereco"].ToString();
            dados.endereco_emitente.fone = drEmitente["fone"].ToString();
            dados.endereco_emitente.nome = drEmitente["nome"].ToString();
            dados.endereco_emitente.numero_imovel = drEmitente["numero_imovel"].ToString();
            dados.endereco_emitente.pais = drEmitente["pais"].ToString();
            dados.endereco_emitente.uf = drEmitente["estado"].ToString();
            #endregion

            // Only the emitente and tomador ids come from the screen; the other party ids are
            // always "0".
            dados.id_remetente = "0";
            dados.id_expedidor = "0";
            dados.id_recebedor = "0";
            // Empresa is the same company id that the emitente row was loaded with.
            dados.id_emitente = Empresa.ToString();

            // txtCNPJTomador.Tag must already be set; a null Tag throws here.
            dados.id_tomador = txtCNPJTomador.Tag.ToString();
            dados.id_destinatario = "0";

            dados.destinatario_diversos = false;
            dados.remetente_diversos = false;

            dados.modelo_cte = "57";

            // tomador and nome_tomador both receive the same combo text.
            dados.tomador = cbTomador.Text;

            dados.finalidade = cbTipoEmissao.Text;

            dados.tipo_servico = cp_06_00.cbTipoServico.Text;

            dados.nome_tomador = cbTomador.Text;

            dados.versaoXML = lblVersaoXML.Text;

            dados.forma_pagto = "0";

            // Produces "CFOP-nature", e.g. "5353-PRESTACAO".
            dados.cfop = cp_06_00.txtCFOP.Text + "-" + cp_06_00.txtNatOp.Text;

            dados.cidade_inicio = cbCidadeInicio.Text;

            dados.cidade_fim = cbCidadeTermino.Text;

            dados.produto_predominante = txtProdutoPred.Text;

            dados.valor_mercadoria = txtValCarga.Text;

            // An empty string is used when no CT-e row is loaded, so a new CT-e has a blank
            // status.
            dados.status = cp_06_00.dtCTe.Rows.Count > 0 ? cp_06_00.dtCTe.Rows[0]["status"].ToString() : "";

            dados.valor_prest_servico = txtTotalPrestServico.Text;

            dados.valor_receber = txtValReceber.Text;

            dados.cod_situacao_trib = cbCodSitTrib.Text;

            dados.valorBase = txtBase.Text;

            dados.aliquota_icms = txtAliqICMS.Text;

            dados.valor_icms = txtValICMS.Text;

            dados.valor_red_base = txtPercRedBase.Text;

            dados.observacao = txtObs.Text;

            dados.impostos_aproximado = "";

            dados.rntrc = txtRNTRC.Text;

            dados.ciot = txtCIOT.Text;

            dados.previsao_entrega = dtPrevEntrega.Text;

            dados.numero_cte = txtCTe.Text;

            // DateTime.ToString() uses the current culture's date and time format.
            dados.data_emissao = cp_06_00.dtEmissao.Value.ToString();

            dados.chave_acesso = txtChaveAcesso.Text;

            // This is an empty string when no CT-e row is loaded, as with status.
            dados.protocolo_nfe = dtCTe.Rows.Count > 0 ? dtCTe.Rows[0]["protocolo_nfe"].ToString() : "";

            dados.serie = txtSerie.Text;

            dados.previsao_entrega = dtPrevEntrega.Value.ToString();

            // Merging into an empty table with MissingSchemaAction.Add copies the columns and
            // rows, so dados gets its own tables instead of the form's.
            dados.dtNotas.Merge(dtNotas, true, MissingSchemaAction.Add);
            dados.dtQtdCarga.Merge(dtQtdCarga, true, MissingSchemaAction.Add);

            // Upper-cased, so later comparisons against the situation text are not case-sensitive.
            dados.situacao = lblSituacaoCTe.Text.ToUpper();

            // All road-service fields are sent blank.
            dados.rodoviario_os.taf = "";
            dados.rodoviario_os.registro_estadual = "";
            dados.rodoviario_os.placa_veiculo = "";
            dados.rodoviario_os.renavam = "";
            dados.rodoviario_os.cnpj_cpf = "";

            dados.outras_caracteristicas_carga = txtOutrasCaracteristicas.Text.Trim();

            // These accumulators start at zero, so with no cargo rows both totals are 0.0.
            double qtdeVol = 0.0;
            double qtdeCub = 0.0;
            for (int i = 0; i < dtQtdCarga.Rows.Count; i++)
            {
                // Only the first two characters of the unit code are compared, so a code shorter
                // than two characters throws. "00" rows add to cubage, "03" rows add to volume,
                // and any other code is ignored. Example: rows ("00", 1.5) and ("03", 10) give
                // cubagem 1.5 and qtdeVolume 10.
                if (dtQtdCarga.Rows[i]["cod_unid_medido"].ToString().Substring(0, 2) == "00")
                {
                    qtdeCub += Convert.ToDouble(dtQtdCarga.Rows[i]["qtd_carga"].ToString());
                }
                else if (dtQtdCarga.Rows[i]["cod_unid_medido"].ToString().Substring(0, 2) == "03")
                {
                    qtdeVol += Convert.ToDouble(dtQtdCarga.Rows[i]["qtd_carga"].ToString());
                }
            }

            // Only rows with code "03" reach qtdeVolume, and only rows with code "00" reach
            // cubagem.
            dados.qtdeVolume = qtdeVol;

            dados.cubagem = qtdeCub;

            return dados;
        }

        /// <summary>
        /// This is the standard WinForms pattern: the components container is released only on an
        /// explicit dispose, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
