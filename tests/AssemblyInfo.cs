// The forms, the current directory and the registry are shared by the whole process.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
