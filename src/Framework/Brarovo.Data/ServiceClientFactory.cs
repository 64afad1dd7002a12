/*
 * Holds the back-office service clients as static properties, set together by Connect from one
 * server. Until Connect runs, every property is null, so any use before connecting fails. Calling
 * Connect again replaces all of them with the new server's services.
 */
using Brarovo.Server;

namespace Brarovo.Data
{
    public static class ServiceClientFactory
    {
        public static EntitiesService EntitiesService { get; private set; }

        public static SessionService SessionService { get; private set; }

        public static ClientPriceCategoryService ClientPriceCategoryService { get; private set; }

        public static PriceListUpdateService PriceListUpdateService { get; private set; }

        public static ProductsService ProductsService { get; private set; }

        public static ProductsAssemblyService ProductsAssemblyChartService { get; private set; }

        public static ProductsAssemblyService ProductsAssemblyInfoService { get; private set; }

        public static MenuService MenuService { get; private set; }

        public static PricingService PricingService { get; private set; }

        public static DocumentService DocumentService { get; private set; }

        public static CorporationService CorporationService { get; private set; }

        public static ImageService ImageService { get; private set; }

        public static AgentService AgentService { get; private set; }

        public static StoreService StoreService { get; private set; }

        public static BraratroBizRegistrationService BraratroBizRegistrationService { get; private set; }

        public static ExternalHierarchyService ExternalHierarchyService { get; private set; }

        /// <summary>
        /// Copies every service from the server in one pass; properties have private setters, so
        /// this is the only way they change.
        /// </summary>
        public static void Connect(BackOfficeServer server)
        {
            EntitiesService = server.EntitiesService;
            SessionService = server.SessionService;
            ClientPriceCategoryService = server.ClientPriceCategoryService;
            PriceListUpdateService = server.PriceListUpdateService;
            ProductsService = server.ProductsService;
            // ProductsAssemblyChartService and ProductsAssemblyInfoService both receive the same
            // server ProductsAssemblyService.
            ProductsAssemblyChartService = server.ProductsAssemblyService;
            ProductsAssemblyInfoService = server.ProductsAssemblyService;
            MenuService = server.MenuService;
            PricingService = server.PricingService;
            DocumentService = server.DocumentService;
            CorporationService = server.CorporationService;
            ImageService = server.ImageService;
            AgentService = server.AgentService;
            StoreService = server.StoreService;
            BraratroBizRegistrationService = server.BraratroBizRegistrationService;
            ExternalHierarchyService = server.ExternalHierarchyService;
        }
    }
}
