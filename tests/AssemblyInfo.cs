// The tests share the database, the console and the server's static settings: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
