/*
 * Round-trips the generated entity classes through XmlSerializer and BinaryFormatter, and checks
 * their data binding metadata. NewFileWithTwoTags builds a file holding two tags.
 * AssertSameFileAndTags compares a copy with it field by field, including tag order and each tag's
 * FileId. The collection test mixes a category and a file in one EntityCollection, so the
 * serializer must keep each item's concrete type.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using MelneRel.Elvolix.DAL.EntityClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using Xunit;

namespace Elvolix.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void EntityCollectionGoesThroughXmlSerializer()
        {
            // The collection is made with a category factory yet also takes a FileEntity below.
            EntityCollection categories = new EntityCollection(new CategoryEntityFactory());
            CategoryEntity category = new CategoryEntity(Guid.NewGuid());
            category.Path = @"c:\shared";
            // A newline, a byte array and a flag cover values that XML text must carry without
            // loss.
            category.Description = "line one\nline two";
            category.TermFreqVector = new byte[] { 1, 2, 3 };
            category.Shared = true;
            categories.Add(category);
            FileEntity file = NewFileWithTwoTags();
            categories.Add(file);
            XmlSerializer serializer = new XmlSerializer(typeof(EntityCollection));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, categories);
            EntityCollection read = (EntityCollection)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(2, read.Count);
            // Items come back in the order they were added, so index 0 is the category and index 1
            // the file.
            CategoryEntity copy = Assert.IsType<CategoryEntity>(read[0]);
            Assert.Equal(category.Id, copy.Id);
            Assert.Equal(@"c:\shared", copy.Path);
            Assert.Equal("line one\nline two", copy.Description);
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.TermFreqVector);
            Assert.True(copy.Shared);
            AssertSameFileAndTags(file, Assert.IsType<FileEntity>(read[1]));
        }

        [Fact]
        public void FileEntityWithTagsGoesThroughXmlSerializer()
        {
            FileEntity file = NewFileWithTwoTags();
            XmlSerializer serializer = new XmlSerializer(typeof(FileEntity));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, file);
            FileEntity copy = (FileEntity)serializer.Deserialize(new StringReader(writer.ToString()));

            AssertSameFileAndTags(file, copy);
        }

        [Fact]
        public void FileEntityWithTagsGoesThroughBinaryFormatter()
        {
            FileEntity file = NewFileWithTwoTags();
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();

            formatter.Serialize(stream, file);
            // Rewound so Deserialize reads from the start of what was just written.
            stream.Position = 0;
            FileEntity copy = (FileEntity)formatter.Deserialize(stream);

            AssertSameFileAndTags(file, copy);
        }

        [Fact]
        public void ItemPropertiesOfAContainedCollectionAreThoseOfItsEntity()
        {
            EntityCollection files = new EntityCollection(new FileEntityFactory());
            PropertyDescriptor tagsProperty = TypeDescriptor.GetProperties(typeof(FileEntity))["Tags"];

            // Passing the Tags descriptor asks for the properties of that child collection's
            // items. So TagEntity's Tag and FileId appear, while the file's own Path does not.
            PropertyDescriptorCollection properties = files.GetItemProperties(new[] { tagsProperty });

            Assert.NotNull(properties["Tag"]);
            Assert.NotNull(properties["FileId"]);
            Assert.Null(properties["Path"]);
        }

        private static FileEntity NewFileWithTwoTags()
        {
            FileEntity file = new FileEntity(Guid.NewGuid());
            file.Path = @"c:\docs\a.rtf";
            file.Size = 7;
            file.DateModified = new DateTime(2012, 1, 25);
            foreach (string name in new[] { "red", "blue" })
            {
                TagEntity tag = new TagEntity(Guid.NewGuid());
                // FileId is never set here, yet the check below expects each copied tag to carry
                // the file's id.
                tag.Tag = name;
                file.Tags.Add(tag);
            }
            return file;
        }

        private static void AssertSameFileAndTags(FileEntity file, FileEntity copy)
        {
            Assert.Equal(file.Id, copy.Id);
            Assert.Equal(@"c:\docs\a.rtf", copy.Path);
            Assert.Equal(7, copy.Size);
            Assert.Equal(new DateTime(2012, 1, 25), copy.DateModified);
            Assert.Equal(2, copy.Tags.Count);
            // Tags are compared by position, so both serializers must keep their order.
            for (int i = 0; i < 2; i++)
            {
                TagEntity tagCopy = Assert.IsType<TagEntity>(copy.Tags[i]);
                Assert.Equal(((TagEntity)file.Tags[i]).Id, tagCopy.Id);
                Assert.Equal(((TagEntity)file.Tags[i]).Tag, tagCopy.Tag);
                Assert.Equal(file.Id, tagCopy.FileId);
            }
        }
    }
}
