// Stand-in for the back-office server: runs in the program's process, keeps the data of data.json in memory
// and does the server's work on it. Each service is what ServiceClientFactory hands to the client.
using System;
using Brarovo.Data;

namespace Brarovo.Server
{
    public class BackOfficeServer
    {
        private BackOfficeServer(ServerData data)
        {
            Data = data;
            EntitiesService = new EntitiesService(data);
            SessionService = new SessionService(data);
            ClientPriceCategoryService = new ClientPriceCategoryService(data, EntitiesService);
            PriceListUpdateService = new PriceListUpdateService(data);
            ProductsService = new ProductsService(data, EntitiesService);
            ProductsAssemblyService = new ProductsAssemblyService(data);
            DocumentService = new DocumentService(data, EntitiesService);
            MenuService = new MenuService(data, DocumentService);
            CorporationService = new CorporationService();
            PricingService = new PricingService();
            ImageService = new ImageService(data);
            AgentService = new AgentService(data);
            StoreService = new StoreService(data);
            BraratroBizCloud = new BraratroBizCloud(data);
            BraratroBizRegistrationService = new BraratroBizRegistrationService(BraratroBizCloud);
            ExternalHierarchyService = new ExternalHierarchyService(data, EntitiesService, BraratroBizCloud);
        }

        public ServerData Data { get; }

        public EntitiesService EntitiesService { get; }

        public SessionService SessionService { get; }

        public ClientPriceCategoryService ClientPriceCategoryService { get; }

        public PriceListUpdateService PriceListUpdateService { get; }

        public ProductsService ProductsService { get; }

        public ProductsAssemblyService ProductsAssemblyService { get; }

        public MenuService MenuService { get; }

        public DocumentService DocumentService { get; }

        public CorporationService CorporationService { get; }

        public PricingService PricingService { get; }

        public ImageService ImageService { get; }

        public AgentService AgentService { get; }

        public StoreService StoreService { get; }

        public BraratroBizCloud BraratroBizCloud { get; }

        public BraratroBizRegistrationService BraratroBizRegistrationService { get; }

        public ExternalHierarchyService ExternalHierarchyService { get; }

        public static BackOfficeServer Start(string dataFile, Edition? edition = null)
        {
            var data = ServerData.Load(dataFile);
            if (edition.HasValue)
            {
                data.Edition = edition.Value;
            }
            return new BackOfficeServer(data);
        }
    }

    public class InProcessCall : IServiceMethodCall
    {
        private readonly Action call;

        public InProcessCall(Action call)
        {
            this.call = call;
        }

        public void CallSync()
        {
            call();
        }
    }

    public class InProcessCall<T> : IServiceMethodCall<T>
    {
        private readonly Func<T> call;

        public InProcessCall(Func<T> call)
        {
            this.call = call;
        }

        public T CallSync()
        {
            return call();
        }
    }
}
