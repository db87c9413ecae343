/*
 * Reads Person rows from a MySQL database through MySqlConnector. GetDSPerson runs a select by Id,
 * passed as a query parameter, into a DataSet, and GetDTPerson returns that set's first table.
 * GetOutDTPerson calls the GetOutPerson stored procedure with the inputs in args. It then gives
 * the parameters named in output their directions, fills a table from the result and hands those
 * parameters' values back through outputValues.
 */
using MySqlConnector;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace IBatisNetApp.DAL
{
    public class PersonService
    {
        const string ConnectionString = "Server=localhost;Database=IBatisNet;User ID=ibatis;Password=ibatis";

        public DataSet GetDSPerson(int id)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT * FROM Person WHERE Id = @Id", ConnectionString);
            adapter.SelectCommand.Parameters.AddWithValue("@Id", id);
            DataSet ds = new DataSet();
            // An Id with no matching row still yields one table, just with no rows.
            adapter.Fill(ds);
            return ds;
        }

        public DataTable GetDTPerson(int id)
        {
            return GetDSPerson(id).Tables[0];
        }

        public DataTable GetOutDTPerson(Hashtable args, IDictionary<string, ParameterDirection> output, ref Hashtable outputValues)
        {
            MySqlCommand command = new MySqlCommand("GetOutPerson", new MySqlConnection(ConnectionString));
            command.CommandType = CommandType.StoredProcedure;
            foreach (DictionaryEntry arg in args)
                command.Parameters.AddWithValue((string)arg.Key, arg.Value);
            foreach (var item in output)
                command.Parameters[item.Key].Direction = item.Value;
            DataTable dt = new DataTable();
            new MySqlDataAdapter(command).Fill(dt);
            // Values are read after Fill, once the procedure has set them, and the ref argument is
            // always replaced by a new table.
            outputValues = new Hashtable();
            foreach (string key in output.Keys)
                outputValues.Add(key, command.Parameters[key].Value);
            return dt;
        }
    }
}
