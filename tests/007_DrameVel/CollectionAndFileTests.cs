/*
 * Covers ConcurrentHashSet's duplicate handling and counted removal, and FileUtils' numbered
 * directory names and deletion.
 */
using System.IO;
using DrameVel.Cof.FrameworkExt.Utils;
using Xunit;

namespace Program.Tests.FrameworkExt
{
    public class CollectionAndFileTests
    {
        [Fact]
        public void ConcurrentHashSetAddsRangesOnceAndCountsWhatItRemoves()
        {
            using (var set = new ConcurrentHashSet<int>())
            {
                // The second 3 adds nothing, so the count is 4.
                set.AddRange(new[] { 1, 2, 3, 3, 4 });

                Assert.Equal(4, set.Count);
                // 2 and 4 match, so two items are removed.
                Assert.Equal(2, set.RemoveAll(i => i % 2 == 0));
                // The set's order is not fixed, so it is sorted before comparing.
                Assert.Equal(new[] { 1, 3 }, System.Linq.Enumerable.OrderBy(set, i => i));
            }
        }

        [Fact]
        public void ADirectoryThatExistsGetsTheNextNumberSuffix()
        {
            // A random name under the temp folder, so that no earlier directory takes the base
            // name.
            string basePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Assert.Equal(basePath, FileUtils.CreateDirectoryWithNumberSuffix(basePath).FullName);
                // The first call takes the bare name and the next ones take "_2", then "_3"; no
                // "_1" is made.
                Assert.Equal(basePath + "_2", FileUtils.CreateDirectoryWithNumberSuffix(basePath).FullName);
                Assert.Equal(basePath + "_3", FileUtils.CreateDirectoryWithNumberSuffix(basePath).FullName);
            }
            finally
            {
                foreach (var suffix in new[] { "", "_2", "_3" })
                {
                    // Result blocks on each delete and fails the test if the folder could not be
                    // removed.
                    Assert.True(FileUtils.TryDeleteFolderAsync(basePath + suffix).Result);
                }
            }
        }
    }
}
