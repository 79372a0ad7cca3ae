namespace Mestre.classes
{
    /// <summary>
    /// Transmissão do CT-e normal do programa maior. A tela do CT-e Simplificado (Cp_06_00) só cria o
    /// objeto e não usa nenhum membro dele; o simplificado vai por cte_simplificado.
    /// </summary>
    public class conhecimento_eletronico
    {
    }
}
