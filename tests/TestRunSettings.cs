// The test classes run one after another: under Mono, GDI+ font matching (fontconfig, through pango) crashes the
// test host when two classes measure or draw text at the same time, and the classes share the connection
// manager's port and the company databases.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
