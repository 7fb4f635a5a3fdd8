/*
 * Exercises tree navigation and folder context against the shared service. The first test expands
 * NavigatorNode levels one by one and checks which document folders are selectable. It then builds
 * a fresh root and uses SelectPath to mark the same folder. The second test sets
 * DocumentContainerContextID and reads statuses, custom fields and next revisions from the
 * resulting context.
 */
using System;
using System.Linq;
using RalnoTo;
using RalnoTo.UserControls;
using Xunit;

namespace Tests.Library
{
    [Collection("service")]
    public class ContainerTests
    {
        private readonly ServiceFixture _service;

        public ContainerTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void NavigatorLoadsTheTreeAndSelectsAPath()
        {
            var connection = _service.SignIn("anna.berg", "Secret-1");
            // Guid.Empty gives the root node, and each level is expanded before its Children are
            // read.
            var root = new NavigatorNode(connection, Guid.Empty) { IsExpanded = true };
            var enterprise = root.Children.Single(n => n.Name == "Northwind Engineering");
            enterprise.IsExpanded = true;
            var project = enterprise.Children.Single(n => n.Name == "Harbour Bridge");
            project.IsExpanded = true;
            var folders = project.Children.ToDictionary(n => n.Name);

            Assert.Equal(ContextType.DOCUMENTFOLDER, folders["Drawings"].Type);
            // Folders with a mandatory workflow or custom field cannot be chosen.
            Assert.Equal(new[] { true, false, false }, new[] { "Drawings", "Reports", "Contracts" }.Select(n => folders[n].IsSelectable));

            var again = new NavigatorNode(connection, Guid.Empty);
            // The new root is never expanded by hand, so SelectPath is expected to load the levels
            // along the path itself and mark the folder at its end.
            again.SelectPath(folders["Drawings"].Path);
            var selected = again.Children.Single(n => n.Name == "Northwind Engineering").Children.Single(n => n.Name == "Harbour Bridge").Children.Single(n => n.IsSelected);
            Assert.Equal(folders["Drawings"].ID, selected.ID);
        }

        [Fact]
        public void ContextReadsStatusesCustomFieldsAndNextRevision()
        {
            var connection = _service.SignIn("anna.berg", "Secret-1");
            connection.DocumentContainerContextID = _service.FolderId("Drawings");
            var context = connection.DocumentContainerContext;

            Assert.Equal(new[] { "Draft", "For Review", "Approved" }, context.Statuses.Select(s => s.Name));
            Assert.Equal(new[] { "Discipline", "Sheet Count", "Checked", "Issue Date", "Notes" }, context.CustomFields.Select(f => f.Name));
            Assert.Equal("SELECTION", context.CustomFields[0].DataType);

            var existing = new DocumentTask { Name = "A-100 General Arrangement" };
            var unknown = new DocumentTask { Name = "No such document" };
            // SetNextRevision looks the document up by name in the folder. An existing one gets
            // the revision after its current one, P03 here. A name not found starts at A.
            context.SetNextRevision(existing);
            context.SetNextRevision(unknown);
            Assert.Equal("P03", existing.Revision);
            Assert.Equal("A", unknown.Revision);
        }
    }
}
