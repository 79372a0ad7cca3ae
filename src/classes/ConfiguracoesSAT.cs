using System;
using System.Data;

namespace Mestre.classes
{
    /// <summary>
    /// Dados do aparelho SAT que a configuração fiscal (Nt_03_00, grade dtSAT) guarda: modelo,
    /// código de ativação, assinatura do aplicativo comercial, versão do leiaute e os dados
    /// adicionais impressos no cupom.
    /// </summary>
    public class ConfiguracoesSAT
    {
        public string modelo_sat = "0";
        public string codigo_ativacao = "";
        public string dados_adicionais = "";
        public string assinatura_ac = "";
        public string versao = "0.08";

        public ConfiguracoesSAT()
        {
        }

        public ConfiguracoesSAT(ConfiguracoesNFe config)
        {
            if (config.DsConfig.dtSAT.Rows.Count == 0)
                return;
            DataRow dr = config.DsConfig.dtSAT.Rows[0];
            modelo_sat = string.IsNullOrEmpty(dr["modeloSat"].ToString()) ? "0" : dr["modeloSat"].ToString();
            codigo_ativacao = dr["codigo_ativacao"].ToString();
            dados_adicionais = dr["dados_adicionais"].ToString();
            assinatura_ac = dr["assinaturaSat"].ToString();
            if (!string.IsNullOrEmpty(dr["versaoSAT"].ToString())) versao = dr["versaoSAT"].ToString();
        }
    }
}
