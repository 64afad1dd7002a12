/*
 * Pairs a template package with the creator that turns it into a print container and with a
 * factory that supplies the data. CreateContainer asks the factory for a fresh provider on every
 * call. It passes this instance, so the factory can see which template is being printed.
 */
using System;
using Brarovo.UI.PrintTemplates.Core.Interfaces;
using Brarovo.UI.PrintTemplates.Core.Providers;

namespace Brarovo.UI.PrintTemplates.Core
{
    public class TemplatePresenterData
    {
        private readonly Func<TemplatePresenterData, ITemplateDataProvider> dataProviderFactory;

        public TemplatePresenterData(ITemplatePackage package, ITemplateCreator creator,
            Func<TemplatePresenterData, ITemplateDataProvider> dataProviderFactory)
        {
            Package = package;
            Creator = creator;
            this.dataProviderFactory = dataProviderFactory;
        }

        public ITemplatePackage Package { get; }

        public ITemplateCreator Creator { get; }

        public IPrintTemplateContainer CreateContainer()
        {
            return Creator.CreateContainer(Package, dataProviderFactory(this));
        }

        public override string ToString()
        {
            // The package name serves as display text, for example as a command's caption.
            return Package.Name;
        }
    }
}
