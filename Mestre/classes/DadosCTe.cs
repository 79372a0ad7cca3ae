using System.Data;

namespace Mestre.classes
{
    /// <summary>
    /// Dados de um CT-e para o DACTE: a tela de emissão (Cp_06_00.MontaDadosCTe) preenche e o montador
    /// do relatório (MontaDacte) lê. Participantes por record_id de diversos, textos já formatados
    /// como na tela, medidas da carga e notas em tabelas.
    /// </summary>
    public class DadosCTe
    {
        public string id_remetente, id_expedidor, id_recebedor, id_emitente, id_tomador, id_destinatario;
        public bool destinatario_diversos, remetente_diversos;
        public string modelo_cte, tomador, finalidade, tipo_servico, nome_tomador, versaoXML, forma_pagto, cfop;
        public string cidade_inicio, cidade_fim, produto_predominante, valor_mercadoria, status;
        public string valor_prest_servico, valor_receber, cod_situacao_trib, valorBase, aliquota_icms, valor_icms, valor_red_base;
        public string observacao, impostos_aproximado, rntrc, ciot, previsao_entrega, numero_cte, data_emissao;
        public string chave_acesso, protocolo_nfe, serie, situacao, outras_caracteristicas_carga;
        public double cubagem, qtdeVolume;
        public DataTable dtMotorista, dtNotas, dtQtdCarga, dtSeguro, dtVeicPrincipal;
        public Endereco endereco_emitente = new Endereco();
        public Rodoviario rodoviario_os = new Rodoviario();

        public class Endereco
        {
            public string bairro, cep, cidade, cnpj, endereco, fone, nome, numero_imovel, pais, uf;
        }

        //dados do modal rodoviário do CT-e OS
        public class Rodoviario
        {
            public string taf, registro_estadual, placa_veiculo, renavam, cnpj_cpf;
        }
    }
}
