/*
 * Fills dtEnderecoWebService with web service addresses, one row for each state code, environment,
 * layout version and service type. A single method does this in a fixed sequence. It adds the five
 * columns, runs twelve 3.10 blocks and then twelve 4.00 blocks, and calls
 * CriaColunasWebServiceScan last. Each block sets the three locals Bambiente, Bversao and tipo,
 * and every CriaLinhaWebService call in that block passes them as its last three arguments. Of the
 * 636 rows, 117 get an empty address: 8 in 3.10 homologation, 13 in 4.00 production and 96 in 4.00
 * homologation.
 */
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using Meus_Controles;

namespace nota
{
    public partial class nota_eletronica
    {
        /// <summary>
        /// Fills dtEnderecoWebService through one CriaLinhaWebService call per state, environment,
        /// layout version and service type, then calls CriaColunasWebServiceScan. The columns are
        /// added here too, so the method can run only once per table. A second call throws
        /// DuplicateNameException at the first Columns.Add, because "uf" already exists. There are
        /// 636 calls in all: 2 versions × 6 types × 2 environments make 24 blocks. The twelve
        /// homologation blocks list 26 states and the twelve production blocks list 27, so 12 × 26
        /// + 12 × 27 = 636.
        /// </summary>
        private void CriaColunasWebService()
        {
            // uf holds the numeric state code as text, not the letter abbreviation. For example,
            // "35" goes with the sp.gov.br hosts and "43" with sefazrs.rs.gov.br. Lookups must use
            // the same two-digit text.
            dtEnderecoWebService.Columns.Add("uf", typeof(string));
            // ambiente is the only integer column. The blocks pass "1" for production and "2" for
            // homologation.
            dtEnderecoWebService.Columns.Add("ambiente", typeof(int));
            // versao is text, so it only matches the exact same characters. "4.00" is not equal to
            // "4" or "4.0", and "3.10" is not equal to "3.1".
            dtEnderecoWebService.Columns.Add("versao", typeof(string));
            // Every address is a literal written in full. Some calls pass an empty string, so a
            // row that matches the other four columns may still hold no address.
            dtEnderecoWebService.Columns.Add("endereco", typeof(string));
            // tipo is text as well. The codes are "0" consult, "1" authorization, "2"
            // authorization return, "3" number voiding, "4" service status and "5" events, as the
            // block headers and paths show. The blocks run in the order 0, 1, 2, 4, 3, 5. The
            // table's keys do not depend on that order, because every block sets its own type.
            dtEnderecoWebService.Columns.Add("tipo", typeof(string));

            // These start values are replaced at the head of the first block, before any row call.
            // No row is created with an empty environment, version or type.
            string Bambiente = "";
            // Bversao takes only two values here: "3.10" in the first twelve blocks and "4.00" in
            // the last twelve. Together with uf, ambiente and tipo, it gives every call a distinct
            // key. In production, 27 states × 6 types × 2 versions make 324 rows. In homologation,
            // 26 states × 6 types × 2 versions make 312 rows.
            string Bversao = "";
            // Each of the six tipo values is set in four blocks: production and homologation in
            // each version. That gives 27 + 26 = 53 rows per value and version, so each value keys
            // 106 rows, and 6 × 106 = 636.
            string tipo = "";

         //    INÍCIO DOS ENDEREÇOS DO PROJETO 3.1           

            // PRODUÇÃO 

            Bambiente = "1";
            // Each block sets environment, version and type again, even when they repeat the block
            // above. That way a block can be moved or removed without handing stale values to the
            // next one.
            Bversao = "3.10";
            // Type "0" holds the NfeConsulta addresses, and in 4.00 the NFeConsultaProtocolo4
            // ones. The NfeStatusServico addresses are under type "4".
            tipo = "0"; // WEBSERVICE CONSULTA DE STATUS

            // The arguments run uf, address, type, environment, version. That is not the column
            // order, which is uf, ambiente, versao, endereco, tipo. All five arguments are
            // strings, so swapping two of them still compiles.
            CriaLinhaWebService("35","https://nfe.fazenda.sp.gov.br/ws/nfeconsulta2.asmx", tipo, Bambiente, Bversao);
            // State 50's 3.10 production paths contain /producao/, and its homologation rows use
            // /homologacao/ in that place on a different host. Swapping only the host, or only the
            // path, does not turn one row into its twin.
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeConsulta2", tipo, Bambiente, Bversao);
            // For every type in both versions, state 43's path after the host is the same as the
            // one the svrs.rs.gov.br rows use, for example /ws/NfeConsulta/NfeConsulta2.asmx here.
            // Only the host tells the two kinds of row apart.
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            // State 31 keeps the nfe2/services prefix in every block of both versions. It uses
            // nfe.fazenda.mg.gov.br in production and hnfe.fazenda.mg.gov.br in homologation. Only
            // the last segment changes, for example NfeConsulta2 here and NFeConsultaProtocolo4 in
            // 4.00.
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeConsulta2", tipo, Bambiente, Bversao);
            // State 41's 3.10 paths end in 3?wsdl for five of the six types, as in
            // NFeConsulta3?wsdl, while most other states use a 2 in this version. Its event rows
            // are the exception: they end in NFeRecepcaoEvento?wsdl, with no digit.
            CriaLinhaWebService("41", "https://nfe.fazenda.pr.gov.br/nfe/NFeConsulta3?wsdl", tipo, Bambiente, Bversao);
            // State 13 has an address in all twelve 3.10 blocks. In 4.00, only its type "4" rows
            // have addresses, in both environments. Its other ten 4.00 rows hold empty strings.
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/NfeConsulta2", tipo, Bambiente, Bversao);
            // State 29's 3.10 folders differ from service to service: nfenw for consult, sre for
            // events, and a folder named after the service for the other four types. In 4.00
            // production, each path repeats the service name as both folder and file, as in
            // NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx.
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/nfenw/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            // All of state 23's 3.10 production rows sit on nfe.sefaz.ce.gov.br. Five of the six
            // end in ?wsdl; the event row, RecepcaoEvento, has no suffix. All six of its 3.10
            // homologation rows hold empty strings.
            CriaLinhaWebService("23", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeConsulta2?wsdl", tipo, Bambiente, Bversao);
            // State 52 uses services/v2 in 3.10 and plain services in 4.00, as in
            // NFeConsultaProtocolo4?wsdl. Every non-empty row for 52 ends in ?wsdl. Its 4.00 event
            // rows are empty in both environments.
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeConsulta2?wsdl", tipo, Bambiente, Bversao);
            // State 51 keeps nfews/v2/services in both versions, and every non-empty row for it
            // ends in ?wsdl. In 3.10 homologation, its status and voiding rows are empty, while
            // its consult, authorization, return and event rows have addresses.
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta2?wsdl", tipo, Bambiente, Bversao);
            // State 26 has addresses in all twelve 3.10 blocks, but all twelve of its 4.00 rows
            // hold empty strings, in both environments. Its 3.10 consult address has no ?wsdl,
            // while its authorization and return addresses do.
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeConsulta2", tipo, Bambiente, Bversao);
            // In 3.10, states 21, 22 and 15 have no host of their own here and share the
            // sefazvirtual.fazenda.gov.br address. Each row carries its own copy of the literal,
            // so moving that service means editing every row that names it, in every block.
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://www.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            // From here down to 17, the states share the svrs.rs.gov.br address in the same way.
            // State 43 keeps its own sefazrs.rs.gov.br host, which is a different host name.
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            // State 17 ends every list. All twenty-four blocks use the same state order, except
            // that the homologation lists leave out 12. So the first fourteen positions match
            // between a production block and a homologation block. After that, each homologation
            // entry sits one place earlier.
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // The homologation block repeats the states with environment "2". Each row is separate
            // from its production twin, so changing a production address does not carry over to
            // it.
            Bversao = "3.10";
            // This block writes 26 rows keyed ambiente 2, versao "3.10", tipo "0"; 25 get an
            // address and 23 gets an empty string. State 12 is in the production list but has no
            // call here or in any other homologation block, so no row pairs 12 with ambiente 2.
            tipo = "0";

            // Homologation hosts follow no single rule. State 35 puts homologacao. in front of its
            // production host, and 50 uses homologacao.nfe.ms.gov.br, which drops the fazenda
            // label. States 31 and 29 use hnfe, 52 uses homolog, 26 uses nfehomolog, 51 drops the
            // nfe label, and 43 moves from sefazrs.rs.gov.br to sefaz.rs.gov.br.
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeconsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeConsulta2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeConsulta2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeConsulta3?wsdl", tipo, Bambiente, Bversao);
            // State 13's homologation host, homnfe.sefaz.am.gov.br, keeps the services2/services
            // path of its production rows. The same host returns in its single filled 4.00
            // homologation row.
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeConsulta2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://hnfe.sefaz.ba.gov.br/webservices/nfenw/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            // As in all six 3.10 homologation blocks, 23 still gets a row here, and its endereco
            // is the empty string.
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeConsulta2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeConsulta2", tipo, Bambiente, Bversao);

            CriaLinhaWebService("21", "https://hom.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://hom.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://hom.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            // In homologation, the states that use svrs.rs.gov.br in production point at
            // homologacao.nfe.sefazvirtual.rs.gov.br instead.
            CriaLinhaWebService("27", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx", tipo, Bambiente, Bversao);

            // AUTORZAÇÃO

            // PRODUÇÃO 

            Bambiente = "1";
            // Type "1" holds the authorization addresses. Paths differ between hosts in case and
            // suffix: NfeAutorizacao, NFeAutorizacao3?wsdl, NFeAutorizacao.asmx. No address can be
            // turned into another by swapping only the state or only the host.
            Bversao = "3.10";
            // This block writes 27 production rows for 3.10 with tipo "1", and every one of them
            // has a non-empty address.
            tipo = "1";

            // State 35 uses lower-case .asmx file names on the fazenda.sp.gov.br hosts in every
            // block, for example nfeautorizacao.asmx here and nfeautorizacao4.asmx in 4.00. Its
            // production host is the same in both versions; only the file name changes.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeAutorizacao", tipo, Bambiente, Bversao);
            // The folder is NfeAutorizacao and the file is NFeAutorizacao.asmx, so the two differ
            // in case. The svrs.rs.gov.br rows for type "1" use the same mixed-case path.
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.fazenda.pr.gov.br/nfe/NFeAutorizacao3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/NfeAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            // In 3.10, state 26 adds ?wsdl to its authorization and return addresses but not to
            // its consult, status, voiding or event addresses. The suffix depends on the service,
            // not only on the host.
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://www.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            // In 3.10 production, thirteen states, from 12 through 17, share one svrs.rs.gov.br
            // literal per type. In 4.00 production, states 23, 22 and 15 join them for most types,
            // so the shared literal appears 16 times in those blocks.
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // In this homologation block, states 21, 22 and 15 use the
            // hom.sefazvirtual.fazenda.gov.br host, and the states from 27 to 17 use
            // homologacao.nfe.sefazvirtual.rs.gov.br.
            Bversao = "3.10";
            // This is the homologation twin of the type "1" block. It writes 26 rows, 25 with an
            // address; the empty one is again 23's.
            tipo = "1";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeAutorizacao", tipo, Bambiente, Bversao);
            // State 43's homologation host here, homologacao.nfe.sefaz.rs.gov.br, is different
            // from the shared homologation host homologacao.nfe.sefazvirtual.rs.gov.br. The path
            // /ws/NfeAutorizacao/NFeAutorizacao.asmx is the same for both.
            CriaLinhaWebService("43", "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeAutorizacao3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://hnfe.sefaz.ba.gov.br/webservices/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://hom.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://hom.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://hom.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx", tipo, Bambiente, Bversao);

            // RETORNO

            // PRODUÇÃO 

            Bambiente = "1";
            // This third 3.10 production block writes 27 rows keyed ambiente 1, versao "3.10",
            // tipo "2", all with an address.
            Bversao = "3.10";
            // Type "2" holds the NfeRetAutorizacao addresses. In production each state's row sits
            // on the same host as its type "1" row.
            tipo = "2";

            // Each path in this block is the matching type "1" path with Ret inserted before
            // Autorizacao, in lower case where the name is lower case. For example,
            // nfeautorizacao.asmx becomes nferetautorizacao.asmx, and NFeAutorizacao3?wsdl becomes
            // NFeRetAutorizacao3?wsdl.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeRetAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeRetAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.fazenda.pr.gov.br/nfe/NFeRetAutorizacao3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NfeRetAutorizacao/NfeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://www.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This homologation type "2" block for 3.10 writes 26 rows: 25 with an address and
            // 23's empty.
            Bversao = "3.10";
            tipo = "2";

            // As in production, these paths are the homologation authorization paths with Ret
            // inserted. For example, nfeautorizacao.asmx on homologacao.nfe.fazenda.sp.gov.br
            // becomes nferetautorizacao.asmx on the same host.
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeRetAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeRetAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeRetAutorizacao3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://hnfe.sefaz.ba.gov.br/webservices/NfeRetAutorizacao/NfeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeRetAutorizacao?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://hom.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://hom.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://hom.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx", tipo, Bambiente, Bversao);

            // STATUS SERVIÇO

            // PRODUÇÃO 

            Bambiente = "1";
            // This fourth 3.10 production block writes 27 rows with tipo "4", all with an address.
            Bversao = "3.10";
            // Type "4" holds the service status addresses. This block comes before type "3", which
            // does not change the keys its rows get.
            tipo = "4";

            // State 35's status file is nfestatusservico2.asmx. In 4.00 it becomes
            // nfestatusservico4.asmx on the same host, and the digit is the only difference.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfestatusservico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeStatusServico2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            // State 31 calls this service NfeStatus2, not NfeStatusServico2 like most states, in
            // both production and homologation. In 4.00 it switches to NFeStatusServico4.
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeStatus2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.fazenda.pr.gov.br/nfe/NFeStatusServico3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/NfeStatusServico2", tipo, Bambiente, Bversao);
            // State 29's 3.10 status and voiding files have no version digit:
            // NfeStatusServico.asmx and NfeInutilizacao.asmx. Its 3.10 consult file,
            // NfeConsulta2.asmx, does have one.
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NfeStatusServico/NfeStatusServico.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeStatusServico2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeStatusServico2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeStatusServico2 ", tipo, Bambiente, Bversao);
            // For states 21, 22 and 15, the sefazvirtual paths repeat the service name as folder
            // and file, with the 2 in both, as in NfeStatusServico2/NfeStatusServico2.asmx. Their
            // type "1" and "2" paths there have no digit, as in
            // NfeAutorizacao/NfeAutorizacao.asmx.
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://www.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This homologation status block for 3.10 writes 26 rows, 24 with an address. Both 23
            // and 51 get empty strings here.
            Bversao = "3.10";
            tipo = "4";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeStatusServico2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeStatus2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeStatusServico3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://hnfe.sefaz.ba.gov.br/webservices/NfeStatusServico/NfeStatusServico.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeStatusServico2?wsdl", tipo, Bambiente, Bversao);
            // Unlike the 3.10 homologation consult, authorization, return and event blocks, this
            // block and the voiding block give state 51 an empty address.
            CriaLinhaWebService("51", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeStatusServico2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://hom.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://hom.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://hom.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx", tipo, Bambiente, Bversao);

            CriaLinhaWebService("27", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx ", tipo, Bambiente, Bversao);

            // INUTILIZAÇÃO

            // PRODUÇÃO 

            Bambiente = "1";
            // This fifth 3.10 production block writes 27 rows with tipo "3", all with an address.
            Bversao = "3.10";
            // Type "3" holds the number voiding addresses, NfeInutilizacao2 in 3.10.
            tipo = "3";

            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/producao/services2/NfeInutilizacao2", tipo, Bambiente, Bversao);
            // For voiding, state 43 and the svrs.rs.gov.br rows use an all-lower-case path,
            // /ws/nfeinutilizacao/nfeinutilizacao2.asmx, as they do for events. Their consult,
            // authorization, return and status paths begin each name with an upper-case letter.
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeInutilizacao2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.fazenda.pr.gov.br/nfe/NFeInutilizacao3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/NfeInutilizacao2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NfeInutilizacao/NfeInutilizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeInutilizacao2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeInutilizacao2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeInutilizacao2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://www.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This homologation voiding block for 3.10 writes 26 rows, 24 with an address. As in
            // the status block, 23 and 51 are empty.
            Bversao = "3.10";
            tipo = "3";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeInutilizacao2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://homologacao.nfe.sefaz.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeInutilizacao2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeInutilizacao3?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeInutilizacao2", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://hnfe.sefaz.ba.gov.br/webservices/NfeInutilizacao/NfeInutilizacao.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeInutilizacao2?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeInutilizacao2 ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://hom.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://hom.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://hom.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx ", tipo, Bambiente, Bversao);

            // ENVENTOS

            // PRODUÇÃO 

            Bambiente = "1";
            // This last 3.10 production block writes 27 rows with tipo "5", all with an address.
            Bversao = "3.10";
            // Type "5" holds the RecepcaoEvento addresses, used for every event kind through the
            // one service.
            tipo = "5";

            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.fazenda.ms.gov.br/producao/services2/RecepcaoEvento", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            // In 3.10 production, state 41's events go to nfe2.fazenda.pr.gov.br, a different host
            // from its other 3.10 services.
            CriaLinhaWebService("41", "https://nfe2.fazenda.pr.gov.br/nfe-evento/NFeRecepcaoEvento?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            // State 29's event path sits under the sre folder, in production and in homologation.
            // Its consult path sits under nfenw, and its other four 3.10 paths sit under folders
            // named after the service.
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/sre/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.sefaz.ce.gov.br/nfe2/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/v2/RecepcaoEvento?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfe.sefaz.pe.gov.br/nfe-service/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://www.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This homologation event block for 3.10 writes 26 rows, 25 with an address; again,
            // only 23's is empty.
            Bversao = "3.10";
            tipo = "5";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://homologacao.nfe.ms.gov.br/homologacao/services2/RecepcaoEvento", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://homologacao.nfe.sefaz.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            // In homologation, state 41's event address stays on homologacao.nfe.fazenda.pr.gov.br
            // with its other services, unlike in production. The file is NFeRecepcaoEvento?wsdl,
            // with no digit.
            CriaLinhaWebService("41", "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeRecepcaoEvento?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://hnfe.sefaz.ba.gov.br/webservices/sre/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/v2/RecepcaoEvento?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/RecepcaoEvento", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://hom.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://hom.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://hom.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx", tipo, Bambiente, Bversao);



            //    INÍCIO DOS ENDEREÇOS DO PROJETO 4.00           

            // PRODUÇÃO 

            Bambiente = "1";
            // These 4.00 rows are added beside the 3.10 rows, and nothing is removed. The same uf,
            // ambiente and tipo therefore appear once per version, so a lookup must include versao
            // to pick one.
            Bversao = "4.00";
            // This first 4.00 block writes 27 rows keyed ambiente 1, versao "4.00", tipo "0".
            // Twenty-four have an address; 13, 26 and 22 get empty strings.
            tipo = "0"; // WEBSERVICE CONSULTA DE STATUS

            // Several hosts change in 4.00. For example, 41 moves from fazenda.pr.gov.br to
            // sefa.pr.gov.br and 50 from fazenda.ms.gov.br to sefaz.ms.gov.br. The 3.10 rows keep
            // the old hosts.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeconsultaprotocolo4.asmx", tipo, Bambiente, Bversao);
            // All of state 50's 4.00 addresses sit under /ws/ on its host and have no file
            // extension. The names are NFeConsultaProtocolo4 here and NFeAutorizacao4,
            // NFeRetAutorizacao4, NFeStatusServico4, NFeInutilizacao4 and NFeRecepcaoEvento4 in
            // the other blocks.
            CriaLinhaWebService("50", "https://nfe.sefaz.ms.gov.br/ws/NFeConsultaProtocolo4", tipo, Bambiente, Bversao);
            // State 43 and the svrs.rs.gov.br rows name this file NfeConsulta4.asmx, and 51 uses
            // NfeConsulta4. States 35 (in lower case), 50, 31, 41, 29, 52 and 21 use
            // ConsultaProtocolo4 instead.
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeConsultaProtocolo4", tipo, Bambiente, Bversao);
            // State 41's 4.00 production rows keep the ?wsdl suffix. Its 4.00 homologation rows on
            // homologacao.nfe.sefa.pr.gov.br drop it, for example ending in NFeConsultaProtocolo4
            // with nothing after it.
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeConsultaProtocolo4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", tipo, Bambiente, Bversao);
            // From 4.00 on, state 23 uses the shared svrs.rs.gov.br address in production instead
            // of its own sefaz.ce.gov.br host.
            CriaLinhaWebService("23", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeConsultaProtocolo4?wsdl", tipo, Bambiente, Bversao);
            // State 51 names its 4.00 services NfeConsulta4, NfeAutorizacao4, NfeRetAutorizacao4,
            // NfeStatusServico4 and NfeInutilizacao4, with a lower-case f. Its event service is
            // RecepcaoEvento4, with no Nfe prefix at all.
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://www.sefazvirtual.fazenda.gov.br/NFeConsultaProtocolo4/NFeConsultaProtocolo4.asmx", tipo, Bambiente, Bversao);
            // In this block, 14 rows share the svrs consult literal: 23 and the thirteen states
            // from 12 to 17. States 22 and 15 are not among them for this type.
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // Homologation rows for 4.00. Each one is still added even where its address is an
            // empty string, so every state keeps a row in this block.
            Bversao = "4.00";
            // This 4.00 homologation consult block writes 26 rows. Only 8 have an address: 35, 50,
            // 43, 31, 41, 23, 52 and 51. The other 18 get empty strings. The same eight states are
            // the only ones filled in the type "1", "2" and "3" homologation blocks.
            tipo = "0";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeconsultaprotocolo4.asmx", tipo, Bambiente, Bversao);
            // State 50's 4.00 homologation host is hom.nfe.sefaz.ms.gov.br, with the same /ws/
            // paths as in production.
            CriaLinhaWebService("50", "https://hom.nfe.sefaz.ms.gov.br/ws/NFeConsultaProtocolo4", tipo, Bambiente, Bversao);
            // State 43's 4.00 homologation host, nfe-homologacao.sefazrs.rs.gov.br, follows a
            // different pattern from its 3.10 homologation host, homologacao.nfe.sefaz.rs.gov.br.
            // Its paths match its 4.00 production rows.
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeConsulta/NfeConsulta4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeConsultaProtocolo4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeConsultaProtocolo4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            // State 29 has addresses in all six 4.00 production blocks, but every one of its 4.00
            // homologation rows is empty.
            CriaLinhaWebService("29", "", tipo, Bambiente, Bversao);
            // State 23's 4.00 rows split by environment. Production goes to svrs.rs.gov.br, and
            // homologation goes to nfeh.sefaz.ce.gov.br under nfe4/services. These homologation
            // addresses end in ?WSDL in upper case, while other rows in this method use ?wsdl; the
            // text is stored in the case it is written.
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeConsultaProtocolo4?WSDL", tipo, Bambiente, Bversao);
            // State 52's homologation host, homolog.sefaz.go.gov.br, is the same in both versions.
            // Its 4.00 homologation paths drop v2, as its production paths do.
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeConsultaProtocolo4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            // State 21 has an address in all six 4.00 production blocks but is empty in all six
            // 4.00 homologation blocks. State 15 follows the same pattern.
            CriaLinhaWebService("21", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "", tipo, Bambiente, Bversao);
            // The 4.00 homologation rows for the states from 27 down to 17 are empty in every
            // block except status, where they use nfe-homologacao.svrs.rs.gov.br. State 22 follows
            // the same pattern.
            CriaLinhaWebService("27", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "", tipo, Bambiente, Bversao);


            // AUTORZAÇÃO

            // PRODUÇÃO 

            Bambiente = "1";
            // This 4.00 production authorization block writes 27 rows, 25 with an address. States
            // 13 and 26 are empty.
            Bversao = "4.00";
            tipo = "1";

            // Authorization paths in 4.00 end in 4, for example nfeautorizacao4.asmx and
            // NFeAutorizacao4. The 3.10 rows keep the paths without the suffix.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.sefaz.ms.gov.br/ws/NFeAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeAutorizacao4/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            // State 23's 4.00 production row uses the same svrs.rs.gov.br literal as 12 and the
            // rest. So in this block the address appears 16 times: for 23, 22, 15 and the thirteen
            // states from 12 to 17.
            CriaLinhaWebService("23", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeAutorizacao4/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            // In 4.00 production, states 22 and 15 move to svrs.rs.gov.br for authorization,
            // return, status, voiding and events. State 21 stays on sefazvirtual.fazenda.gov.br.
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This 4.00 homologation authorization block writes 26 rows. Eight have an address,
            // for the same eight states as in the type "0" homologation block.
            Bversao = "4.00";
            tipo = "1";

            // State 35's homologation host is homologacao.nfe.fazenda.sp.gov.br in both versions.
            // Each of its homologation paths is the same as its production path for the same
            // version and type.
            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "\thttps://hom.nfe.sefaz.ms.gov.br/ws/NFeAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeAutorizacao4?WSDL", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            // State 51's homologation host, homologacao.sefaz.mt.gov.br, keeps nfews/v2/services
            // and the ?wsdl suffix, the same path as in production.
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "", tipo, Bambiente, Bversao);

            // RETORNO

            // PRODUÇÃO 

            Bambiente = "1";
            // This 4.00 production return block writes 27 rows, 25 with an address. As in the type
            // "1" block, 13 and 26 are empty.
            Bversao = "4.00";
            tipo = "2";

            // 4.00 return addresses use NFeRetAutorizacao4 and sit on the same hosts as each
            // state's 4.00 authorization row.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.sefaz.ms.gov.br/ws/NFeRetAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeRetAutorizacao4/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This 4.00 homologation return block writes 26 rows, 8 with an address. The filled
            // states are the same eight as for types "0" and "1".
            Bversao = "4.00";
            tipo = "2";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://hom.nfe.sefaz.ms.gov.br/ws/NFeRetAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRetAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRetAutorizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeRetAutorizacao4?WSDL", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeRetAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "", tipo, Bambiente, Bversao);

            // STATUS SERVIÇO

            // PRODUÇÃO 

            Bambiente = "1";
            // This 4.00 production status block writes 27 rows, 26 with an address; only state 26
            // gets an empty string. No other 4.00 block has fewer empty rows.
            Bversao = "4.00";
            tipo = "4";

            // 4.00 status addresses. Here 22 follows the shared svrs.rs.gov.br host, as it does
            // for authorization.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.sefaz.ms.gov.br/ws/NFeStatusServico4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeStatusServico4?wsdl", tipo, Bambiente, Bversao);
            // This is state 13's only filled 4.00 production row. It stays on nfe.sefaz.am.gov.br
            // under services2/services, the same prefix as its 3.10 rows, with the file
            // NfeStatusServico4.
            CriaLinhaWebService("13", "https://nfe.sefaz.am.gov.br/services2/services/NfeStatusServico4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeStatusServico4/NFeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeStatusServico4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeStatusServico4/NFeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This 4.00 homologation status block writes 26 rows, 22 with an address; 29, 26, 21
            // and 15 are empty. It is the only 4.00 homologation block where 13, 22 and the states
            // from 27 to 17 have addresses.
            Bversao = "4.00";
            tipo = "4";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://hom.nfe.sefaz.ms.gov.br/ws/NFeStatusServico4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeStatusServico4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeStatusServico4", tipo, Bambiente, Bversao);
            // State 13's 4.00 homologation status row uses homnfe.sefaz.am.gov.br, the same host
            // as its 3.10 homologation rows.
            CriaLinhaWebService("13", "https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeStatusServico4?WSDL", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeStatusServico4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "", tipo, Bambiente, Bversao);
            // In this block, 22 and the states from 27 to 17 use nfe-homologacao.svrs.rs.gov.br.
            // This is a different host name from the 3.10 homologation one,
            // homologacao.nfe.sefazvirtual.rs.gov.br.
            CriaLinhaWebService("22", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            // State 15 gets an empty string here, even though 22 before it and 27 after it have
            // addresses. States 15 and 21 are the only states of the two shared-host groups left
            // empty in this block.
            CriaLinhaWebService("15", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe-homologacao.svrs.rs.gov.br/ws/NfeStatusServico/NfeStatusServico4.asmx", tipo, Bambiente, Bversao);

            // INUTILIZAÇÃO

            // PRODUÇÃO 

            Bambiente = "1";
            // This 4.00 production voiding block writes 27 rows, 25 with an address. States 13 and
            // 26 are empty.
            Bversao = "4.00";
            tipo = "3";

            // 4.00 voiding addresses use NFeInutilizacao4 or nfeinutilizacao4.asmx, depending on
            // the host.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.sefaz.ms.gov.br/ws/NFeInutilizacao4", tipo, Bambiente, Bversao);
            // In 4.00, state 43 and the svrs.rs.gov.br rows keep the lower-case folder and file
            // for voiding, in nfeinutilizacao/nfeinutilizacao4.asmx.
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeInutilizacao4/NFeInutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://nfe.sefaz.go.gov.br/nfe/services/NFeInutilizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeInutilizacao4/NFeInutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This 4.00 homologation voiding block writes 26 rows, 8 with an address. They are the
            // same eight states as for types "0", "1" and "2".
            Bversao = "4.00";
            tipo = "3";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://hom.nfe.sefaz.ms.gov.br/ws/NFeInutilizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeInutilizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeInutilizacao4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfeh.sefaz.ce.gov.br/nfe4/services/NFeInutilizacao4?WSDL", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "https://homolog.sefaz.go.gov.br/nfe/services/NFeInutilizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "", tipo, Bambiente, Bversao);


            // ENVENTOS

            // PRODUÇÃO 

            Bambiente = "1";
            // This 4.00 production event block writes 27 rows, 24 with an address. States 13, 52
            // and 26 are empty. Among state 52's 4.00 production rows, this type is the only empty
            // one.
            Bversao = "4.00";
            tipo = "5";

            // 4.00 event addresses change path as well as suffix. For example, 35 uses
            // nferecepcaoevento4.asmx where 3.10 used recepcaoevento.asmx.
            CriaLinhaWebService("35", "https://nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://nfe.sefaz.ms.gov.br/ws/NFeRecepcaoEvento4", tipo, Bambiente, Bversao);
            // State 43 and the svrs.rs.gov.br rows use recepcaoevento/recepcaoevento4.asmx, still
            // in lower case. States 50, 31, 41, 29 and 21 use NFeRecepcaoEvento4 instead.
            CriaLinhaWebService("43", "https://nfe.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "https://nfe.sefaz.ba.gov.br/webservices/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("23", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("52", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "https://www.sefazvirtual.fazenda.gov.br/NFeRecepcaoEvento4/NFeRecepcaoEvento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("12", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("17", "https://nfe.svrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);

            // HOMOLOGACAO

            Bambiente = "2";
            // This 4.00 homologation event block writes 26 rows, and only 6 have an address, the
            // fewest of any block: 35, 50, 43, 31, 41 and 51. Compared with the type "0" to "3"
            // homologation blocks, 23 and 52 drop out here.
            Bversao = "4.00";
            tipo = "5";

            CriaLinhaWebService("35", "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferecepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("50", "https://hom.nfe.sefaz.ms.gov.br/ws/NFeRecepcaoEvento4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("43", "https://nfe-homologacao.sefazrs.rs.gov.br/ws/recepcaoevento/recepcaoevento4.asmx", tipo, Bambiente, Bversao);
            CriaLinhaWebService("31", "https://hnfe.fazenda.mg.gov.br/nfe2/services/NFeRecepcaoEvento4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("41", "https://homologacao.nfe.sefa.pr.gov.br/nfe/NFeRecepcaoEvento4", tipo, Bambiente, Bversao);
            CriaLinhaWebService("13", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("29", "", tipo, Bambiente, Bversao);
            // State 23 is empty here, although its other 4.00 homologation rows, types "0" to "4",
            // point at nfeh.sefaz.ce.gov.br.
            CriaLinhaWebService("23", "", tipo, Bambiente, Bversao);
            // State 52 is empty for events in both 4.00 environments, while every other 4.00 row
            // for it has an address.
            CriaLinhaWebService("52", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("51", "\thttps://homologacao.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento4?wsdl", tipo, Bambiente, Bversao);
            CriaLinhaWebService("26", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("21", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("22", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("15", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("27", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("16", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("53", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("32", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("25", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("33", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("24", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("11", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("14", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("42", "", tipo, Bambiente, Bversao);
            CriaLinhaWebService("28", "", tipo, Bambiente, Bversao);
            // This is the last of the 636 calls. Its row is keyed uf 17, ambiente 2, versao
            // "4.00", tipo "5", and has an empty address.
            CriaLinhaWebService("17", "", tipo, Bambiente, Bversao);
            // Runs once, after all 636 row calls. If any of those calls throws, it is not reached.
            CriaColunasWebServiceScan();
        }

    }
}
