namespace Microsoft.VisualStudio.TestTools.TestCaseMigrator
{
    /// <summary>
    /// A work item of a data storage.
    /// </summary>
    internal class DataSourceWorkItem
    {
    }
}
