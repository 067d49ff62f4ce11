// Stand-in bodies for the program's stored procedures and dbo functions (not served here),
// worked out from their names, their arguments and how the program uses their results.
// Arguments arrive positionally; a procedure that only writes answers with its row count.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Servers
{
    partial class Db
    {
        /// <summary>
        /// Db answers calls to named database functions and procedures by looking up the name,
        /// ignoring case, in two dictionaries. Each entry receives the Db and its arguments by
        /// position, and works through Query and Scalar. Functions give a single value.
        /// BitFunctions lists those whose value the program reads as a bit. Procedures give a
        /// sequence of Result sets, and writes answer with a row count. Next hands out numbers from
        /// siSecuencias, and the numbering procedures, GuiaRaltenia and SP_DesconsolidarWR all
        /// depend on it.
        /// </summary>
        static object Zero(object o) => o ?? 0L;
        static string Str(object o) => o == null ? "" : o is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(o, CultureInfo.InvariantCulture);
        static object A(object[] a, int i) => i < a.Length ? a[i] : null;
        static string AS(object[] a, int i) => Str(A(a, i)).Trim();

        const string PaquetesDeContenedor = "select p.* from coguiaspaquetes p join coContenedoresDetalles d on d.Paquete=p.Paquete and d.CompaniaID=p.CompaniaID ";

        static readonly Dictionary<string, Func<Db, object[], object>> Functions = new Dictionary<string, Func<Db, object[], object>>(StringComparer.OrdinalIgnoreCase)
        {
            // nothing encrypted is stored: the "decryption" returns its argument (a 0x literal as text)
            ["f_DesencriptarContrasenia"] = (db, a) => a[0] is byte[] b ? Encoding.UTF8.GetString(b) : a[0],
            // its counterpart (password change): the "encryption" stores its argument as is
            ["f_EncriptarContrasenia"] = (db, a) => a[0],
            ["f_CompaniaNombre"] = (db, a) => db.Scalar("select CompaniaNombre from compania where CompaniaID=@0", A(a, 0)),
            ["f_UsuarioRoles"] = (db, a) => Str(db.Scalar("select RolID from SeUsuarios where UsuarioID=@0", A(a, 0))),
            ["f_UsuarioNombre"] = (db, a) => Str(db.Scalar("select UsuarioNombre from SeUsuarios where UsuarioID=@0", A(a, 0))),
            ["f_UsuarioVerTodo"] = (db, a) => Str(db.Scalar("select case when VerTodo=1 then '1' else '0' end from SeUsuarios where UsuarioID=@0", A(a, 0)) ?? "0"),
            // "1" when one of the roles (comma separated) may use the object in that mode (M, E, A, V ...; '*' = all)
            ["f_RolesAcceso"] = (db, a) => AS(a, 0).Split(',').Select(r => r.Trim()).Where(r => r != "").Any(r =>
                db.Scalar("select 1 from SeRolesAccesos where RolID=@0 and (ObjetoID=@1 or ObjetoID='*') and (Modo=@2 or Modo='*')", r, AS(a, 1), AS(a, 2)) != null) ? "1" : "0",
            // "1" when the user holds the policy (by id or by name) in the company
            ["f_ValidarPolitica"] = (db, a) => db.Scalar("select 1 from SeUsuariosPoliticas u left join SePoliticas p on p.PoliticaID=u.PoliticaID where (u.PoliticaID=@0 or p.PoliticaNombre=@0) and u.UsuarioID=@1 and (u.CompaniaID=@2 or u.CompaniaID is null)", AS(a, 0), AS(a, 1), AS(a, 2)) != null ? "1" : "0",
            ["f_PantallaNombre"] = (db, a) => Str(db.Scalar("select ObjetoNombre from SeObjetos where ObjetoID=@0", AS(a, 0)) ?? AS(a, 0)),
            ["f_ClienteNombrev2"] = (db, a) => Str(db.Scalar("select ClienteNombre from clientes where ClienteID=@0 and CompaniaID=@1", A(a, 0), A(a, 1))),
            ["f_ProductoCategoriaID"] = (db, a) => Str(db.Scalar("select CategoriaID from Productos where ProductoID=@0 and (CompaniaID=@1 or CompaniaID is null)", A(a, 0), A(a, 1))),
            ["f_ContenedorPaquetePeso"] = (db, a) => Zero(db.Scalar("select round(ifnull(sum(p.Peso),0),2) from coguiaspaquetes p join coContenedoresDetalles d on d.Paquete=p.Paquete and d.CompaniaID=p.CompaniaID join coContenedores c on c.TransaccionID=d.TransaccionID and c.CompaniaID=d.CompaniaID where c.CompaniaID=@0 and c.Numero=@1", A(a, 0), A(a, 1))),
            ["f_ContenedorPaqueteCant"] = (db, a) => Zero(db.Scalar("select count(*) from coContenedoresDetalles d join coContenedores c on c.TransaccionID=d.TransaccionID and c.CompaniaID=d.CompaniaID where c.CompaniaID=@0 and c.Numero=@1", A(a, 0), A(a, 1))),
            ["f_PaquetePeso"] = (db, a) => Zero(db.Scalar("select Peso from coguiaspaquetes where CompaniaID=@0 and (Paquete=@1 or Tracking=@1)", A(a, 0), AS(a, 1))),
            ["f_coGuiasPeso"] = (db, a) => Zero(db.Scalar("select Peso from coguiaspaquetes where CompaniaID=@0 and Paquete=@1", A(a, 0), A(a, 1))),
            ["f_coGuiascontenido"] = (db, a) => Str(db.Scalar("select ifnull(Contenido,Descripcion) from coguiaspaquetes where CompaniaID=@0 and Paquete=@1", A(a, 0), A(a, 1))),
            ["f_coembarqueNumero"] = (db, a) => Str(db.Scalar("select Numero from coEmbarque where CompaniaID=@0 and (OficinaID=@1 or @1 is null or @1='') and TransaccionID=@2", A(a, 0), A(a, 1), A(a, 2))),
            ["f_EmbarquesPeso"] = (db, a) => Zero(db.Scalar("select round(ifnull(sum(Peso),0),2) from coEmbarqueDetalles where CompaniaID=@0 and OficinaID=@1 and TransaccionID=@2", A(a, 0), A(a, 1), A(a, 2))),
            ["f_NumeroUbicacion"] = (db, a) => Str(db.Scalar("select count(distinct Ubicacion)+1 from coguiaspaquetes where CompaniaID=@0 and OficinaID=@1 and ifnull(Ubicacion,'')<>''", A(a, 0), A(a, 1))),
            ["f_CantPaqUbicacion"] = (db, a) => Zero(db.Scalar("select count(*) from coguiaspaquetes where CompaniaID=@0 and OficinaID=@1 and Ubicacion=@2", A(a, 0), A(a, 1), A(a, 2))),
            ["f_ProductoPeso"] = (db, a) => Zero(db.Scalar("select Peso from Productos where ProductoID=@0", A(a, 0))),
            ["f_ProductoGroup"] = (db, a) => Str(db.Scalar("select GroupID from Productos where ProductoID=@0", A(a, 0))),
            ["f_ProductoInventario"] = (db, a) => Str(db.Scalar("select inventario from ProductoTipoID where ProductoID=@0", A(a, 0)) ?? "0"),
            ["f_ProductoColorID"] = (db, a) => "",
            ["f_ProductoSizeID"] = (db, a) => "",
            ["f_FOTOID"] = (db, a) => "",
            ["f_GetPrecio"] = (db, a) => Zero(db.Scalar("select Precio from Productos where ProductoID=@0", A(a, 0))),
            ["f_GetPrecioCargo"] = (db, a) => Zero(db.Scalar("select Precio from Productos where ProductoID=@0", A(a, 0))),
            ["f_ClienteBalance"] = (db, a) => Zero(db.Scalar("select ifnull(sum(Balance),0) from Facturas where CompaniaID=@0 and ClienteID=@1", A(a, 0), A(a, 1))),
            ["f_ConvertirMoneda"] = (db, a) => A(a, a.Length - 1) is long or double ? A(a, a.Length - 1) : 0L,
            ["GetTasa"] = (db, a) => db.Scalar("select Tasa from Monedas where MonedaID=@0", A(a, 0)) ?? 1L,
            ["f_TerminoNombre"] = (db, a) => Str(db.Scalar("select TerminoNombre from termino where TerminoID=@0 and CompaniaID=@1", A(a, 0), A(a, 1))),
            // these and fnAppEmailCheck return bit (BitFunctions)
            ["f_FacturaModificable"] = (db, a) => 1L,
            ["f_CbcModificable"] = (db, a) => 1L,
            ["f_RecibioMercanciaModificable"] = (db, a) => 1L,
            ["f_FacturasConIngresos"] = (db, a) => 0L,
            ["f_PaqueteProductoPermiteAlertaFOB"] = (db, a) => "1",
            ["fnAppEmailCheck"] = (db, a) => Regex.IsMatch(AS(a, 0), @"^[^@\s]+@[^@\s]+\.[^@\s]+$") ? 1L : 0L,
        };

        /// <summary>The dbo functions whose result is a bit (the program reads it with bool.Parse).</summary>
        static readonly HashSet<string> BitFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "f_FacturaModificable", "f_CbcModificable", "f_RecibioMercanciaModificable", "f_FacturasConIngresos", "fnAppEmailCheck" };

        static IEnumerable<Result> One(Result r) => new[] { r };
        static IEnumerable<Result> Count(long n) => new[] { new Result { Count = n, Cmd = 0xC5 } };
        IEnumerable<Result> Write(string sql, params object[] a) { var r = Query(sql, a); r.Cmd = 0xC5; return One(r); }
        IEnumerable<Result> Value(string name, object v) => One(Table(new[] { name }, new[] { v }));

        /// <summary>Next number of a sequence (siSecuencias.Numero holds the last one used); reserving takes it.</summary>
        string Next(string cia, string oficina, string doc, bool reserve)
        {
            if (Scalar("select 1 from siSecuencias where Compania=@0 and SecuenciaID=@1", cia, doc) == null)
                Query("insert into siSecuencias (Compania, OficinaID, SecuenciaID, Numero, Mascarilla) values (@0, @1, @2, 0, '')", cia, oficina, doc);
            long n = Convert.ToInt64(Scalar("select ifnull(Numero,0) from siSecuencias where Compania=@0 and SecuenciaID=@1", cia, doc)) + 1;
            if (reserve) Query("update siSecuencias set Numero=@2 where Compania=@0 and SecuenciaID=@1", cia, doc, n);
            string mask = Str(Scalar("select Mascarilla from siSecuencias where Compania=@0 and SecuenciaID=@1", cia, doc));
            return mask.Length > 0 && mask.All(c => c == '0') ? n.ToString(mask) : mask + n;
        }

        /// <summary>A waybill (header, packages) made from the rows staged under a guid by DIGITACION / WAREHOUSE.</summary>
        IEnumerable<Result> GuiaRaltenia(string guid, string secuencia, string guias, string paquetes, string camposG, string valoresG, string camposP, string valoresP)
        {
            var g = Query("select IdCompania, IdSucursal, RecibeCodigo, EnviaCodigo from Guiadyr where guids=@0", guid).Rows.FirstOrDefault();
            if (g == null) throw new DbError("No existe la guia " + guid, 50000);
            long id = Convert.ToInt64(Scalar("select ifnull(max(TransaccionID),0)+1 from " + guias + " where CompaniaID=@0 and OficinaID=@1", g[0], g[1]));
            string guia = Next(Str(g[0]), Str(g[1]), secuencia, true);
            Query("insert into " + guias + " (CompaniaID, OficinaID, TransaccionID, Guia, Fecha, EnviaCodigo, EnviaNombre, recibeCodigo, RecibeNombre, productoID, idruta, Comentario, EstatusID, AgregadoPor, AgregadoEn" + camposG + ") select IdCompania, IdSucursal, @1, @2, getdate(), EnviaCodigo, EnviaNombre, RecibeCodigo, RecibeNombre, IdServicio, IdRuta, Comentario, 'RecibidoMia', AgregadoPor, getdate()" + valoresG + " from Guiadyr where guids=@0", guid, id, guia);
            Query("insert into " + paquetes + " (CompaniaID, OficinaID, GuiaID, Paquete, Tracking, Descripcion, Peso, Alto, Largo, Ancho, EstatusID, AgregadoEn" + camposP + ") select IdCompania, IdSucursal, @1, @2 || PaqueteNo, Referencia, Descripcion, Peso, Alto, Largo, Ancho, 'RecibidoMia', getdate()" + valoresP + " from GuiaPaquetesRaltenia where guids=@0 order by PaqueteNo", guid, id, guia, g[2], g[3]);
            return new[] { Table(new[] { "Guia" }, new object[] { guia }), Table(new[] { "Json" }, new object[] { "{\"TransaccionID\":" + id + ",\"Guia\":\"" + guia + "\"}" }) };
        }

        static readonly Dictionary<string, Func<Db, object[], IEnumerable<Result>>> Procs = new Dictionary<string, Func<Db, object[], IEnumerable<Result>>>(StringComparer.OrdinalIgnoreCase)
        {
            ["sp_GetCompaniaParametros"] = (db, a) => One(db.Query("select CompaniaID as idcompania, ParametroID, ParametroValor from companiaparametros where CompaniaID=@0 and ifnull(Estatus,'Activo')='Activo'", AS(a, 0))),
            // (compania, oficina, documento, reservar, ...)
            ["sp_siProximoNumero"] = (db, a) => db.Value("Numero", db.Next(AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3) == "1")),
            ["sp_siProximoNumeroGV"] = (db, a) => db.Value("Numero", db.Next(AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3) == "1")),
            // (compania, oficina, tipo, documento, reservar, ...): NCF = company prefix + type + 8 digits
            ["sp_siProximoNCF"] = (db, a) => db.Value("NCF", Str(db.Scalar("select PrefijoNCF from compania where CompaniaID=@0", AS(a, 0))) + AS(a, 2) + long.Parse(db.Next(AS(a, 0), AS(a, 1), "NCF" + AS(a, 2), AS(a, 4) == "1")).ToString("00000000")),
            ["sp_GetContenidov2"] = (db, a) => One(db.Query("select ContenidoID, Contenido, CategoriaID from coContenidos where (CompaniaID=@0 or CompaniaID is null) and Estatus='Activo' order by Contenido", AS(a, 0))),
            // (compania [, categoria])
            ["sp_GetTransportistasV2"] = (db, a) => One(db.Query("select t.TransportistaID, t.TransportistaNombre, t.TransportistaID as IdViaDeEntrega, t.TransportistaNombre as ViaDeEntregaNombre, t.CompaniaID, t.OficinaID, o.OficinaNombre, o.OficinaNC, t.ClienteID, t.SuplidorID, t.RemitenteID, t.AgenteID, t.ConsignatarioID, t.EmbarcadorID, t.CategoriaID from Transportistas t left join siOficinas o on o.CompaniaID=t.CompaniaID and o.OficinaID=t.OficinaID where t.CompaniaID=@0 and (@1 is null or @1='' or t.CategoriaID=@1) and ifnull(t.Estatus,'Activo')='Activo'", AS(a, 0), A(a, 1))),
            // (compania, tipo, oficina)
            // the shipments (masters) a bag can go to: TransaccionID and "master|number" as GuiaRuta; tipo AIR/Ocean against TipoMov
            ["sp_GetGuiaRutaV2"] = (db, a) => One(db.Query("select TransaccionID, ifnull(NUMERO_DOCUMENTO_MASTER,'') || '|' || ifnull(Numero,'') as GuiaRuta from coEmbarque where CompaniaID=@0 and (@1='' or ifnull(TipoMov,'')='' or upper(TipoMov)=upper(@1)) order by TransaccionID desc", AS(a, 0), AS(a, 1))),
            ["sp_GetGuiaRutaV2M"] = (db, a) => One(db.Query("select TransaccionID, ifnull(NUMERO_DOCUMENTO_MASTER,'') || '|' || ifnull(Numero,'') as GuiaRuta from coEmbarque where CompaniaID=@0 order by TransaccionID desc", AS(a, 0))),
            // (compania, oficina, embarque): pieces not yet packed of the waybills of which another piece is already in a bag (of that shipment when given)
            ["sp_GetPaquetesMultiPendientes"] = (db, a) => One(db.Query("select Paquete, Tracking, Descripcion, Peso, ClienteID, EstatusID from coguiaspaquetes p where CompaniaID=@0 and OficinaID=@1 and ifnull(ContenedorID,'0') in ('0','') and ifnull(EstatusID,'') not in ('Anulado','Empacado')"
                + " and exists (select 1 from coguiaspaquetes o where o.CompaniaID=p.CompaniaID and o.OficinaID=p.OficinaID and o.GuiaID=p.GuiaID and ifnull(o.ContenedorID,'0') not in ('0','') and (@2='' or o.EmbarqueSID=@2))", AS(a, 0), AS(a, 1), AS(a, 2))),
            // (compania, oficina, transaccion del embarque, '')
            ["SP_coTotalContenedoresES"] = (db, a) => One(db.Query("select count(*) from coEmbarqueDetalles where CompaniaID=@0 and TransaccionID=@1", AS(a, 0), AS(a, 2))),
            ["SP_coTotalPaquetesEC"] = (db, a) => One(db.Query("select count(*) from coContenedoresDetalles d join coContenedores c on c.CompaniaID=d.CompaniaID and c.TransaccionID=d.TransaccionID where c.CompaniaID=@0 and (c.Numero=@1 or c.TransaccionID=@1)", AS(a, 0), AS(a, 2))),
            ["SP_coTotalPaquetesES"] = (db, a) => One(db.Query("select count(*) from coContenedoresDetalles d join coContenedores c on c.CompaniaID=d.CompaniaID and c.TransaccionID=d.TransaccionID where c.CompaniaID=@0 and c.TransaccionESID=@1", AS(a, 0), AS(a, 2))),
            ["SP_coPaquetesES"] = (db, a) => One(db.Query("select c.Numero as Contenedor, p.Paquete, p.Tracking, p.Descripcion, p.Peso, p.ClienteID from coContenedoresDetalles d join coContenedores c on c.CompaniaID=d.CompaniaID and c.TransaccionID=d.TransaccionID join coguiaspaquetes p on p.CompaniaID=d.CompaniaID and p.Paquete=d.Paquete where c.CompaniaID=@0 and c.TransaccionESID=@1", AS(a, 0), AS(a, 2))),
            ["SP_coPaquetesESV2"] = (db, a) => One(db.Query("select c.Numero as Contenedor, p.Paquete, p.Tracking, p.Descripcion, p.Peso, p.ClienteID from coContenedoresDetalles d join coContenedores c on c.CompaniaID=d.CompaniaID and c.TransaccionID=d.TransaccionID join coguiaspaquetes p on p.CompaniaID=d.CompaniaID and p.Paquete=d.Paquete where c.CompaniaID=@0 and c.TransaccionESID=@1", AS(a, 0), AS(a, 2))),
            // (id, compania)
            ["sp_ClientesCaracteristicas"] = (db, a) => One(db.Query("select ClienteID, ClienteNombre, CategoriaID, Etiqueta, CondicionID, Camara, IdRuta from clientes where ClienteID=@0 and CompaniaID=@1", AS(a, 0), AS(a, 1))),
            ["sp_SuplidoresCaracteristicas"] = (db, a) => One(db.Query("select SuplidorID, SuplidorNombre, CategoriaID, OficinaID from Suplidores where (SuplidorID=@0 or OficinaID=@0) and CompaniaID=@1", AS(a, 0), AS(a, 1))),
            // (compania, objeto)
            ["spGetPoliticasPantallas"] = (db, a) => One(db.Query("select PoliticaID, PoliticaNombre, ObjetoID from SePoliticas where ObjetoID=@1 and (CompaniaID=@0 or CompaniaID is null)", AS(a, 0), AS(a, 1))),
            ["spGetCamposObjetos"] = (db, a) => One(db.Query("select ObjetoID, Campo, Obligatorio from SeCamposObjetos where ObjetoID=@1 and (CompaniaID=@0 or CompaniaID is null)", AS(a, 0), AS(a, 1))),
            // (tracking): "1" when the tracking was received at the door
            ["sp_RecividoTracking"] = (db, a) => db.Value("Recibido", db.Scalar("select 1 from coRecepcionesTracking where Tracking=@0", AS(a, 0)) != null ? "1" : "0"),
            // (compania, paquete o tracking, oficina, modulo, estatus, transaccion, usuario)
            ["Sp_ActualiarEstatus"] = (db, a) =>
            {
                var r = db.Query("update coguiaspaquetes set EstatusID=@4 where CompaniaID=@0 and (Paquete=@1 or Tracking=@1)", AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3), AS(a, 4));
                db.Query("insert into COGuiasPaquetesEstatus (CompaniaID, OficinaID, Paquete, EstatusID, Comentario, TransaccionID, AgregadoPor, AgregadoEn) select CompaniaID, @2, Paquete, @4, @3, @5, @6, getdate() from coguiaspaquetes where CompaniaID=@0 and (Paquete=@1 or Tracking=@1)", AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3), AS(a, 4), AS(a, 5), AS(a, 6));
                return Count(r.Count);
            },
            // (transaccion del contenedor, compania): the bag's packages are marked as in it, and its totals
            ["sp_UpdateContenedorPaquetesEC"] = (db, a) => db.Write("update coguiaspaquetes set ContenedorID=@0, OficinaECID=(select max(OficinaID) from coContenedores where TransaccionID=@0 and CompaniaID=@1) where CompaniaID=@1 and Paquete in (select Paquete from coContenedoresDetalles where TransaccionID=@0 and CompaniaID=@1);"
                + " update coContenedores set Cantidad=(select count(*) from coContenedoresDetalles d where d.CompaniaID=coContenedores.CompaniaID and d.TransaccionID=coContenedores.TransaccionID), Peso=(select round(ifnull(sum(p.Peso),0),2) from coContenedoresDetalles d join coguiaspaquetes p on p.CompaniaID=d.CompaniaID and p.Paquete=d.Paquete where d.CompaniaID=coContenedores.CompaniaID and d.TransaccionID=coContenedores.TransaccionID) where TransaccionID=@0 and CompaniaID=@1", AS(a, 0), AS(a, 1)),
            // (transaccion del contenedor, compania, embarque): the bag's packages go with the shipment
            ["sp_UpdateContenedorPaquetesTOES"] = (db, a) => db.Write("update coguiaspaquetes set EmbarqueSID=@2 where CompaniaID=@1 and Paquete in (select Paquete from coContenedoresDetalles where CompaniaID=@1 and TransaccionID=@0)", AS(a, 0), AS(a, 1), AS(a, 2)),
            // (compania, oficina, transaccion del contenedor, embarque, ...)
            ["sp_UpdateContenedorTOES"] = (db, a) => db.Write("update coContenedores set TransaccionESID=@3, OficinaESID=@1 where CompaniaID=@0 and TransaccionID=@2", AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3)),
            // (compania, oficina, transaccion del contenedor): the bag's packages
            ["SP_GuiasPaquetesECWC"] = (db, a) => One(db.Query("select p.CompaniaID, p.OficinaID, p.Paquete, p.Tracking, p.Descripcion, p.Peso, p.ClienteID, d.AgregadoPor, d.AgregadoEn from coContenedoresDetalles d join coguiaspaquetes p on p.CompaniaID=d.CompaniaID and p.Paquete=d.Paquete where d.CompaniaID=@0 and d.TransaccionID=@2", AS(a, 0), AS(a, 1), AS(a, 2))),
            // label data of the packages of a waybill (compania, oficina, guia desde, guia hasta)
            ["sp_coRepPaquetesEtiqueta"] = (db, a) => One(db.Query("select g.Guia, p.Paquete, p.Tracking, p.Descripcion, p.Peso, g.RecibeNombre as Cliente, g.recibeCodigo as ClienteID, g.EnviaNombre as Suplidor, o.OficinaNombre, g.Fecha from coguias g join coguiaspaquetes p on p.CompaniaID=g.CompaniaID and p.OficinaID=g.OficinaID and p.GuiaID=g.TransaccionID left join siOficinas o on o.CompaniaID=g.CompaniaID and o.OficinaID=g.OficinaID where g.CompaniaID=@0 and g.OficinaID=@1 and g.Guia between @2 and ifnull(nullif(@3,''),@2)", AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3))),
            ["sp_coRepPaquetesEtiquetaJson"] = (db, a) =>
            {
                var r = db.Query("select g.Guia, p.Paquete, p.Tracking, p.Descripcion, p.Peso, g.RecibeNombre as Cliente from coguias g join coguiaspaquetes p on p.CompaniaID=g.CompaniaID and p.GuiaID=g.TransaccionID where g.CompaniaID=@0 and (g.Guia=@2 or p.Paquete=@3)", AS(a, 0), AS(a, 1), AS(a, 2), AS(a, 3));
                string json = "[" + string.Join(",", r.Rows.Select(row => "{" + string.Join(",", r.Names.Select((n, i) => "\"" + n + "\":\"" + Str(row[i]).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")) + "}")) + "]";
                return db.Value("Json", json);
            },
            // ZPL of the labels of a waybill or package (compania, oficina, numero, '')
            ["sp_coRepPaquetesEtiquetaZebra"] = (db, a) =>
            {
                var r = db.Query("select p.Paquete, p.Tracking, p.Peso, g.RecibeNombre, g.recibeCodigo from coguiaspaquetes p left join coguias g on g.CompaniaID=p.CompaniaID and g.OficinaID=p.OficinaID and g.TransaccionID=p.GuiaID where p.CompaniaID=@0 and (g.Guia=@2 or p.Paquete=@2 or p.Tracking=@2)", AS(a, 0), AS(a, 1), AS(a, 2));
                var zpl = new StringBuilder();
                foreach (var row in r.Rows) zpl.Append("^XA^FO40,40^A0N,40,40^FD" + Str(row[4]) + " " + Str(row[3]) + "^FS^FO40,100^BCN,100,Y,N,N^FD" + Str(row[0]) + "^FS^FO40,240^A0N,30,30^FDTRK " + Str(row[1]) + "  " + Str(row[2]) + " LB^FS^XZ");
                return r.Rows.Count == 0 ? One(Table(new[] { "ZPL" })) : db.Value("ZPL", zpl.ToString());
            },
            // (guid, cajas, codigo de barras): the waybill keyed on DIGITACION (dxDigitacion) from its
            // rows staged under the guid in Guiadyr / GuiaPaquetesRaltenia; answers its number, then its JSON
            ["sp_AdicionarGuiaRaltenia2"] = (db, a) => db.GuiaRaltenia(AS(a, 0), "GV", "coguias", "coguiaspaquetes",
                ", Peso, Piezas, FOB, TransportistaID, IdRazon, Retener, Facturado", ", (select sum(Peso) from GuiaPaquetesRaltenia where guids=@0), (select count(*) from GuiaPaquetesRaltenia where guids=@0), SeguroValorDeclarado, IdViaDeEntrega, idrazon, retenido='True', 0",
                ", TransaccionID, FOB, ClienteID, SuplidorID, TipoPaqueteID, AgregadoPor, PaqueteNo, Piezas, Cantidad, Volumen, P3, Comentario, Tracking2, Stackable, ContenedorID", ", (select ifnull(max(TransaccionID),0) from coguiaspaquetes) + PaqueteNo, FOB, @3, @4, IdTipoDePaquete, AgregadoPor, PaqueteNo, 1, 1, Volumen, P3, comentario, Tracking2, stackable='True', '0'"),
            // the same for WAREHOUSE (dxWarehouse): a "GVWR" number in coWareHouse / coWareHousePaquetes
            ["sp_AdicionarGuiaRalteniaWRC"] = (db, a) => db.GuiaRaltenia(AS(a, 0), "GVWR", "coWareHouse", "coWareHousePaquetes", "", "", "", ""),
            // (compania, guia, usuario, tipo, oficina, ...)
            ["sp_AnularDocumento"] = (db, a) =>
            {
                var r = db.Query("update coguias set EstatusID='Anulado' where CompaniaID=@0 and TransaccionID=@1", AS(a, 0), AS(a, 1));
                db.Query("update coguiaspaquetes set EstatusID='Anulado' where CompaniaID=@0 and GuiaID=@1", AS(a, 0), AS(a, 1));
                return Count(r.Count);
            },
            // (compania, oficina, guia)
            ["sp_AnularDocuemntoGV"] = (db, a) =>
            {
                var r = db.Query("update coguias set EstatusID='Anulado' where CompaniaID=@0 and OficinaID=@1 and TransaccionID=@2", AS(a, 0), AS(a, 1), AS(a, 2));
                db.Query("update coguiaspaquetes set EstatusID='Anulado' where CompaniaID=@0 and OficinaID=@1 and GuiaID=@2", AS(a, 0), AS(a, 1), AS(a, 2));
                return Count(r.Count);
            },
            // (compania, oficina, paquete, usuario): takes the package out of its bag and out of its
            // waybill, into a new one (next GV number, the old header copied) as its package 0001;
            // the second result is the new waybill's number
            ["SP_DesconsolidarWR"] = (db, a) =>
            {
                object guiaID = db.Scalar("select GuiaID from coguiaspaquetes where CompaniaID=@0 and Paquete=@1", AS(a, 0), AS(a, 2));
                if (guiaID == null) return db.Value("Resultado", "No encontrado");
                string guia = db.Next(AS(a, 0), AS(a, 1), "GV", true);
                object id = db.Scalar("select ifnull(max(TransaccionID),0)+1 from coguias where CompaniaID=@0 and OficinaID=@1", AS(a, 0), AS(a, 1));
                db.Query("insert into coguias select * from coguias where CompaniaID=@0 and OficinaID=@1 and TransaccionID=@2", AS(a, 0), AS(a, 1), guiaID);
                db.Query("update coguias set TransaccionID=@0, Guia=@1, AgregadoPor=@2, AgregadoEn=getdate() where rowid=(select max(rowid) from coguias)", id, guia, AS(a, 3));
                db.Query("delete from coContenedoresDetalles where CompaniaID=@0 and Paquete=@1", AS(a, 0), AS(a, 2));
                db.Query("update coguiaspaquetes set GuiaID=@2, Paquete=@3, PaqueteNo='0001', ContenedorID='0', OficinaECID='', EstatusID='RecibidoMia' where CompaniaID=@0 and Paquete=@1", AS(a, 0), AS(a, 2), id, guia + "0001");
                return new[] { db.Value("Resultado", "OK").First(), db.Value("Guia", guia).First() };
            },
            // (compania, guia, tracking): the open claims' text, one line each (the program shows it)
            ["Sp_HDGetReclamaciones"] = (db, a) => One(db.Query("select group_concat(Numero || ': ' || ifnull(Descripcion, ''), char(13, 10)) as Reclamaciones from hdReclamaciones where CompaniaID=@0 and NumeroPadre in (@1, @2) and Estatus not in ('ANULADA','DECLINADA','RESUELTA') having count(*) > 0", AS(a, 0), AS(a, 1), AS(a, 2))),
            // (compania, oficina, numero)
            ["sp_DelPMCDetails"] = (db, a) => db.Write("delete from PMCDetalle where CompaniaID=@0 and OficinaID=@1 and Numero=@2", AS(a, 0), AS(a, 1), AS(a, 2)),
            ["sp_ProductoGroupStock"] = (db, a) => db.Value("Existencia", 0L),
            ["AddTicketWR"] = (db, a) => Count(1),
            ["sp_AddInterfaceEPS"] = (db, a) => Count(1),
            ["sp_AddGuiasServiciosGastos"] = (db, a) => Count(1),
            ["sp_AdicionarGuiaCostaRica"] = (db, a) => db.Value("Resultado", "OK"),
            ["sp_AdicionarGuiaUK"] = (db, a) => db.Value("Resultado", "OK"),
            ["sp_AdicionarGuiaZippyApi"] = (db, a) => db.Value("Resultado", "OK"),
            ["sp_AdicionarGuiaMagaya"] = (db, a) => db.Value("Resultado", "OK"),
            ["sp_OficinaZippyApi"] = (db, a) => One(db.Query("select OficinaID from siOficinas where CompaniaID=@0 limit 1", AS(a, 0))),
            // SqlBulkCopy asks for the destination's column collations
            ["sp_tablecollations_100"] = (db, a) =>
            {
                string table = Regex.Replace(AS(a, 0), @"^.*\.|[\[\]]", "");
                var cols = db.Query("select cid, name from pragma_table_info(@0)", table);
                return One(Table(new[] { "colid", "name", "tds_collation_100", "collation_name" }, cols.Rows.Select(r => new object[] { (long)r[0] + 1, r[1], new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, "SQL_Latin1_General_CP1_CI_AS" }).ToArray()));
            },
            ["sp_AirboxApiLog_Insertar"] = (db, a) => db.Write("insert into AirboxApiLog (Metodo, Url, Request, Response, StatusCode, PCName, Fecha) values (@0, @1, @2, @3, @4, @5, getdate())", A(a, 0), A(a, 1), A(a, 2), A(a, 3), A(a, 4), A(a, 5)),
        };
    }
}
