namespace Meus_Controles.via_cep
{
    /// <summary>
    /// Espaço de nomes da consulta de CEP da biblioteca. Ns_04_20.ProtocolacaoEmail.cs o importa (using) sem usar
    /// nenhum membro, por isso só a classe existe.
    /// </summary>
    public static class ViaCep
    {
    }
}
