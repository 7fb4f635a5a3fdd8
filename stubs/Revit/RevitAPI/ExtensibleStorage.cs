// Stand-in for Revit's Autodesk.Revit.DB.ExtensibleStorage (RevitAPI.dll of the host program, which cannot
// be had here): schemas registered for the session under their GUID, and entities that keep the field
// values set on them.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel { Public }

    public class Field
    {
        internal Field(string name) { FieldName = name; }
        public string FieldName { get; }
    }

    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> _registered = new Dictionary<Guid, Schema>();
        internal readonly Dictionary<string, Field> Fields = new Dictionary<string, Field>();

        internal Schema(Guid guid) { GUID = guid; }

        public Guid GUID { get; }

        public static Schema Lookup(Guid guid)
        {
            Schema schema;
            return _registered.TryGetValue(guid, out schema) ? schema : null;
        }

        internal static void Register(Schema schema)
        {
            if (_registered.ContainsKey(schema.GUID))
            {
                throw new InvalidOperationException("A schema with this GUID is already registered.");
            }
            _registered.Add(schema.GUID, schema);
        }

        public Field GetField(string name)
        {
            Field field;
            return Fields.TryGetValue(name, out field) ? field : null;
        }
    }

    public class FieldBuilder
    {
        internal FieldBuilder(Field field) { Field = field; }
        internal Field Field { get; }
        public FieldBuilder SetDocumentation(string documentation) { return this; }
    }

    public class SchemaBuilder
    {
        private readonly Guid _guid;
        private readonly List<FieldBuilder> _fields = new List<FieldBuilder>();

        public SchemaBuilder(Guid guid) { _guid = guid; }

        /// <summary>
        /// The schema name, access levels and documentation are dropped here, unlike Revit, which
        /// keeps them on the Schema and checks that the name is acceptable.
        /// </summary>
        public SchemaBuilder SetSchemaName(string name) { return this; }
        public SchemaBuilder SetReadAccessLevel(AccessLevel level) { return this; }
        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { return this; }
        public SchemaBuilder SetDocumentation(string documentation) { return this; }

        /// <summary>
        /// The field type is ignored, unlike Revit, which limits fields to certain types and checks
        /// them on Get and Set. Here any T is stored, and Get casts the value back, so asking for a
        /// different T throws InvalidCastException.
        /// </summary>
        public FieldBuilder AddSimpleField(string name, Type type)
        {
            var builder = new FieldBuilder(new Field(name));
            _fields.Add(builder);
            return builder;
        }

        /// <summary>Registers the schema for the session; a second schema with the same GUID throws.</summary>
        public Schema Finish()
        {
            var schema = new Schema(_guid);
            foreach (var builder in _fields)
            {
                schema.Fields.Add(builder.Field.FieldName, builder.Field);
            }
            Schema.Register(schema);
            return schema;
        }
    }

    public class Entity
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>An entity of no schema: what an element without one gives.</summary>
        public Entity() { }

        public Entity(Schema schema) { Schema = schema; }

        public Schema Schema { get; }

        public T Get<T>(Field field)
        {
            object value;
            return _values.TryGetValue(CheckField(field).FieldName, out value) ? (T)value : default(T);
        }

        public void Set<T>(Field field, T value)
        {
            _values[CheckField(field).FieldName] = value;
        }

        private Field CheckField(Field field)
        {
            if (Schema == null || field == null || Schema.GetField(field.FieldName) != field)
            {
                throw new ArgumentException("The field does not belong to the entity's schema.");
            }
            return field;
        }

        internal Entity Copy()
        {
            var copy = new Entity(Schema);
            foreach (var pair in _values) copy._values.Add(pair.Key, pair.Value);
            return copy;
        }
    }
}
