namespace Brarovo.Data
{
    /// <summary>The checks of the connection to the BraratroBiz cloud.</summary>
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
