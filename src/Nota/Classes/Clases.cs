/*
 * Declares the record types that SQLite-net maps to six database tables, one class per table. Each
 * table's name comes from the class's Table attribute, not from the class name. Every class has an
 * integer Id key that the database assigns on insert, and every other column is a string, so ages,
 * weights and doses are all kept as free text. The windows read, insert, update and delete these
 * objects through SQLite-net and show them in lists through their ToString overrides.
 */
using SQLite;

namespace Nota.Classes
{
    [Table("Paciente")]
    internal class Bdatos
    {
        /// <summary>
        /// SQLite-net writes the new row number into Id when the object is inserted, so a new
        /// object leaves it at zero; Update and Delete find the row by this value.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        /// <summary>
        /// Like every column below, this is plain text; the mapping does no parsing or checking, so
        /// whatever the form writes is stored as it is.
        /// </summary>
        public string fconsulta { get; set; }
        public string Nombre { get; set; }
        public string Sexo { get; set; }
        public string Fnacimiento { get; set; }
        public string Edad { get; set; }
        public string Calle { get; set; }
        public string Colonia { get; set; }
        public string Numero { get; set; }
        public string Telefono { get; set; }
        public string Seguro { get; set; }
        public string Alergias { get; set; }
        public string Enfermedades { get; set; }
        public string Hospitalizaciones { get; set; }
        public string Cirugias { get; set; }
        public string Traumatismos { get; set; }
        public string Transfusiones { get; set; }
        public string Etilismo { get; set; }
        public string Tabaquismo { get; set; }
        public string Toxicomanias { get; set; }
        public string Menarca { get; set; }
        public string Ivsa { get; set; }
        public string Npsa { get; set; }
        public string Gestas { get; set; }
        public string Partos { get; set; }
        public string Cesareas { get; set; }
        public string Abortos { get; set; }
        public string Citologias { get; set; }
        public string Fum { get; set; }
        public string sdgfum { get; set; }
        public string Sdgusg { get; set; }
        public string Embarazo { get; set; }
        public string Padecimiento { get; set; }

        /// <summary>
        /// A list control bound to these objects without an item template shows this text; the ??
        /// turns a null Nombre into an empty string.
        /// </summary>
        public override string ToString() => Nombre ?? "";
    }
    [Table("Diagnosticos")]
    public class Bdiagnostico
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string Neurologico { get; set; }
        public string Piel { get; set; }
        public string Cabeza { get; set; }
        public string Cuello { get; set; }
        public string Torax { get; set; }
        public string Abdomen { get; set; }
        public string Genitales { get; set; }
        public string Extremidades { get; set; }
        public string Analisis { get; set; }
        public string Manejo { get; set; }

        public override string ToString() => Nombre ?? "";
    }
    [Table("Medicamentos")]
    public class Bmedicamento
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Sal { get; set; }
        public string Mg { get; set; }
        public string Mg2 { get; set; }
        public string Ml { get; set; }
        public string Dosis { get; set; }

        public override string ToString() => Sal ?? "";
    }
    [Table("Consulta")]
    public class Bconsulta
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string Fecha { get; set; }
        public string Peso { get; set; }
        public string Ta { get; set; }
        public string Fc { get; set; }
        public string Fr { get; set; }
        public string Temp { get; set; }
        public string So2 { get; set; }
        public string Pa { get; set; }
        public string Ap { get; set; }
        public string Ef { get; set; }
        public string Analisis { get; set; }
        public string Manejo { get; set; }
        public string Diagnostico { get; set; }
        /// <summary>
        /// This is kept as text, unlike the integer Id keys of these tables, and the mapping
        /// declares no foreign key, so nothing checks that it matches a stored row.
        /// </summary>
        public string PacienteId { get; set; }
        /// <summary>
        /// Joins the two fields with a dash, and a null part becomes empty: PacienteId "7" with no
        /// Fecha gives "7-".
        /// </summary>
        public override string ToString() => PacienteId + "-" + Fecha;
    }  
    [Table("Archivos")]
    public class Barchivos
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string Direccion { get; set; }


        public override string ToString() => Nombre ?? "";
    }
    [Table("Medico")]
    public class Bmedico
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Nombre { get; set; }
        public string Cedula { get; set; }
        public string Cedula_esp { get; set; }
        public string Uni1 { get; set; }
        public string Uni2 { get; set; }
        public string direccion {  get; set; }
        public string farmacia {  get; set; }

        /// <summary>
        /// Joins all seven fields with dashes, and a null field leaves an empty slot, so the result
        /// always has six dashes; this is the text a list of these records shows for each row.
        /// </summary>
        public override string ToString() => $"{Nombre}-{Cedula}-{Cedula_esp}-{Uni1}-{Uni2}-{direccion}-{farmacia}";
    }
}
