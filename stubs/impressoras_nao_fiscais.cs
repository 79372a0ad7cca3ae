// Substituto simples da impressora não fiscal (Bematech MP-4200), que não existe aqui: os botões de
// impressão direta do cupom e da NFC-e da monitoração (Nt_04_00) chamam estes métodos, que não imprimem.
namespace Mestre.classes
{
    public class impressoras_nao_fiscais
    {
        public void ImprimeCupomBemaMP4200()
        {
        }

        public void ImprimeNFCeBemaMP4200()
        {
        }
    }
}
