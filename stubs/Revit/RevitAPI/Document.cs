// Stand-in for Revit's Autodesk.Revit.DB model classes (RevitAPI.dll of the host program, which cannot be
// had here): a document holds the elements a caller puts in with AddElement; the collector filters them;
// a transaction keeps what is changed on Commit and undoes it on RollBack; Close raises DocumentClosing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
    }

    public class Category
    {
        public Category(string name) { Name = name; }
        public string Name { get; }
    }

    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> _categories = new List<Category>();
        public bool Insert(Category category)
        {
            if (_categories.Contains(category)) return false;
            _categories.Add(category);
            return true;
        }
        public bool Contains(Category category) { return _categories.Contains(category); }
        public IEnumerator<Category> GetEnumerator() { return _categories.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ElementSet : List<Element> { }

    public class Element
    {
        private readonly Dictionary<Guid, Entity> _entities = new Dictionary<Guid, Entity>();
        internal readonly List<Parameter> Parameters = new List<Parameter>();

        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        public Category Category { get; set; }
        public string Name { get; set; }

        /// <summary>The parameter of that name, or null.</summary>
        public Parameter get_Parameter(string name)
        {
            return Parameters.FirstOrDefault(p => p.Definition.Name == name);
        }

        /// <summary>A copy of the entity kept for that schema, or an entity with no schema.</summary>
        public Entity GetEntity(Schema schema)
        {
            Entity entity;
            return _entities.TryGetValue(schema.GUID, out entity) ? entity.Copy() : new Entity();
        }

        public void SetEntity(Entity entity)
        {
            var guid = entity.Schema.GUID;
            Entity old;
            bool had = _entities.TryGetValue(guid, out old);
            Document.Modify(() => { if (had) _entities[guid] = old; else _entities.Remove(guid); });
            _entities[guid] = entity.Copy();
        }
    }

    public class ProjectInfo : Element { }

    public partial class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private int _nextId = 1;
        internal Transaction OpenTransaction;

        /// <summary>
        /// A new project document, open in the application; it holds its Project Information element.
        /// </summary>
        public Document(Application application, string pathName)
        {
            Application = application;
            PathName = pathName;
            PrintManager = new PrintManager(this);
            ParameterBindings = new BindingMap(this);
            ProjectInformation = AddElement(new ProjectInfo { Name = "Project Information", Category = new Category("Project Information") });
            application.OpenDocuments.Add(this);
        }

        public event EventHandler<DocumentClosingEventArgs> DocumentClosing;

        public Application Application { get; }
        public string PathName { get; }
        public bool IsFamilyDocument { get; set; }
        public bool IsModified { get; internal set; }
        public ProjectInfo ProjectInformation { get; }
        public PrintManager PrintManager { get; }
        public BindingMap ParameterBindings { get; }

        internal IEnumerable<Element> Elements { get { return _elements; } }

        /// <summary>Puts an element (a view, sheet, schedule...) into the document and gives it an id.</summary>
        public T AddElement<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements.Add(element);
            return element;
        }

        internal void AddInTransaction(Element element)
        {
            AddElement(element);
            Modify(() => _elements.Remove(element));
        }

        internal void DeleteInTransaction(Element element)
        {
            int index = _elements.IndexOf(element);
            Modify(() => _elements.Insert(index, element));
            _elements.Remove(element);
        }

        /// <summary>Every change of the model goes through here: it needs an open transaction, which
        /// keeps the undo step for RollBack.</summary>
        internal void Modify(Action undo)
        {
            if (OpenTransaction == null)
            {
                throw new InvalidOperationException("The document cannot be modified outside of a transaction.");
            }
            OpenTransaction.Undo.Add(undo);
        }

        public Element GetElement(ElementId id)
        {
            return _elements.FirstOrDefault(e => e.Id.IntegerValue == id.IntegerValue);
        }

        /// <summary>Writes the list of the document's elements at PathName.</summary>
        public void Save()
        {
            File.WriteAllLines(PathName, _elements.Select(e => $"{e.Id.IntegerValue}\t{e.GetType().Name}\t{e.Name}"));
            Application.SavedDocuments[PathName] = this;
            IsModified = false;
        }

        public bool Close(bool saveModified)
        {
            if (saveModified && IsModified)
            {
                Save();
            }
            DocumentClosing?.Invoke(this, new DocumentClosingEventArgs(this));
            Application.OpenDocuments.Remove(this);
            return true;
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document _document;
        private string _name;
        internal readonly List<Action> Undo = new List<Action>();

        public Transaction(Document document) : this(document, null) { }

        public Transaction(Document document, string name)
        {
            _document = document;
            _name = name;
        }

        /// <summary>
        /// Revit needs a non-empty transaction name and its Start throws without one, but this stub
        /// also starts a transaction whose name is null. Start, Commit and RollBack here return
        /// nothing, where Revit's return a TransactionStatus.
        /// </summary>
        public void Start() { Start(_name); }

        public void Start(string name)
        {
            if (_document.OpenTransaction != null)
            {
                throw new InvalidOperationException("A transaction is already open on the document.");
            }
            _name = name;
            _document.OpenTransaction = this;
        }

        public void Commit()
        {
            End();
            if (Undo.Any()) _document.IsModified = true;
        }

        public void RollBack()
        {
            End();
            for (int i = Undo.Count - 1; i >= 0; i--) Undo[i]();
        }

        private void End()
        {
            if (_document.OpenTransaction != this)
            {
                throw new InvalidOperationException("The transaction has not been started.");
            }
            _document.OpenTransaction = null;
        }

        /// <summary>A transaction still open when disposed is rolled back.</summary>
        public void Dispose()
        {
            if (_document.OpenTransaction == this) RollBack();
        }
    }

    public abstract class ElementFilter
    {
        internal abstract bool PassesFilter(Element element);
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type _type;
        public ElementClassFilter(Type type) { _type = type; }
        internal override bool PassesFilter(Element element) { return _type.IsInstanceOfType(element); }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document) { _elements = document.Elements.ToList(); }

        public FilteredElementCollector OfClass(Type type) { return WherePasses(new ElementClassFilter(type)); }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            _elements = _elements.Where(filter.PassesFilter).ToList();
            return this;
        }

        /// <summary>
        /// Revit throws when a collector that has no filter applied is iterated or asked for its
        /// elements, but this stub returns every element of the document.
        /// </summary>
        public IList<Element> ToElements() { return _elements.ToList(); }

        public ICollection<ElementId> ToElementIds() { return _elements.Select(e => e.Id).ToList(); }
    }
}
