// PosCoreText is a namespace of PosCommonClasses; the files reach it as `PosCoreText.EXxxIds` from `using Elmetor.Ops;`.
global using PosCoreText = Elmetor.Ops.PosCoreText;

// The host example and the tests drive the SIM engine, whose load/app contexts are internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PosCoreHost")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PosCore.Tests")]
