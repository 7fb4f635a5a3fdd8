/*
 * A WPF user control that shows a tree of navigator nodes and remembers the last selected node
 * between connections. Setting Connection rebuilds Root as a single expanded top node and then
 * tries to reselect the path saved in the application settings. When the user changes the
 * selection in the tree, the control updates the SelectedNode and IsNodeSelected dependency
 * properties. It saves the node's path back to the settings only when that node is selectable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using RalnoTo.Helpers;
using RalnoTo;

namespace RalnoTo.UserControls
{
    /// <summary>
    /// Interaction logic for Navigator.xaml
    /// </summary>
    public partial class Navigator : UserControl
    {
        public Navigator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tree.SelectedValue is cast to NavigatorNode, so any other selected object, or no
        /// selection, yields null; SelectedNode then becomes null and IsNodeSelected becomes false.
        /// </summary>
        void Tree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var node = Tree.SelectedValue as NavigatorNode;
            this.SetValue(SelectedNodeProperty, node);
            // IsSelectable is read here and again below; on a document folder node each read
            // checks the node's cached workflow and custom-field flags.
            this.SetValue(IsNodeSelectedProperty, node != null && node.IsSelectable);
            if (node != null && node.IsSelectable)
                RalnoTo.Properties.Settings.Default.SelectedPath = node.Path;
        }

        public static readonly DependencyProperty IsNodeSelectedProperty =
            DependencyProperty.Register("IsNodeSelected", typeof(bool), typeof(Navigator), new UIPropertyMetadata(false));

        public static readonly DependencyProperty SelectedNodeProperty =
            DependencyProperty.Register("SelectedNode", typeof(NavigatorNode), typeof(Navigator), new UIPropertyMetadata(null));

        /// <summary>
        /// The default value is one List instance created when the property is registered, and
        /// every Navigator shares it until its Root is assigned.
        /// </summary>
        public static readonly DependencyProperty RootProperty =
            DependencyProperty.Register("Root", typeof(List<NavigatorNode>), typeof(Navigator), new UIPropertyMetadata(new List<NavigatorNode>()));

        /// <summary>
        /// This metadata carries only the change callback, so the default Connection is null.
        /// </summary>
        public static readonly DependencyProperty ConnectionProperty =
            DependencyProperty.Register("Connection", typeof(Connection), typeof(Navigator), new UIPropertyMetadata(ConnectionChanged));

        /// <summary>
        /// Read-only wrapper; the value is written only through SetValue in
        /// Tree_SelectedItemChanged.
        /// </summary>
        public bool IsNodeSelected
        {
            get { return (bool)GetValue(IsNodeSelectedProperty); }
        }

        public NavigatorNode SelectedNode
        {
            get { return (NavigatorNode)GetValue(SelectedNodeProperty); }
        }

        public List<NavigatorNode> Root
        {
            get { return (List<NavigatorNode>)GetValue(RootProperty); }
            set { SetValue(RootProperty, value); }
        }

        public Connection Connection
        {
            get { return (Connection)GetValue(ConnectionProperty); }
            set { SetValue(ConnectionProperty, value); }
        }

        /// <summary>
        /// A null connection gives an empty Root, which clears the tree.
        /// </summary>
        static void ConnectionChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            Navigator navigator = o as Navigator;
            Connection connection = args.NewValue as Connection;
            if (connection == null)
                navigator.Root = new List<NavigatorNode>();
            else
            {
                // Guid.Empty makes the root use the fixed all-F id, and setting IsExpanded to true
                // loads the first level of children at once.
                navigator.Root = new List<NavigatorNode>() { new NavigatorNode(connection, Guid.Empty) { IsExpanded = true } };

                string stored_path = Properties.Settings.Default.SelectedPath;
                if (stored_path != null && navigator.Root != null)
                {
                    // The stored path goes to each root node; a node follows it only when the
                    // path's first segment equals its own id.
                    if (stored_path.Split('/').Any())
                        foreach (var node in navigator.Root)
                            node.SelectPath(stored_path);
                }

            }
        }

        /// <summary>
        /// Exposes the inner TreeView to code outside the control.
        /// </summary>
        public System.Windows.Controls.TreeView TreeView { get { return Tree; } }
    }
}
