/*
 * Holds the data behind one tree item and loads its children from a query-list service the first
 * time it is expanded. Until that load, a node holds one null child so that the tree can show an
 * expander. A node's Path joins the ids from the root down with '/'. SelectPath follows such a
 * path by expanding the nodes whose ids match. A node can be selected only when it is a document
 * folder with no mandatory workflow or custom field, and those two checks are cached per node.
 * Changes are reported to bindings through INotifyPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using RalnoTo.Helpers;
using RalnoTo.QueryList;

namespace RalnoTo.UserControls
{
    /// <summary>
    /// Node of the Navigator TreeView control
    /// </summary>
    public class NavigatorNode : INotifyPropertyChanged
    {
        #region Privates
        /// <summary>
        /// Path uses this delimiter to build a path, and SelectPath uses it to split one, so the
        /// two always agree.
        /// </summary>
        private const Char _pathDelimiter = '/';

        private Connection _connection;
        private Guid _id;
        private NavigatorNode _parent;
        /// <summary>
        /// A single null placeholder marks children that are not loaded yet; a successful
        /// LoadChildren clears it, and so does creating a node that is known to have no children.
        /// </summary>
        private List<NavigatorNode> _children = new List<NavigatorNode>() { null };
        /// <summary>
        /// Null means the helper has not been called yet; after the first IsSelectable read on a
        /// document folder, this holds the cached answer.
        /// </summary>
        private Boolean? _hasMandatoryWorkflow = null;
        private Boolean? _hasMandatoryCustomField = null;
        /// <summary>
        /// Set to true once the children are loaded or known to be absent; IsExpanded calls
        /// LoadChildren only while it is false.
        /// </summary>
        private Boolean _checkedForChildren;
        /// <summary>
        /// Only the root node keeps this default, because LoadChildren sets the name of every child
        /// it creates.
        /// </summary>
        private String _name = "Enterprises";
        private String _description = "";
        private Boolean _isExpanded;
        private Boolean _isSelected;
        private ContextType _type;
        #endregion

        #region Public
        /// <summary>
        /// Returns the node ID
        /// </summary>
        public Guid ID { get { return _id; } }
        /// <summary>
        /// Context types, which are allowed to navigate
        /// </summary>
        private ContextType[] _searchable = { ContextType.ENTERPRISE, ContextType.PROJECT, ContextType.SITE, ContextType.DOCUMENTFOLDER };
        /// <summary>
        /// Context types, which are selectable
        /// </summary>
        private ContextType[] _selectable = { ContextType.DOCUMENTFOLDER };
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="id">Guid.Empty is an Enterprise node</param>
        public NavigatorNode(Connection connection, Guid id)
        {
            _connection = connection;
            // The default Guid is replaced by the all-F Guid, so the root's id, and so the first
            // segment of every saved path, is that fixed value.
            _id = id == default(Guid) ? new Guid("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF") : id;
        }
        #endregion 

        #region Getters
        /// <summary>
        /// Returns node path as GUID GUID GUID using Path.PathDelimiter and hirarchy
        /// </summary>
        public String Path
        {
            get
            {
                // Example: root R, child A, grandchild B gives "R/A/B" for B.
                if (_parent == null)
                    return _id.ToString();
                return _parent.Path + _pathDelimiter + _id;
            }
        }

        /// <summary>
        /// Expands path and select last node, if node was found
        /// </summary>
        /// <param name="path"></param>
        public void SelectPath(String path)
        {
            // A null or empty path selects nothing.
            if (String.IsNullOrEmpty(path))
                return;

            String[] path_array = path.Split(_pathDelimiter);
            // The first segment is parsed with the Guid constructor, which throws a
            // FormatException if that segment is not a Guid.
            var is_me_match = _id == new Guid(path_array[0]);
            if (path_array.Length == 0)
                return;
            // With one segment left, only a matching node selects itself; a node that does not
            // match falls through and does nothing.
            if (path_array.Length == 1)
            {
                if (is_me_match)
                {
                    IsSelected = true;
                    return;
                }
            }
            // Example "R/A/B": R matches, expands, and passes "A/B" to each child; A matches and
            // passes "B"; B then selects itself.
            if (path_array.Length > 1)
                if (is_me_match)
                {
                    // Expanding first loads the children, so Children holds real nodes; when the
                    // load fails only the null placeholder is there, and it is passed over.
                    IsExpanded = true;
                    // Rebuilds the rest of the path without its first segment.
                    string children_path = string.Join(_pathDelimiter.ToString(), path_array.Skip(1).ToArray());
                    foreach (var child in Children.Where(c => c != null))
                        child.SelectPath(children_path);
                }
        }
        #endregion 

        #region Properties
        /// <summary>
        /// Returns child nodes
        /// </summary>
        public IEnumerable<NavigatorNode> Children { get { foreach (var child in _children) yield return child; } }
        /// <summary>
        /// Returns whether the node is expanded
        /// </summary>
        public Boolean IsExpanded
        {
            // Expanding a node that has not been checked loads its children first; if the load
            // fails, _isExpanded stays unchanged, but the notification is still raised so that
            // bindings read the current value again.
            set
            {
                if (value == true)
                    if (_checkedForChildren == false)
                    {
                        if (LoadChildren())
                            _isExpanded = true;
                    }
                    else
                        _isExpanded = value;
                else
                    _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
            get { return _isExpanded; }
        }
        /// <summary>
        /// Returns whether the node is selected
        /// </summary>
        public Boolean IsSelected
        {
            get { return _isSelected; }
            // The value is stored only when the node is selectable, yet the change is announced
            // either way.
            set { if (IsSelectable) _isSelected = value; OnPropertyChanged("IsSelected"); }
        }
        /// <summary>
        /// Returns whether the node is selectable. Requires the node to have no mandatory workflow and no mandatory custom fields.
        /// </summary>
        public Boolean IsSelectable
        {
            get
            {
                // Only document folder nodes pass this test; each helper is called at most once
                // per node, because its result is cached in the nullable field.
                if (_selectable.Contains(_type))
                {
                    if (_hasMandatoryWorkflow == null)
                        _hasMandatoryWorkflow = WorkflowHelper.HasMandatoryWorkflow(_id, _connection);
                    if (_hasMandatoryCustomField == null)
                        _hasMandatoryCustomField = CustomFieldHelper.HasMandatoryCustomField(_id, _connection);
                    if (_hasMandatoryWorkflow == false && _hasMandatoryCustomField == false)
                        return true;

                    // On refusal the node's description is replaced with the reason, so a bound
                    // tooltip or label shows why the node cannot be selected.
                    _description = "This node is not selectable because it has mandatory workflow or custom field assigned";
                    OnPropertyChanged("Description");
                }
                return false;
            }
        }
        /// <summary>
        /// Returns node Name
        /// </summary>
        public String Name { get { return (_name); } }
        /// <summary>
        /// Returns node Description
        /// </summary>
        public String Description { get { return (_description); } }
        /// <summary>
        /// Returns node type
        /// </summary>
        public ContextType Type { get { return _type; } }
        #endregion

        #region Node data provider
        /// <summary>
        /// Makes one RetrieveTree call for this node's id and closes the client inside the using
        /// block. On success it replaces the children, marks the node as checked and returns true.
        /// On failure it returns false and keeps the placeholder.
        /// </summary>
        private Boolean LoadChildren()
        {
            QueryListResponseInfo response;
            OperationResult[] operation_results = {};
            using (QueryListClient client = _connection.GetQueryListClient())
            {
                operation_results = client.RetrieveTree(null, null, _connection.SessionToken, new Guid[] { _id }, out response);
                client.Close();
            }
            // Only one id was sent, so only the first result is looked at.
            if (operation_results[0].Success)
            {
                _children.Clear();
                foreach (QueryListResponseRowInfo info in response.Rows)
                {
                    // Each row's fields are looked up by name: item type, ID, description, name
                    // and whether it has child nodes.
                    var item_type_value = info.Fields.Where(f => f.Name == "ItemType").FirstOrDefault().Value;
                    var item_id_value = info.Fields.Where(f => f.Name == "ID").FirstOrDefault().Value;
                    var description_value = info.Fields.Where(f => f.Name == "Description").FirstOrDefault().Value;
                    var name_value = info.Fields.Where(f => f.Name == "Name").FirstOrDefault().Value;
                    var has_child_nodes_value = info.Fields.Where(f => f.Name == "HasChildTreeNodes").FirstOrDefault().Value;

                    var type = ContextType.UNKNOWN;
                    // The item type is parsed case-insensitively; a type it cannot parse becomes
                    // UNKNOWN, which is not in _searchable, so that row is skipped.
                    if (!Enum.TryParse<ContextType>(item_type_value, true, out type))
                        type = ContextType.UNKNOWN;
                    var id = new Guid(item_id_value);
                    var has_child_nodes = System.Convert.ToBoolean(has_child_nodes_value);
                    if (_searchable.Contains(type))
                    {
                        var node = new NavigatorNode(_connection, id);
                        node._parent = this;
                        node._description = description_value;
                        node._name = name_value;
                        node._type = type;
                        // A child without children is marked as checked and loses its placeholder,
                        // so it shows no expander and never starts a load.
                        node._checkedForChildren = !has_child_nodes;
                        if (has_child_nodes == false)
                            node._children.Clear();
                        _children.Add(node);
                    }
                }
                // Raised so that the bound Children list refreshes with the nodes that were just
                // loaded.
                OnPropertyChanged("Children");
                _checkedForChildren = true;
                return true;
            }
            return false;
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copy-free helper that raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(String property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
