/*
 * Holds the module's startup and shutdown bookkeeping, the native entry points it calls,
 * raw-pointer accessors over native structures read at fixed byte offsets, and helpers for a
 * product activation flow built on the registry, message boxes and generated HTML pages.
 * InitializeNativeModule raises a shared domain count before initializing the current domain and
 * rolls it back through ReleaseOnFailure if anything throws. OnAppDomainUnload lowers the same
 * count and tears down the default domain only when this domain was the last user. A lock object,
 * created on demand and reference-counted through IncrementInitCount and DecrementInitCount, is
 * taken before the exit lists are set up. Every accessor that adds a constant to a struct pointer
 * depends on the native layout, so those offsets must change together with it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
    /// <summary>
    /// Set to 1 by the Interlocked.Exchange in OnAppDomainUnload, so the unload body runs at most
    /// once until ResetExitGuard puts it back to 0. FixedAddressValueType gives each of these
    /// statics a single fixed address, so native code can hold a pointer to it.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitGuard;
    /// <summary>
    /// Startup progress marker; ResetStartupProgress returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State startupProgress;
    /// <summary>
    /// Cleared by ResetNativeLoaded.
    /// </summary>
    [FixedAddressValueType]
    internal static bool nativeLoaded;
    /// <summary>
    /// Unload progress marker; ResetUnloadProgress returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State unloadProgress;
    /// <summary>
    /// OnAppDomainUnload does nothing unless this is nonzero; ResetExitCallbackFlag sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitCallbackEnabled;
    /// <summary>
    /// Initialization progress marker; ResetInitProgress returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State initProgress;
    /// <summary>
    /// Registration progress marker; ResetRegisterProgress returns it to Uninitialized.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State registerProgress;
    /// <summary>
    /// Capacity of the per-domain exit list in entries, set to 32 by _initatexit_app_domain, which
    /// fills its 128-byte block at 4 bytes per entry.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Encoded pointer to the start of the per-domain exit list; _initatexit_app_domain sets begin
    /// and end to the same value, which marks the list as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;
    /// <summary>
    /// Encoded pointer one past the last used entry of the per-domain exit list.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value for the lock object; GetManagedHandleTarget treats null as "no handle
    /// yet".
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* managedHandle;
    /// <summary>
    /// Number of outstanding users of the lock object; when DecrementInitCount or ReleaseInitCount
    /// brings it to 0, the lock handle is freed.
    /// </summary>
    [FixedAddressValueType]
    internal static int initLockCount;

    /// <summary>
    /// Unmanaged in MethodImplOptions means the body is native code in this same module, not a
    /// library import.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// The imports below name their library and entry point explicitly; several C# overloads share
    /// one entry point and differ only in argument types.
    /// </summary>
    [DllImport("stubs", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    [DllImport("stubs", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint p0);

    [DllImport("stubs", EntryPoint = "ThrowModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    [DllImport("stubs", EntryPoint = "ThrowModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0);

    [DllImport("stubs", EntryPoint = "ReportModuleLoadFailure", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReportModuleLoadFailure();

    [DllImport("stubs", EntryPoint = "ThrowNestedModuleLoadException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    [DllImport("stubs", EntryPoint = "RegisterModuleUninitializer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void RegisterModuleUninitializer(EventHandler p0);

    [DllImport("stubs", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _cexit();

    [DllImport("stubs", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    [DllImport("stubs", EntryPoint = "_encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("stubs", EntryPoint = "_decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("stubs", EntryPoint = "_encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _encoded_null();

    /// <summary>
    /// ThisCall passes the first argument as the object the native member function works on.
    /// </summary>
    [DllImport("stubs", EntryPoint = "FacetDecref", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.facet* FacetDecref(std.locale.facet* p0);

    /// <summary>
    /// Copy construction into caller-provided storage: the first pointer is the string being built
    /// and is also returned.
    /// </summary>
    [DllImport("stubs", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConstructString(std.NarrowString* p0, std.NarrowString* p1);

    [DllImport("stubs", EntryPoint = "DestroyString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyString(std.NarrowString* p0);

    [DllImport("stubs", EntryPoint = "StringCStr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StringCStr(std.NarrowString* p0);

    /// <summary>
    /// The @ escapes the C# keyword so the import can keep the native name.
    /// </summary>
    [DllImport("stubs", EntryPoint = "new", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    [DllImport("stubs", EntryPoint = "delete", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [DllImport("stubs", EntryPoint = "DeleteArray", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteArray(void* p0);

    /// <summary>
    /// Paired with LockitLeave on the same lock kind; _Fac_tidy_m holds this lock while it empties
    /// the facet list.
    /// </summary>
    [DllImport("stubs", EntryPoint = "LockitEnter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LockitEnter(int p0);

    [DllImport("stubs", EntryPoint = "LockitLeave", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void LockitLeave(int p0);

    [DllImport("stubs", EntryPoint = "ConstructException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, std.exception* p1);

    [DllImport("stubs", EntryPoint = "DestroyException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyException(std.exception* p0);

    [DllImport("libc", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void abort();

    [DllImport("stubs", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("stubs", EntryPoint = "CStringLength", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint CStringLength(sbyte* p0);

    [DllImport("stubs", EntryPoint = "CompareInts", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool CompareInts(int* p0, int* p1);

    [DllImport("stubs", EntryPoint = "QueryInt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int QueryInt();

    [DllImport("stubs", EntryPoint = "IosFailed", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IosFailed(std.ios_base* p0);

    [DllImport("stubs", EntryPoint = "IosFlags", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IosFlags(std.ios_base* p0);

    [DllImport("stubs", EntryPoint = "IosWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IosWidth(std.ios_base* p0);

    /// <summary>
    /// Overload of the same entry point with an extra width argument.
    /// </summary>
    [DllImport("stubs", EntryPoint = "IosWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IosWidth(std.ios_base* p0, int p1);

    [DllImport("stubs", EntryPoint = "DestroyStringStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStringStream(std.StringStream* p0);

    /// <summary>
    /// Constructs an empty string in place; the overloads after it copy from a C string or from
    /// another string.
    /// </summary>
    [DllImport("stubs", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConstructString(std.NarrowString* p0);

    [DllImport("stubs", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConstructString(std.NarrowString* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AssignString(std.NarrowString* p0, std.NarrowString* p1);

    [DllImport("stubs", EntryPoint = "AppendString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AppendString(std.NarrowString* p0, std.NarrowString* p1);

    [DllImport("stubs", EntryPoint = "AppendString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AppendString(std.NarrowString* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "StringAt", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StringAt(std.NarrowString* p0, uint p1);

    [DllImport("stubs", EntryPoint = "StringSize", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint StringSize(std.NarrowString* p0);

    [DllImport("stubs", EntryPoint = "StringIsEmpty", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringIsEmpty(std.NarrowString* p0);

    [DllImport("stubs", EntryPoint = "StringSubstr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* StringSubstr(std.NarrowString* p0, std.NarrowString* p1, uint p2, uint p3);

    [DllImport("stubs", EntryPoint = "ConstructWString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* ConstructWString(std.WideString* p0, char* p1);

    [DllImport("stubs", EntryPoint = "ConstructWString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* ConstructWString(std.WideString* p0, std.WideString* p1);

    [DllImport("stubs", EntryPoint = "DestroyWString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyWString(std.WideString* p0);

    [DllImport("stubs", EntryPoint = "AppendWChar", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.WideString* AppendWChar(std.WideString* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("stubs", EntryPoint = "SetStreamState", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetStreamState(std.BasicIos* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("stubs", EntryPoint = "StreamBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.StreamBuf* StreamBuffer(std.BasicIos* p0);

    [DllImport("stubs", EntryPoint = "WriteInt", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.OStream* WriteInt(std.OStream* p0, int p1);

    [DllImport("stubs", EntryPoint = "FlushStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.OStream* FlushStream(std.OStream* p0);

    [DllImport("stubs", EntryPoint = "ConstructStringStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.StringStream* ConstructStringStream(std.StringStream* p0, int p1, int p2);

    [DllImport("stubs", EntryPoint = "StringStreamStr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* StringStreamStr(std.StringStream* p0, std.NarrowString* p1);

    [DllImport("stubs", EntryPoint = "AssignStorage", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.AssignOps* AssignStorage(std.AssignOps* p0, std.AssignOps* p1);

    [DllImport("stubs", EntryPoint = "BufferPutChar", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BufferPutChar(std.StreamBuf* p0, sbyte p1);

    [DllImport("stubs", EntryPoint = "LockBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LockBuffer(std.StreamBuf* p0);

    [DllImport("stubs", EntryPoint = "StreamFill", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte StreamFill(std.BasicIos* p0);

    [DllImport("stubs", EntryPoint = "UnlockBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void UnlockBuffer(std.StreamBuf* p0);

    [DllImport("stubs", EntryPoint = "StreamTie", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.OStream* StreamTie(std.BasicIos* p0);

    [DllImport("stubs", EntryPoint = "StreamSuffix", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StreamSuffix(std.OStream* p0);

    [DllImport("stubs", EntryPoint = "BufferPutChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BufferPutChars(std.StreamBuf* p0, sbyte* p1, int p2);

    /// <summary>
    /// The declarations from here to UncaughtException import the native C++ exception-handling
    /// support routines.
    /// </summary>
    [DllImport("stubs", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("stubs", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* pExceptionObject);

    [DllImport("stubs", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* pExceptionObject, int frameCheck);

    [DllImport("stubs", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* ppExcept, void* pRN, int dwCode, void* pRE);

    [DllImport("stubs", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* pExceptionObject, void* pRegistrationFrame);

    [DllImport("stubs", EntryPoint = "UncaughtException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool UncaughtException();

    /// <summary>
    /// For each ConcatStrings overload the first pointer receives the concatenated result and is
    /// returned.
    /// </summary>
    [DllImport("stubs", EntryPoint = "ConcatStrings", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConcatStrings(std.NarrowString* __valarg, std.NarrowString* __lhsarg, sbyte* __rhsarg);

    [DllImport("stubs", EntryPoint = "ConcatStrings", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConcatStrings(std.NarrowString* __valarg, sbyte* __lhsarg, std.NarrowString* __rhsarg);

    [DllImport("stubs", EntryPoint = "ConcatStrings", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ConcatStrings(std.NarrowString* __valarg, std.NarrowString* __lhsarg, std.NarrowString* __rhsarg);

    [DllImport("stubs", EntryPoint = "ExceptionWhat", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* ExceptionWhat(std.exception* p0);

    [DllImport("stubs", EntryPoint = "WriteString", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.OStream* WriteString(std.OStream* p0, std.NarrowString* p1);

    [DllImport("stubs", EntryPoint = "StringEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringEquals(std.NarrowString* p0, std.NarrowString* p1);

    [DllImport("stubs", EntryPoint = "StringNotEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringNotEquals(std.NarrowString* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AssignString(std.NarrowString* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "AppendString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AppendString(std.NarrowString* p0, sbyte p1);

    [DllImport("stubs", EntryPoint = "AssignChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* AssignChars(std.NarrowString* p0, uint p1, sbyte p2);

    [DllImport("stubs", EntryPoint = "StringElementAt", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StringElementAt(std.NarrowString* p0, uint p1);

    /// <summary>
    /// Standard C strtoul: p1 receives the address where parsing stopped and p2 is the numeric
    /// base.
    /// </summary>
    [DllImport("libc", EntryPoint = "strtoul", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2);

    [DllImport("libc", EntryPoint = "atol", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atol(sbyte* p0);

    [DllImport("libc", EntryPoint = "islower", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int islower(int p0);

    [DllImport("stubs", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("libc", EntryPoint = "toupper", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int toupper(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PC1Decrypt(byte* p0, int p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void PC1Encrypt(byte* p0, int p1, sbyte* p2);

    [DllImport("stubs", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Win32 GetVolumeInformationA: root path, volume-name buffer and its size, then out-pointers
    /// for serial number, maximum component length and file-system flags, then file-system-name
    /// buffer and its size; a nonzero return means success.
    /// </summary>
    [DllImport("stubs", EntryPoint = "GetVolumeInformationA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVolumeInformationA(sbyte* p0, sbyte* p1, uint p2, uint* p3, uint* p4, uint* p5, sbyte* p6, uint p7);

    /// <summary>
    /// Returns the number of characters written to p0, or the size needed when p1 is too small.
    /// </summary>
    [DllImport("stubs", EntryPoint = "GetWindowsDirectoryA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);

    [DllImport("stubs", EntryPoint = "ceil", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double ceil(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateMemory(uint p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe CBlowFish* ConstructBlowFish(CBlowFish* p0, byte* p1, uint p2, SBlock* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void BlowFishEncrypt(CBlowFish* p0, byte* p1, byte* p2, uint p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void BlowFishDecrypt(CBlowFish* p0, byte* p1, byte* p2, uint p3, int p4);

    [DllImport("stubs", EntryPoint = "ConstructException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0, sbyte** p1);

    [DllImport("stubs", EntryPoint = "ConstructException", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.exception* ConstructException(std.exception* p0);

    /// <summary>
    /// Secure memmove: numberOfElements is the destination capacity in bytes and count the number
    /// of bytes to move; overlapping ranges are allowed.
    /// </summary>
    [DllImport("stubs", EntryPoint = "memmove_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memmove_s(void* dest, uint numberOfElements, void* src, uint count);

    [DllImport("libc", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memcpy(void* dst, void* src, uint size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern double VersionCodeToVersionDouble(OfficeVer p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern OfficeVer VersionDoubleToVersionCode(double p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* VersionCodeToVersionString(std.NarrowString* p0, OfficeVer p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* LevCodeToLevelString(std.NarrowString* p0, LevCode p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LevCode LevelStringToLevelCode(std.NarrowString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ProdCode ProductStringToProductCode(std.NarrowString* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.NarrowString* ProductCodeToProductString(std.NarrowString* p0, ProdCode p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ProdCode ProductCodeToProductFamilyCode(ProdCode p0);

    [DllImport("stubs", EntryPoint = "StringNotEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringNotEquals(std.NarrowString* p0, std.NarrowString* p1);

    /// <summary>
    /// The native DLL entry reason uses uint.MaxValue as "not set".
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet()
    {
        return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainProcessAttach()
    {
        // 1 is the Win32 process-attach reason.
        return __native_dllmain_reason == 1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainProcessDetach()
    {
        // 0 is the Win32 process-detach reason.
        return __native_dllmain_reason == 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVcclrItReasonSet()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldSkipNativeExit()
    {
        // Native exit is skipped when no entry reason was recorded.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        // It is also skipped whenever the other reason field was recorded.
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        // Otherwise only attach (1) or detach (0) lets native exit run; a thread-attach reason of
        // 2, for instance, returns true and skips it.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Ignores the cookie and always returns 0.
    /// </summary>
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunStartup()
    {
        // && binds tighter than ||: startup is needed if the per-process part exists and is not
        // yet initialized, or if the native part exists, is not initialized and its startup state
        // is still uninitialized.
        return HasPerProcess() && !initializedPerProcess || HasNative() && !initializedNative && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupDone()
    {
        return moduleInitialized;
    }

    internal static void ResetExitCallbackFlag()
    {
        exitCallbackEnabled = 0;
    }

    internal static void ResetExitGuard()
    {
        exitGuard = 0;
    }

    internal static void ResetNativeLoaded()
    {
        nativeLoaded = false;
    }

    internal static void ResetInitProgress()
    {
        initProgress = b.Progress.State.Uninitialized;
    }

    internal static void ResetUnloadProgress()
    {
        unloadProgress = b.Progress.State.Uninitialized;
    }

    internal static void ResetRegisterProgress()
    {
        registerProgress = b.Progress.State.Uninitialized;
    }

    internal static void ResetStartupProgress()
    {
        startupProgress = b.Progress.State.Uninitialized;
    }

    /// <summary>
    /// The text stored in the handle slot is what InitializeNativeModule's catch reads back with
    /// GetHandleMessage, so each stage writes its own message before work that might throw and the
    /// last one written is the one reported.
    /// </summary>
    internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
    {
        SetHandleMessage((HandleSlot*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* self)
    {
        SetHandleMessage((HandleSlot*)self, "The C++ module failed to load during registration for the unload events.\n");
        // OnAppDomainUnload is the handler registered to run at unload.
        RegisterModuleUninitializer(new EventHandler(OnAppDomainUnload));
    }

    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback, then clears both initialization flags so ShouldRunStartup will
    /// report work again; always returns 0.
    /// </summary>
    internal static unsafe int OnProcessExit(void* cookie)
    {
        _exit_callback();
        initializedPerProcess = false;
        // The native runtime exit runs only when flagged, and resetting the startup state
        // afterwards lets native startup happen again later.
        if (nativeExitPending)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            nativeExitPending = false;
        }
        initializedNative = false;
        return 0;
    }

    /// <summary>
    /// PrePrepareMethod and the reliability contract prepare this handler ahead of time so it can
    /// run during unload without failing to compile.
    /// </summary>
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload(object source, EventArgs arguments)
    {
        // Exchange returns the previous value, so only the first caller sees 0 and runs the
        // teardown; later or concurrent calls skip it.
        if (exitCallbackEnabled != 0 && Interlocked.Exchange(ref exitGuard, 1) == 0)
        {
            // The count is lowered before the callback runs, so lastUser records whether this
            // domain was the final one when it left.
            bool lastUser = Interlocked.Decrement(ref domainCount) == 0;
            _app_exit_callback();
            if (lastUser)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes the domain-count increment made in InitializeNativeModule; if cleanup itself throws,
    /// both the original failure and the cleanup failure are raised together through
    /// ThrowNestedModuleLoadException.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void ReleaseOnFailure(b.LanguageSupport* self, Exception innerException)
    {
        try
        {
            bool lastUser = Interlocked.Decrement(ref domainCount) == 0;
            RunAppExitCallback();
            if (lastUser)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (Exception e)
        {
            ThrowNestedModuleLoadException(innerException, e);
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void InitializeNativeModule(b.LanguageSupport* self)
    {
        // Records whether the domain count was raised, so the catch rolls back only an increment
        // that actually happened.
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Default failure message, overwritten by later stages that set their own.
            SetHandleMessage((HandleSlot*)self, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with the work in finally keeps the increment and the flag from being
            // split by a thread abort, because finally blocks in a constrained region are not
            // interrupted.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref domainCount);
                incremented = true;
            }
            InitializeCurrentDomain(self);
        }
        catch (Exception e)
        {
            if (incremented)
            {
                ReleaseOnFailure(self, e);
            }
            // Always rethrows as a module-load failure carrying the last message stored in the
            // slot and the original exception.
            ThrowModuleLoadException(GetHandleMessage((HandleSlot*)self), e);
        }
    }

    /// <summary>
    /// The slot's first pointer-sized field holds a GCHandle; returns the same pointer for
    /// chaining.
    /// </summary>
    internal static unsafe b.LanguageSupport* AllocateHandleSlot(b.LanguageSupport* self)
    {
        AllocHandle((HandleSlot*)self);
        return self;
    }

    internal static unsafe void FreeHandleSlot(b.LanguageSupport* self)
    {
        FreeHandle((HandleSlot*)self);
    }

    [DebuggerStepThrough]
    internal static unsafe HandleSlot* AllocHandle(HandleSlot* self)
    {
        // A normal handle with a null target; SetHandleMessage fills in the target later.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(HandleSlot* self)
    {
        // Frees the handle and nulls the slot, so the slot must hold a live handle and must be
        // freed only once.
        GCHandle handle = (GCHandle)new IntPtr(*(void**)self);
        handle.Free();
        *(void**)self = null;
    }

    /// <summary>
    /// Replaces the handle's target with the message; the slot keeps pointing at the same handle.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe HandleSlot* SetHandleMessage(HandleSlot* self, string t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(void**)self);
        handle.Target = t;
        return self;
    }

    internal static unsafe string GetHandleMessage(HandleSlot* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(void**)self);
        // Returns null when no message was set; throws InvalidCastException if the target is not a
        // string.
        return (string)handle.Target;
    }

    /// <summary>
    /// Returns the GCHandle itself, boxed, rather than its target, or null when no handle was
    /// stored.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetManagedHandleTarget()
    {
        if (managedHandle != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(managedHandle));
        }
        return null;
    }

    [DebuggerStepThrough]
    internal static unsafe void SetManagedHandleTarget(object value)
    {
        // The stored pointer is cleared before AllocLockHandle receives the new object.
        managedHandle = null;
        AllocLockHandle(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasManagedLock()
    {
        return GetLockObject() != null;
    }

    [DebuggerStepThrough]
    internal static unsafe void IncrementInitCount()
    {
        // The lock object is created on first use and the count restarts at 0, so the first caller
        // ends up with a count of 1 and a second caller with 2.
        if (!HasManagedLock())
        {
            object lockObject = new object();
            managedHandle = null;
            AllocLockHandle(lockObject);
            initLockCount = 0;
        }
        initLockCount = initLockCount + 1;
    }

    /// <summary>
    /// Must be balanced with IncrementInitCount; going from 1 to 0 frees the lock handle, and the
    /// next IncrementInitCount creates a new lock object.
    /// </summary>
    [DebuggerStepThrough]
    internal static void DecrementInitCount()
    {
        initLockCount = initLockCount - 1;
        if (initLockCount == 0)
        {
            FreeLockHandle();
        }
    }

    [DebuggerStepThrough]
    internal static void EnterManagedMonitor()
    {
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    internal static void ExitManagedMonitor()
    {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Returns false without blocking when no lock object exists; pair a true result with
    /// TryExitManagedMonitor.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterManagedMonitor()
    {
        bool entered = false;
        if (HasManagedLock())
        {
            Monitor.Enter(GetLockObject());
            entered = true;
        }
        return entered;
    }

    /// <summary>
    /// Exits the monitor only if a lock object exists and reports whether it did.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitManagedMonitor()
    {
        bool exited = false;
        if (HasManagedLock())
        {
            Monitor.Exit(GetLockObject());
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Raises the use count, creating the lock object if needed, and then reports whether a lock
    /// object exists.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureInitLock()
    {
        IncrementInitCount();
        return HasManagedLock();
    }

    /// <summary>
    /// Same steps as DecrementInitCount.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseInitCount()
    {
        initLockCount = initLockCount - 1;
        if (initLockCount == 0)
        {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Sets up the process-wide exit list: 1 on success, 0 when no lock object was obtained.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (EnsureInitLock())
        {
            // 128 bytes of unmanaged memory hold 32 entries at 4 bytes each.
            IntPtr block = Marshal.AllocHGlobal(128);
            // The list pointers are kept in encoded form, so readers must decode them before use.
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(block.ToPointer());
            // Begin equal to end marks the list as empty.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the per-domain exit list, but this one returns 1 whether or not the lock
    /// object was obtained.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (EnsureInitLock())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* self, std._Container_base_aux* right)
    {
        return self;
    }

    /// <summary>
    /// The message string sits at byte offset 12 inside the exception object; its C string is
    /// returned.
    /// </summary>
    internal static unsafe sbyte* LogicErrorMessage(std.logic_error* self)
    {
        return StringCStr((std.NarrowString*)((nint)self + 12));
    }

    internal static unsafe sbyte* RuntimeErrorMessage(std.runtime_error* self)
    {
        // Same layout as LogicErrorMessage: message string at offset 12.
        return StringCStr((std.NarrowString*)((nint)self + 12));
    }

    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
        // A nonzero return from registration means the exit function could not be recorded, and
        // the process is aborted.
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }

    /// <summary>
    /// Node layout: next-node pointer at offset 0, facet pointer at offset 4, which fits the 8
    /// bytes RegisterFacet allocates.
    /// </summary>
    internal static unsafe std._Fac_node* InitFacNode(std._Fac_node* self, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
    {
        *(std._Fac_node**)self = _Nextarg;
        *(std.locale.facet**)((nint)self + 4) = _Facptrarg;
        return self;
    }

    internal static unsafe void _Fac_tidy_m()
    {
        // Lock kind 0 is the one held while the facet list is emptied.
        int lockKind = 0;
        bool locked = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            // Entering the lock inside finally makes taking the lock and setting locked happen
            // together, so the outer finally releases it exactly when it was taken.
            try
            {
            }
            finally
            {
                LockitEnter(lockKind);
                locked = true;
            }
            while (_Fac_head != null)
            {
                // The head is advanced before the node is destroyed, so the list never points at
                // freed memory while it is being walked.
                std._Fac_node* node = _Fac_head;
                _Fac_head = *(std._Fac_node**)_Fac_head;
                // Flag 1 makes DestroyFacNode free the node's memory as well as release its facet.
                DestroyFacNode(node, 1u);
            }
        }
        finally
        {
            if (locked)
            {
                LockitLeave(lockKind);
            }
        }
    }

    /// <summary>
    /// Always releases the node's facet; bit 0 of flags decides whether the node memory is freed
    /// too; the same address is returned either way.
    /// </summary>
    internal static unsafe void* DestroyFacNode(std._Fac_node* self, uint flags)
    {
        ReleaseNodeFacet(self);
        if ((flags & 1u) != 0u)
        {
            delete((void*)self);
        }
        return (void*)self;
    }

    internal static unsafe void RegisterFacet(std.locale.facet* self)
    {
        // An empty list means this is the first registration, so cleanup by _Fac_tidy_m is
        // scheduled for module exit only once.
        if (_Fac_head == null)
        {
            _AtModuleExit_m(&_Fac_tidy_m);
        }
        // 8 bytes hold the two 4-byte pointers laid out by InitFacNode.
        std._Fac_node* node = (std._Fac_node*)@new(8u);
        if (node != null)
        {
            InitFacNode(node, _Fac_head, self);
        }
        // New nodes are pushed at the front, so the list runs from the newest registration to the
        // oldest.
        _Fac_head = node;
    }

    internal static unsafe std.CopyOps* AssignBd(std.CopyOps* self, std.CopyOps* right)
    {
        return self;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        // The incoming value is treated as a metadata token in this module, resolved to a method,
        // and its native entry point is returned as a function pointer.
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }

    /// <summary>
    /// Fills six 4-byte ints: product at 0, level at 4, version at 8, registration-code version at
    /// 12, bug number at 16 and build number at 20; the getters and setters below use the same
    /// offsets.
    /// </summary>
    internal static unsafe ProgInfo* InitProgramInfo(ProgInfo* self, ProdCode prodCode, LevCode lev, OfficeVer ver, OfficeVer verRegCodeCom, int verBug, int verBuild)
    {
        *(int*)self = (int)prodCode;
        *(int*)((nint)self + 4) = (int)lev;
        *(int*)((nint)self + 8) = (int)ver;
        *(int*)((nint)self + 12) = (int)verRegCodeCom;
        *(int*)((nint)self + 16) = verBug;
        *(int*)((nint)self + 20) = verBuild;
        return self;
    }

    internal static unsafe ProdCode GetProgramInfoProduct(ProgInfo* self)
    {
        return (ProdCode)(*(int*)self);
    }

    internal static unsafe void SetProgramInfoProduct(ProgInfo* self, ProdCode p)
    {
        *(int*)self = (int)p;
    }

    internal static unsafe LevCode GetProgramInfoLevel(ProgInfo* self)
    {
        return (LevCode)(*(int*)((nint)self + 4));
    }

    internal static unsafe void SetProgramInfoLevel(ProgInfo* self, LevCode l)
    {
        *(int*)((nint)self + 4) = (int)l;
    }

    internal static unsafe OfficeVer GetProgramInfoVersion(ProgInfo* self)
    {
        return (OfficeVer)(*(int*)((nint)self + 8));
    }

    internal static unsafe OfficeVer GetProgramInfoVersionRegCode(ProgInfo* self)
    {
        return (OfficeVer)(*(int*)((nint)self + 12));
    }

    internal static unsafe int GetProgramInfoBug(ProgInfo* self)
    {
        return *(int*)((nint)self + 16);
    }

    internal static unsafe int GetProgramInfoBuild(ProgInfo* self)
    {
        return *(int*)((nint)self + 20);
    }

    /// <summary>
    /// The UserInfo is embedded at offset 56 of the entry: name string at 0, activation code string
    /// at 28, UserInfo at 56, nag time at 168.
    /// </summary>
    internal static unsafe UserInfo* GetActivationUserInfo(ActivationRegEntry* self)
    {
        return (UserInfo*)((nint)self + 56);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActivationEntryEmpty(ActivationRegEntry* self)
    {
        // Only the activation code string at offset 28 is checked, not the other fields.
        return StringIsEmpty((std.NarrowString*)((nint)self + 28));
    }

    internal static unsafe long GetActivationNagTime(ActivationRegEntry* self)
    {
        return *(long*)((nint)self + 168);
    }

    /// <summary>
    /// UserInfo is four 28-byte strings at offsets 0, 28, 56 and 84, so it spans 112 bytes, which
    /// is why the entry's nag time starts at 56 + 112 = 168.
    /// </summary>
    internal static unsafe UserInfo* CopyUserInfo(UserInfo* self, UserInfo* rhs)
    {
        AssignString((std.NarrowString*)self, (std.NarrowString*)rhs);
        AssignString((std.NarrowString*)((nint)self + 28), (std.NarrowString*)((nint)rhs + 28));
        AssignString((std.NarrowString*)((nint)self + 56), (std.NarrowString*)((nint)rhs + 56));
        AssignString((std.NarrowString*)((nint)self + 84), (std.NarrowString*)((nint)rhs + 84));
        return self;
    }

    /// <summary>
    /// CheckActivation returning -1 is the only way to get true: with tryToActivate false the
    /// answer is true, and with it true the answer is true only if TryToActivate fails; any other
    /// check result gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShouldActivate(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
    {
        bool result;
        if (CheckActivation(self, showWarning) != -1)
        {
            result = false;
        }
        else if (!tryToActivate)
        {
            result = true;
        }
        else
        {
            result = !TryToActivate(self);
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NeedsActivation(ActivateCheck* self)
    {
        // The ActivateCheck embeds a ProgInfo at offset 112, and its level, version and product
        // are passed to the three-argument overload.
        ProgInfo* info = (ProgInfo*)((nint)self + 112);
        return NeedsActivation(self, GetProgramInfoLevel(info), GetProgramInfoVersion(info), GetProgramInfoProduct(info));
    }

    internal static unsafe ProdCode GetActivationProduct(ActivateCheck* self)
    {
        return GetProgramInfoProduct((ProgInfo*)((nint)self + 112));
    }

    internal static unsafe LevCode GetActivationLevel(ActivateCheck* self)
    {
        return GetProgramInfoLevel((ProgInfo*)((nint)self + 112));
    }

    /// <summary>
    /// The sentry keeps its ok flag as a byte at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSentryActive(std.OStream.sentry* self)
    {
        return *(byte*)((nint)self + 4) != 0;
    }

    /// <summary>
    /// Same copies as CopyUserInfo without returning the target.
    /// </summary>
    internal static unsafe void AssignUserInfo(UserInfo* self, UserInfo* rhs)
    {
        AssignString((std.NarrowString*)self, (std.NarrowString*)rhs);
        AssignString((std.NarrowString*)((nint)self + 28), (std.NarrowString*)((nint)rhs + 28));
        AssignString((std.NarrowString*)((nint)self + 56), (std.NarrowString*)((nint)rhs + 56));
        AssignString((std.NarrowString*)((nint)self + 84), (std.NarrowString*)((nint)rhs + 84));
    }

    internal static unsafe string GetString(std.NarrowString* str)
    {
        // Copies the null-terminated narrow characters into a new managed string.
        return new string(StringCStr(str));
    }

    internal static void ShowWebPage(string path)
    {
        Process process = new Process();
        process.StartInfo = new ProcessStartInfo(path);
        // With shell execute on, the path is opened by the application associated with its type,
        // such as a browser for an HTML file.
        process.StartInfo.UseShellExecute = true;
        process.Start();
        // Disposing the Process object releases the local handle only; the launched application
        // keeps running.
        process.Dispose();
    }

    internal static void CreateAndShowActivationHTMLPage(string filename, string name, string version, string serial, string company, string email, string actcode)
    {
        // The fax and email pages are built first with empty link arguments, because the main page
        // needs their file names.
        string faxPage = CreateModifiedActivationHTMLPage("registerproductfax.html", name, version, serial, company, email, "", "", actcode);
        // Any page that comes back null or empty stops the flow without showing anything.
        if (string.IsNullOrEmpty(faxPage))
        {
            return;
        }
        string emailPage = CreateModifiedActivationHTMLPage("registerproductemail.html", name, version, serial, company, email, "", "", actcode);
        if (string.IsNullOrEmpty(emailPage))
        {
            return;
        }
        // The main page receives only the file names of the two helper pages, not their full
        // paths.
        string page = CreateModifiedActivationHTMLPage(filename, name, version, serial, company, email, Path.GetFileName(faxPage), Path.GetFileName(emailPage), actcode);
        if (string.IsNullOrEmpty(page))
        {
            return;
        }
        ShowWebPage(page, false);
    }

    internal static DialogResult ShowMessageBox(string s1, string s2, MessageBoxButtons buttons)
    {
        // A TopMost owner form keeps the message box above other windows; it is never shown and is
        // disposed once the box closes.
        Form owner = new Form();
        owner.TopMost = true;
        DialogResult result = MessageBox.Show(owner, s1, s2, buttons);
        owner.Dispose();
        return result;
    }

    /// <summary>
    /// Splits at the last space of the trimmed name: "First Middle Last" gives fname "First Middle"
    /// and lname "Last"; a single word gives fname "" and lname the word; a null name throws.
    /// </summary>
    internal static void NameSplit(string name, ref string fname, ref string lname)
    {
        string trimmed = name.Trim();
        // After Trim the name cannot start with a space, so index is either -1 or greater than 0.
        int index = trimmed.LastIndexOf(' ');
        if (index > 0)
        {
            fname = trimmed.Substring(0, index);
        }
        else
        {
            fname = "";
        }
        // With index -1 this is Substring(0), the whole trimmed name.
        lname = trimmed.Substring(index + 1);
    }

    /// <summary>
    /// Caches which root is writable in writeableBranch: 1 for HKLM, 2 for HKCU, 3 for neither; any
    /// other value probes HKLM first, then HKCU, and stores the outcome so later calls skip
    /// probing.
    /// </summary>
    internal static RegistryKey GetWriteableRegistryBranch()
    {
        RegistryKey branch;
        switch (writeableBranch)
        {
            case 1:
                branch = Registry.LocalMachine;
                break;
            case 2:
                branch = Registry.CurrentUser;
                break;
            case 3:
                branch = null;
                break;
            default:
                if (CheckForWriteableKey(Registry.LocalMachine))
                {
                    writeableBranch = 1;
                    branch = Registry.LocalMachine;
                }
                else if (CheckForWriteableKey(Registry.CurrentUser))
                {
                    writeableBranch = 2;
                    branch = Registry.CurrentUser;
                }
                else
                {
                    writeableBranch = 3;
                    branch = null;
                }
                break;
        }
        return branch;
    }

    /// <summary>
    /// With hkcu_first set, HKCU is tried and then HKLM, whose result is returned even if null;
    /// otherwise HKLM is tried first and HKCU second; the caller owns any returned key and must
    /// close it.
    /// </summary>
    internal static RegistryKey OpenSubkeyIfDataExists(string pathname, [MarshalAs(UnmanagedType.U1)] bool hkcu_first)
    {
        if (hkcu_first)
        {
            RegistryKey userKey = Registry.CurrentUser.OpenSubKey(pathname);
            if (userKey != null)
            {
                return userKey;
            }
        }
        RegistryKey machineKey = Registry.LocalMachine.OpenSubKey(pathname);
        if (machineKey != null || hkcu_first)
        {
            return machineKey;
        }
        return Registry.CurrentUser.OpenSubKey(pathname);
    }

    internal static RegistryKey OpenSubkeyReadonly(string pathname)
    {
        string subkey = pathname;
        RegistryKey root;
        // A leading "HKLM\" or "HKCU\" (5 characters) picks the root and is stripped off.
        if (subkey.StartsWith("HKLM\\"))
        {
            root = Registry.LocalMachine;
            subkey = subkey.Substring(5);
        }
        else if (subkey.StartsWith("HKCU\\"))
        {
            root = Registry.CurrentUser;
            subkey = subkey.Substring(5);
        }
        else
        {
            // A path with no prefix is opened under HKLM.
            root = Registry.LocalMachine;
        }
        if (root == null)
        {
            return null;
        }
        return root.OpenSubKey(subkey);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SaveSecurityKeys(ProdCode prod, LevCode lev, OfficeVer ver, string activationCode, UserInfo* userinfo, [MarshalAs(UnmanagedType.U1)] bool regNag)
    {
        // The target key comes from the same key string that GetLaunchCountValue reads; false
        // means it could not be opened for writing.
        RegistryKey key = OpenSubkeyWriteable(CreateSecurityKeyString(prod, ver, lev));
        if (key == null)
        {
            return false;
        }
        // The UserInfo fields map as offset 28 to User Name, 0 to Organization, 56 to Serial
        // Number and 84 to Email.
        key.SetValue("User Name", GetString((std.NarrowString*)((nint)userinfo + 28)));
        key.SetValue("Organization", GetString((std.NarrowString*)userinfo));
        key.SetValue("Serial Number", GetString((std.NarrowString*)((nint)userinfo + 56)));
        key.SetValue("Email", GetString((std.NarrowString*)((nint)userinfo + 84)));
        key.SetValue("Activation Code", activationCode);
        // RegistryKey.SetValue stores a bool as its string form.
        key.SetValue("Success", true);
        // Stays at the default DateTime (zero ticks) unless regNag asks for a time one day in the
        // past.
        ValueType nagTime = default(DateTime);
        if (regNag)
        {
            nagTime = DateTime.Now.AddDays(-1d);
        }
        SetNagSecurityKey(ver, nagTime);
        key.Close();
        return true;
    }

    /// <summary>
    /// Extracts the text between the first "&lt;keyword&gt;" and the first "&lt;/keyword&gt;",
    /// trims it and stores it under keyword, replacing any earlier value; nothing changes if either
    /// tag is missing.
    /// </summary>
    internal static void AddKeyword(Dictionary<string, string> response, string keyword, string value)
    {
        int start = value.IndexOf("<" + keyword + ">");
        if (start != -1)
        {
            int end = value.IndexOf("</" + keyword + ">");
            if (end != -1)
            {
                // Skips past "<", the keyword and ">": for value "<code> AB12 </code>" start
                // becomes 6, end is 12, and the stored value is "AB12".
                start = start + (keyword.Length + 2);
                response.Remove(keyword);
                // If the closing tag comes before the end of the opening tag, the length is
                // negative and Substring throws.
                response.Add(keyword, value.Substring(start, end - start).Trim());
            }
        }
    }

    /// <summary>
    /// Placement form: returns the given address unchanged, and the matching delete below does
    /// nothing.
    /// </summary>
    internal static unsafe void* PlacementNew(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void delete(void* ptr, void* place)
    {
    }

    /// <summary>
    /// The auxiliary container stores only the container pointer, at offset 0.
    /// </summary>
    internal static unsafe std._Aux_cont* InitAuxContainer(std._Aux_cont* self, std._Container_base_aux* _Pcont)
    {
        *(std._Container_base_aux**)self = _Pcont;
        return self;
    }

    internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* self)
    {
        return *(std._Container_base_aux**)self;
    }

    internal static unsafe std._Container_base_aux* ContainerBaseIdentity(std._Container_base_aux* self)
    {
        return self;
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base_aux* self)
    {
    }

    internal static unsafe std._Iterator_base_aux* InitIteratorBase(std._Iterator_base_aux* self)
    {
        *(void**)self = null;
        return self;
    }

    /// <summary>
    /// Copies the first pointer stored in the container, not the container's own address.
    /// </summary>
    internal static unsafe void SetIteratorBase(std._Iterator_base_aux* self, std._Container_base_aux* _Pcont)
    {
        *(void**)self = *(void**)_Pcont;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorValid(std._Iterator_base_aux* self)
    {
        // An iterator counts as valid whenever that stored pointer is non-null.
        return *(void**)self != null;
    }

    /// <summary>
    /// Two 32-bit halves, left at offset 0 and right at offset 4.
    /// </summary>
    internal static unsafe SBlock* InitBlock(SBlock* self, uint l, uint r)
    {
        *(uint*)self = l;
        *(uint*)((nint)self + 4) = r;
        return self;
    }

    internal static unsafe SBlock* AssignBlock(SBlock* self, SBlock* roBlock)
    {
        *(int*)self = *(int*)roBlock;
        *(int*)((nint)self + 4) = *(int*)((nint)roBlock + 4);
        return self;
    }

    /// <summary>
    /// The queue is a byte deque in which each element holds a single bit.
    /// </summary>
    internal static unsafe BitQueue* InitBitQueue(BitQueue* self)
    {
        DequeConstruct((std.BitDeque*)self);
        return self;
    }

    internal static unsafe void DestroyBitQueue(BitQueue* self)
    {
        DequeDestroy((std.BitDeque*)self);
    }

    /// <summary>
    /// Pushes the n lowest bits, least significant first: bits 6 with n 3 pushes 0, 1, 1; with n
    /// above 8 the extra pushes are zeros, and n of 0 or less pushes nothing.
    /// </summary>
    internal static unsafe void PushBits(BitQueue* self, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            DequePushBack(self, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal static unsafe byte PopBit(BitQueue* self)
    {
        // An empty queue yields 0, which cannot be told apart from a real 0 bit.
        if (IsBitQueueEmpty((std.BitDeque*)self))
        {
            return 0;
        }
        byte bit = *DequeFront((std.BitDeque*)self);
        DequePopFront((std.BitDeque*)self);
        return bit;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBitQueueEmpty(std.BitDeque* self)
    {
        // The deque's element count is the int at offset 28; its starting offset is the int at
        // offset 24.
        return *(int*)((nint)self + 28) == 0;
    }

    internal static unsafe void ReleaseFxBase(std.fx* self)
    {
        ReleaseFyBase((std.fy*)self);
    }

    internal static unsafe void ReleaseFyBase(std.fy* self)
    {
        FreeAuxObject((std.ga*)self);
    }

    internal static unsafe std.BitDequeIterator* BitDequeBegin(std.BitDeque* self, std.BitDequeIterator* result)
    {
        // begin starts at the deque's stored start offset at offset 24.
        InitBitDequeIterator(result, (uint)(*(int*)((nint)self + 24)), (std._Container_base_aux*)self);
        return result;
    }

    internal static unsafe std.ByteAllocator* InitByteAllocator(std.ByteAllocator* self)
    {
        return self;
    }

    internal static unsafe std.ByteAllocator* AssignByteAllocator(std.ByteAllocator* self, std.ByteAllocator* right)
    {
        return self;
    }

    internal static unsafe byte* ByteAllocatorAllocate(std.ByteAllocator* self, uint _Count)
    {
        return AllocateBytes(_Count, (byte*)null);
    }

    internal static unsafe void ConstructByte(std.ByteAllocator* self, byte* _Ptr, byte* _Val)
    {
        ConstructByteAt(_Ptr, _Val);
    }

    internal static unsafe void DestroyByte(std.ByteAllocator* self, byte* _Ptr)
    {
        DestroyByteAt(_Ptr);
    }

    internal static unsafe byte* BitDequeIteratorDereference(std.BitDequeIterator* self)
    {
        return DequeIteratorDereference((std.BitDequeConstIterator*)self);
    }

    internal static unsafe uint BitDequeMaxSize(std.BitDeque* self)
    {
        // The allocator is embedded at offset 12 of the deque.
        return GetMaxSize((std.ByteAllocator*)((nint)self + 12));
    }

    /// <summary>
    /// The element count is ignored; the whole block is deleted.
    /// </summary>
    internal static unsafe void ByteAllocatorDeallocate(std.ByteAllocator* self, byte* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void AuxAllocatorDeallocate(std.AuxAllocator* self, std._Aux_cont* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void DequeMapAllocatorDeallocate(std.DequeMapAllocator* self, byte** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe byte** DequeMapAllocatorAllocate(std.DequeMapAllocator* self, uint _Count)
    {
        return AllocateBytePointers(_Count, (byte**)null);
    }

    internal static unsafe void DequeMapAllocatorDestroy(std.DequeMapAllocator* self, byte** _Ptr)
    {
        DestroyBytePtr(_Ptr);
    }

    internal static unsafe std.BitDequeIterator* InitBitDequeIterator(std.BitDequeIterator* self, uint _Off, std._Container_base_aux* _Pdeque)
    {
        InitBitDequeConstIterator((std.BitDequeConstIterator*)self, _Off, _Pdeque);
        return self;
    }

    internal static unsafe uint GetMaxSize(std.ByteAllocator* self)
    {
        uint count = uint.MaxValue;
        // The comparison only guards a zero count, so the result is always uint.MaxValue.
        return 0u < count ? count : 1u;
    }

    internal static unsafe std.BitDequeConstIterator* InitBitDequeConstIterator(std.BitDequeConstIterator* self, uint _Off, std._Container_base_aux* _Pdeque)
    {
        InitGeBase((std.ge*)self);
        // Accepted offsets run from the start offset through start plus count inclusive, the last
        // being the end position: start 5 and count 3 allow 5 through 8; anything else, or a null
        // deque, reports an invalid parameter before the iterator is filled in anyway.
        if (_Pdeque == null || (uint)(*(int*)((nint)_Pdeque + 24)) > _Off || _Off > (uint)(*(int*)((nint)_Pdeque + 24) + *(int*)((nint)_Pdeque + 28)))
        {
            _invalid_parameter_noinfo();
        }
        SetIteratorBase((std._Iterator_base_aux*)self, _Pdeque);
        *(int*)((nint)self + 4) = (int)_Off;
        return self;
    }

    internal static unsafe std.ge* InitGeBase(std.ge* self)
    {
        InitGfBase((std.gf*)self);
        return self;
    }

    internal static unsafe std.gf* InitGfBase(std.gf* self)
    {
        InitIteratorBase((std._Iterator_base_aux*)self);
        return self;
    }

    internal static unsafe std._Aux_cont* AuxAllocatorAllocate(std.AuxAllocator* self, uint _Count)
    {
        return AllocateAuxObjects(_Count, (std._Aux_cont*)null);
    }

    internal static unsafe void ConstructByteAt(byte* _Ptr, byte* _Val)
    {
        // Copies a single byte into the given storage.
        byte* target = (byte*)PlacementNew(1u, (void*)_Ptr);
        if (target != null)
        {
            *target = *_Val;
        }
    }

    internal static unsafe void DestroyByteAt(byte* _Ptr)
    {
    }

    internal static unsafe std.DequeMapAllocator* AssignDequeMapAllocator(std.DequeMapAllocator* self, std.ByteAllocator* right)
    {
        return self;
    }

    internal static unsafe void DestroyBytePtr(byte** _Ptr)
    {
    }

    internal static unsafe std.AuxAllocator* AssignAuxAllocator(std.AuxAllocator* self, std.ByteAllocator* right)
    {
        return self;
    }

    internal static unsafe byte** UncheckedBase(byte*** _It)
    {
        return UncheckedBase(_It, default(std._Unchanged_checked_iterator_base_type_tag));
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetScalarIteratorTag(byte*** first, byte*** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe byte** CopyPointerRange(byte** _First, byte** _Last, byte** _Dest, std.DequeMapAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // Element count from pointer subtraction; each element is 4 bytes, so 3 pointers move 12
        // bytes and the result is _Dest + 3.
        uint count = (uint)(_Last - _First);
        byte** result = _Dest + count;
        if (count > 0u)
        {
            // memmove_s tolerates overlapping ranges; an empty range copies nothing and returns
            // _Dest unchanged.
            memmove_s((void*)_Dest, count * 4u, (void*)_First, count * 4u);
        }
        return result;
    }

    internal static unsafe void FillPointerRange(byte** _First, uint _Count, byte** _Val, std.DequeMapAllocator* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        FillPointers(_First, _Count, _Val);
    }

    internal static unsafe void DestroyPointerRange(byte** _First, byte** _Last, std.DequeMapAllocator* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe byte** UncheckedBase(byte*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        // Returns the raw pointer the iterator holds.
        return *_It;
    }

    internal static unsafe std.random_access_iterator_tag* GetRandomAccessTag(std.random_access_iterator_tag* result, byte*** iterator)
    {
        return result;
    }

    internal static unsafe void FillPointerValues(byte** _First, uint _Count, byte** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        // Writes the same value into each of _Count slots, moving forward; a count of 0 writes
        // nothing.
        for (; 0u < _Count; _Count--, _First++)
        {
            *_First = *_Val;
        }
    }

    internal static unsafe void SetActivationCode(ActivationRegEntry* self, std.NarrowString* ac)
    {
        // Offset 28 is the same activation code string that IsActivationEntryEmpty tests.
        AssignString((std.NarrowString*)((nint)self + 28), ac);
    }

    internal static unsafe void SetActivationNagTime(ActivationRegEntry* self, long nt)
    {
        *(long*)((nint)self + 168) = nt;
    }

    internal static unsafe void SetActivationName(ActivationRegEntry* self, std.NarrowString* s)
    {
        AssignString((std.NarrowString*)self, s);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
    {
        // A version up to 0.01 above the parent still counts as covered: 11.0 checked against 12.0
        // is true, while 12.5 against 12.0 is false because 12.49 exceeds 12.0.
        return verToBeChecked - 0.01 <= potentialParentVer;
    }

    /// <summary>
    /// Each output byte is 255 XORed with every input byte except the one at the same index: input
    /// 1, 2, 4 gives 249, 250, 252, and a single byte always gives 255; the two buffers must not
    /// overlap, or later outputs would use inputs already overwritten.
    /// </summary>
    internal static unsafe void ActCodeEncrypt(byte* @in, byte* @out, int numBytes)
    {
        for (int i = 0; i < numBytes; i++)
        {
            @out[i] = 255;
            for (int j = 0; j < numBytes; j++)
            {
                if (i != j)
                {
                    @out[i] = (byte)(@out[i] ^ @in[j]);
                }
            }
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TimeToNagAgain(long nagtime)
    {
        // nagtime is a tick count counted from the zero DateTime, so 0 means the earliest possible
        // time and always makes a nag due.
        DateTime lastNag = default(DateTime).AddTicks(nagtime);
        DateTime nextNag = lastNag.AddDays(2d);
        // A nag is due only once more than two days have passed since the recorded time.
        return DateTime.Now > nextNag;
    }

    internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
    {
        string keyName = CreateSecurityKeyString(prod, ver, level);
        RegistryKey key = null;
        object value = null;
        // Registry.CurrentUser is a single shared instance, so reference equality tells whether
        // HKCU was chosen as the writable branch.
        if ((object)GetWriteableRegistryBranch() == (object)Registry.CurrentUser)
        {
            // When HKCU is the writable branch its copy of the count is preferred; a key without
            // the value is closed and the lookup falls through.
            key = OpenSubkeyReadonly("HKCU\\" + keyName);
            if (key != null)
            {
                value = key.GetValue("Launch Count");
                if (value == null)
                {
                    key.Close();
                    key = null;
                }
            }
        }
        if (key == null)
        {
            // Without a prefix, OpenSubkeyReadonly opens the path under HKLM; a missing key or
            // value gives -1.
            key = OpenSubkeyReadonly(keyName);
            if (key == null)
            {
                return -1;
            }
            value = key.GetValue("Launch Count");
            if (value == null)
            {
                key.Close();
                return -1;
            }
        }
        // Convert.ToInt64 throws if the stored value is not numeric; the key is closed only after
        // the conversion succeeds.
        long encrypted = Convert.ToInt64(value);
        key.Close();
        return DecryptLaunchCount(encrypted, prod, level, ver);
    }

    /// <summary>
    /// Copies all four parts of the entry: the user info at 56, the activation code at 28, the name
    /// at 0 and the 8-byte nag time at 168.
    /// </summary>
    internal static unsafe void AssignActivationRegEntry(ActivationRegEntry* self, ActivationRegEntry* rhs)
    {
        AssignUserInfo((UserInfo*)((nint)self + 56), (UserInfo*)((nint)rhs + 56));
        AssignString((std.NarrowString*)((nint)self + 28), (std.NarrowString*)((nint)rhs + 28));
        AssignString((std.NarrowString*)self, (std.NarrowString*)rhs);
        *(long*)((nint)self + 168) = *(long*)((nint)rhs + 168);
    }
}
