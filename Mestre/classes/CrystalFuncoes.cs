using CrystalDecisions.Shared;

namespace Mestre.classes
{
    public static class CrystalFuncoes
    {
        // Valor único de um parâmetro, no formato que ApplyCurrentValues recebe.
        public static ParameterValues DefinirParametros(object valor)
        {
            return new ParameterValues { new ParameterDiscreteValue { Value = valor } };
        }
    }
}
