// Stand-in for the Crystal Reports renderer (CrystalDecisions.CrystalReports.Engine), which cannot be had here.
// The report keeps its data source and parameter values; export and print write them as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        public ReportDocument() : this(new string[0]) { }

        // Parâmetros do relatório: os nomes passados e as propriedades Parameter_<nome> da classe
        // (como nos wrappers gerados, ex. Cc_01_10), na ordem em que aparecem.
        protected ReportDocument(params string[] parametros)
        {
            var nomes = parametros.Concat(GetType().GetProperties()
                .Where(p => p.Name.StartsWith("Parameter_") && typeof(IParameterField).IsAssignableFrom(p.PropertyType))
                .Select(p => p.Name.Substring("Parameter_".Length)));
            foreach (string nome in nomes.Distinct())
                DataDefinition.ParameterFields.Lista.Add(new ParameterFieldDefinition(nome));
        }

        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public Database Database { get; } = new Database();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        // O que foi entregue a SetDataSource (DataTable, DataSet ...), para quem precisa conferir.
        public object DataSourceObject { get; private set; }

        public void SetDataSource(object dataSource) { DataSourceObject = dataSource; }

        public void SetParameterValue(string name, object val)
        {
            DataDefinition.ParameterFields[name].ApplyCurrentValues(new ParameterValues { new ParameterDiscreteValue { Value = val } });
        }

        public void Export()
        {
            var destino = ExportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (destino == null || string.IsNullOrEmpty(destino.DiskFileName))
                throw new InvalidOperationException("Destino da exportação não definido.");
            ExportToDisk(ExportOptions.ExportFormatType, destino.DiskFileName);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            // Unlike Crystal, which renders the chosen format such as PDF, this ignores formatType
            // and writes the parameter and data text as UTF-8.
            File.WriteAllText(fileName, Texto(), Encoding.UTF8);
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            // This likewise returns the plain text whatever formatType is, not a rendered
            // document.
            return new MemoryStream(Encoding.UTF8.GetBytes(Texto()));
        }

        // Sem impressora: o texto vai para um arquivo na pasta temporária.
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // nCopies, collated, startPageN and endPageN are all ignored here, unlike Crystal,
            // where they set the number of copies and the printed page range; each call writes one
            // new file.
            ExportToDisk(ExportFormatType.NoFormat, Path.Combine(Path.GetTempPath(), GetType().Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt"));
        }

        /// <summary>
        /// This is empty here, whereas Crystal's Close releases the loaded report.
        /// </summary>
        public void Close() { }

        // Parâmetros (nome = valor) e depois as linhas das fontes de dados, colunas separadas por ';'.
        public string Texto()
        {
            var sb = new StringBuilder();
            sb.AppendLine(GetType().Name);
            foreach (ParameterFieldDefinition p in DataDefinition.ParameterFields)
                sb.AppendLine(p.Name + " = " + string.Join(", ", p.CurrentValues.OfType<ParameterDiscreteValue>().Select(v => Valor(v.Value))));
            EscreveFonte(sb, null, DataSourceObject);
            foreach (Table t in Database.Tables)
                EscreveFonte(sb, t.Name, t.DataSourceObject);
            return sb.ToString();
        }

        private static void EscreveFonte(StringBuilder sb, string nome, object fonte)
        {
            if (fonte is DataSet ds)
                foreach (DataTable dt in ds.Tables) EscreveFonte(sb, dt.TableName, dt);
            else if (fonte is DataTable tabela)
            {
                sb.AppendLine("[" + (nome ?? tabela.TableName) + "]");
                sb.AppendLine(string.Join(";", tabela.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in tabela.Rows)
                    if (r.RowState != DataRowState.Deleted) sb.AppendLine(string.Join(";", r.ItemArray.Select(Valor)));
            }
            else if (fonte is IEnumerable lista)
            {
                sb.AppendLine("[" + nome + "]");
                foreach (object o in lista) sb.AppendLine(Valor(o));
            }
        }

        private static string Valor(object v)
        {
            return v is byte[] b ? "(imagem " + b.Length + " bytes)" : Convert.ToString(v);
        }
    }

    public class ReportClass : ReportDocument
    {
        public ReportClass() { }
        protected ReportClass(params string[] parametros) : base(parametros) { }

        // O stand-in não carrega arquivos .rpt: os nomes ficam só como informação.
        public virtual string ResourceName { get; set; }
        public virtual string FullResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class ParameterFieldDefinitions : IEnumerable
    {
        internal readonly List<ParameterFieldDefinition> Lista = new List<ParameterFieldDefinition>();

        public int Count => Lista.Count;
        public ParameterFieldDefinition this[int index] => Lista[index];

        // Como no Crystal, um nome que o relatório não define falha.
        public ParameterFieldDefinition this[string fieldName] =>
            Lista.FirstOrDefault(p => p.Name == fieldName)
            ?? throw new InvalidArgumentException("Parâmetro '" + fieldName + "' não existe no relatório.");

        public IEnumerator GetEnumerator() => Lista.GetEnumerator();
    }

    public class ParameterFieldDefinition : IParameterField
    {
        public ParameterFieldDefinition(string name) { Name = name; }

        public string Name { get; }
        public ParameterValues CurrentValues { get; private set; } = new ParameterValues();

        // Copia os valores entregues nesse momento.
        public void ApplyCurrentValues(ParameterValues currentValues)
        {
            CurrentValues = new ParameterValues();
            CurrentValues.AddRange(currentValues);
        }
    }

    public class InvalidArgumentException : Exception
    {
        public InvalidArgumentException(string message) : base(message) { }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    // As tabelas são criadas pelo nome na primeira vez que são pedidas.
    public class Tables : IEnumerable
    {
        private readonly List<Table> lista = new List<Table>();

        public Table this[string name]
        {
            get
            {
                Table t = lista.FirstOrDefault(x => x.Name == name);
                if (t == null) lista.Add(t = new Table(name));
                return t;
            }
        }

        public IEnumerator GetEnumerator() => lista.GetEnumerator();
    }

    public class Table
    {
        public Table(string name) { Name = name; }

        public string Name { get; }
        public object DataSourceObject { get; private set; }

        public void SetDataSource(object dataSource) { DataSourceObject = dataSource; }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class Sections
    {
        private readonly List<Section> lista = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (lista.Count <= index) lista.Add(new Section("Section" + (lista.Count + 1)));
                return lista[index];
            }
        }
    }

    public class Section
    {
        public Section(string name) { Name = name; }
        public string Name { get; }
    }
}
