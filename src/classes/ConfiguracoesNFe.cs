/*
 * Holds one fiscal configuration as public fields with defaults, plus the rule tables in DsConfig.
 * monta_nfe.CalculaItem applies those rules, filtering each row through Aplica. There is no logic
 * beyond ShallowCopy.
 */
using System.Data;
using dataset;

namespace Mestre.classes
{
    /// <summary>
    /// Configuração fiscal da empresa para um tipo de documento (NF-e, NFC-e ou SAT), como a tela
    /// Nt_03_00 grava em nota_calculos e monta_nfe.CarregarConfiguracoes lê de volta. As regras das
    /// grades ficam em DsConfig. Os membros do fim (contas, casas decimais, ambiente ...) vêm dos
    /// parâmetros da empresa e são preenchidos pelas telas de emissão.
    /// </summary>
    public class ConfiguracoesNFe
    {
        public bool CarregouConfigCompleto;
        public string nome_configuracao = "";
        /// <summary>
        /// Holds the rule tables dtCST, dtICMSporCFO, dtCFOPIPI and dtSubstituicao. CalculaItem
        /// applies every matching row in table order.
        /// </summary>
        public DataSet1 DsConfig = new DataSet1();

        // Parâmetros
        public int Tipo_regime;
        public string VersaoXML = "1";
        public string Serie_nota = "";
        public string Serie_nfce = "";
        public string Cfop_padrao = "";
        /// <summary>
        /// Nt_08_00 maps 2 to the A4 NFC-e DANFE; any other value gives the continuous roll.
        /// </summary>
        public int Orientacao;
        public bool Monitoracao;
        public bool Gera_financeiro;
        public bool Imprimir_vencimentos;
        public bool Enviar_xml_pdf;
        public bool Espelhar_CFOP;
        public int ModeloNota;
        public bool Imprimir_data_saida;
        public bool Endereco_retirada_xml;
        public bool Endereco_entrega_xml;
        public string Tipo_endereco_padrao = "";
        public string Email_contador = "";
        public bool Salvar_pdf_nfe;
        public bool MostrarCupom;
        public bool naoEstornarPedido;
        public string CodigoSegurancaConsumidor = "";
        public bool Imprime_enderecos_dadosAdicionais;

        // Impostos
        public int Possui_permissao;
        public decimal Aliquota_icms_permissao;
        /// <summary>
        /// Zero disables IPI. Even when set, CalculaItem computes IPI only for model 9 and IPI CSTs
        /// 00, 49, 50 or 99.
        /// </summary>
        public int Calcula_IPI;
        public bool SomaDespIPI;
        public bool SubDescIPI;
        /// <summary>
        /// Zero leaves every item's ICMS base and value at zero, which also removes ICMS from the
        /// ST deduction.
        /// </summary>
        public int Calcula_ICMS;
        public bool DefinirICMSPessoaFisica;
        public decimal PercICMSPessoaFisica;
        public bool AdicionarBaseICMSIPI;
        public bool SomaDespICMS;
        public bool SubDescICMS;
        public int Calcula_ISSQN;
        public decimal Percentual_issqn;
        public int Exigibilidade_ISSQN1;
        public int ISS_Retido;
        public int Incentivo_fiscal_ISSQN;
        public decimal PercentualINSS;
        public bool CalculaINSS;
        public decimal PercentualIRRF;
        public bool CalculaIRRF;
        public decimal PercentualCSLL;
        public bool CalculaCSLL;
        public int CRegTribISSQN;
        public string NatOpISSQN = "";
        public int Transmissao_Nfce;
        public bool Imprime_val_comercial;
        public int Presencao_consumidor;
        public string tipo_transmissao = "0";
        public string VersaoQrcode = "2";
        /// <summary>
        /// Zero skips substitution, and CalculaItem then writes zero to iva, base_icms_sub and
        /// valor_substituicao.
        /// </summary>
        public int Calcula_substituicao;
        public bool UtilizarCNAE_MT;
        public bool SomaDespSubst;
        public bool SubDescSubst;
        public int CalculaIBS;
        public int CalculaCBS;
        public int CalculaIS;
        /// <summary>
        /// Zero forces each item's pis to zero; the COFINS field below works the same way for
        /// cofins.
        /// </summary>
        public int CalculaPIS;
        public int CalculaCOFINS;
        /// <summary>
        /// These flags shape the PIS and COFINS bases. For example, total 100, discount 10 and
        /// expenses 5 with only SubDescPIS set give a PIS base of 90.
        /// </summary>
        public bool SomaDespPIS;
        public bool SubDescPIS;
        public bool SomaDespCOFINS;
        public bool SubDescCOFINS;
        public bool subICMSBasePIS;
        public bool subICMSBaseCOFINS;

        // Mensagens
        public string Msg_padrao = "";
        public bool Imprime_msg_cliente;
        public bool Nao_imprime_msg_cfop;
        public bool Imprime_endereco_entrega;
        public string Msg_fisco = "";
        public bool Imprimir_fci_dados_adicionais;
        public bool Imprime_pedidos_Agrupapados;

        // Financeiro
        public int Config_financ;
        public int TipoMontaParcela;
        public int FormaPagto;

        // Parâmetros da empresa (empresa_parametro), preenchidos pelas telas de emissão
        public int Ambiente_nota = 2;
        public int Conta_Credito_vendas;
        public string Nome_Conta_Credito = "";
        public int Conta_Debito_vendas;
        public string Nome_Conta_Debito = "";
        public bool BloqueiaBackupXML;
        public int Conta_caixa;
        public string Nome_conta_caixa = "";
        public int Casas_decimais_unitario = 2;
        public int Casas_decimais_quantidade = 2;
        public bool Possui_log;
        public DataRow LogoTipoDanfe;
        public int Sequencia_NFeScan;
        public bool Possui_nfe_importacao;
        public int Tipo_plano_pagamento;
        public long ContaCrediarioNumero;
        public string ContaCrediarioDescricao = "";

        /// <summary>
        /// MemberwiseClone copies value fields, but DsConfig and LogoTipoDanfe stay shared, so rule
        /// edits on the copy also show in the original.
        /// </summary>
        public ConfiguracoesNFe ShallowCopy()
        {
            return (ConfiguracoesNFe)MemberwiseClone();
        }
    }
}
