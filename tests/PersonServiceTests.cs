/*
 * Runs PersonService against a live database that must already hold particular Person rows. The
 * tests check the XML of the result for Id 2 and that a missing Id gives no rows. They also check
 * the values read for Id 3, and the output values and row that the stored procedure returns for Id
 * 2.
 */
using IBatisNetApp.DAL;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Xunit;
namespace IBatisNetApp.Tests
{
    public class PersonServiceTests
    {
        [Fact]
        public void DataSetHoldsThePersonAskedFor()
        {
            string xml = ServiceFactory.CreatePersonService().GetDSPerson(2).GetXml();
            Assert.Contains("<Name>Jerry</Name>", xml);
            Assert.Contains("<Weight>55</Weight>", xml);
            Assert.Empty(ServiceFactory.CreatePersonService().GetDSPerson(99).Tables[0].Rows);
        }

        [Fact]
        public void DataTableHoldsThePersonValues()
        {
            DataRow row = (DataRow)Assert.Single(ServiceFactory.CreatePersonService().GetDTPerson(3).Rows);
            // ItemArray is compared in order, so this test depends on the table's column order as
            // well as its values.
            Assert.Equal(new object[] { 3, "Lucy", 90, 182 }, row.ItemArray);
        }

        [Fact]
        public void OutputValuesComeBackThroughRef()
        {
            // The zeros only create MaxWeight and MinHeight as parameters so that output can
            // redirect them, and Id is the one real input.
            Hashtable args = new Hashtable { { "MaxWeight", 0 }, { "MinHeight", 0 }, { "Id", 2 } };
            var output = new Dictionary<string, ParameterDirection> { { "MaxWeight", ParameterDirection.Output }, { "MinHeight", ParameterDirection.Output } };
            Hashtable outputValues = null;
            DataTable dt = ServiceFactory.CreatePersonService().GetOutDTPerson(args, output, ref outputValues);
            Assert.Equal(new Hashtable { { "MaxWeight", 90 }, { "MinHeight", 160 } }, outputValues);
            Assert.Equal(2, ((DataRow)Assert.Single(dt.Rows))["Id"]);
        }
    }
}
