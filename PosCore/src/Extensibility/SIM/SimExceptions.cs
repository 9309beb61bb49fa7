/*
 * Declares four enums of error codes for the SIM code. Each is a separate type, so members with
 * the same name, such as CannotLoadAssembly and StartPositionInvalid, do not clash. None of the
 * enums sets explicit values, so every member's number is its zero-based position in its list.
 * That number changes whenever a member is inserted or removed ahead of it, so code that stores,
 * compares or logs these codes by number depends on the current order. Adding new members at the
 * end of a list keeps every existing value.
 */
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.SIM;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// General error codes. UnexpectedEndOfFileEncountered is 0 and
    /// SimFileAccessServiceNotDefinedOrDisabled is 5.
    /// </summary>
    internal enum SimGeneralExceptionType
    {
        UnexpectedEndOfFileEncountered,
        EventNotFound,
        EventNotImplemented,
        EventMonitorArgsNotImplemented,
        IncludeFileNotFound,
        SimFileAccessServiceNotDefinedOrDisabled,
    }

    /// <summary>
    /// Per-line error codes. The trailing comments record the implicit value of every fifth member
    /// or so; for example, LengthInvalid is 33 because it is the thirty-fourth member, counting
    /// CommandNotSupported as 0.
    /// </summary>
    internal enum SimLineExceptionType
    {
        /// <summary>
        /// The numbered comments are not checked by the compiler, so they must be moved by hand if
        /// a member is inserted before them.
        /// </summary>
        CommandNotSupported, // 0
        NotEnoughInputData,
        NotEnoughVariables,
        NotEnoughListData,
        ListValueTooBig,
        SeparatorMustBeNonZeroLength, // 5
        VariableSizeFormatsNotSupported,
        FormatTooLong,
        SeparatorMustBeString,
        SeparatorZeroLength,
        TooFewArgumentsInCall, // 10
        TooManyArgumentsInCall,
        SubStackOverflow,
        SubNameEvaluatedToBlank,
        UnmatchedEndEvent,
        UnexpectedEndOfLineEncountered, // 15
        ExpressionTooDeep,
        ExpectedExpression,
        UnexpectedEndevent,
        ExpectedEndOfLine,
        NoMatchForWhile, // 20
        NoMatchForIf,
        NoMatchForForOrForever,
        LoopVariableMustBeVariable,
        LoopVariableMustBeInteger,
        BreakWithoutForOrWhile, // 25
        SubHasNoArguments,
        CallHasNoArguments,
        InvalidCommand,
        EndwhileWithoutWhile,
        StringOverflow, // 30
        MaxLinesExecuted,
        /// <summary>
        /// Value 32 here, while the member of the same name in SimTokenExceptionType is 45; the two
        /// enums cannot be converted into each other by number.
        /// </summary>
        StartPositionInvalid,
        LengthInvalid, // 33
        MaxFilesOpen,
        MaxMacroKeys,
        InvalidFileMode,
        FileNameTooLong,
        FileIsWriteOnly,
        FileIsReadOnly,
        InvalidFileNumber,
        InvalidLockingMode, // 41
        PrintAlreadyStarted,
        PrintNotStarted,
        CheckInfoAreaIsFull,
        IntegerOverflow,
        NoPmsMessageRecieved, // 46
        NonHexData,
        ValueNotKeyDefinition,
        WindowHasNotBeenDefined,
        WindowRowsOutOfRange,
        MaxWindowInputEntries, // 51
        MaxDllLoaded,
        TooManyTouchScreenKeys,
        InvalidTouchScreenRows,
        InvalidTouchScreenCols,
        InvalidTouchScreenFont,  // 56
        NoTouchScreenKeysDefined,
        TooManyTimers,
        MaxRefInfo,
        ReferenceTypeNotDefined, // 60
        NoData,
        CannotLoadAssembly,
        ByRefRequiresVariable,
        CannotFindAppropriateConstructor,
        CanOnlyAssignObjectToObjectVariable, // 65
        CannotAssignNonObjectToObjectVariable,
        UnknownManagedReference,
        CannotAssignToFunction,
        ExpectedFunction,
        InvalidOperationOnObject,  // 70
        ObjectIsNull,
        NotAllowedOutsideEvent,
        EndOfFileOnTryCatchBlock,
        UnterminatedTryCatchBlock,
        TryHadMultipleCatches,  // 75
        TryHadNoCatch,
        ExpectedExceptionToBeThrown,
        ExpressionMustReturnAssembly,
        InvalidAssemblySpecification,
        LiteralFieldReferencesNotAllowedInCF, //80
		DllFunctionException,
		DllInvalidDLLName,
		DllInvalidFunctionName,
		DllFunctionNameTooLong,
        DllInvalidHandle, //85
        DllLoadFailure,
		DllMemoryAllocation,
		DllNullHandle,
		DllProcessingError,
        DllTooManyDLLsLoaded, //90
        DllUndefinedFunction,
		DllUnloadFailure,
        /// <summary>
        /// Last member, value 93. A new code appended after it gets 94 and leaves every earlier
        /// value unchanged.
        /// </summary>
        DllTooManyArguments, // 93
	}

    /// <summary>
    /// Token-level error codes kept in alphabetical order. A new member placed where it sorts
    /// shifts the value of every member after it; DivideByZero, for example, is currently 9.
    /// </summary>
    internal enum SimTokenExceptionType
    {
        ArgumentEmptyArrayMismatch,
        ArgumentMustBeAVariable,
        ArrayIndexOutOfRange,
        ArrayIsZeroSize,
        CannotAssignToArray,
        CannotDeclareLocalVariableAtGlobalLevel,
        CannotEvaluate,
        CommandNotAllowedOutsideEvent,
        CommandNotImplemented,
        DivideByZero,
        DuplicateNamespace,
        DuplicateVariableDefinition,
        ExceededMaxArraySize,
        ExceededMaxVariableSize,
        ExpectedArrayVariable,
        ExpectedDecimal,
        ExpectedFormatToken,
        ExpectedIntegerExpression,
        ExpectedIntegerVariable,
        ExpectedNumeric,
        ExpectedString,
        ExpectedStringVariable,
        ExpectedVariable,
        ExpectedVarOrRefForArgument,
        ExpectedWordToken,
        FunctionNotAllowedOutsideEvent,
        IndexerMethodNotFound,
        IndexMustBeInteger,
        InternalVariableNotAssignable,
        InvalidArguments,
        InvalidInputFormatSpecification,
        InvalidNumberOfFunctionArguments,
        InvalidOperation,
        InvalidOperationOnDecimal,
        InvalidOperationOnString,
        InvalidOpsCommand,
        InvalidSizeSpecification,
        InvalidPrecisionFormatSpecification,
        MemberNotFoundOnObject,
        MemberRequiresIndexer,
        MethodNotFound,
        MustBeArrayVariable,
        MustHaveListCountVariable,
        NoArraysAsSubVariables,
        NotAVariable,
        StartPositionInvalid,
        SubNameNotWord,
        SubNotFound,
        SystemVariableDeclaration,
        SystemVariableIsNotArray,
        SystemVariableNeedsArrayIndex,
        SystemVariableNotAssignable,
        SystemVariableNotImplemented,
        SystemVariableNotReadable,
        TooManyArguments,
        UnableToResolveOperand,
        UndisplayableSystemVariable,
        UnexpectedDataAfterCall,
        UnexpectedDataAfterSub,
        UnexpectedEndOfLine,
        UnexpectedSystemVariable,
        UnexpectedToken,
        UnknownFunction,
        UnknownMemberTypeOnObject,
        UnknownSystemVariable,
        UnknownTokenAtStartOfLine,
        UnknownVariableType,
        VariableIsConstant,
        VariableUndefined,

    }

    /// <summary>
    /// Codes for failures in loading assemblies, resolving types and creating objects.
    /// CannotLoadAssembly here is 0, while the member of the same name in SimLineExceptionType is
    /// 62, so converting one to the other by number gives an unrelated code.
    /// </summary>
    internal enum SimManagedExceptionType
    {
        CannotLoadAssembly,
        CannotResolveType,
        CannotCreateObject
    }
}
