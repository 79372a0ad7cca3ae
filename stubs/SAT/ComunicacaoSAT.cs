// SUBSTITUTO (stand-in) do aparelho SAT (CF-e de São Paulo) e da biblioteca que fala com ele, que não se
// têm aqui. Recebe o CF-e de venda do aplicativo, completa (número, data, tributos dos itens, totais, chave), assina com a
// chave do próprio "aparelho" e devolve no formato de retorno da biblioteca (campos separados por "|");
// cancela um cupom que emitiu (07000 com o CFeCanc), recusa cancelar de novo (07007) ou uma chave que
// não conhece (07002). O estado (cupons, numeração, sessões) fica em sat\estado.xml na pasta do programa.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Mestre.classes
{
    public class ComunicacaoSAT
    {
        // número de série do aparelho substituto e a UF (o SAT é de São Paulo)
        const string serie_sat = "900004019";
        const string cUF = "35";
        readonly int modelo;
        readonly string codigo_ativacao;
        readonly string pasta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sat");

        public ComunicacaoSAT(int modelo, string codigoAtivacao)
        {
            this.modelo = modelo;
            // Any non-blank activation code is accepted, whereas the real device rejects a code
            // other than the one it was activated with.
            codigo_ativacao = codigoAtivacao ?? "";
        }

        XDocument Estado()
        {
            string arquivo = Path.Combine(pasta, "estado.xml");
            if (File.Exists(arquivo)) return XDocument.Load(arquivo);
            using (RSA rsa = RSA.Create())
            {
                // A 1024-bit key is made on first use and kept in the state file. It stands in for
                // the device certificate and signs both the XML and the QR data.
                rsa.KeySize = 1024;
                return new XDocument(new XElement("sat", new XAttribute("nCFe", 0), new XAttribute("sessao", 0), new XElement("chave", rsa.ToXmlString(true))));
            }
        }

        void Grava(XDocument estado)
        {
            Directory.CreateDirectory(pasta);
            estado.Save(Path.Combine(pasta, "estado.xml"));
        }

        static int Proximo(XDocument estado, string contador)
        {
            int n = (int)estado.Root.Attribute(contador) + 1;
            estado.Root.SetAttributeValue(contador, n);
            return n;
        }

        // guarda a resposta da sessão (ConsultaUltimaSessao) e a devolve
        string Responde(XDocument estado, int sessao, params string[] campos)
        {
            string resposta = sessao.ToString().PadLeft(6, '0') + "|" + string.Join("|", campos);
            estado.Root.Add(new XElement("sessao", new XAttribute("numero", sessao), resposta));
            Grava(estado);
            return resposta;
        }

        static decimal Valor(XElement e, string nome)
        {
            XElement v = e.Element(nome);
            return v == null ? 0 : decimal.Parse(v.Value, CultureInfo.InvariantCulture);
        }

        static string Dec(decimal v) { return v.ToString("F2", CultureInfo.InvariantCulture); }

        static string Digito(string chave)
        {
            int soma = 0, peso = 2;
            for (int i = chave.Length - 1; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return (resto < 2 ? 0 : 11 - resto).ToString();
        }

        // ide do cupom emitido: número, data, chave (cUF AAMM CNPJ 59 série nCFe cNF DV) e assinatura do QR code
        XElement Identificacao(XDocument estado, XElement ide_ac, string cnpj, int nCFe, DateTime agora, out string chave)
        {
            string cNF = new Random().Next(0, 999999).ToString().PadLeft(6, '0');
            chave = cUF + agora.ToString("yyMM") + cnpj.PadLeft(14, '0') + "59" + serie_sat + nCFe.ToString().PadLeft(6, '0') + cNF;
            chave += Digito(chave);
            string qr;
            using (RSA rsa = RSA.Create())
            {
                rsa.FromXmlString(estado.Root.Element("chave").Value);
                qr = Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(chave), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
            // tpAmb is always 2 here, whatever the application sent, while the real device reports
            // the environment it is configured for.
            return new XElement("ide", new XElement("cUF", cUF), new XElement("cNF", cNF), new XElement("mod", "59"), new XElement("nserieSAT", serie_sat),
                new XElement("nCFe", nCFe.ToString().PadLeft(6, '0')), new XElement("dEmi", agora.ToString("yyyyMMdd")), new XElement("hEmi", agora.ToString("HHmmss")),
                new XElement("cDV", chave.Substring(43)), new XElement("tpAmb", "2"), ide_ac.Element("CNPJ"), ide_ac.Element("signAC"),
                new XElement("assinaturaQRCODE", qr), ide_ac.Element("numeroCaixa"));
        }

        // assinatura XML do cupom com a chave do aparelho
        string Assina(XDocument estado, XElement cupom, string id)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(cupom.ToString(SaveOptions.DisableFormatting));
            using (RSA rsa = RSA.Create())
            {
                rsa.FromXmlString(estado.Root.Element("chave").Value);
                SignedXml assinatura = new SignedXml(doc) { SigningKey = rsa };
                Reference referencia = new Reference("#" + id);
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                referencia.AddTransform(new XmlDsigC14NTransform());
                assinatura.AddReference(referencia);
                KeyInfo info = new KeyInfo();
                info.AddClause(new RSAKeyValue(rsa));
                assinatura.KeyInfo = info;
                assinatura.ComputeSignature();
                doc.DocumentElement.AppendChild(doc.ImportNode(assinatura.GetXml(), true));
            }
            return doc.OuterXml;
        }

        /// <summary> Emite o CF-e de venda (leiaute de entrada do aplicativo comercial). </summary>
        public string EnviarDadosVenda(string dadosVenda)
        {
            XDocument estado = Estado();
            int sessao = Proximo(estado, "sessao");
            if (codigo_ativacao.Trim() == "")
                return Responde(estado, sessao, "06001", "0000", "Codigo de ativacao invalido.", "", "");
            XElement inf;
            try { inf = XElement.Parse(dadosVenda).Element("infCFe"); }
            catch (Exception) { inf = null; }
            XElement ide_ac = inf?.Element("ide"), emit = inf?.Element("emit");
            string cnpj = new string((emit?.Element("CNPJ")?.Value ?? "").Where(char.IsDigit).ToArray());
            // Only these few checks are made. The real device validates the whole input layout,
            // including signAC, and rejects many more cases.
            if (inf == null || ide_ac == null || cnpj.Length != 14 || !inf.Elements("det").Any() || inf.Element("pgto") == null)
                return Responde(estado, sessao, "06010", "1999", "Erro de validacao do conteudo.", "", "");

            decimal vProd = 0, vDesc = 0, vOutro = 0, vCFe = 0;
            string[] tributos = { "ICMS", "PIS", "COFINS" };
            decimal[] vTributos = new decimal[3];
            foreach (XElement prod in inf.Elements("det").Select(d => d.Element("prod")))
            {
                decimal produto = Math.Round(Valor(prod, "qCom") * Valor(prod, "vUnCom"), 2);
                decimal item = produto - Valor(prod, "vDesc") + Valor(prod, "vOutro");
                (prod.Element("indRegra") ?? prod.Elements().Last()).AddAfterSelf(new XElement("vProd", Dec(produto)), new XElement("vItem", Dec(item)));
                vProd += produto; vDesc += Valor(prod, "vDesc"); vOutro += Valor(prod, "vOutro"); vCFe += item;
                // tributos do item pelas alíquotas do aplicativo: ICMS sobre o vItem (pICMS em %), PIS e COFINS sobre o vBC informado (alíquota em fração)
                for (int t = 0; t < tributos.Length; t++)
                {
                    XElement grupo = prod.Parent.Element("imposto")?.Element(tributos[t])?.Elements().FirstOrDefault(g => g.Element("p" + tributos[t]) != null);
                    if (grupo == null) continue;
                    decimal valor = Math.Round(t == 0 ? item * Valor(grupo, "pICMS") / 100 : Valor(grupo, "vBC") * Valor(grupo, "p" + tributos[t]), 2);
                    grupo.Element("p" + tributos[t]).AddAfterSelf(new XElement("v" + tributos[t], Dec(valor)));
                    vTributos[t] += valor;
                }
            }
            decimal pago = inf.Element("pgto").Elements("MP").Sum(mp => Valor(mp, "vMP"));
            if (pago < vCFe)
                return Responde(estado, sessao, "06010", "1774", "Valor dos pagamentos menor que o total do cupom.", "", "");

            int nCFe = Proximo(estado, "nCFe");
            DateTime agora = DateTime.Now;
            string chave;
            XElement ide = Identificacao(estado, ide_ac, cnpj, nCFe, agora, out chave);
            ide_ac.ReplaceWith(ide);
            XElement total = inf.Element("total");
            total.AddFirst(new XElement("ICMSTot", new XElement("vICMS", Dec(vTributos[0])), new XElement("vProd", Dec(vProd)), new XElement("vDesc", Dec(vDesc)),
                new XElement("vPIS", Dec(vTributos[1])), new XElement("vCOFINS", Dec(vTributos[2])), new XElement("vPISST", "0.00"), new XElement("vCOFINSST", "0.00"),
                new XElement("vOutro", Dec(vOutro))), new XElement("vCFe", Dec(vCFe)));
            inf.Element("pgto").Add(new XElement("vTroco", Dec(pago - vCFe)));
            inf.SetAttributeValue("Id", "CFe" + chave);
            inf.SetAttributeValue("versao", "0.08");
            inf.SetAttributeValue("versaoSB", "010000");
            string xml = Assina(estado, inf.Parent, "CFe" + chave);
            string documento = new string((inf.Element("dest")?.Value ?? "").Where(char.IsDigit).ToArray());
            estado.Root.Add(new XElement("cupom", new XAttribute("chave", chave), new XAttribute("nCFe", nCFe), new XAttribute("vCFe", Dec(vCFe)),
                new XAttribute("documento", documento), new XAttribute("cancelado", false), xml));
            return Responde(estado, sessao, "06000", "0000", "Emitido com sucesso + conteudo notas.", "", "",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), agora.ToString("yyyyMMddHHmmss"), "CFe" + chave, Dec(vCFe), documento,
                ide.Element("assinaturaQRCODE").Value);
        }

        /// <summary> Cancela o cupom da chave (CFeCanc do aplicativo com chCanc). </summary>
        public string CancelarCupom(string chave, string dadosCancelamento)
        {
            XDocument estado = Estado();
            int sessao = Proximo(estado, "sessao");
            chave = (chave ?? "").Replace("CFe", "").Trim();
            XElement cupom = estado.Root.Elements("cupom").FirstOrDefault(c => (string)c.Attribute("chave") == chave);
            if (codigo_ativacao.Trim() == "")
                return Responde(estado, sessao, "07001", "0000", "Codigo de ativacao invalido.", "", "");
            if (cupom == null)
                return Responde(estado, sessao, "07002", "1412", "Cupom invalido: chave de acesso nao emitida por este SAT.", "", "");
            if ((bool)cupom.Attribute("cancelado"))
                return Responde(estado, sessao, "07007", "1218", "Cupom ja cancelado.", "", "");
            XElement pedido;
            try { pedido = XElement.Parse(dadosCancelamento).Element("infCFe"); }
            catch (Exception) { pedido = null; }
            if (pedido == null || (string)pedido.Attribute("chCanc") != "CFe" + chave || pedido.Element("ide") == null)
                return Responde(estado, sessao, "07002", "1999", "Erro de validacao do conteudo do cancelamento.", "", "");

            XElement original = XElement.Parse(cupom.Value).Element("infCFe");
            int nCFe = Proximo(estado, "nCFe");
            DateTime agora = DateTime.Now;
            string nova;
            XElement ide = Identificacao(estado, pedido.Element("ide"), chave.Substring(6, 14), nCFe, agora, out nova);
            XElement inf = new XElement("infCFe", new XAttribute("Id", "CFe" + nova), new XAttribute("chCanc", "CFe" + chave), new XAttribute("versao", "0.08"),
                new XElement("dEmi", original.Element("ide").Element("dEmi").Value), new XElement("hEmi", original.Element("ide").Element("hEmi").Value),
                ide, original.Element("emit"), original.Element("dest"), new XElement("total", new XElement("vCFe", (string)cupom.Attribute("vCFe"))), new XElement("infAdic"));
            string xml = Assina(estado, new XElement("CFeCanc", inf), "CFe" + nova);
            cupom.SetAttributeValue("cancelado", true);
            cupom.Add(new XElement("cancelamento", new XAttribute("chave", nova), xml));
            return Responde(estado, sessao, "07000", "0000", "Cupom cancelado com sucesso + conteudo CF-e-SAT cancelado.", "", "",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), agora.ToString("yyyyMMddHHmmss"), "CFe" + nova, (string)cupom.Attribute("vCFe"),
                (string)cupom.Attribute("documento"), ide.Element("assinaturaQRCODE").Value);
        }

        /// <summary> A resposta da sessão informada, como o aparelho a guardou. </summary>
        public string ConsultaUltimaSessao(int sessao)
        {
            XDocument estado = Estado();
            XElement registro = estado.Root.Elements("sessao").LastOrDefault(s => (int)s.Attribute("numero") == sessao);
            if (registro != null)
                return registro.Value;
            int nova = Proximo(estado, "sessao");
            return Responde(estado, nova, "11003", "0000", "Sessao nao existe.", "", "");
        }
    }
}
