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
            EntityCollection categories = new EntityCollection(new CategoryEntityFactory());
            CategoryEntity category = new CategoryEntity(Guid.NewGuid());
            category.Path = @"c:\shared";
            category.Description = "line one\nline two";
            category.TermFreqVector = new byte[] { 1, 2, 3 };
            category.Shared = true;
            categories.Add(category);
            XmlSerializer serializer = new XmlSerializer(typeof(EntityCollection));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, categories);
            EntityCollection read = (EntityCollection)serializer.Deserialize(new StringReader(writer.ToString()));

            CategoryEntity copy = Assert.IsType<CategoryEntity>(Assert.Single(read));
            Assert.Equal(category.Id, copy.Id);
            Assert.Equal(@"c:\shared", copy.Path);
            Assert.Equal("line one\nline two", copy.Description);
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.TermFreqVector);
            Assert.True(copy.Shared);
        }

        [Fact]
        public void FileEntityWithTagsGoesThroughBinaryFormatter()
        {
            FileEntity file = new FileEntity(Guid.NewGuid());
            file.Path = @"c:\docs\a.rtf";
            file.Size = 7;
            file.DateModified = new DateTime(2012, 1, 25);
            TagEntity tag = new TagEntity(Guid.NewGuid());
            tag.Tag = "red";
            file.Tags.Add(tag);
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();

            formatter.Serialize(stream, file);
            stream.Position = 0;
            FileEntity copy = (FileEntity)formatter.Deserialize(stream);

            Assert.Equal(file.Id, copy.Id);
            Assert.Equal(@"c:\docs\a.rtf", copy.Path);
            Assert.Equal(7, copy.Size);
            Assert.Equal(new DateTime(2012, 1, 25), copy.DateModified);
            TagEntity tagCopy = Assert.IsType<TagEntity>(Assert.Single(copy.Tags));
            Assert.Equal("red", tagCopy.Tag);
            Assert.Equal(file.Id, tagCopy.FileId);
        }

        [Fact]
        public void ItemPropertiesOfAContainedCollectionAreThoseOfItsEntity()
        {
            EntityCollection files = new EntityCollection(new FileEntityFactory());
            PropertyDescriptor tagsProperty = TypeDescriptor.GetProperties(typeof(FileEntity))["Tags"];

            PropertyDescriptorCollection properties = files.GetItemProperties(new[] { tagsProperty });

            Assert.NotNull(properties["Tag"]);
            Assert.NotNull(properties["FileId"]);
            Assert.Null(properties["Path"]);
        }
    }
}
