using System;
using System.Collections.Generic;

namespace Mestre.classes
{
    /// <summary>
    /// Valor em reais por extenso (ex.: 778,46 = "SETECENTOS E SETENTA E OITO REAIS E QUARENTA E SEIS CENTAVOS").
    /// </summary>
    public class gera_valor_extenso
    {
        static readonly string[] unidades = { "", "UM", "DOIS", "TRÊS", "QUATRO", "CINCO", "SEIS", "SETE", "OITO", "NOVE", "DEZ",
            "ONZE", "DOZE", "TREZE", "QUATORZE", "QUINZE", "DEZESSEIS", "DEZESSETE", "DEZOITO", "DEZENOVE" };
        static readonly string[] dezenas = { "", "", "VINTE", "TRINTA", "QUARENTA", "CINQUENTA", "SESSENTA", "SETENTA", "OITENTA", "NOVENTA" };
        static readonly string[] centenas = { "", "CENTO", "DUZENTOS", "TREZENTOS", "QUATROCENTOS", "QUINHENTOS", "SEISCENTOS", "SETECENTOS", "OITOCENTOS", "NOVECENTOS" };
        static readonly string[] escalas_singular = { "", "MIL", "MILHÃO", "BILHÃO", "TRILHÃO" };
        static readonly string[] escalas_plural = { "", "MIL", "MILHÕES", "BILHÕES", "TRILHÕES" };

        public string Extenso_Valor(decimal valor)
        {
            valor = Math.Round(Math.Abs(valor), 2, MidpointRounding.AwayFromZero);
            long inteiro = (long)Math.Truncate(valor);
            int centavos = (int)((valor - inteiro) * 100);
            string texto = "";
            if (inteiro > 0)
            {
                texto = Extenso(inteiro);
                //"UM MILHÃO DE REAIS": milhões/bilhões redondos levam "DE"
                if (inteiro >= 1000000 && inteiro % 1000000 == 0) texto += " DE";
                texto += inteiro == 1 ? " REAL" : " REAIS";
            }
            if (centavos > 0)
                texto += (texto == "" ? "" : " E ") + Extenso(centavos) + (centavos == 1 ? " CENTAVO" : " CENTAVOS");
            return texto == "" ? "ZERO REAIS" : texto;
        }

        static string Extenso(long numero)
        {
            List<int> grupos = new List<int>();
            for (long n = numero; n > 0; n /= 1000) grupos.Add((int)(n % 1000));
            List<string> partes = new List<string>();
            for (int i = grupos.Count - 1; i >= 0; i--)
            {
                int g = grupos[i];
                if (g == 0) continue;
                string parte = i == 1 && g == 1 ? "MIL" : Centena(g) + (i > 0 ? " " + (g == 1 ? escalas_singular[i] : escalas_plural[i]) : "");
                //o último grupo não nulo liga com "E" quando é menor que cem ou centena redonda
                bool ultimo = numero % (long)Math.Pow(1000, i) == 0;
                if (partes.Count > 0 && ultimo && (g < 100 || g % 100 == 0)) parte = "E " + parte;
                partes.Add(parte);
            }
            return string.Join(" ", partes);
        }

        static string Centena(int n)
        {
            if (n == 100) return "CEM";
            List<string> p = new List<string>();
            if (n >= 100) p.Add(centenas[n / 100]);
            int r = n % 100;
            if (r >= 20) { p.Add(dezenas[r / 10]); if (r % 10 > 0) p.Add(unidades[r % 10]); }
            else if (r > 0) p.Add(unidades[r]);
            return string.Join(" E ", p);
        }
    }
}
