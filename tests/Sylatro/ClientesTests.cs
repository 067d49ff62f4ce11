using sylaTro;
using Xunit;

namespace Tests.Sylatro
{
    /// <summary>
    /// The client lookups of Util, through the stand-in database as the program reaches it (the
    /// program's app.config): clientes.Etiqueta is a bit, read with bool.Parse.
    /// </summary>
    [Collection("Programa")]
    public class ClientesTests
    {
        [Fact]
        public void GetClientes_ReturnsTheSeededClientWithItsEtiqueta()
        {
            var log = new Acceso { CompaniaID = "01", OficinaID = "MI", usuarioID = "admin" };
            Clientes c = new Util().GetClientes("CD1001", log);
            // Seed: CD1001 Juan Perez, category 01, route R01, service AEREO, Etiqueta 1.
            Assert.Equal(("CD1001", "JUAN PEREZ", "01", "R01", "AEREO", true), (c.Idcliente, c.ClienteNombre, c.Categoria, c.idruta, c.idServicio, c.Etiqueta));

            Servidores.Sql("update clientes set Etiqueta=0 where CompaniaID='01' and ClienteID='CD1002'");
            try { Assert.False(new Util().GetClientes("CD1002", log).Etiqueta); }
            finally { Servidores.Sql("update clientes set Etiqueta=1 where CompaniaID='01' and ClienteID='CD1002'"); }
        }
    }
}
