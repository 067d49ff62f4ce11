/*
 * Looks up customer and supplier records, attachments, company parameters and single company
 * values. Each method builds SQL text, hands it to ExecSqlDirect with a token and reads the
 * DataSet that comes back. Each method checks the result with GetRowData before reading rows. The
 * Clientes lookups fill their object only when exactly one row comes back, so no match and several
 * matches both yield an unfilled Clientes. Each value spliced into the SQL goes through EscapeSql
 * first. Customer codes are matched as a substring, a prefix or exactly, chosen by ParametroValor
 * company flags or by booleans the caller passes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using RestSharp;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Net.Sockets;

namespace sylaTro
{
    public partial class Util
    {

        /// <summary>
        /// Finds one active customer by exact code, ignoring hyphens on both sides, and is one of
        /// only two customer lookups that also return CondicionID.
        /// </summary>
        public Clientes GetClientesV1(string codigo, Acceso a, string CompaniaID = "")

        {
            // Only an empty string triggers the fallback to the caller's company; a null
            // CompaniaID is kept as passed.
            if (CompaniaID == "")
            {
                CompaniaID = a.CompaniaID;
            }

            Clientes Cliente = new Clientes();
            // Codes shorter than two characters skip the query entirely, and the caller gets a
            // freshly constructed, unfilled Clientes.
            if (codigo != string.Empty && codigo.Length > 1)
            {
                // The match is on the CompaniaID worked out above, the hyphen-stripped ClienteID
                // and Estatus.
                string Sql = "select CondicionID,RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and  replace(ClienteID,'-','') = '" + EscapeSql(codigo.Replace("-", "")) + "' and (  Estatus='Activo' )";


                var token = a.token;
                DataSet ds2 = new DataSet();
                // The query runs under the caller's a.token; the text decides the whole match, and
                // no parameters are sent separately.
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    // Zero rows and several rows both leave Cliente unfilled, so the return value
                    // alone does not tell those cases apart.
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Identificacion = ds2.Tables[0].Rows[0]["RNC"].ToString();
                        Cliente.Categoria = ds2.Tables[0].Rows[0]["CategoriaID"].ToString();
                        // bool.Parse accepts only the text True or False, in any letter case. A
                        // NULL Etiqueta becomes an empty string through ToString, and bool.Parse
                        // then throws FormatException.
                        Cliente.Etiqueta = bool.Parse(ds2.Tables[0].Rows[0]["Etiqueta"].ToString());
                        // Condicion is filled only here and in GetClientesV2; the other customer
                        // lookups leave it unset.
                        Cliente.Condicion = ds2.Tables[0].Rows[0]["CondicionID"].ToString();
                    }
                }



            }

            return Cliente;
        }

        /// <summary>
        /// Customer lookup for an explicitly given company, which drives both the query and the
        /// ClienteLikeFinal flag. By default the code is a substring match on the hyphen-stripped
        /// ClienteID, so input 1234 also matches a ClienteID of A-12345, compared as A12345.
        /// </summary>
        public Clientes GetClientesVOCR(string codigo, string CompaniaID,Acceso a)

        {

            Clientes Cliente = new Clientes();
            if (codigo != string.Empty && codigo.Length > 1)
            {
                string Sql = "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and  replace(ClienteID,'-','') like '%" + EscapeSql(codigo.Replace("-", "")) + "%' and (  Estatus='Activo' )";

                // Only when the company's ClienteLikeFinal parameter equals "1" is the substring
                // match replaced by exact equality.
                if (a.Utilidades.ParametroValor(CompaniaID, "ClienteLikeFinal") == "1")
                {
                    Sql = "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and  replace(ClienteID,'-','') = '" + EscapeSql(codigo.Replace("-", "")) + "' and (  Estatus='Activo' )";
                }

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    // A substring match easily hits several customers; the count check then fails
                    // and an unfilled Clientes is returned.
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Identificacion = ds2.Tables[0].Rows[0]["RNC"].ToString();
                        Cliente.Categoria = ds2.Tables[0].Rows[0]["CategoriaID"].ToString();
                        Cliente.Etiqueta = bool.Parse(ds2.Tables[0].Rows[0]["Etiqueta"].ToString());
                    }
                }
            }

            return Cliente;
        }

        /// <summary>
        /// Same lookup as GetClientesVOCR, but the company and its ClienteLikeFinal flag always
        /// come from a.CompaniaID.
        /// </summary>
        public Clientes GetClientesV(string codigo, Acceso a)
        {

            Clientes Cliente = new Clientes();
            if (codigo != string.Empty && codigo.Length > 1)
            {
                string Sql = "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and  replace(ClienteID,'-','') like '%" + EscapeSql(codigo.Replace("-", "")) + "%' and (  Estatus='Activo' )";

                // A value of "1" switches from LIKE '%code%' to an exact comparison; any other
                // value keeps the substring form.
                if (a.Utilidades.ParametroValor(a.CompaniaID, "ClienteLikeFinal") == "1")
                {
                    Sql = "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and  replace(ClienteID,'-','') = '" + EscapeSql(codigo.Replace("-", "")) + "' and (  Estatus='Activo' )";
                }

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Identificacion = ds2.Tables[0].Rows[0]["RNC"].ToString();
                        Cliente.Categoria = ds2.Tables[0].Rows[0]["CategoriaID"].ToString();
                        Cliente.Etiqueta = bool.Parse(ds2.Tables[0].Rows[0]["Etiqueta"].ToString());
                    }
                }



            }

            return Cliente;
        }

        /// <summary>
        /// Customer-or-supplier lookup whose match style comes from the two booleans rather than
        /// from company parameters. ClienteLikeFinal wins when both are true, and with neither set
        /// the match is a substring. Codes need at least three characters here, one more than
        /// GetClientes requires.
        /// </summary>
        public Clientes GetClientesV2(string codigo, Acceso a, bool ClienteLikeFinal,bool ClienteLikeFinal0, string lpaisID = "")

        {
            string PaisID = "";
            // A non-empty lpaisID appends an AND PaisID clause. Only the customer query text
            // includes it; the supplier query ignores the country.
            if (lpaisID != "")
            {
                PaisID = "and PaisID='" + EscapeSql(lpaisID) + "'";
            }

            Clientes Cliente = new Clientes();
            if (codigo != string.Empty && codigo.Length > 2)
            {

                // The first two characters pick the table. "SU", or the prefix
                // GetCompaniaSuplidorPF returns for the company, searches Suplidores with the code
                // as typed; anything else searches active clientes with hyphens removed. Example:
                // SU-15 goes to suppliers unchanged, while 01-15 becomes 0115 and is matched
                // against clientes.
                string Sql = (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2) == GetCompaniaSuplidorPF(a.CompaniaID, a)) ?
                     "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC,CategoriaID, 'false' as Etiqueta,'' as CondicionID From Suplidores  with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorID like '%" + EscapeSql(codigo) + "%'"
                     : 
                     "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta,CondicionID From clientes with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and  replace(ClienteID,'-','') like '%" + EscapeSql(codigo.Replace("-", "")) + "%' and (  Estatus='Activo' ) " + PaisID;

                // Prefix mode means the customer code must start with the input (LIKE 'code%');
                // the supplier side keeps its substring match.
                if (ClienteLikeFinal)
                {
                    Sql = (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2)== GetCompaniaSuplidorPF(a.CompaniaID,a) ) ?
                    "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC,CategoriaID, 'false' as Etiqueta,'' as CondicionID From Suplidores  with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorID like '%" + EscapeSql(codigo) + "%'":

                    "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta,CondicionID From clientes with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and  replace(ClienteID,'-','') like '" + EscapeSql(codigo.Replace("-", "")) + "%' and (  Estatus='Activo' )" + PaisID;
                }
                else if (ClienteLikeFinal0)
                {
                    // Exact mode compares both tables with equality; the supplier ID is still
                    // compared with its hyphens.
                    Sql = (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2) == GetCompaniaSuplidorPF(a.CompaniaID, a)) ?
                    "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC,CategoriaID, 'false' as Etiqueta,'' as CondicionID From Suplidores  with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorID = '" + EscapeSql(codigo) + "'" : 
                    
                        "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta,CondicionID From clientes with(nolock) where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and  replace(ClienteID,'-','') ='" + EscapeSql(codigo.Replace("-", "")) + "' and (  Estatus='Activo' )" + PaisID;
                }

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    // The supplier query selects the literals 'false' for Etiqueta and '' for
                    // CondicionID, so the reads below find those columns for supplier rows too.
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        // Names are upper-cased in this method, unlike in GetClientesV1,
                        // GetClientesV and GetClientesVOCR.
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Identificacion = ds2.Tables[0].Rows[0]["RNC"].ToString();
                        Cliente.Categoria = ds2.Tables[0].Rows[0]["CategoriaID"].ToString();
                        Cliente.Etiqueta = bool.Parse(ds2.Tables[0].Rows[0]["Etiqueta"].ToString());
                        Cliente.Condicion = ds2.Tables[0].Rows[0]["CondicionID"].ToString();
                    }
                }
            }

            return Cliente;
        }




        /// <summary>
        /// Customer-or-supplier lookup like GetClientesV2, except that the match style comes from
        /// company parameters, and CompaniaID can target another company (an empty string falls
        /// back to a.CompaniaID).
        /// </summary>
        public Clientes GetClientes(string codigo, Acceso a, string CompaniaID ="")

        {
            if (CompaniaID == "")
            {
                CompaniaID = a.CompaniaID;
            }


            Clientes Cliente = new Clientes();
            // A length above one guarantees the Substring(0, 2) calls below have two characters to
            // read.
            if (codigo != string.Empty && codigo.Length > 1)
            {

                // GetCompaniaSuplidorPF is asked about the target CompaniaID, so the supplier
                // prefix follows the company being searched.
                string Sql = (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2) == GetCompaniaSuplidorPF(CompaniaID, a)) ?
                     "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC,CategoriaID, 'false' as Etiqueta From Suplidores  with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and SuplidorID like '%" + EscapeSql(codigo) + "%'"
                     : "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and  replace(ClienteID,'-','') like '%" + EscapeSql(codigo.Replace("-", "")) + "%' and (  Estatus='Activo' )";

                // Both flags are read for a.CompaniaID, not for the CompaniaID argument, so a
                // search in another company uses the caller's company settings. ClienteLikeFinal
                // is tested first and wins when both flags are "1".
                if (a.Utilidades.ParametroValor(a.CompaniaID, "ClienteLikeFinal") == "1")
                {
                    // Under ClienteLikeFinal the supplier text equals the default one, so only the
                    // customer side changes, to a prefix match.
                    Sql = (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2) == GetCompaniaSuplidorPF(CompaniaID, a)) ?
                        "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC,CategoriaID, 'false' as Etiqueta From Suplidores  with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and SuplidorID like '%" + EscapeSql(codigo) + "%'"
                        : "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and  replace(ClienteID,'-','') like '" + EscapeSql(codigo.Replace("-", "")) + "%' and (  Estatus='Activo' )";
                }
                else if (a.Utilidades.ParametroValor(a.CompaniaID, "ClienteLikeFinal0") == "1")
                {
                    // ClienteLikeFinal0 makes both sides exact: SuplidorID equal to the code as
                    // typed, or the hyphen-stripped ClienteID equal to the hyphen-stripped code.
                    Sql = (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2) == GetCompaniaSuplidorPF(CompaniaID, a)) ?
                    "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC,CategoriaID, 'false' as Etiqueta From Suplidores  with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and SuplidorID = '" + EscapeSql(codigo) + "'" : "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente,CategoriaID,Etiqueta From clientes with(nolock) where CompaniaID ='" + EscapeSql(CompaniaID) + "' and  replace(ClienteID,'-','') ='" + EscapeSql(codigo.Replace("-", "")) + "' and (  Estatus='Activo' )";
                }

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Identificacion = ds2.Tables[0].Rows[0]["RNC"].ToString();
                        Cliente.Categoria = ds2.Tables[0].Rows[0]["CategoriaID"].ToString();
                        // No CondicionID is selected by either query text here, so Condicion stays
                        // unset.
                        Cliente.Etiqueta = bool.Parse(ds2.Tables[0].Rows[0]["Etiqueta"].ToString());
                    }
                }



            }

            return Cliente;
        }

        /// <summary>
        /// Fetches one supplier by exact SuplidorID in the caller's company and fills Direccion
        /// besides the usual fields. IdRuta and idServicio always come back empty because the query
        /// selects them as '' literals.
        /// </summary>
        public Clientes GetSuplidorbyID(string codigo, Acceso a)

        {

            Clientes Cliente = new Clientes();
            // Codes need at least three characters; shorter ones return an unfilled Clientes
            // without querying.
            if (codigo != string.Empty && codigo.Length > 2)
            {

                string Sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente From Suplidores where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorID='" + EscapeSql(codigo) + "'";

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    // Exactly one row fills the object; Direccion is already an empty string when
                    // NULL, because of isnull in the query.
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Direccion = ds2.Tables[0].Rows[0]["Direccion"].ToString();
                    }
                    else
                    {
                        // Etiqueta serves as a marker here: true means the result passed
                        // GetRowData but did not hold exactly one row.
                        Cliente.Etiqueta = true;
                    }
                }


                // The second query runs only when the first pass left Idcliente null.
                if (Cliente.Idcliente == null)
                {

                    Sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente From Suplidores where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorID='" + EscapeSql(codigo) + "'";

                    token = a.token;
                    ds2 = new DataSet();
                    ds2 = ExecSqlDirect(token, "V", Sql, "01");


                    if (GetRowData(ds2))
                    {
                        if (ds2.Tables[0].Rows.Count == 1)
                        {
                            Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                            Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                            Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                            Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                            Cliente.Direccion = ds2.Tables[0].Rows[0]["Direccion"].ToString();
                        }
                        else
                        {
                            // If both passes hit a non-single result, the marker is simply set
                            // again; nothing resets it to false.
                            Cliente.Etiqueta = true;
                        }
                    }
                }

            }

            return Cliente;
        }

        /// <summary>
        /// Finds a supplier by exact name. The first pass excludes CategoriaID '05'. If it fills no
        /// Idcliente, the second pass repeats the exact match without the category filter, so a
        /// supplier that exists only in that category is still found.
        /// </summary>
        public Clientes GetSuplidorNombreV2(string codigo, Acceso a)

        {

            Clientes Cliente = new Clientes();
            if (codigo != string.Empty && codigo.Length > 2)
            {

                string Sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente From Suplidores where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorNombre = '" + EscapeSql(codigo) + "' and CATEGORIAid<>'05'";

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Direccion = ds2.Tables[0].Rows[0]["Direccion"].ToString();
                    }
                    else
                    {
                        // Etiqueta set here stays true even when the fallback below then finds
                        // exactly one row, since no later step clears it.
                        Cliente.Etiqueta = true;
                    }
                }


                if (Cliente.Idcliente == null)
                {

                    // This text drops the category condition, which is the only difference from
                    // the first query.
                    Sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente From Suplidores where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorNombre='" + EscapeSql(codigo) + "'";

                    token = a.token;
                    ds2 = new DataSet();
                    ds2 = ExecSqlDirect(token, "V", Sql, "01");


                    if (GetRowData(ds2))
                    {
                        if (ds2.Tables[0].Rows.Count == 1)
                        {
                            Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                            Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                            Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                            Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                            Cliente.Direccion = ds2.Tables[0].Rows[0]["Direccion"].ToString();
                        }
                        else
                        {
                            Cliente.Etiqueta = true;
                        }
                    }
                }

            }

            return Cliente;
        }

        /// <summary>
        /// Name search for a supplier. First comes a substring match outside category '05'; then,
        /// if no Idcliente was filled, an exact name match across all categories. Example: input
        /// PAN matching PAN and PANES gives two rows and sets Etiqueta. The fallback then returns
        /// the supplier named exactly PAN, with Etiqueta still true.
        /// </summary>
        public Clientes GetSuplidorNombre(string codigo, Acceso a)

        {

            Clientes Cliente = new Clientes();
            if (codigo != string.Empty && codigo.Length > 2)
            {

                // The LIKE '%name%' form is what makes several rows likely here, and the
                // single-row check then sends control to the exact fallback.
                string Sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente From Suplidores where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorNombre like '%" + EscapeSql(codigo) + "%' and CATEGORIAid<>'05'";

                var token = a.token;
                DataSet ds2 = new DataSet();
                ds2 = ExecSqlDirect(token, "V", Sql, "01");


                if (GetRowData(ds2))
                {
                    if (ds2.Tables[0].Rows.Count == 1)
                    {
                        Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                        Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                        Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                        Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                        Cliente.Direccion = ds2.Tables[0].Rows[0]["Direccion"].ToString();
                    }
                    else
                    {
                        Cliente.Etiqueta = true;
                    }
                }


                // Because the first pass here matches by substring, the fallback is narrower than
                // it: exact name, but without the category filter.
                if (Cliente.Idcliente == null)
                {

                    Sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente From Suplidores where CompaniaID ='" + EscapeSql(a.CompaniaID) + "' and SuplidorNombre='" + EscapeSql(codigo) + "'";

                    token = a.token;
                    ds2 = new DataSet();
                    ds2 = ExecSqlDirect(token, "V", Sql, "01");


                    if (GetRowData(ds2))
                    {
                        if (ds2.Tables[0].Rows.Count == 1)
                        {
                            Cliente.Idcliente = ds2.Tables[0].Rows[0]["idCliente"].ToString();
                            Cliente.ClienteNombre = ds2.Tables[0].Rows[0]["ClienteNombre"].ToString().ToUpper();
                            Cliente.idruta = ds2.Tables[0].Rows[0]["IdRuta"].ToString();
                            Cliente.idServicio = ds2.Tables[0].Rows[0]["idServicio"].ToString();
                            Cliente.Direccion = ds2.Tables[0].Rows[0]["Direccion"].ToString();
                        }
                        else
                        {
                            Cliente.Etiqueta = true;
                        }
                    }
                }

            }

            return Cliente;
        }


        /// <summary>
        /// Returns every attachment row for one ClienteID in the caller's company, in the order the
        /// query yields them. An empty list means no rows were found or GetRowData rejected the
        /// result.
        /// </summary>
        public List<tbAdjuntos> GetFotos(string Numero, Acceso a)
        {
            List<tbAdjuntos> ListaFotos = new List<tbAdjuntos>();


            string Sql = "  select* from[Adjuntos] where companiaID = '" + EscapeSql(a.CompaniaID) + "' and ClienteID = '" + EscapeSql(Numero) + "'";


            var token = a.token;
            DataSet dsC = new DataSet();

            dsC = ExecSqlDirect(token, "V", Sql, "01");

            if (GetRowData(dsC))
            {
                for (int i = 0; i < dsC.Tables[0].Rows.Count; i++)
                {
                    tbAdjuntos Foto = new tbAdjuntos();

                    Foto.AdjuntoID = dsC.Tables[0].Rows[i]["AdjuntoID"].ToString();
                    Foto.ClienteID = dsC.Tables[0].Rows[i]["ClienteID"].ToString();
                    Foto.CompaniaID = dsC.Tables[0].Rows[i]["CompaniaID"].ToString();
                    // The url column is cast straight to byte[], so it must hold binary data. A
                    // NULL arrives as DBNull, and the cast then throws InvalidCastException.
                    Foto.url = (byte[])dsC.Tables[0].Rows[i]["url"];
                    Foto.FileExt = dsC.Tables[0].Rows[i]["FileExt"].ToString();
                    Foto.Descripcion = dsC.Tables[0].Rows[i]["Descripcion"].ToString();
                    Foto.ObjetoID = dsC.Tables[0].Rows[i]["ObjetoID"].ToString();
                    // Both dates are kept as text exactly as ToString renders the column values;
                    // no parsing happens here.
                    Foto.FechaISO = dsC.Tables[0].Rows[i]["FechaISO"].ToString();
                    Foto.Fecha = dsC.Tables[0].Rows[i]["Fecha"].ToString();
                    ListaFotos.Add(Foto);
                }
            }
            return ListaFotos;
        }


        /// <summary>
        /// Runs the sp_GetContenidov2 procedure for the caller's company and collects each row's
        /// ContenidoID in row order; the query depends only on a.CompaniaID.
        /// </summary>
        public List<string> Getcontenidos(string codigo, Acceso a)
        {
            List<string> ListaCan = new List<string>();


            string Sql = "[dbo].[sp_GetContenidov2] '" + EscapeSql(a.CompaniaID) + "'";


            var token = a.token;
            DataSet dsC = new DataSet();

            dsC = ExecSqlDirect(token, "V", Sql, "01");

            if (GetRowData(dsC))
            {
                for (int i = 0; i < dsC.Tables[0].Rows.Count; i++)
                {
                    string contenido = dsC.Tables[0].Rows[i]["ContenidoID"].ToString();
                    ListaCan.Add(contenido);
                }
            }
            return ListaCan;
        }

        /// <summary>
        /// Loads every parameter row for the given company and passes an empty token to
        /// ExecSqlDirect, so no Acceso is needed.
        /// </summary>
        public List<Parametros> GetParametros( string CompaniaID)
        {
            List<Parametros> ListaParametros = new List<Parametros>();

          
            string Sql = " [dbo].[sp_GetCompaniaParametros] '" + EscapeSql(CompaniaID) + "'";


            string token = "";
            DataSet dsC = new DataSet();

            dsC = ExecSqlDirect(token, "V", Sql, "01");

            if (GetRowData(dsC))
            {
                for (int i = 0; i < dsC.Tables[0].Rows.Count; i++)
                {
                    Parametros Param = new Parametros();
                    // Each row becomes one Parametros object with all three values as strings, so
                    // numeric flags must be compared as text, such as "1".
                    Param.idcompania = dsC.Tables[0].Rows[i]["idcompania"].ToString();
                    Param.ParametroID = dsC.Tables[0].Rows[i]["ParametroID"].ToString();
                    Param.ParametroValor = dsC.Tables[0].Rows[i]["ParametroValor"].ToString();
                    ListaParametros.Add(Param);
                }
            }
            return ListaParametros;
        }

        /// <summary>
        /// Same procedure and mapping as the overload above, but the company comes from
        /// a.CompaniaID and the token from a.token.
        /// </summary>
        public List<Parametros> GetParametros(string codigo, Acceso a)
        {
            List<Parametros> ListaParametros = new List<Parametros>();

            string Sql = " [dbo].[sp_GetCompaniaParametros] '"+ EscapeSql(a.CompaniaID)  +"'";


            var token = a.token;
            DataSet dsC = new DataSet();

            dsC = ExecSqlDirect(token, "V", Sql, "01");

            if (GetRowData(dsC))
            {
                for (int i = 0; i < dsC.Tables[0].Rows.Count; i++)
                {
                    Parametros Param = new Parametros();
                    Param.idcompania = dsC.Tables[0].Rows[i]["idcompania"].ToString();
                    Param.ParametroID = dsC.Tables[0].Rows[i]["ParametroID"].ToString();
                    Param.ParametroValor = dsC.Tables[0].Rows[i]["ParametroValor"].ToString();
                    ListaParametros.Add(Param);
                }
            }
            return ListaParametros;
        }

        /// <summary>
        /// Returns CompaniaNC for the company whose companiaID equals the Email argument, using the
        /// TokenID argument as the token. The result is an empty string when GetRowData rejects the
        /// result.
        /// </summary>
        public string GetCompaniaNC(Acceso a, string Email,string TokenID)
        {
            string Resultado = "";


            string Sql = "select top 1 CompaniaNC  from compania with(nolock) where companiaID='" + EscapeSql(Email) + "'";


            DataSet ds2 = new DataSet();
            ds2 = ExecSqlDirect(TokenID, "V", Sql, "01");


            if (GetRowData(ds2))
            {
                // Only the first column of the first row is read; top 1 keeps the result to one
                // row.
                Resultado = ds2.Tables[0].Rows[0][0].ToString();
            }


            return Resultado;

        }

        /// <summary>
        /// Calls the scalar function f_NumeroUbicacion with company and office from a and returns
        /// the value as text. The token is this class's TokenID member, not a.token.
        /// </summary>
        public string GetNumeroUbicacion(Acceso a)
        {
            string Resultado = "";


            string Sql = "select [dbo].[f_NumeroUbicacion]('" + EscapeSql(a.CompaniaID) + "','" + EscapeSql(a.OficinaID) + "')";


            DataSet ds2 = new DataSet();
            ds2 = ExecSqlDirect(TokenID, "V", Sql, "01");


            if (GetRowData(ds2))
            {
                Resultado = ds2.Tables[0].Rows[0][0].ToString();
            }


            return Resultado;

        }

        /// <summary>
        /// Same pattern using f_CantPaqUbicacion with TD as the third argument. The count comes
        /// back as a string, and an empty string when no row passes GetRowData.
        /// </summary>
        public string CanPaqUbicado(Acceso a,string TD)
        {
            string Resultado = "";


            string Sql = "select [dbo].[f_CantPaqUbicacion]('" + EscapeSql(a.CompaniaID) + "','" + EscapeSql(a.OficinaID) + "','"+EscapeSql(TD)+"')";


            DataSet ds2 = new DataSet();
            ds2 = ExecSqlDirect(TokenID, "V", Sql, "01");


            if (GetRowData(ds2))
            {
                Resultado = ds2.Tables[0].Rows[0][0].ToString();
            }


            return Resultado;

        }

        /// <summary>
        /// Returns the CompaniaIDS column for the company whose companiaID equals the Email
        /// argument, using the TokenID argument as the token.
        /// </summary>
        public string GetCompaniaAlterna(Acceso a,string Email, string TokenID)
        {
            string Resultado = "";


            string Sql = "select top 1 CompaniaIDS  from compania WITH(NOLOCK) where companiaID='" + EscapeSql(Email) + "'";


            DataSet ds2 = new DataSet();
            ds2 = ExecSqlDirect(TokenID, "V", Sql, "01");


            if (GetRowData(ds2))
            {
                Resultado = ds2.Tables[0].Rows[0][0].ToString();
            }


            return Resultado;

        }

        /// <summary>
        /// Looks up TipoNombre in coInstruccionTipos by TipoID alone, with no company condition in
        /// the query; top 1 picks a single row if the TipoID repeats.
        /// </summary>
        public string GetInstruccionNombre(Acceso a,string Codigo,string CompaniaID)
        {
            string Resultado = "";


            string Sql = "select top 1 [TipoNombre]  from [dbo].[coInstruccionTipos] where TipoID='"+EscapeSql(Codigo)+"'";


            DataSet ds2 = new DataSet();
            ds2 = ExecSqlDirect(TokenID, "V", Sql, "01");


            if (GetRowData(ds2))
            {
                Resultado = ds2.Tables[0].Rows[0][0].ToString();
            }


            return Resultado;

        }

        /// <summary>
        /// Returns the PrefijoNCF column for the caller's company, or an empty string when
        /// GetRowData rejects the result.
        /// </summary>
        public string GetCompaniaGetIntegracion(Acceso a)
        {
            string Resultado = "";


            string Sql = "select top 1 PrefijoNCF  from compania with(nolock) where companiaID='" + EscapeSql(a.CompaniaID) + "'";


            DataSet ds2 = new DataSet();
            ds2 = ExecSqlDirect(TokenID, "V", Sql, "01");


            if (GetRowData(ds2))
            {
                Resultado = ds2.Tables[0].Rows[0][0].ToString();
            }


            return Resultado;

        }

        /// <summary>
        /// Doubles each single quote so a value stays inside the quoted literal it is placed in:
        /// a'b becomes a''b, which SQL Server reads back as a'b. A null input returns null, which
        /// string concatenation renders as nothing between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }

}
