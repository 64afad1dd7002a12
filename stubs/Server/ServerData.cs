// Part of the back-office server stand-in: the server's data, loaded from data.json and kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brarovo.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Brarovo.Server
{
    public class ServerData
    {
        public Edition Edition { get; set; }

        public string UserLogin { get; set; }

        public Guid? Department { get; set; }

        public bool LimitMenuRightsByDepartments { get; set; }

        public JObject BraratroBizCloud { get; set; }

        public Dictionary<Guid, PersistedEntity> Entities { get; } = new Dictionary<Guid, PersistedEntity>();

        public IEnumerable<T> All<T>()
        {
            return Entities.Values.OfType<T>();
        }

        public static ServerData Load(string path)
        {
            var root = JObject.Parse(File.ReadAllText(path));
            var data = new ServerData
            {
                Edition = (Edition)Enum.Parse(typeof(Edition), (string)root["edition"]),
                UserLogin = (string)root["user"],
                Department = (Guid?)root["department"],
                LimitMenuRightsByDepartments = (bool?)root["limitMenuRightsByDepartments"] ?? false,
                BraratroBizCloud = (JObject)root["braratroBizCloud"]
            };
            var serializer = JsonSerializer.Create(new JsonSerializerSettings
            {
                ContractResolver = new WritableContractResolver(new EntityReferenceConverter(data)),
                Converters = { new LocalizableValueConverter() },
                // A type's private parameterless constructor is the one for the data file, before its public ones.
                ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
                MissingMemberHandling = MissingMemberHandling.Error,
                TypeNameHandling = TypeNameHandling.Auto
            });
            foreach (var section in ((JObject)root["entities"]).Properties())
            {
                var type = typeof(PersistedEntity).Assembly.GetType("Brarovo.Data." + section.Name, true);
                foreach (var item in (JArray)section.Value)
                {
                    var entity = (PersistedEntity)item.ToObject(type, serializer);
                    data.Entities.Add(entity.Id, entity);
                }
            }
            return data;
        }

        /// <summary>
        /// Reads camel-case names into properties, also those with a non-public setter; a member that holds entities
        /// holds them by their Id. Its contracts are its own (those of CamelCasePropertyNamesContractResolver are shared
        /// by all its instances, and would refer to the entities of the first data loaded).
        /// </summary>
        private class WritableContractResolver : DefaultContractResolver
        {
            private readonly JsonConverter entityReference;

            public WritableContractResolver(JsonConverter entityReference)
            {
                this.entityReference = entityReference;
                NamingStrategy = new CamelCaseNamingStrategy();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                var info = member as PropertyInfo;
                if (info != null && info.GetSetMethod(true) != null)
                {
                    property.Writable = true;
                }
                return ReferToEntities(property);
            }

            protected override JsonProperty CreatePropertyFromConstructorParameter(JsonProperty matchingMemberProperty, ParameterInfo parameterInfo)
            {
                return ReferToEntities(base.CreatePropertyFromConstructorParameter(matchingMemberProperty, parameterInfo));
            }

            private JsonProperty ReferToEntities(JsonProperty property)
            {
                var type = property.PropertyType;
                if (typeof(PersistedEntity).IsAssignableFrom(type))
                {
                    property.Converter = entityReference;
                }
                else if (type.IsGenericType && type.GetGenericArguments().Length == 1 &&
                         typeof(PersistedEntity).IsAssignableFrom(type.GetGenericArguments()[0]))
                {
                    property.ItemConverter = entityReference;
                }
                return property;
            }
        }

        /// <summary>An entity written as its Id is the entity of that Id loaded before it; one written whole is read whole.</summary>
        private class EntityReferenceConverter : JsonConverter
        {
            private readonly ServerData data;

            public EntityReferenceConverter(ServerData data)
            {
                this.data = data;
            }

            public override bool CanConvert(Type objectType)
            {
                return typeof(PersistedEntity).IsAssignableFrom(objectType);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.StartObject)
                {
                    return serializer.Deserialize(reader, objectType);
                }
                return reader.TokenType == JsonToken.Null ? null : data.Entities[Guid.Parse((string)reader.Value)];
            }

            public override bool CanWrite => false;

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        private class LocalizableValueConverter : JsonConverter<LocalizableValue>
        {
            public override LocalizableValue ReadJson(JsonReader reader, Type objectType, LocalizableValue existingValue,
                bool hasExistingValue, JsonSerializer serializer)
            {
                return reader.TokenType == JsonToken.Null ? null : new LocalizableValue((string)reader.Value);
            }

            public override void WriteJson(JsonWriter writer, LocalizableValue value, JsonSerializer serializer)
            {
                writer.WriteValue(value?.ToString());
            }
        }
    }
}
