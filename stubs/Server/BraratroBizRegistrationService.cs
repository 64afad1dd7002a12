// Part of the back-office server stand-in: registers the back office in the BraratroBiz cloud and checks the
// connection to it, from the cloud stand-in's state.
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Data.Management.ConnectionSettings;

namespace Brarovo.Server
{
    public class BraratroBizRegistrationService
    {
        private readonly BraratroBizCloud cloud;

        public BraratroBizRegistrationService(BraratroBizCloud cloud)
        {
            this.cloud = cloud;
        }

        public IServiceMethodCall<BraratroBizRegistrationStatus> SendRegistrationRequest(BraratroBizRegistrationDto registration)
        {
            return new InProcessCall<BraratroBizRegistrationStatus>(() => cloud.Register(registration));
        }

        public IServiceMethodCall<BraratroBizRegistrationDto> GetRegistrationData()
        {
            return new InProcessCall<BraratroBizRegistrationDto>(() =>
            {
                var registration = cloud.Registration;
                if (registration == null)
                {
                    return null;
                }
                return new BraratroBizRegistrationDto(registration.OrganizationName, registration.Address, registration.AdminName,
                    registration.Email, null, registration.Currency);
            });
        }

        public IServiceMethodCall RestartConsumers()
        {
            return new InProcessCall(cloud.RestartConsumers);
        }

        /// <summary>
        /// Checks the connection: the back office reaches its organisation when it is registered; the organisation's
        /// id, queue and exchange exist from then on; the consumers and the data they carry work while the consumers run,
        /// the nomenclature once the external menu was uploaded.
        /// </summary>
        public IServiceMethodCall<List<ConnectionTest>> TestConnection()
        {
            return new InProcessCall<List<ConnectionTest>>(() =>
            {
                var registration = cloud.Registration;
                var registered = registration != null;
                var crmId = cloud.CrmId(registration);
                var running = registered && cloud.ConsumersRunning;
                return new List<ConnectionTest>
                {
                    new ConnectionTest(ConnectionTestType.BACK_API_TEST, registered,
                        registered ? (ConnectionFailReason?)null : ConnectionFailReason.ORGANIZATION_IS_NOT_REGISTERED,
                        registered ? registration.OrganizationName : "The organisation is not registered"),
                    Test(ConnectionTestType.CrmIdCheckToRms, registered, "Organisation id " + crmId, "No organisation id"),
                    Test(ConnectionTestType.RabbitMqConnectionCheck, registered, "Queue brarovo-office-" + crmId, "No queue"),
                    Test(ConnectionTestType.BraratroBizExchangeConnectionCheck, registered, "Exchange of organisation " + crmId, "No exchange"),
                    Test(ConnectionTestType.ConsumerHealthCheck, running, "Consumers running", "Consumers stopped"),
                    Test(ConnectionTestType.NomenclatureDataCheck, running && cloud.UploadCount > 0, "Nomenclature is sent", "Nomenclature is not sent"),
                    Test(ConnectionTestType.CustomerDataCheck, running, "Guests are exchanged", "Guests are not exchanged"),
                    Test(ConnectionTestType.AddressDataCheck, running, "Streets, cities and regions are sent", "Streets, cities and regions are not sent")
                };
            });
        }

        private static ConnectionTest Test(ConnectionTestType type, bool success, string successDetails, string failDetails)
        {
            return new ConnectionTest(type, success, null, success ? successDetails : failDetails);
        }
    }
}
