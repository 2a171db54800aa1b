/*
 * Checks two behaviours of the storage type: assigning a source path names a result file beside it
 * and raises a change event, and equality follows the source path, null included.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.TestCaseMigrator;
using Xunit;

public class DataStorageInfoTests
{
    [Fact]
    public void SettingSourceFilePathNamesAFreshResultFileBesideIt()
    {
        DataStorageInfo storage = new DataStorageInfo();
        string changes = "";
        storage.PropertyChanged += (sender, e) => changes += e.PropertyName + ";";
        string source = Path.Combine("data", "cases.xls");

        storage.SourceFilePath = source;
        string first = storage.ResultFile, name = Path.GetFileName(first);
        // Assigning the same path again must still raise an event and give a different result
        // file.
        storage.SourceFilePath = source;

        Assert.Equal("data", Path.GetDirectoryName(first));
        Assert.StartsWith("cases", name);
        // The last 36 characters must parse as a GUID, the length of its hyphenated form.
        Assert.True(Guid.TryParse(name.Substring(name.Length - 36), out _));
        Assert.NotEqual(first, storage.ResultFile);
        // There is one entry per assignment, so an unchanged value is not suppressed.
        Assert.Equal("SourceFilePath;SourceFilePath;", changes);
    }

    [Fact]
    public void StoragesAreEqualWhenTheirSourceFilesAre()
    {
        DataStorageInfo storage = new DataStorageInfo { SourceFilePath = "a.xls" };
        DataStorageInfo same = new DataStorageInfo { SourceFilePath = "a.xls" };
        DataStorageInfo other = new DataStorageInfo { SourceFilePath = "b.xls" };
        DataStorageInfo none = null;

        Assert.True(storage == same);
        Assert.True(storage.Equals(same));
        Assert.True(storage != other);
        // Null on either side must be handled by the equality operators.
        Assert.True(storage != none);
        Assert.True(none == null);
    }
}
