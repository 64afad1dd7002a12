/*
 * Turns a connection test result into display strings, one read-only property per test type, each
 * showing that test's Details text; Organization and Email are filled in separately by the
 * controller.
 */
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.BraratroBizConnection
{
    public class BraratroBizConnectionStatusModel
    {
        /// <summary>
        /// Copies the call result's success flag and test list as they are; Details also copes with
        /// a null list.
        /// </summary>
        public BraratroBizConnectionStatusModel(BraratroBizConnectionServiceCallResult result)
        {
            IsSuccess = result.Success;
            ConnectionTests = result.ConnectionTests;
        }

        /// <summary>
        /// Set by the controller from the registration; stays null when there is none.
        /// </summary>
        public string Organization { get; set; }

        public string Email { get; set; }

        public bool IsSuccess { get; }

        public List<ConnectionTest> ConnectionTests { get; }

        public string CrmIdCheck => Details(ConnectionTestType.CrmIdCheckToRms);

        public string RabbitMqConnection => Details(ConnectionTestType.RabbitMqConnectionCheck);

        public string BraratroBizExchange => Details(ConnectionTestType.BraratroBizExchangeConnectionCheck);

        public string ConsumersHealth => Details(ConnectionTestType.ConsumerHealthCheck);

        public string NomenclatureUpload => Details(ConnectionTestType.NomenclatureDataCheck);

        public string CustomerExchange => Details(ConnectionTestType.CustomerDataCheck);

        public string CitiesStreetsRegionsUpload => Details(ConnectionTestType.AddressDataCheck);

        /// <summary>
        /// Returns an empty string when the list is null or holds no test of that type; with
        /// several tests of one type, List.Find takes the first.
        /// </summary>
        private string Details(ConnectionTestType type)
        {
            var test = ConnectionTests?.Find(t => t.ConnectionTestType == type);
            return test == null ? string.Empty : test.Details;
        }
    }
}
