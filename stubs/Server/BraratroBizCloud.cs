// Stand-in for the BraratroBiz cloud (the loyalty and online-menu service that the back office connects to): keeps in
// memory the organisations registered with it, whether its consumers run, and what the back office uploaded to it.
// Its starting state is the section "braratroBizCloud" of data.json.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data.Management.ConnectionSettings;
using Newtonsoft.Json.Linq;

namespace Brarovo.Server
{
    public partial class BraratroBizCloud
    {
        private readonly List<string> currencies;
        private readonly List<BraratroBizRegistrationDto> organizations;

        public BraratroBizCloud(ServerData data)
        {
            var state = data.BraratroBizCloud ?? new JObject();
            currencies = state["currencies"]?.ToObject<List<string>>() ?? new List<string>();
            organizations = state["organizations"]?.ToObject<List<BraratroBizRegistrationDto>>() ?? new List<BraratroBizRegistrationDto>();
            ConsumersRunning = (bool?)state["consumersRunning"] ?? false;
        }

        public BraratroBizRegistrationDto Registration { get; private set; }

        public bool ConsumersRunning { get; private set; }

        public int CrmId(BraratroBizRegistrationDto organization)
        {
            return organizations.IndexOf(organization) + 1;
        }

        /// <summary>
        /// Registers this back office as a new organisation. A name already taken is reserved; a currency the cloud does
        /// not serve is refused; an administrator's e-mail already known must come with that user's password.
        /// </summary>
        public BraratroBizRegistrationStatus Register(BraratroBizRegistrationDto request)
        {
            if (organizations.Any(o => string.Equals(o.OrganizationName.Trim(), request.OrganizationName.Trim(), StringComparison.OrdinalIgnoreCase)))
            {
                return BraratroBizRegistrationStatus.RESERVED_NAME;
            }
            if (!currencies.Contains(request.Currency))
            {
                return BraratroBizRegistrationStatus.UNSUPPORTED_CURRENCY;
            }
            var user = organizations.Find(o => string.Equals(o.Email, request.Email, StringComparison.OrdinalIgnoreCase));
            if (user != null && user.Password != request.Password)
            {
                return BraratroBizRegistrationStatus.INVALID_PASSWORD_FOR_EXISTING_USER;
            }
            organizations.Add(request);
            Registration = request;
            return BraratroBizRegistrationStatus.SUCCESS;
        }

        public void RestartConsumers()
        {
            ConsumersRunning = true;
        }
    }
}
