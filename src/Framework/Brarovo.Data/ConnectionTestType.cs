/*
 * Identifies which connection or data check a ConnectionTest result belongs to.
 */
namespace Brarovo.Data
{
    public enum ConnectionTestType
    {
        BACK_API_TEST,
        CrmIdCheckToRms,
        RabbitMqConnectionCheck,
        BraratroBizExchangeConnectionCheck,
        ConsumerHealthCheck,
        NomenclatureDataCheck,
        CustomerDataCheck,
        AddressDataCheck
    }
}
