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
    [FixedAddressValueType]
    internal static int exitGuard;
    [FixedAddressValueType]
    internal static b.Progress.State startupProgress;
    [FixedAddressValueType]
    internal static bool nativeLoaded;
    [FixedAddressValueType]
    internal static b.Progress.State unloadProgress;
    [FixedAddressValueType]
    internal static int exitCallbackEnabled;
    [FixedAddressValueType]
    internal static b.Progress.State initProgress;
    [FixedAddressValueType]
    internal static b.Progress.State registerProgress;
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    [FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;
    [FixedAddressValueType]
    internal static unsafe void* managedHandle;
    [FixedAddressValueType]
    internal static int initLockCount;

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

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

    [DllImport("stubs", EntryPoint = "FacetDecref", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.facet* FacetDecref(std.locale.facet* p0);

    [DllImport("stubs", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ConstructString(std.ValueLifetimeOps* p0, std.ValueLifetimeOps* p1);

    [DllImport("stubs", EntryPoint = "DestroyString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyString(std.ValueLifetimeOps* p0);

    [DllImport("stubs", EntryPoint = "StringCStr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StringCStr(std.ValueLifetimeOps* p0);

    [DllImport("stubs", EntryPoint = "new", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* @new(uint p0);

    [DllImport("stubs", EntryPoint = "delete", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    [DllImport("stubs", EntryPoint = "DeleteArray", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DeleteArray(void* p0);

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

    [DllImport("stubs", EntryPoint = "IosWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int IosWidth(std.ios_base* p0, int p1);

    [DllImport("stubs", EntryPoint = "DestroyStringStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyStringStream(std.dt* p0);

    [DllImport("stubs", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ConstructString(std.ValueLifetimeOps* p0);

    [DllImport("stubs", EntryPoint = "ConstructString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ConstructString(std.ValueLifetimeOps* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* AssignString(std.ValueLifetimeOps* p0, std.ValueLifetimeOps* p1);

    [DllImport("stubs", EntryPoint = "AppendString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* AppendString(std.ValueLifetimeOps* p0, std.ValueLifetimeOps* p1);

    [DllImport("stubs", EntryPoint = "AppendString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* AppendString(std.ValueLifetimeOps* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "StringAt", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StringAt(std.ValueLifetimeOps* p0, uint p1);

    [DllImport("stubs", EntryPoint = "StringSize", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint StringSize(std.ValueLifetimeOps* p0);

    [DllImport("stubs", EntryPoint = "StringIsEmpty", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringIsEmpty(std.ValueLifetimeOps* p0);

    [DllImport("stubs", EntryPoint = "StringSubstr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* StringSubstr(std.ValueLifetimeOps* p0, std.ValueLifetimeOps* p1, uint p2, uint p3);

    [DllImport("stubs", EntryPoint = "ConstructWString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.du* ConstructWString(std.du* p0, char* p1);

    [DllImport("stubs", EntryPoint = "ConstructWString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.du* ConstructWString(std.du* p0, std.du* p1);

    [DllImport("stubs", EntryPoint = "DestroyWString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void DestroyWString(std.du* p0);

    [DllImport("stubs", EntryPoint = "AppendWChar", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.du* AppendWChar(std.du* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("stubs", EntryPoint = "SetStreamState", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void SetStreamState(std.au* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("stubs", EntryPoint = "StreamBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.av* StreamBuffer(std.au* p0);

    [DllImport("stubs", EntryPoint = "WriteInt", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.at* WriteInt(std.at* p0, int p1);

    [DllImport("stubs", EntryPoint = "FlushStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.at* FlushStream(std.at* p0);

    [DllImport("stubs", EntryPoint = "ConstructStringStream", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.dt* ConstructStringStream(std.dt* p0, int p1, int p2);

    [DllImport("stubs", EntryPoint = "StringStreamStr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* StringStreamStr(std.dt* p0, std.ValueLifetimeOps* p1);

    [DllImport("stubs", EntryPoint = "AssignStorage", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.AssignOps* AssignStorage(std.AssignOps* p0, std.AssignOps* p1);

    [DllImport("stubs", EntryPoint = "BufferPutChar", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BufferPutChar(std.av* p0, sbyte p1);

    [DllImport("stubs", EntryPoint = "LockBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void LockBuffer(std.av* p0);

    [DllImport("stubs", EntryPoint = "StreamFill", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte StreamFill(std.au* p0);

    [DllImport("stubs", EntryPoint = "UnlockBuffer", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void UnlockBuffer(std.av* p0);

    [DllImport("stubs", EntryPoint = "StreamTie", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.at* StreamTie(std.au* p0);

    [DllImport("stubs", EntryPoint = "StreamSuffix", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StreamSuffix(std.at* p0);

    [DllImport("stubs", EntryPoint = "BufferPutChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int BufferPutChars(std.av* p0, sbyte* p1, int p2);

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

    [DllImport("stubs", EntryPoint = "ConcatStrings", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ConcatStrings(std.ValueLifetimeOps* __valarg, std.ValueLifetimeOps* __lhsarg, sbyte* __rhsarg);

    [DllImport("stubs", EntryPoint = "ConcatStrings", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ConcatStrings(std.ValueLifetimeOps* __valarg, sbyte* __lhsarg, std.ValueLifetimeOps* __rhsarg);

    [DllImport("stubs", EntryPoint = "ConcatStrings", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ConcatStrings(std.ValueLifetimeOps* __valarg, std.ValueLifetimeOps* __lhsarg, std.ValueLifetimeOps* __rhsarg);

    [DllImport("stubs", EntryPoint = "ExceptionWhat", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* ExceptionWhat(std.exception* p0);

    [DllImport("stubs", EntryPoint = "WriteString", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.at* WriteString(std.at* p0, std.ValueLifetimeOps* p1);

    [DllImport("stubs", EntryPoint = "StringEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringEquals(std.ValueLifetimeOps* p0, std.ValueLifetimeOps* p1);

    [DllImport("stubs", EntryPoint = "StringNotEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringNotEquals(std.ValueLifetimeOps* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "AssignString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* AssignString(std.ValueLifetimeOps* p0, sbyte* p1);

    [DllImport("stubs", EntryPoint = "AppendString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* AppendString(std.ValueLifetimeOps* p0, sbyte p1);

    [DllImport("stubs", EntryPoint = "AssignChars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* AssignChars(std.ValueLifetimeOps* p0, uint p1, sbyte p2);

    [DllImport("stubs", EntryPoint = "StringElementAt", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* StringElementAt(std.ValueLifetimeOps* p0, uint p1);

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

    [DllImport("stubs", EntryPoint = "GetVolumeInformationA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetVolumeInformationA(sbyte* p0, sbyte* p1, uint p2, uint* p3, uint* p4, uint* p5, sbyte* p6, uint p7);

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
    public static extern unsafe std.ValueLifetimeOps* VersionCodeToVersionString(std.ValueLifetimeOps* p0, OfficeVer p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* LevCodeToLevelString(std.ValueLifetimeOps* p0, LevCode p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe LevCode LevelStringToLevelCode(std.ValueLifetimeOps* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ProdCode ProductStringToProductCode(std.ValueLifetimeOps* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.ValueLifetimeOps* ProductCodeToProductString(std.ValueLifetimeOps* p0, ProdCode p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ProdCode ProductCodeToProductFamilyCode(ProdCode p0);

    [DllImport("stubs", EntryPoint = "StringNotEquals", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool StringNotEquals(std.ValueLifetimeOps* p0, std.ValueLifetimeOps* p1);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet()
    {
        return __native_dllmain_reason != uint.MaxValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainProcessDetach()
    {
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
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunStartup()
    {
        return wd() && !ht || we() && !hv && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupDone()
    {
        return hu;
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

    internal static unsafe void ReportDefaultAppDomainFailure(b.LanguageSupport* d)
    {
        SetHandleMessage((HandleSlot*)d, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        wh();
    }

    [DebuggerStepThrough]
    internal static unsafe void ReportUnloadRegistrationFailure(b.LanguageSupport* d)
    {
        SetHandleMessage((HandleSlot*)d, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(OnAppDomainUnload));
    }

    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    internal static unsafe int OnProcessExit(void* cookie)
    {
        _exit_callback();
        ht = false;
        if (ig)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            ig = false;
        }
        hv = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload(object source, EventArgs arguments)
    {
        if (exitCallbackEnabled != 0 && Interlocked.Exchange(ref exitGuard, 1) == 0)
        {
            bool lastUser = Interlocked.Decrement(ref hw) == 0;
            _app_exit_callback();
            if (lastUser)
            {
                wy();
            }
        }
    }

    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void ReleaseOnFailure(b.LanguageSupport* d, Exception innerException)
    {
        try
        {
            bool lastUser = Interlocked.Decrement(ref hw) == 0;
            RunAppExitCallback();
            if (lastUser)
            {
                wy();
            }
        }
        catch (Exception e)
        {
            ThrowNestedModuleLoadException(innerException, e);
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void InitializeNativeModule(b.LanguageSupport* d)
    {
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleMessage((HandleSlot*)d, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref hw);
                incremented = true;
            }
            wv(d);
        }
        catch (Exception e)
        {
            if (incremented)
            {
                ReleaseOnFailure(d, e);
            }
            ThrowModuleLoadException(GetHandleMessage((HandleSlot*)d), e);
        }
    }

    internal static unsafe b.LanguageSupport* AllocateHandleSlot(b.LanguageSupport* d)
    {
        AllocHandle((HandleSlot*)d);
        return d;
    }

    internal static unsafe void FreeHandleSlot(b.LanguageSupport* d)
    {
        FreeHandle((HandleSlot*)d);
    }

    [DebuggerStepThrough]
    internal static unsafe HandleSlot* AllocHandle(HandleSlot* d)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)d = handle.ToPointer();
        return d;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(HandleSlot* d)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(void**)d);
        handle.Free();
        *(void**)d = null;
    }

    [DebuggerStepThrough]
    internal static unsafe HandleSlot* SetHandleMessage(HandleSlot* d, string t)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(void**)d);
        handle.Target = t;
        return d;
    }

    internal static unsafe string GetHandleMessage(HandleSlot* d)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(void**)d);
        return (string)handle.Target;
    }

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
        managedHandle = null;
        xl(value);
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasManagedLock()
    {
        return xm() != null;
    }

    [DebuggerStepThrough]
    internal static unsafe void IncrementInitCount()
    {
        if (!HasManagedLock())
        {
            object lockObject = new object();
            managedHandle = null;
            xl(lockObject);
            initLockCount = 0;
        }
        initLockCount = initLockCount + 1;
    }

    [DebuggerStepThrough]
    internal static void DecrementInitCount()
    {
        initLockCount = initLockCount - 1;
        if (initLockCount == 0)
        {
            xn();
        }
    }

    [DebuggerStepThrough]
    internal static void EnterManagedMonitor()
    {
        Monitor.Enter(xm());
    }

    [DebuggerStepThrough]
    internal static void ExitManagedMonitor()
    {
        Monitor.Exit(xm());
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterManagedMonitor()
    {
        bool entered = false;
        if (HasManagedLock())
        {
            Monitor.Enter(xm());
            entered = true;
        }
        return entered;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitManagedMonitor()
    {
        bool exited = false;
        if (HasManagedLock())
        {
            Monitor.Exit(xm());
            exited = true;
        }
        return exited;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureInitLock()
    {
        IncrementInitCount();
        return HasManagedLock();
    }

    [DebuggerStepThrough]
    internal static void ReleaseInitCount()
    {
        initLockCount = initLockCount - 1;
        if (initLockCount == 0)
        {
            xn();
        }
    }

    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (EnsureInitLock())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            il = (delegate*<void>*)_encode_pointer(block.ToPointer());
            im = il;
            ik = 32u;
            result = 1;
        }
        return result;
    }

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

    internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* d, std._Container_base_aux* e)
    {
        return d;
    }

    internal static unsafe sbyte* LogicErrorMessage(std.logic_error* d)
    {
        return StringCStr((std.ValueLifetimeOps*)((nint)d + 12));
    }

    internal static unsafe sbyte* RuntimeErrorMessage(std.runtime_error* d)
    {
        return StringCStr((std.ValueLifetimeOps*)((nint)d + 12));
    }

    internal static unsafe void _AtModuleExit_m(delegate*<void> pf)
    {
        if (_atexit_m_appdomain(pf) != 0)
        {
            abort();
        }
    }

    internal static unsafe std._Fac_node* InitFacNode(std._Fac_node* d, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
    {
        *(std._Fac_node**)d = _Nextarg;
        *(std.locale.facet**)((nint)d + 4) = _Facptrarg;
        return d;
    }

    internal static unsafe void _Fac_tidy_m()
    {
        int lockKind = 0;
        bool locked = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                LockitEnter(lockKind);
                locked = true;
            }
            while (kj != null)
            {
                std._Fac_node* node = kj;
                kj = *(std._Fac_node**)kj;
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

    internal static unsafe void* DestroyFacNode(std._Fac_node* d, uint e)
    {
        yp(d);
        if ((e & 1u) != 0u)
        {
            delete((void*)d);
        }
        return (void*)d;
    }

    internal static unsafe void RegisterFacet(std.locale.facet* d)
    {
        if (kj == null)
        {
            _AtModuleExit_m(&_Fac_tidy_m);
        }
        std._Fac_node* node = (std._Fac_node*)@new(8u);
        if (node != null)
        {
            InitFacNode(node, kj, d);
        }
        kj = node;
    }

    internal static unsafe std.CopyOps* AssignBd(std.CopyOps* d, std.CopyOps* e)
    {
        return d;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }

    internal static unsafe ProgInfo* InitProgramInfo(ProgInfo* d, ProdCode prodCode, LevCode lev, OfficeVer ver, OfficeVer verRegCodeCom, int verBug, int verBuild)
    {
        *(int*)d = (int)prodCode;
        *(int*)((nint)d + 4) = (int)lev;
        *(int*)((nint)d + 8) = (int)ver;
        *(int*)((nint)d + 12) = (int)verRegCodeCom;
        *(int*)((nint)d + 16) = verBug;
        *(int*)((nint)d + 20) = verBuild;
        return d;
    }

    internal static unsafe ProdCode GetProgramInfoProduct(ProgInfo* d)
    {
        return (ProdCode)(*(int*)d);
    }

    internal static unsafe void SetProgramInfoProduct(ProgInfo* d, ProdCode p)
    {
        *(int*)d = (int)p;
    }

    internal static unsafe LevCode GetProgramInfoLevel(ProgInfo* d)
    {
        return (LevCode)(*(int*)((nint)d + 4));
    }

    internal static unsafe void SetProgramInfoLevel(ProgInfo* d, LevCode l)
    {
        *(int*)((nint)d + 4) = (int)l;
    }

    internal static unsafe OfficeVer GetProgramInfoVersion(ProgInfo* d)
    {
        return (OfficeVer)(*(int*)((nint)d + 8));
    }

    internal static unsafe OfficeVer GetProgramInfoVersionRegCode(ProgInfo* d)
    {
        return (OfficeVer)(*(int*)((nint)d + 12));
    }

    internal static unsafe int GetProgramInfoBug(ProgInfo* d)
    {
        return *(int*)((nint)d + 16);
    }

    internal static unsafe int GetProgramInfoBuild(ProgInfo* d)
    {
        return *(int*)((nint)d + 20);
    }

    internal static unsafe UserInfo* GetActivationUserInfo(ActivationRegEntry* d)
    {
        return (UserInfo*)((nint)d + 56);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsActivationEntryEmpty(ActivationRegEntry* d)
    {
        return StringIsEmpty((std.ValueLifetimeOps*)((nint)d + 28));
    }

    internal static unsafe long GetActivationNagTime(ActivationRegEntry* d)
    {
        return *(long*)((nint)d + 168);
    }

    internal static unsafe UserInfo* CopyUserInfo(UserInfo* d, UserInfo* e)
    {
        AssignString((std.ValueLifetimeOps*)d, (std.ValueLifetimeOps*)e);
        AssignString((std.ValueLifetimeOps*)((nint)d + 28), (std.ValueLifetimeOps*)((nint)e + 28));
        AssignString((std.ValueLifetimeOps*)((nint)d + 56), (std.ValueLifetimeOps*)((nint)e + 56));
        AssignString((std.ValueLifetimeOps*)((nint)d + 84), (std.ValueLifetimeOps*)((nint)e + 84));
        return d;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShouldActivate(ActivateCheck* d, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
    {
        bool result;
        if (aab(d, showWarning) != -1)
        {
            result = false;
        }
        else if (!tryToActivate)
        {
            result = true;
        }
        else
        {
            result = !zp(d);
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NeedsActivation(ActivateCheck* d)
    {
        ProgInfo* info = (ProgInfo*)((nint)d + 112);
        return aae(d, GetProgramInfoLevel(info), GetProgramInfoVersion(info), GetProgramInfoProduct(info));
    }

    internal static unsafe ProdCode GetActivationProduct(ActivateCheck* d)
    {
        return GetProgramInfoProduct((ProgInfo*)((nint)d + 112));
    }

    internal static unsafe LevCode GetActivationLevel(ActivateCheck* d)
    {
        return GetProgramInfoLevel((ProgInfo*)((nint)d + 112));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSentryActive(std.at.sentry* d)
    {
        return *(byte*)((nint)d + 4) != 0;
    }

    internal static unsafe void AssignUserInfo(UserInfo* d, UserInfo* rhs)
    {
        AssignString((std.ValueLifetimeOps*)d, (std.ValueLifetimeOps*)rhs);
        AssignString((std.ValueLifetimeOps*)((nint)d + 28), (std.ValueLifetimeOps*)((nint)rhs + 28));
        AssignString((std.ValueLifetimeOps*)((nint)d + 56), (std.ValueLifetimeOps*)((nint)rhs + 56));
        AssignString((std.ValueLifetimeOps*)((nint)d + 84), (std.ValueLifetimeOps*)((nint)rhs + 84));
    }

    internal static unsafe string GetString(std.ValueLifetimeOps* str)
    {
        return new string(StringCStr(str));
    }

    internal static void ShowWebPage(string path)
    {
        Process process = new Process();
        process.StartInfo = new ProcessStartInfo(path);
        process.StartInfo.UseShellExecute = true;
        process.Start();
        process.Dispose();
    }

    internal static void CreateAndShowActivationHTMLPage(string filename, string name, string version, string serial, string company, string email, string actcode)
    {
        string faxPage = CreateModifiedActivationHTMLPage("registerproductfax.html", name, version, serial, company, email, "", "", actcode);
        if (string.IsNullOrEmpty(faxPage))
        {
            return;
        }
        string emailPage = CreateModifiedActivationHTMLPage("registerproductemail.html", name, version, serial, company, email, "", "", actcode);
        if (string.IsNullOrEmpty(emailPage))
        {
            return;
        }
        string page = CreateModifiedActivationHTMLPage(filename, name, version, serial, company, email, Path.GetFileName(faxPage), Path.GetFileName(emailPage), actcode);
        if (string.IsNullOrEmpty(page))
        {
            return;
        }
        ShowWebPage(page, false);
    }

    internal static DialogResult ShowMessageBox(string s1, string s2, MessageBoxButtons buttons)
    {
        Form owner = new Form();
        owner.TopMost = true;
        DialogResult result = MessageBox.Show(owner, s1, s2, buttons);
        owner.Dispose();
        return result;
    }

    internal static void NameSplit(string name, ref string fname, ref string lname)
    {
        string trimmed = name.Trim();
        int index = trimmed.LastIndexOf(' ');
        if (index > 0)
        {
            fname = trimmed.Substring(0, index);
        }
        else
        {
            fname = "";
        }
        lname = trimmed.Substring(index + 1);
    }

    internal static RegistryKey GetWriteableRegistryBranch()
    {
        RegistryKey branch;
        switch (qp)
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
                    qp = 1;
                    branch = Registry.LocalMachine;
                }
                else if (CheckForWriteableKey(Registry.CurrentUser))
                {
                    qp = 2;
                    branch = Registry.CurrentUser;
                }
                else
                {
                    qp = 3;
                    branch = null;
                }
                break;
        }
        return branch;
    }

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
        RegistryKey key = OpenSubkeyWriteable(CreateSecurityKeyString(prod, ver, lev));
        if (key == null)
        {
            return false;
        }
        key.SetValue("User Name", GetString((std.ValueLifetimeOps*)((nint)userinfo + 28)));
        key.SetValue("Organization", GetString((std.ValueLifetimeOps*)userinfo));
        key.SetValue("Serial Number", GetString((std.ValueLifetimeOps*)((nint)userinfo + 56)));
        key.SetValue("Email", GetString((std.ValueLifetimeOps*)((nint)userinfo + 84)));
        key.SetValue("Activation Code", activationCode);
        key.SetValue("Success", true);
        ValueType nagTime = default(DateTime);
        if (regNag)
        {
            nagTime = DateTime.Now.AddDays(-1d);
        }
        SetNagSecurityKey(ver, nagTime);
        key.Close();
        return true;
    }

    internal static void AddKeyword(Dictionary<string, string> response, string keyword, string value)
    {
        int start = value.IndexOf("<" + keyword + ">");
        if (start != -1)
        {
            int end = value.IndexOf("</" + keyword + ">");
            if (end != -1)
            {
                start = start + (keyword.Length + 2);
                response.Remove(keyword);
                response.Add(keyword, value.Substring(start, end - start).Trim());
            }
        }
    }

    internal static unsafe void* PlacementNew(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    internal static unsafe void delete(void* d, void* e)
    {
    }

    internal static unsafe std._Aux_cont* InitAuxContainer(std._Aux_cont* d, std._Container_base_aux* _Pcont)
    {
        *(std._Container_base_aux**)d = _Pcont;
        return d;
    }

    internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* d)
    {
        return *(std._Container_base_aux**)d;
    }

    internal static unsafe std._Container_base_aux* ContainerBaseIdentity(std._Container_base_aux* d)
    {
        return d;
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base_aux* d)
    {
    }

    internal static unsafe std._Iterator_base_aux* InitIteratorBase(std._Iterator_base_aux* d)
    {
        *(void**)d = null;
        return d;
    }

    internal static unsafe void SetIteratorBase(std._Iterator_base_aux* d, std._Container_base_aux* _Pcont)
    {
        *(void**)d = *(void**)_Pcont;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorValid(std._Iterator_base_aux* d)
    {
        return *(void**)d != null;
    }

    internal static unsafe SBlock* InitBlock(SBlock* d, uint l, uint r)
    {
        *(uint*)d = l;
        *(uint*)((nint)d + 4) = r;
        return d;
    }

    internal static unsafe SBlock* AssignBlock(SBlock* d, SBlock* roBlock)
    {
        *(int*)d = *(int*)roBlock;
        *(int*)((nint)d + 4) = *(int*)((nint)roBlock + 4);
        return d;
    }

    internal static unsafe BitQueue* InitBitQueue(BitQueue* d)
    {
        abx((std.fs*)d);
        return d;
    }

    internal static unsafe void DestroyBitQueue(BitQueue* d)
    {
        aby((std.fs*)d);
    }

    internal static unsafe void PushBits(BitQueue* d, byte bits, int n)
    {
        for (int i = 0; i < n; i++)
        {
            abt(d, (byte)(bits & 1));
            bits = (byte)(bits >> 1);
        }
    }

    internal static unsafe byte PopBit(BitQueue* d)
    {
        if (IsBitQueueEmpty((std.fs*)d))
        {
            return 0;
        }
        byte bit = *aca((std.fs*)d);
        acb((std.fs*)d);
        return bit;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBitQueueEmpty(std.fs* d)
    {
        return *(int*)((nint)d + 28) == 0;
    }

    internal static unsafe void ReleaseFxBase(std.fx* d)
    {
        ReleaseFyBase((std.fy*)d);
    }

    internal static unsafe void ReleaseFyBase(std.fy* d)
    {
        acj((std.ga*)d);
    }

    internal static unsafe std.fz* CreateFzFromFs(std.fs* d, std.fz* e)
    {
        InitFzRange(e, (uint)(*(int*)((nint)d + 24)), (std._Container_base_aux*)d);
        return e;
    }

    internal static unsafe std.ForwardOps* InitFtBase(std.ForwardOps* d)
    {
        return d;
    }

    internal static unsafe std.ForwardOps* AssignFtBase(std.ForwardOps* d, std.ForwardOps* e)
    {
        return d;
    }

    internal static unsafe byte* AllocateFtBytes(std.ForwardOps* d, uint _Count)
    {
        return adk(_Count, (byte*)null);
    }

    internal static unsafe void ConstructByte(std.ForwardOps* d, byte* _Ptr, byte* _Val)
    {
        ConstructByteAt(_Ptr, _Val);
    }

    internal static unsafe void DestroyByte(std.ForwardOps* d, byte* _Ptr)
    {
        DestroyByteAt(_Ptr);
    }

    internal static unsafe byte* GetFzBytePointer(std.fz* d)
    {
        return acz((std.gd*)d);
    }

    internal static unsafe uint GetFsFtMax(std.fs* d)
    {
        return GetMaxSize((std.ForwardOps*)((nint)d + 12));
    }

    internal static unsafe void FreeFtBytes(std.ForwardOps* d, byte* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void FreeGbAuxBlock(std.gb* d, std._Aux_cont* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void FreeGcBytePtrs(std.gc* d, byte** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe byte** AllocateGcPtrs(std.gc* d, uint _Count)
    {
        return ado(_Count, (byte**)null);
    }

    internal static unsafe void DestroyGcPtrs(std.gc* d, byte** _Ptr)
    {
        DestroyBytePtr(_Ptr);
    }

    internal static unsafe std.fz* InitFzRange(std.fz* d, uint _Off, std._Container_base_aux* _Pdeque)
    {
        InitGdRange((std.gd*)d, _Off, _Pdeque);
        return d;
    }

    internal static unsafe uint GetMaxSize(std.ForwardOps* d)
    {
        uint count = uint.MaxValue;
        return 0u < count ? count : 1u;
    }

    internal static unsafe std.gd* InitGdRange(std.gd* d, uint _Off, std._Container_base_aux* _Pdeque)
    {
        InitGeBase((std.ge*)d);
        if (_Pdeque == null || (uint)(*(int*)((nint)_Pdeque + 24)) > _Off || _Off > (uint)(*(int*)((nint)_Pdeque + 24) + *(int*)((nint)_Pdeque + 28)))
        {
            _invalid_parameter_noinfo();
        }
        SetIteratorBase((std._Iterator_base_aux*)d, _Pdeque);
        *(int*)((nint)d + 4) = (int)_Off;
        return d;
    }

    internal static unsafe std.ge* InitGeBase(std.ge* d)
    {
        InitGfBase((std.gf*)d);
        return d;
    }

    internal static unsafe std.gf* InitGfBase(std.gf* d)
    {
        InitIteratorBase((std._Iterator_base_aux*)d);
        return d;
    }

    internal static unsafe std._Aux_cont* AllocateGbAux(std.gb* d, uint _Count)
    {
        return adr(_Count, (std._Aux_cont*)null);
    }

    internal static unsafe void ConstructByteAt(byte* _Ptr, byte* _Val)
    {
        byte* target = (byte*)PlacementNew(1u, (void*)_Ptr);
        if (target != null)
        {
            *target = *_Val;
        }
    }

    internal static unsafe void DestroyByteAt(byte* _Ptr)
    {
    }

    internal static unsafe std.gc* AssignGc(std.gc* d, std.ForwardOps* e)
    {
        return d;
    }

    internal static unsafe void DestroyBytePtr(byte** _Ptr)
    {
    }

    internal static unsafe std.gb* AssignGb(std.gb* d, std.ForwardOps* e)
    {
        return d;
    }

    internal static unsafe byte** UncheckedBase(byte*** _It)
    {
        return UncheckedBase(_It, default(std._Unchanged_checked_iterator_base_type_tag));
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetScalarIteratorTag(byte*** d, byte*** e)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe byte** CopyPointerRange(byte** _First, byte** _Last, byte** _Dest, std.gc* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint count = (uint)(_Last - _First);
        byte** result = _Dest + count;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, count * 4u, (void*)_First, count * 4u);
        }
        return result;
    }

    internal static unsafe void FillPointerRange(byte** _First, uint _Count, byte** _Val, std.gc* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        adw(_First, _Count, _Val);
    }

    internal static unsafe void DestroyPointerRange(byte** _First, byte** _Last, std.gc* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe byte** UncheckedBase(byte*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return *_It;
    }

    internal static unsafe std.random_access_iterator_tag* GetRandomAccessTag(std.random_access_iterator_tag* d, byte*** e)
    {
        return d;
    }

    internal static unsafe void FillPointerValues(byte** _First, uint _Count, byte** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        for (; 0u < _Count; _Count--, _First++)
        {
            *_First = *_Val;
        }
    }

    internal static unsafe void SetActivationName(ActivationRegEntry* d, std.ValueLifetimeOps* ac)
    {
        AssignString((std.ValueLifetimeOps*)((nint)d + 28), ac);
    }

    internal static unsafe void SetActivationNagTime(ActivationRegEntry* d, long nt)
    {
        *(long*)((nint)d + 168) = nt;
    }

    internal static unsafe void SetActivationKey(ActivationRegEntry* d, std.ValueLifetimeOps* s)
    {
        AssignString((std.ValueLifetimeOps*)d, s);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
    {
        return verToBeChecked - 0.01 <= potentialParentVer;
    }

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
        DateTime lastNag = default(DateTime).AddTicks(nagtime);
        DateTime nextNag = lastNag.AddDays(2d);
        return DateTime.Now > nextNag;
    }

    internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
    {
        string keyName = CreateSecurityKeyString(prod, ver, level);
        RegistryKey key = null;
        object value = null;
        if ((object)GetWriteableRegistryBranch() == (object)Registry.CurrentUser)
        {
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
        long encrypted = Convert.ToInt64(value);
        key.Close();
        return DecryptLaunchCount(encrypted, prod, level, ver);
    }

    internal static unsafe void AssignActivationRegEntry(ActivationRegEntry* d, ActivationRegEntry* rhs)
    {
        AssignUserInfo((UserInfo*)((nint)d + 56), (UserInfo*)((nint)rhs + 56));
        AssignString((std.ValueLifetimeOps*)((nint)d + 28), (std.ValueLifetimeOps*)((nint)rhs + 28));
        AssignString((std.ValueLifetimeOps*)d, (std.ValueLifetimeOps*)rhs);
        *(long*)((nint)d + 168) = *(long*)((nint)rhs + 168);
    }
}
