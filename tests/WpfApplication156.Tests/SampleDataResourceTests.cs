/*
 * Verifies that the assembly holding SampleDataSource embeds the compiled sample data page in its
 * WPF resources.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using Expression.Blend.SampleData.SampleDataSource;
using Xunit;

namespace WpfApplication156.Tests
{
    public class SampleDataResourceTests
    {
        [Fact]
        public void SampleDataFileIsBundledWhereTheConstructorLooksForIt()
        {
            var assembly = typeof(SampleDataSource).Assembly;
            using (var stream = assembly.GetManifestResourceStream("WpfApplication156.g.resources"))
            using (var reader = new ResourceReader(stream))
            {
                // Keys in this resource set are lowercase paths with the XAML compiled to BAML, so
                // the expected key takes that form.
                var keys = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key);
                Assert.Contains("sampledata/sampledatasource/sampledatasource.baml", keys);
            }
        }
    }
}
