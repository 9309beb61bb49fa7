// PosCoreText is a namespace of PosCommonClasses; the files reach it as `PosCoreText.EXxxIds` from `using Elmetor.Ops;`.
global using PosCoreText = Elmetor.Ops.PosCoreText;
