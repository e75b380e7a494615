/*
 * These tests check the static permission store and the enum-description lookup. Both keep static
 * state that persists between tests. The tests therefore reset that state at their start, and the
 * assembly-wide setting in ServiceTests.cs keeps them from running in parallel.
 */
using System;
using System.Linq;
using solbeBex.Client.Presentation.Authorization;
using solbeBex.Client.Presentation.AuthorizeService;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void PermissionSetIsReplacedAndRaisesChanges()
        {
            var changes = 0;
            EventHandler counter = (s, e) => changes++;
            // The baseline set is loaded before subscribing, so only the replacement's events are
            // counted.
            jSecurity.SetPermissionSet(new[] { 1, 2 });
            jSecurity.PermissionChanged += counter;
            try
            {
                jSecurity.SetPermissionSet(new[] { 3, 4, 5 });
            }
            finally
            {
                // Unsubscribing in finally keeps the counter off the static event for later tests,
                // even if the call throws.
                jSecurity.PermissionChanged -= counter;
            }

            // Id 1 from the earlier set is gone, so the new set replaces the old one rather than
            // merging with it.
            Assert.False(jSecurity.HasPermission(1));
            Assert.True(jSecurity.HasPermission(4));
            // One for the clear and one per added id.
            Assert.Equal(4, changes);
        }

        private static EnumDescription Describe(string type, short value, string name)
        {
            return new EnumDescription { EnumType = type, Value = value, Name = name };
        }

        [Fact]
        public void EnumDescriptionIsFoundByTypeAndValue()
        {
            // Both Mode and Other have the value 1, so a lookup must match on the type name as
            // well as the value.
            jConstants.SetEnumSet(new[] { Describe("Mode", 0, "Нет"), Describe("Mode", 1, "Да"), Describe("Other", 1, "Другое") });

            Assert.Equal("Да", jConstants.GetEnumDescription((short)1, "Mode").Name);
            // An int value is read as a short too.
            Assert.Equal("Другое", jConstants.GetEnumDescription(1, "Other").Name);
        }

        [Fact]
        public void MissingAndDuplicateDescriptionsAreErrors()
        {
            jConstants.SetEnumSet(new[] { Describe("Mode", 1, "Да"), Describe("Mode", 1, "Ещё да") });

            // An unknown value throws NotImplementedException, and its message joins the type and
            // value as "Mode,2".
            var missing = Assert.Throws<NotImplementedException>(() => jConstants.GetEnumDescription((short)2, "Mode"));
            Assert.Equal("There is no description for Enum Mode,2", missing.Message);
            // Two entries with the same type and value make the lookup throw instead of picking
            // one.
            var duplicate = Assert.Throws<InvalidOperationException>(() => jConstants.GetEnumDescription((short)1, "Mode"));
            Assert.Equal("There are more then one description for Enum Mode,1", duplicate.Message);
        }
    }
}
