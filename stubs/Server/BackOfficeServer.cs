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

        /// <summary>The recipes and yields of the products, reached by the client as two services.</summary>
        public ProductsAssemblyService ProductsAssemblyService { get; }

        public MenuService MenuService { get; }

        public DocumentService DocumentService { get; }

        public CorporationService CorporationService { get; }

        /// <summary>Makes category prices from base prices.</summary>
        public PricingService PricingService { get; }

        public ImageService ImageService { get; }

        public AgentService AgentService { get; }

        public StoreService StoreService { get; }

        /// <summary>The BraratroBiz cloud that the server registers with and uploads the external menu to.</summary>
        public BraratroBizCloud BraratroBizCloud { get; }

        public BraratroBizRegistrationService BraratroBizRegistrationService { get; }

        public ExternalHierarchyService ExternalHierarchyService { get; }

        /// <summary>Starts the server from its data file; a given edition overrides the file's.</summary>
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

    /// <summary>A server call that returns nothing, run in the program's process.</summary>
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

    /// <summary>A server call run in the program's process.</summary>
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
