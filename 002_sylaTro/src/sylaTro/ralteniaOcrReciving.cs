// Client rows handed to the label OCR matchers. The namespace is global: inside namespace
// sylaTro the name ralteniaOcrReciving is the OCR receiving screen, so code there names these
// types through `using ralteniaOcrReciving;` at file level or `global::ralteniaOcrReciving`.
namespace ralteniaOcrReciving
{
    public class clientes
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
    }

    public class clientesocr
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
    }
}
