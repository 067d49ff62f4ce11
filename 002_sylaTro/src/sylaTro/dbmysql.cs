/*
 * Holds query methods that ignore their arguments: Executar does nothing, and the getters return
 * an empty string or a new empty list.
 */
using System.Collections.Generic;

    namespace sylaTro
{

    public class dbmysql
    {
        public dbmysql(string conf)
        {

        }
        public void Executar(string query)
        {
        }
    
        public string ExecutarGet(string query)
        {
            string results = "";
    
            return results;
        }

        public List<string> ExecutarGetList(string query)
        {
            List<string> results = new List<string>();

            return results;
        }
    }
}
