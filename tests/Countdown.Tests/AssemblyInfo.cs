using Xunit;

// The app keeps its state in statics (AppSettings, Application.Current, the phone): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
