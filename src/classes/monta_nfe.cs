using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Xml;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Montagem da NF-e / NFC-e / CF-e. Esta parte lê a configuração fiscal que a tela Nt_03_00 grava:
    /// uma linha de nota_calculos por empresa e documento (tipo_nota/numero: SAT 10/50, NFC-e 22/53,
    /// NF-e 21/52; o SAT pode ter várias, uma por nome_calculo), com descricao =
    /// &lt;configuracoes&gt;&lt;parametros&gt;…&lt;/parametros&gt;&lt;DataSet1&gt;…&lt;/DataSet1&gt;&lt;/configuracoes&gt;,
    /// onde cada elemento de parametros tem o nome do campo de ConfiguracoesNFe e DataSet1 traz as grades.
    /// </summary>
    public partial class monta_nfe
    {
        /// <summary> Campos dos totais da nota que as mensagens e fórmulas podem citar. </summary>
        public static List<string> campos_formula = new List<string>()
        {"#TOTAL_PRODUTOS","#TOTAL_SERVICO","#TOTAL_NOTA","#VALOR_IPI","#BASE_ICMS_V",
        "#VALOR_ICMS_V","#BASE_ICMS_ST","#VALOR_ICMS_ST","#VALOR_ISS","#VALOR_PIS","#VALOR_COFINS"};

        /// <summary> Campos da configuração gravada que não puderam ser lidos na última carga. </summary>
        public string erros_configuracoes = "";

        public ConfiguracoesNFe CarregarConfiguracoes(string xml, int numero, int tipo_nota, string nome_configuracao)
        {
            ConfiguracoesNFe config = new ConfiguracoesNFe();
            erros_configuracoes = "";
            try
            {
                string nome = nome_configuracao;
                if (string.IsNullOrEmpty(xml))
                {
                    DataTable dt = new comandos_sql().RetornaDataSet("SELECT nome_calculo, descricao FROM nota_calculos WHERE empresa_id = @empresa AND tipo_nota = @tipo AND numero = @numero" +
                        (string.IsNullOrEmpty(nome_configuracao) ? "" : " AND nome_calculo = @nome") + " ORDER BY record_id",
                        new NpgsqlParameter("@empresa", Mestre.Properties.Settings.Default.SettingEmpresa),
                        new NpgsqlParameter("@tipo", tipo_nota),
                        new NpgsqlParameter("@numero", numero),
                        new NpgsqlParameter("@nome", nome_configuracao ?? "")).Tables[0];
                    // sem configuração gravada o documento não está configurado
                    if (dt.Rows.Count == 0)
                        return config;
                    nome = dt.Rows[0]["nome_calculo"].ToString();
                    xml = dt.Rows[0]["descricao"].ToString();
                }

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                config.nome_configuracao = nome;

                XmlNode parametros = doc.SelectSingleNode("configuracoes/parametros");
                if (parametros != null)
                {
                    foreach (XmlNode campo in parametros.ChildNodes)
                    {
                        FieldInfo f = typeof(ConfiguracoesNFe).GetField(campo.Name);
                        if (f == null)
                            continue;
                        try
                        {
                            f.SetValue(config, Convert.ChangeType(campo.InnerText, f.FieldType));
                        }
                        catch (Exception)
                        {
                            erros_configuracoes += campo.Name + " = " + campo.InnerText + "\n";
                        }
                    }
                }

                XmlNode tabelas = doc.SelectSingleNode("configuracoes/DataSet1");
                if (tabelas != null)
                {
                    config.DsConfig.EnforceConstraints = false;
                    config.DsConfig.ReadXml(new XmlNodeReader(tabelas), XmlReadMode.IgnoreSchema);
                }
                ConfigSAT = new ConfiguracoesSAT(config);
                config.CarregouConfigCompleto = true;
            }
            catch (Exception erro)
            {
                erros_configuracoes += erro.Message;
                new sql_padrao1().relata_erros("monta_nfe", erro.Message, "CarregarConfiguracoes()", erro.StackTrace);
            }
            return config;
        }

        /// <summary> Unidades da federação (coluna uf) e a alíquota interestadual do ICMS (icms), para as regras por estado. </summary>
        public DataTable CarregaUFAliquota()
        {
            return new comandos_sql().RetornaDataSet("SELECT uf, icms FROM estados ORDER BY uf").Tables[0];
        }
    }
}
