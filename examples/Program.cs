/*
 * Builds a storage for each command-line path, printing its change events, its result file and
 * whether it equals the storage from the previous path.
 */
using System;
using Microsoft.VisualStudio.TestTools.TestCaseMigrator;

DataStorageInfo previous = null;
foreach (string path in args)
{
    DataStorageInfo storage = new DataStorageInfo();
    storage.PropertyChanged += (sender, e) => Console.WriteLine("changed: " + e.PropertyName);
    storage.SourceFilePath = path;
    Console.WriteLine("result file: " + storage.ResultFile);
    // On the first pass previous is null, so this also compares with null.
    Console.WriteLine("same storage: " + (storage == previous));
    previous = storage;
}
