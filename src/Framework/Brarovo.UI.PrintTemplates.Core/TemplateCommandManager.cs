/*
 * Builds print commands: one per not-deleted print template of a given model type, or one compound
 * command that runs several presenter data in sequence. Each template command carries presenter
 * data that, when printed, asks the supplied factory for a data provider. It then packs the
 * template's name and the provider's properties and records into a simple container. Data is
 * therefore fetched at print time, not when the command list is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.PrintTemplates.Core.Commands;
using Brarovo.UI.PrintTemplates.Core.Interfaces;
using Brarovo.UI.PrintTemplates.Core.Providers;
using Brarovo.UI.PrintTemplates.Models.Common;

namespace Brarovo.UI.PrintTemplates.Core
{
    public class TemplateCommandManager
    {
        private readonly TemplateDirector director;

        public TemplateCommandManager(TemplateDirector director)
        {
            this.director = director;
        }

        public IList<ITemplateCommand> GetCommandsByType(TemplateModelType modelType,
            Func<TemplatePresenterData, ITemplateDataProvider> dataProviderFactory)
        {
            // Templates are filtered in memory over every not-deleted one, and the resulting list
            // may be empty.
            return EntityManager.INSTANCE.GetAllNotDeleted<PrintTemplate>().Where(t => t.ModelType == modelType)
                .Select(t => (ITemplateCommand)new TemplateCommandBase(director,
                    new TemplatePresenterData(new UserTemplatePackage(t), UserTemplateCreator.Instance, dataProviderFactory)))
                .ToList();
        }

        public ITemplateCommand GetCompoundCommand(IList<TemplatePresenterData> presenterData)
        {
            // An empty input gives null instead of a command that does nothing, so callers must
            // check for null.
            return presenterData.Count == 0 ? null : new CompoundCommand(presenterData.Select(d => new TemplateCommandBase(director, d)).ToList());
        }

        private class CompoundCommand : ITemplateCommand
        {
            private readonly List<TemplateCommandBase> commands;

            public CompoundCommand(List<TemplateCommandBase> commands)
            {
                this.commands = commands;
            }

            /// <summary>
            /// Joins the names of the parts, so two templates named A and B show as "A, B".
            /// </summary>
            public string Text => string.Join(", ", commands.Select(c => c.Text));

            public void Execute()
            {
                // Parts print one after another in list order, and an exception stops the
                // remaining ones.
                commands.ForEach(c => c.Execute());
            }
        }

        private class UserTemplatePackage : ITemplatePackage
        {
            public UserTemplatePackage(PrintTemplate template)
            {
                // The name is fixed as a string when the command is built, so a later rename of
                // the template does not show.
                Name = template.Name.ToString();
            }

            public string Name { get; }
        }

        private class UserTemplateCreator : ITemplateCreator
        {
            /// <summary>
            /// One stateless creator instance is shared by all template commands.
            /// </summary>
            public static readonly UserTemplateCreator Instance = new UserTemplateCreator();

            public IPrintTemplateContainer CreateContainer(ITemplatePackage package, ITemplateDataProvider dataProvider)
            {
                return new Container(package.Name, dataProvider.Properties, dataProvider.Records);
            }
        }

        private class Container : IPrintTemplateContainer
        {
            public Container(string title, object properties, System.Collections.IEnumerable items)
            {
                Title = title;
                Properties = properties;
                Items = items;
            }

            public string Title { get; }

            public object Properties { get; }

            public System.Collections.IEnumerable Items { get; }
        }
    }
}
