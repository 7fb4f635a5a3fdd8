// Stand-in for Revit's parameters and shared parameter files (Autodesk.Revit.DB in RevitAPI.dll of the host
// program, which cannot be had here): a shared parameter file on disk keeps its groups and definitions,
// one tab-separated line each; binding a definition to a category gives the elements of that category a
// parameter that keeps the value set on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Shared parameter definitions kept in a tab-separated file, and bindings that give the
    /// elements of bound categories a parameter holding the value that Set gives it. ParameterType
    /// has three members here, far fewer than Revit's.
    /// </summary>
    public enum ParameterType { Text, Number, YesNo }

    public enum StorageType { Integer, Double, String }

    /// <summary>
    /// Names no groups here, unlike Revit, whose enum names each built-in parameter group; callers
    /// can only cast numbers to it.
    /// </summary>
    public enum BuiltInParameterGroup { }

    public class Definition
    {
        /// <summary>
        /// GUID sits on Definition itself here, while in Revit only ExternalDefinition, the kind a
        /// shared parameter file gives, carries a GUID.
        /// </summary>
        internal Definition(string name, ParameterType type, Guid guid) { Name = name; ParameterType = type; GUID = guid; }
        public string Name { get; }
        public ParameterType ParameterType { get; }
        public Guid GUID { get; }
    }

    /// <summary>
    /// A shared parameter file: lines "GROUP name" and "PARAM guid name type group".
    /// </summary>
    public class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            _filename = filename;
            Groups = new DefinitionGroups(this);
            foreach (var line in File.ReadAllLines(filename))
            {
                // The line format is this stub's own: Revit's shared parameter file has a META
                // header, numbers its groups and names a PARAM line's group by that number, not by
                // its name.
                var cells = line.Split('\t');
                if (cells[0] == "GROUP")
                    Groups.Add(new DefinitionGroup(this, cells[1]));
                else if (cells[0] == "PARAM")
                    Groups[cells[4]].Definitions.Add(new Definition(cells[2], (ParameterType)Enum.Parse(typeof(ParameterType), cells[3]), new Guid(cells[1])));
            }
        }

        private readonly string _filename;
        public DefinitionGroups Groups { get; }

        internal void Write()
        {
            var lines = new List<string>();
            foreach (var group in Groups)
            {
                lines.Add("GROUP\t" + group.Name);
                lines.AddRange(group.Definitions.Select(d => $"PARAM\t{d.GUID}\t{d.Name}\t{d.ParameterType}\t{group.Name}"));
            }
            File.WriteAllLines(_filename, lines);
        }
    }

    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly DefinitionFile _file;
        private readonly List<DefinitionGroup> _groups = new List<DefinitionGroup>();
        internal DefinitionGroups(DefinitionFile file) { _file = file; }

        internal void Add(DefinitionGroup group) { _groups.Add(group); }

        /// <summary>The group of that name, or null.</summary>
        public DefinitionGroup this[string name] { get { return _groups.FirstOrDefault(g => g.Name == name); } }

        public DefinitionGroup Create(string name)
        {
            var group = new DefinitionGroup(_file, name);
            _groups.Add(group);
            _file.Write();
            return group;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator() { return _groups.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(DefinitionFile file, string name) { Name = name; Definitions = new Definitions(file); }
        public string Name { get; }
        public Definitions Definitions { get; }
    }

    public class Definitions : IEnumerable<Definition>
    {
        private readonly DefinitionFile _file;
        private readonly List<Definition> _definitions = new List<Definition>();
        internal Definitions(DefinitionFile file) { _file = file; }

        internal void Add(Definition definition) { _definitions.Add(definition); }

        /// <summary>The definition of that name, or null.</summary>
        public Definition this[string name] { get { return _definitions.FirstOrDefault(d => d.Name == name); } }

        public Definition Create(string name, ParameterType type)
        {
            var definition = new Definition(name, type, Guid.NewGuid());
            _definitions.Add(definition);
            _file.Write();
            return definition;
        }

        public IEnumerator<Definition> GetEnumerator() { return _definitions.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class InstanceBinding
    {
        public InstanceBinding(CategorySet categories) { Categories = categories; }
        public CategorySet Categories { get; }
    }

    /// <summary>The document's parameter bindings.</summary>
    public class BindingMap
    {
        private readonly Document _document;
        internal BindingMap(Document document) { _document = document; }

        /// <summary>Gives each element of the bound categories a parameter of that definition; false when
        /// the definition is bound already.</summary>
        public bool Insert(Definition definition, InstanceBinding binding, BuiltInParameterGroup group)
        {
            var elements = _document.Elements.Where(e => e.Category != null && binding.Categories.Contains(e.Category)).ToList();
            if (elements.Any(e => e.Parameters.Any(p => p.Definition.GUID == definition.GUID)))
            {
                return false;
            }
            _document.Modify(() => elements.ForEach(e => e.Parameters.RemoveAll(p => p.Definition.GUID == definition.GUID)));
            elements.ForEach(e => e.Parameters.Add(new Parameter(e, definition, group)));
            return true;
        }
    }

    public class Parameter
    {
        private readonly Element _element;
        private object _value;

        internal Parameter(Element element, Definition definition, BuiltInParameterGroup group)
        {
            _element = element;
            Definition = definition;
            Group = group;
        }

        public Definition Definition { get; }
        internal BuiltInParameterGroup Group { get; }

        public StorageType StorageType
        {
            get
            {
                switch (Definition.ParameterType)
                {
                    case ParameterType.Number: return StorageType.Double;
                    case ParameterType.YesNo: return StorageType.Integer;
                    default: return StorageType.String;
                }
            }
        }

        public bool HasValue { get { return _value != null; } }

        public string AsString() { return _value as string; }
        public double AsDouble() { return _value is double ? (double)_value : 0; }
        public int AsInteger() { return _value is int ? (int)_value : 0; }

        public bool Set(string value) { return Set(StorageType.String, value); }
        public bool Set(double value) { return Set(StorageType.Double, value); }
        public bool Set(int value) { return Set(StorageType.Integer, value); }

        /// <summary>A value of another storage type is refused.</summary>
        private bool Set(StorageType type, object value)
        {
            if (type != StorageType)
            {
                return false;
            }
            var old = _value;
            _element.Document.Modify(() => _value = old);
            _value = value;
            return true;
        }
    }
}
