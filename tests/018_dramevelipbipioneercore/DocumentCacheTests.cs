using System;
using System.IO;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.documents.caching;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The metadata file of the document cache: the document info is written under its type's name
    /// and read back as the cache asks for it.
    /// </summary>
    public class DocumentCacheTests
    {
        static DocumentCacheTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
        }

        [Fact]
        public void DocumentInfoWrittenToTheCacheReadsBackWithItsFields()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BiCoreTests");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "DOC1.cache");
            var serializer = new CrTLogoDocumentMetaDataSerializer();

            serializer.Write(file, "20240501120000", new CrDocumentInfo("DOC1", "Sales", "Sales by region", "xlsx",
                new DateTime(2024, 5, 1), "ANNA", new DateTime(2024, 1, 2), "BEN", false, false));
            var read = (CrDocumentInfo)serializer.ReadDocumentInfo(file, typeof(CrDocumentInfo));
            Assert.Equal("20240501120000", serializer.ReadTimeStamp(file));
            Assert.Equal("DOC1", read.Id);
            Assert.Equal("Sales", read.Name);
            Assert.Equal(".xlsx", read.Extension);
            Assert.Equal("ANNA", read.LastChangedBy);

            // A document info of the base type is found under its own name and read as the type asked for.
            serializer.Write(file, "20240502120000", new CoDocumentInfo("DOC2") { Name = "Costs" });
            read = (CrDocumentInfo)serializer.ReadDocumentInfo(file, typeof(CrDocumentInfo));
            Assert.Equal("DOC2", read.Id);
            Assert.Equal("Costs", read.Name);
        }

        [Fact]
        public void DocumentInfoThatNoLongerReadsIsNotTakenFromTheCache()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BiCoreTests");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "DOC3.cache");
            var serializer = new CrTLogoDocumentMetaDataSerializer();
            serializer.Write(file, "20240501120000", new CrDocumentInfo("DOC3", "Sales", "Sales by region", "xlsx",
                new DateTime(2024, 5, 1), "ANNA", new DateTime(2024, 1, 2), "BEN", false, false));

            // A date written by another version in a form that this one cannot read back.
            string created = ">" + new DateTime(2024, 1, 2).ToBinary() + "<";
            string text = File.ReadAllText(file);
            Assert.Contains(created, text);
            File.WriteAllText(file, text.Replace(created, ">2024-01-02<"));

            Assert.Null(serializer.ReadDocumentInfo(file, typeof(CrDocumentInfo)));
        }
    }
}
