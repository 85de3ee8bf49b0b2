/*
 * Tests of the data layer. Both FileUtils lookups run once with "sql server" and once with
 * "access", each against a fresh TestDatabase filled through AddFile and AddCategory. Other tests
 * cover how a FileEntity sets fields, raises change events and consults its validator, and check
 * GeneralEntityFactory for every EntityType. The last test fetches tags through DataAccessAdapter
 * using the relation filter that a FileEntity builds from its id alone.
 */
using System;
using System.Collections.Generic;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.DatabaseSpecific;
using MelneRel.Elvolix.DAL.EntityClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using Xunit;

namespace Elvolix.Tests
{
    public class DataLayerTests
    {
        [Theory]
        [InlineData("sql server")]
        [InlineData("access")]
        public void GetFileInfoReturnsTheRowOfThePathWithItsTags(string dbType)
        {
            TestDatabase db = new TestDatabase();
            Guid id = db.AddFile(@"c:\docs\a.rtf", "first", "red", "blue");
            // A second file with a different tag shows that both the row and its tags are picked
            // by the path asked for.
            db.AddFile(@"c:\docs\b.rtf", "second", "green");

            FileEntity file = FileUtils.GetFileInfo(@"c:\docs\a.rtf", dbType, db.ConnectionString);

            Assert.Equal(id, file.Id);
            Assert.Equal("a.rtf", file.Name);
            Assert.Equal(42, file.Size);
            Assert.Equal(new DateTime(2011, 5, 6, 7, 8, 9), file.DateModified);
            Assert.Equal("first", file.Description);
            Assert.Equal("hash-first", file.Hash);
            Assert.Equal("http://source/first", file.SourceUrl);
            Assert.False(file.IsNew);
            List<string> tags = new List<string>();
            foreach (TagEntity tag in file.Tags)
            {
                tags.Add(tag.Tag);
            }
            // Sorted before comparing, since the test does not rely on the order in which tags
            // come back.
            tags.Sort();
            Assert.Equal(new[] { "blue", "red" }, tags);
            // A path with no row gives null rather than a new, empty entity.
            Assert.Null(FileUtils.GetFileInfo(@"c:\docs\none.rtf", dbType, db.ConnectionString));
        }

        [Theory]
        [InlineData("sql server")]
        [InlineData("access")]
        public void GetShareListReturnsTheSharedCategoriesOnly(string dbType)
        {
            TestDatabase db = new TestDatabase();
            db.AddCategory(@"c:\shared", true);
            db.AddCategory(@"c:\private", false);

            Assert.Equal(new[] { @"c:\shared" }, FileUtils.GetShareList(dbType, db.ConnectionString));
        }

        [Fact]
        public void SetNewFieldValueReportsAndRaisesOnlyRealChanges()
        {
            FileEntity file = new FileEntity();
            int raised = 0;
            file.PathChanged += delegate { raised++; };

            // The first set is a real change and returns true. The second, with the same value,
            // returns false, and the count of two below shows it raised no PathChanged. The
            // property setter raises the second event.
            Assert.True(file.SetNewFieldValue((int)FileFieldIndex.Path, @"c:\a"));
            Assert.False(file.SetNewFieldValue((int)FileFieldIndex.Path, @"c:\a"));
            file.Path = @"c:\b";

            Assert.Equal(2, raised);
            Assert.Equal(@"c:\b", file.Path);
            Assert.True(file.IsDirty);
            // Hash was never set, so its current value tests as null, yet the property reads it as
            // the empty string.
            Assert.True(file.TestCurrentFieldValueForNull(FileFieldIndex.Hash));
            Assert.Equal(string.Empty, file.Hash);
        }

        /// <summary>
        /// Rejects the value "rejected" for any field and accepts everything else.
        /// </summary>
        private class RejectingValidator : MelneRel.Elvolix.DAL.ValidatorClasses.FileValidator
        {
            public override bool Validate(int fieldIndex, object value)
            {
                return !"rejected".Equals(value);
            }
        }

        [Fact]
        public void SetNewFieldValueLeavesAValueTheValidatorRejects()
        {
            FileEntity file = new FileEntity(new RejectingValidator());
            file.Hash = "kept";

            // The rejected value returns false and leaves the earlier value in place.
            Assert.False(file.SetNewFieldValue((int)FileFieldIndex.Hash, "rejected"));
            Assert.Equal("kept", file.Hash);
        }

        [Fact]
        public void GeneralEntityFactoryCreatesEachEntityType()
        {
            // For every member, the created type's name must equal the member's name and carry its
            // numeric value.
            foreach (EntityType type in Enum.GetValues(typeof(EntityType)))
            {
                SD.LLBLGen.Pro.ORMSupportClasses.IEntity2 entity = GeneralEntityFactory.Create(type);
                Assert.Equal(type.ToString(), entity.GetType().Name);
                Assert.Equal((int)type, ((SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2)entity).LLBLGenProEntityTypeValue);
                Assert.True(entity.IsNew);
            }
        }

        [Fact]
        public void RelationFilterFetchesTheTagsOfThatFile()
        {
            TestDatabase db = new TestDatabase();
            Guid id = db.AddFile(@"c:\docs\a.rtf", "first", "red");
            db.AddFile(@"c:\docs\b.rtf", "second", "green");
            // The entity is only built with the id, not fetched; the relation filter for its tags
            // needs no more.
            FileEntity file = new FileEntity(id);
            EntityCollection tags = new EntityCollection(new TagEntityFactory());

            // With CatalogNameUsage.Clear, the queries leave out the catalog name and run against
            // the database in the connection string.
            using (DataAccessAdapter adapter = new DataAccessAdapter(db.ConnectionString, true, SD.LLBLGen.Pro.ORMSupportClasses.CatalogNameUsage.Clear, null))
            {
                adapter.FetchEntityCollection(tags, file.GetRelationInfoTags());
            }

            Assert.Single(tags);
            Assert.Equal("red", ((TagEntity)tags[0]).Tag);
            Assert.Equal(id, ((TagEntity)tags[0]).FileId);
        }
    }
}
