namespace nota.wsNFSeItirapina
{
    /// <summary>
    /// Dados de entrada do processamento do RPS do serviço de Itirapina (gerador 9): a tela guarda o
    /// objeto que monta_xml_rps_municipio prepara e o entrega a nota_servico.enviar_lote.
    /// </summary>
    public class Sdt_ProcessarpsIn
    {
    }
}
