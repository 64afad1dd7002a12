/*
 * Main reads an optional --edition= argument, refuses an unknown value with a message, and runs
 * the main form built by Start on data.json next to the program. Start then brings the program up
 * in a fixed order: the layout converter first, then the local server, the client connection, the
 * login, the edition's visual settings, the entities and the department setup, and only then the
 * main form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Server;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI
{
    public static class Program
    {
        private const string EditionOption = "--edition=";

        /// <summary>Starts the program; the option --edition=Chain or --edition=RMS overrides the data file's edition.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var option = args.FirstOrDefault(a => a.StartsWith(EditionOption, StringComparison.OrdinalIgnoreCase));
            Edition parsed;
            // Enum.TryParse also accepts plain numbers, so "--edition=7" would parse; IsDefined
            // refuses any number that names no edition.
            if (option != null && !(Enum.TryParse(option.Substring(EditionOption.Length), true, out parsed) && Enum.IsDefined(typeof(Edition), parsed)))
            {
                GuiUtil.ShowErrorMessage(null, "Unknown edition \"" + option.Substring(EditionOption.Length) + "\": start with --edition=RMS or --edition=Chain.");
                return;
            }
            // The value was checked above, so this parse can't fail.
            var edition = option == null ? (Edition?)null : (Edition)Enum.Parse(typeof(Edition), option.Substring(EditionOption.Length), true);
            Application.Run(Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"), edition));
        }

        public static MainForm Start(string dataFile, Edition? edition = null)
        {
            // Must come before any form is built, since forms read their table layouts from
            // resources while they are created.
            MonoTableLayoutSettingsConverter.Register();
            var server = BackOfficeServer.Start(dataFile, edition);
            ServiceClientFactory.Connect(server);
            ServerSession.Login(server.Data.UserLogin);
            VisualConfiguration.Init(ServiceClientFactory.SessionService.GetEdition().CallSync());
            EntityManager.INSTANCE.Load();
            CompanySetup.Init(ServiceClientFactory.SessionService.GetDepartment().CallSync());
            var mainForm = new MainForm();
            MainFormInstance.MainForm = mainForm;
            return mainForm;
        }
    }
}
