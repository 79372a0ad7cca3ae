using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Mestre.classes;
using Npgsql;

namespace nota
{
    public partial class Ns_05_00 : Meus_Controles.Form_pai3
    {
        // Parâmetros que a abertura lê (26 caixa, 66 fornecedor, 71, 121 contas dos impostos, 122 gerais),
        // com a descrição e o auxiliar da conta de campo_valor. 26 e 66 só vêm quando a conta existe no
        // plano, para que a abertura mostre a mensagem de conta não localizada.
        public void CarregarParametros()
        {
            dtParametros.Rows.Clear();
            dtParametros.Merge(ConsultaSQL.RetornaDataSet("SELECT ep.item, ep.campo_valor, ep.campo_string, c.descricao, c.auxiliar " +
                            " FROM empresa_parametro ep LEFT JOIN contas c ON c.auxiliar = ep.campo_valor AND c.empresa_id = ep.empresa_id " +
                            " WHERE ep.empresa_id = @empresa AND (ep.item IN (71, 121, 122) OR (ep.item IN (26, 66) AND c.auxiliar IS NOT NULL))",
                            new NpgsqlParameter("empresa", Empresa)).Tables[0]);
        }

        // Estorno: a NFS-e volta a ABERTA para ser corrigida e salva de novo; os lançamentos dela (mesmo
        // nrocomum, uso 28) saem do financeiro.
        public void Estornar()
        {
            EstornaNota(false);
        }

        // Cancelamento: o mesmo estorno do financeiro, e a nota fica CANCELADA (status false).
        public void Cancelar()
        {
            EstornaNota(true);
        }

        void EstornaNota(bool cancela)
        {
            try
            {
                if (dtNFSe.Rows.Count == 0)
                    throw new Exception("Pesquise a NFS-e antes de " + (cancela ? "cancelar!" : "estornar!"));

                int id = Convert.ToInt32(dtNFSe.Rows[0]["record_id"]);
                int nrocomum = dtNFSe.Rows[0]["nrocomum"] == DBNull.Value ? 0 : Convert.ToInt32(dtNFSe.Rows[0]["nrocomum"]);
                const string filtro = " WHERE empresa_id = @empresa AND uso = 28 AND nrocomum = @nrocomum";

                // Títulos já baixados não são estornados aqui: a baixa tem de ser estornada antes.
                if (nrocomum > 0 && ConsultaSQL.RetornaDataSet("SELECT record_id FROM titulos" + filtro + " AND situacao = true AND baixas > 0",
                    new NpgsqlParameter("empresa", Empresa), new NpgsqlParameter("nrocomum", nrocomum)).Tables[0].Rows.Count > 0)
                    throw new Exception("A NFS-e " + txtNNFSe.Text + " possui título(s) baixado(s). Estorne a(s) baixa(s) antes!");

                List<NpgsqlCommand> script = new List<NpgsqlCommand>();
                script.Add(new NpgsqlCommand("UPDATE nota SET estornada = true" + (cancela ? ", status = false" : "") + " WHERE record_id = @id"));
                script[0].Parameters.AddWithValue("id", id);
                if (nrocomum > 0)
                {
                    foreach (string sql in new[] { "UPDATE corrente SET situacao = false", "UPDATE titulos SET situacao = false", "DELETE FROM caixa_movimento", "DELETE FROM centro_custo_m" })
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(sql + filtro);
                        cmd.Parameters.AddWithValue("empresa", Empresa);
                        cmd.Parameters.AddWithValue("nrocomum", nrocomum);
                        script.Add(cmd);
                    }
                }

                if (ConsultaSQL.RetornaUpdate(script) > 0)
                {
                    MessageBox.Show("NFS-e " + txtNNFSe.Text + (cancela ? " cancelada" : " estornada") + " com sucesso!", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Recarrega a nota para mostrar a nova situação.
                    PesquisaNota(id, "", 0);
                }
                else
                    throw new Exception("Erro ao salvar dados!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Espelho da NFS-e pesquisada (Ns_05_60) com as parcelas do plano de pagamento.
        public void Imprimir()
        {
            if (dtNFSe.Rows.Count == 0)
            {
                MessageBox.Show("Pesquise a NFS-e antes de imprimir!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ReportClass rel = new Ns_05_60();
            rel.SetDataSource(dtFinanceiro.Copy());
            string[,] parametros = {
                { "nome_empresa", Mestre.Ge_00_00.mestre.nome_empresa }, { "situacao", lblSituacao.Text },
                { "rps", txtNRPS.Text }, { "nfse", txtNNFSe.Text }, { "serie", txtNSerie.Text },
                { "emissao", dataEmissaoCompetencia.Value.ToString("dd/MM/yyyy") },
                { "prestador", lblRazaoSocialPrestador.Text }, { "cnpj_prestador", lblCNPJCPFPrestador.Text },
                { "cidade", combCidade.Text + "/" + combUF.Text }, { "codigo_servico", txtCodigoServico.Text },
                { "descricao", txtDescricaoServico.Text }, { "total_servico", txtTotalServico.Text },
                { "base_calculo", txtBaseCalculo.Text }, { "iss", txtValorISS.Text }, { "iss_retido", txtValorISSRetido.Text },
                { "pis", txtValorPIS.Text }, { "cofins", txtValorCofins.Text }, { "inss", txtValorINSS.Text },
                { "irrf", txtValorIRRF.Text }, { "csll", txtValorCSLL.Text }, { "valor_liquido", txtValorLiquido.Text },
                { "total_pagar", txtTotalPagar.Text } };
            for (int i = 0; i < parametros.GetLength(0); i++)
                rel.DataDefinition.ParameterFields[parametros[i, 0]].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(parametros[i, 1]));
            relatorios_crystal.AbreTela(rel);
        }
    }
}
