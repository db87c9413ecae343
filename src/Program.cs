/*
 * Queries the person service for id 1 three ways, creating a new service for each query. It prints
 * a DataSet as XML, then a DataTable's last row column by column. Last, it passes a parameter
 * table and a direction map and prints any output values returned by reference.
 */
using IBatisNetApp.DAL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace IBatisNetApp
{
    class Program
    {
        static void Main(string[] args)
        {     
            Console.WriteLine("Query For DataSet:");
            #region DataSet操作
            int id = 1;
            DataSet ds = ServiceFactory.CreatePersonService().GetDSPerson(id);
            Console.WriteLine(ds.GetXml());
            Console.WriteLine(Environment.NewLine);
            #endregion

            Console.WriteLine("Query For DataTable:");
            #region DataTable操作
            DataTable dt = ServiceFactory.CreatePersonService().GetDTPerson(id);
            var count = dt.Rows.Count;//行数
            for (int i = 0; count > 0 && i < dt.Columns.Count; i++)
            {
                // Prints the last row only; an empty table prints nothing.
                Console.WriteLine(string.Format("{0}:{1}", dt.Columns[i].ColumnName, dt.Rows[count - 1][i]));
            }
            Console.WriteLine(Environment.NewLine);
            #endregion

            Console.WriteLine("Query For DataTable (OUTPUT):");
            #region DataTable操作带OUTPUT参数
            Hashtable procedureArgs = new Hashtable();
            // MaxWeight and MinHeight start at 0, and the map below marks them Output, so their
            // keys must match there; Id has no entry in that map.
            procedureArgs.Add("MaxWeight", 0);
            procedureArgs.Add("MinHeight", 0);
            procedureArgs.Add("Id", id);
            IDictionary<string, ParameterDirection> output = new Dictionary<string, ParameterDirection>();
            output.Add("MaxWeight", ParameterDirection.Output);
            output.Add("MinHeight", ParameterDirection.Output);
            // Stays null unless the service assigns it through the ref argument; the null check
            // below then skips printing.
            Hashtable outputValues = null;
            dt = ServiceFactory.CreatePersonService().GetOutDTPerson(procedureArgs, output, ref outputValues);
            if (outputValues != null)
            {
                foreach (System.Collections.DictionaryEntry item in outputValues)
                {
                    Console.WriteLine(string.Format("{0}:{1}", item.Key, item.Value));
                }
            }
            #endregion

            // Keeps the console open until a key is pressed.
            Console.ReadKey();
        }
    }
}
