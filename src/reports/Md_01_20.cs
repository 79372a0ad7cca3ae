using CrystalDecisions.CrystalReports.Engine;

namespace nota
{
    /// <summary>
    /// DAMDFE (documento auxiliar do MDF-e); fonte: os documentos vinculados (tipo, chave, município de
    /// descarga). Montado por Mestre.classes.mdfe.MontaDanfe.
    /// </summary>
    public class Md_01_20 : ReportClass
    {
        public Md_01_20() : base(
            "orientacao", "chave_acesso", "protocolo", "situacao", "emitente", "cnpj_ie_emit", "endereco_emit",
            "modal", "numero", "serie", "data_emissao", "uf_carregamento", "uf_descarregamento", "placa", "condutores",
            "qtd_cte", "qtd_nfe", "qtd_mdfe", "valor_carga", "peso_carga", "qrcode", "observacoes")
        {
        }
    }
}
