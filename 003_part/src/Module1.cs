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
	internal static unsafe void* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static unsafe void* __onexitbegin_app_domain;

	[DllImport("stubs", EntryPoint = "IosBaseGood", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosBaseGood(std.ios_base* p0);

	[DllImport("stubs", EntryPoint = "IosBaseFlags", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IosBaseFlags(std.ios_base* p0);

	[DllImport("stubs", EntryPoint = "IosBaseWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBaseWidth(std.ios_base* p0);

	[DllImport("stubs", EntryPoint = "IosBaseWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBaseWidth(std.ios_base* p0, long p1);

	[DllImport("stubs", EntryPoint = "OStreamInsert", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dc* OStreamInsert(std.dc* p0, int p1);

	[DllImport("stubs", EntryPoint = "OStreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OStreamDestroy(std.dc* p0);

	[DllImport("stubs", EntryPoint = "StreamBufDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufDestroy(std.de* p0);

	[DllImport("stubs", EntryPoint = "BasicIosDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BasicIosDestroy(std.df* p0);

	[DllImport("stubs", EntryPoint = "OStreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dc* OStreamConstruct(std.dc* p0, std.de* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("stubs", EntryPoint = "StreamBufSetp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufSetp(std.de* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("stubs", EntryPoint = "StreamBufSetp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufSetp(std.de* p0, sbyte* p1, sbyte* p2);

	[DllImport("stubs", EntryPoint = "StreamBufEpptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufEpptr(std.de* p0);

	[DllImport("stubs", EntryPoint = "StreamBufSetg", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufSetg(std.de* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("stubs", EntryPoint = "StreamBufEgptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufEgptr(std.de* p0);

	[DllImport("stubs", EntryPoint = "StreamBufPptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufPptr(std.de* p0);

	[DllImport("stubs", EntryPoint = "StreamBufPbase", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufPbase(std.de* p0);

	[DllImport("stubs", EntryPoint = "StreamBufGptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufGptr(std.de* p0);

	[DllImport("stubs", EntryPoint = "StreamBufEback", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufEback(std.de* p0);

	[DllImport("stubs", EntryPoint = "BasicIosConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.df* BasicIosConstruct(std.df* p0);

	[DllImport("stubs", EntryPoint = "BasicIosFill", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte BasicIosFill(std.df* p0);

	[DllImport("stubs", EntryPoint = "BasicIosRdbuf", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.de* BasicIosRdbuf(std.df* p0);

	[DllImport("stubs", EntryPoint = "BasicIosSetstate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BasicIosSetstate(std.df* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("stubs", EntryPoint = "OStreamFlush", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dc* OStreamFlush(std.dc* p0);

	[DllImport("stubs", EntryPoint = "OStreamOsfx", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OStreamOsfx(std.dc* p0);

	[DllImport("stubs", EntryPoint = "StreamBufConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.de* StreamBufConstruct(std.de* p0);

	[DllImport("stubs", EntryPoint = "BasicIosTie", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dc* BasicIosTie(std.df* p0);

	[DllImport("stubs", EntryPoint = "StreamBufSputc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StreamBufSputc(std.de* p0, sbyte p1);

	[DllImport("stubs", EntryPoint = "StreamBufSputn", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreamBufSputn(std.de* p0, sbyte* p1, long p2);

	[DllImport("stubs", EntryPoint = "_invalid_parameter_noinfo_noreturn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("stubs", EntryPoint = "wcslen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint wcslen(char* p0);

	[DllImport("stubs", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("libc", EntryPoint = "memchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memchr(void* p0, int p1, uint p2);

	[DllImport("stubs", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("libc", EntryPoint = "memcmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int memcmp(void* p0, void* p1, uint p2);

	[DllImport("stubs", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("stubs", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("libc", EntryPoint = "strlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint strlen(sbyte* p0);

	[DllImport("stubs", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("stubs", EntryPoint = "GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport("stubs", EntryPoint = "CopyFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CopyFileA(sbyte* p0, sbyte* p1, int p2);

	[DllImport("stubs", EntryPoint = "_access", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _access(sbyte* p0, int p1);

	[DllImport("stubs", EntryPoint = "__ExceptionPtrDestroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	[DllImport("stubs", EntryPoint = "_unlink", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _unlink(sbyte* p0);

	[DllImport("stubs", EntryPoint = "delete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, uint p1);

	[DllImport("stubs", EntryPoint = "delete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	[DllImport("stubs", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("stubs", EntryPoint = "FindClose", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FindClose(void* p0);

	[DllImport("stubs", EntryPoint = "ThrowOutOfRange", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

	[DllImport("stubs", EntryPoint = "ThrowLengthError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ThrowLengthError(sbyte* p0);

	[DllImport("stubs", EntryPoint = "ThrowBadArrayNewLength", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ThrowBadArrayNewLength();

	[DllImport("stubs", EntryPoint = "IsUncaughtException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsUncaughtException();

	[DllImport("stubs", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("stubs", EntryPoint = "FindNextFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FindNextFileA(void* p0, _WIN32_FIND_DATAA* p1);

	[DllImport("stubs", EntryPoint = "new", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(uint p0);

	[DllImport("stubs", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("libc", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	[DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	[DllImport("stubs", EntryPoint = "FindFirstFileA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* FindFirstFileA(sbyte* p0, _WIN32_FIND_DATAA* p1);

	[DllImport("stubs", EntryPoint = "DeleteArray", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0, uint p1);

	[DllImport("stubs", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("stubs", EntryPoint = "IosBasePrecision", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBasePrecision(std.ios_base* p0, long p1);

	[DllImport("stubs", EntryPoint = "OStreamInsert", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dc* OStreamInsert(std.dc* p0, double p1);

	[DllImport("stubs", EntryPoint = "_strtoi64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long _strtoi64(sbyte* p0, sbyte** p1, int p2);

	[DllImport("stubs", EntryPoint = "LocaleIdToIndex", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint LocaleIdToIndex(std.locale.id* p0);

	[DllImport("stubs", EntryPoint = "CodecvtBaseAlwaysNoconv", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CodecvtBaseAlwaysNoconv(std.codecvt_base* p0);

	[DllImport("stubs", EntryPoint = "IStreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IStreamDestroy(std.db* p0);

	[DllImport("stubs", EntryPoint = "IOStreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IOStreamDestroy(std.dd* p0);

	[DllImport("stubs", EntryPoint = "IStreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.db* IStreamConstruct(std.db* p0, std.de* p1, int p2);

	[DllImport("stubs", EntryPoint = "IOStreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dd* IOStreamConstruct(std.dd* p0, std.de* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("stubs", EntryPoint = "CodecvtUnshift", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtUnshift(std.cw* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("stubs", EntryPoint = "StreamBufInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufInit(std.de* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("stubs", EntryPoint = "StreamBufInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufInit(std.de* p0);

	[DllImport("stubs", EntryPoint = "StreamBufGetloc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale* StreamBufGetloc(std.de* p0, std.locale* p1);

	[DllImport("stubs", EntryPoint = "CodecvtGetcat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint CodecvtGetcat(std.locale.facet** p0, std.locale* p1);

	[DllImport("stubs", EntryPoint = "OStreamInsert", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.dc* OStreamInsert(std.dc* p0, std.de* p1);

	[DllImport("stubs", EntryPoint = "_get_stream_buffer_pointers", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int _get_stream_buffer_pointers(_iobuf* p0, sbyte*** p1, sbyte*** p2, int** p3);

	[DllImport("libc", EntryPoint = "strrchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strrchr(sbyte* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.au* CreateTempFilename(std.au* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReplaceString(std.au* p0, std.au* p1, std.au* p2, cs.csMatchCase p3, cs.csWholeWordOnly p4, sbyte* p5, int p6);

	[DllImport("libc", EntryPoint = "strchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strchr(sbyte* p0, int p1);

	[DllImport("libc", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memset(void* p0, int p1, uint p2);

	[DllImport("stubs", EntryPoint = "_errno", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int* _errno();

	[DllImport("libc", EntryPoint = "fwrite", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe Filename* FilenameAssign(Filename* p0, Filename* p1);

	[DllImport("stubs", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo();

	[DllImport("stubs", EntryPoint = "FileOpenShared", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _iobuf* FileOpenShared(sbyte* p0, int p1, int p2);

	[DllImport("stubs", EntryPoint = "LocaleGetGlobal", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale._Locimp* LocaleGetGlobal();

	[DllImport("stubs", EntryPoint = "LockitAcquire", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitAcquire(int p0);

	[DllImport("stubs", EntryPoint = "LockitRelease", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitRelease(int p0);

	[DllImport("libc", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fclose(_iobuf* p0);

	[DllImport("libc", EntryPoint = "toupper", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int toupper(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DosPathConstruct(DosPath* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DosPathSetPart(DosPath* p0, DosPath.Part p1, sbyte* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcDateIsPerpetual(tm* p0, int* p1, flcError* p2);

	[DllImport("libc", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* malloc(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcDictionaryGetIntItem(flcDictionary* p0, uint p1, sbyte** p2, int* p3, flcError* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicenseGetVendorString(flcLicense* p0, sbyte** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityResponseGetConfirmationRequestNeeded(flcCapabilityResponse* p0, int* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcClockWindbackDetectionEnable(flcLicensing* p0, uint p1, uint p2, flcError* p3);

	[DllImport("stubs", EntryPoint = "FlcAcquireLicenses", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAcquireLicenses(flcLicensing* p0, flcLicense** p1, sbyte* p2, sbyte* p3, uint p4, flcError* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcDictionaryGetValueType(flcDictionary* p0, uint p1, FlcDictionaryValueType* p2, flcError* p3);

	[DllImport("stubs", EntryPoint = "FlcAddTrustedStorageLicenseSource", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAddTrustedStorageLicenseSource(flcLicensing* p0, flcError* p1);

	[DllImport("stubs", EntryPoint = "FlcGetFeatureCollection", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureGetExpiration(flcFeature* p0, tm** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcFeatureGetName", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureGetName(flcFeature* p0, sbyte** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "_mbslen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint _mbslen(byte* p0);

	[DllImport("stubs", EntryPoint = "FlcLicensingCreate", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicensingCreate(flcLicensing** p0, byte* p1, uint p2, sbyte* p3, sbyte* p4, flcError* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAddTrialLicenseSource(flcLicensing* p0, flcError* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetHostIds(flcLicensing* p0, flcHostIds** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcCapabilityResponseDelete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityResponseDelete(flcLicensing* p0, flcCapabilityResponse** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetTrustedStorageFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, int p2, flcError* p3);

	[DllImport("stubs", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* p0);

	[DllImport("stubs", EntryPoint = "FlcErrorCreate", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcErrorCreate(flcError** p0);

	[DllImport("stubs", EntryPoint = "FlcCapabilityRequestGenerate", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityRequestGenerate(flcLicensing* p0, flcCapabilityRequest* p1, byte** p2, uint* p3, flcError* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcStatusCollectionFormatItem(flcStatusCollection* p0, uint p1, sbyte** p2, flcError* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcSetHostName(flcLicensing* p0, sbyte* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureGetVendorString(flcFeature* p0, sbyte** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAddBufferLicenseSourceFromFile(flcLicensing* p0, sbyte* p1, sbyte* p2, flcError* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityResponseGetVirtualMachineInfo(flcCapabilityResponse* p0, flcDictionary** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityResponseGetStatusCollection(flcCapabilityResponse* p0, flcStatusCollection** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcReturnLicenses(flcLicensing* p0, flcLicense** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcTrialDataIsLoaded(flcLicensing* p0, byte* p1, uint p2, int* p3, uint* p4, flcError* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetShortCodeFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, int p2, flcError* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetMessageType(flcLicensing* p0, FlcMessageType* p1, byte* p2, uint p3, flcError* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcDictionaryGetSize(flcDictionary* p0, uint* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetTrialFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, int p2, flcError* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommSetProxyAutoDetect(flcComm* p0, int p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcErrorGetCode", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcErrorGetCode(flcError* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcDictionaryGetStringItem(flcDictionary* p0, uint p1, sbyte** p2, sbyte** p3, flcError* p4);

	[DllImport("stubs", EntryPoint = "FlcCapabilityRequestDelete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityRequestDelete(flcLicensing* p0, flcCapabilityRequest** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetVirtualMachineType(flcLicensing* p0, FlcMachineType* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicenseGetName(flcLicense* p0, sbyte** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcMemoryFree", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FlcMemoryFree(void* p0);

	[DllImport("libc", EntryPoint = "strcmp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strcmp(sbyte* p0, sbyte* p1);

	[DllImport("stubs", EntryPoint = "FlcProcessCapabilityResponseData", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcProcessCapabilityResponseData(flcLicensing* p0, flcCapabilityResponse** p1, byte* p2, uint p3, flcError* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAdministrationDeleteTrustedStorage(flcLicensing* p0, flcError* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicenseGetExpiration(flcLicense* p0, tm** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcStatusCollectionSize(flcStatusCollection* p0, uint* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcHostIdsDelete(flcHostIds** p0, flcError* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetBufferLicenseSourceFeatureCollection(flcLicensing* p0, flcFeatureCollection** p1, sbyte* p2, flcError* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommSetServer(flcComm* p0, sbyte* p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcCommSendBinaryMessage", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommSendBinaryMessage(flcComm* p0, void* p1, uint p2, void** p3, uint* p4, flcError* p5);

	[DllImport("stubs", EntryPoint = "FlcLicensingDelete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicensingDelete(flcLicensing** p0, flcError* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcHostIdsGetIdCount(flcHostIds* p0, uint* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityRequestSetForceResponse(flcLicensing* p0, flcCapabilityRequest* p1, int p2, flcError* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcSetHostType(flcLicensing* p0, sbyte* p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "_mktime64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long _mktime64(tm* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityResponseGetVirtualMachineType(flcCapabilityResponse* p0, FlcMachineType* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcGetLastErrorStatusCollection(flcLicensing* p0, flcStatusCollection** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcCommCreate", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommCreate(flcComm** p0, flcError* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureGetCount(flcFeature* p0, int* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcProcessTrialLicenseData(flcLicensing* p0, byte* p1, uint p2, flcError* p3);

	[DllImport("stubs", EntryPoint = "LeaveCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("stubs", EntryPoint = "InitializeCriticalSectionAndSpinCount", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InitializeCriticalSectionAndSpinCount(_RTL_CRITICAL_SECTION* p0, uint p1);

	[DllImport("stubs", EntryPoint = "FlcFeatureCollectionSize", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureCollectionSize(flcFeatureCollection* p0, uint* p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicenseGetVersion(flcLicense* p0, sbyte** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcErrorDelete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcErrorDelete(flcError** p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicenseGetCount(flcLicense* p0, int* p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcFeatureCollectionDelete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureCollectionDelete(flcFeatureCollection** p0, flcError* p1);

	[DllImport("stubs", EntryPoint = "FlcFeatureGetVersion", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureGetVersion(flcFeature* p0, sbyte** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityResponseGetVendorDictionary(flcCapabilityResponse* p0, flcDictionary** p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "EnterCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[DllImport("stubs", EntryPoint = "FlcCapabilityRequestAddRightsId", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityRequestAddRightsId(flcLicensing* p0, flcCapabilityRequest* p1, sbyte* p2, int p3, flcError* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcHostIdsGetId(flcHostIds* p0, uint p1, int* p2, sbyte** p3, flcError* p4);

	[DllImport("stubs", EntryPoint = "FlcCapabilityRequestCreate", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCapabilityRequestCreate(flcLicensing* p0, flcCapabilityRequest** p1, flcError* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcClockWindbackDetected(flcLicensing* p0, int* p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "_difftime64", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double _difftime64(long p0, long p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcDateIsExpired(tm* p0, int* p1, flcError* p2);

	[DllImport("stubs", EntryPoint = "FlcFeatureCollectionGet", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcFeatureCollectionGet(flcFeatureCollection* p0, flcFeature** p1, uint p2, flcError* p3);

	[DllImport("stubs", EntryPoint = "FlcCommDelete", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommDelete(flcComm** p0, flcError* p1);

	[DllImport("libc", EntryPoint = "islower", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int islower(int p0);

	[DllImport("libc", EntryPoint = "atol", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int atol(sbyte* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NewArray(uint p0);

	[DllImport("stubs", EntryPoint = "GetWindowsDirectoryA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void PC1Decrypt(byte* p0, int p1, sbyte* p2);

	[DllImport("libc", EntryPoint = "strncpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

	[DllImport("stubs", EntryPoint = "ShellExecuteA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5);

	[DllImport("libc", EntryPoint = "strtoul", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2);

	[DllImport("stubs", EntryPoint = "GetVolumeInformationA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetVolumeInformationA(sbyte* p0, sbyte* p1, uint p2, uint* p3, uint* p4, uint* p5, sbyte* p6, uint p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CBlowFish* BlowFishConstruct(CBlowFish* p0, byte* p1, uint p2, SBlock* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BlowFishEncrypt(CBlowFish* p0, byte* p1, byte* p2, uint p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BlowFishDecrypt(CBlowFish* p0, byte* p1, byte* p2, uint p3, int p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int csBase64Encode_Ext(sbyte* p0, int p1, sbyte** p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int csBase64Decode(sbyte* p0, int p1, sbyte** p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	[DllImport("stubs", EntryPoint = "ceil", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double ceil(double p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void PC1Encrypt(byte* p0, int p1, sbyte* p2);

	[DllImport("stubs", EntryPoint = "DeleteArray", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	[DllImport("stubs", EntryPoint = "SHMessageBoxCheckA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int SHMessageBoxCheckA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3, int p4, sbyte* p5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcErrorGetSystemCode(flcError* p0);

	[DllImport("stubs", EntryPoint = "_mbsnbcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe byte* _mbsnbcpy(byte* p0, byte* p1, uint p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* FlcBackOfficeErrorCodeGetDescription(int p0);

	[DllImport("stubs", EntryPoint = "FlcErrorGetMessage", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* FlcErrorGetMessage(flcError* p0);

	[DllImport("libc", EntryPoint = "fread", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

	[DllImport("libc", EntryPoint = "fseek", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

	[DllImport("libc", EntryPoint = "fopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

	[DllImport("libc", EntryPoint = "ftell", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ftell(_iobuf* p0);

	[DllImport("stubs", EntryPoint = "LocimpAddFacet", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void LocimpAddFacet(std.locale._Locimp* p0, std.locale.facet* p1, uint p2);

	[DllImport("stubs", EntryPoint = "CodecvtOut", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtOut(std.cq* p0, _Mbstatet* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("stubs", EntryPoint = "CodecvtConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.cq* CodecvtConstruct(std.cq* p0, uint p1);

	[DllImport("stubs", EntryPoint = "CodecvtDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CodecvtDestroy(std.cq* p0);

	[DllImport("stubs", EntryPoint = "RuntimeErrorConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.cx* RuntimeErrorConstruct(std.cx* p0, sbyte* p1);

	[DllImport("stubs", EntryPoint = "CoInitializeEx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CoInitializeEx(void* p0, uint p1);

	[DllImport("stubs", EntryPoint = "LocalFree", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* LocalFree(void* p0);

	[DllImport("stubs", EntryPoint = "SysFreeString", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void SysFreeString(char* p0);

	[DllImport("stubs", EntryPoint = "SysAllocString", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* SysAllocString(char* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* ConvertStringToBSTR(sbyte* p0);

	[DllImport("stubs", EntryPoint = "CoSetProxyBlanket", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CoSetProxyBlanket(IUnknown* p0, uint p1, uint p2, char* p3, uint p4, uint p5, void* p6, uint p7);

	[DllImport("stubs", EntryPoint = "LocaleInit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale._Locimp* LocaleInit([MarshalAs(UnmanagedType.U1)] bool p0);

	[DllImport("stubs", EntryPoint = "LocimpClone", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale._Locimp* LocimpClone(std.locale._Locimp* p0);

	[DllImport("stubs", EntryPoint = "CoCreateInstance", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3, void** p4);

	[DllImport("stubs", EntryPoint = "CoUninitialize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CoUninitialize();

	[DllImport("stubs", EntryPoint = "_com_issue_error", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _com_issue_error(int p0);

	[DllImport("stubs", EntryPoint = "VariantClear", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VariantClear(tagVARIANT* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("stubs", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("stubs", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("libc", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("stubs", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("stubs", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	internal static unsafe void* AllocateBytes(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
	{
		void* result;
		if (_Count == 0)
		{
			result = null;
		}
		else
		{
			if (uint.MaxValue / _Sz < _Count)
			{
				ThrowBadArrayNewLength();
			}
			uint size = _Count * _Sz;
			if (_Try_aligned_allocation && 4096u <= size)
			{
				uint paddedSize = size + 35u;
				if (paddedSize <= size)
				{
					ThrowBadArrayNewLength();
				}
				void* raw = @new(paddedSize);
				if (raw == null)
				{
					_invalid_parameter_noinfo_noreturn();
				}
				result = (void*)(((nint)raw + 35) & ~(nint)31);
				*(int*)((nint)result - 4) = (int)raw;
			}
			else
			{
				result = @new(size);
				if (result == null)
				{
					_invalid_parameter_noinfo_noreturn();
				}
			}
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool UserInfoHasData(UserInfo* self)
	{
		return *(int*)((nint)self + 24 + 16) != 0 || *(int*)((nint)self + 16) != 0 || *(int*)((nint)self + 48 + 16) != 0;
	}

	internal static unsafe UserInfo* UserInfoAssign(UserInfo* self, UserInfo* rhs)
	{
		StringAssign((std.au*)self, (std.au*)rhs);
		StringAssign((std.au*)((nint)self + 24), (std.au*)((nint)rhs + 24));
		StringAssign((std.au*)((nint)self + 48), (std.au*)((nint)rhs + 48));
		StringAssign((std.au*)((nint)self + 72), (std.au*)((nint)rhs + 72));
		return self;
	}

	internal static unsafe void FNEActivationHelperWinDestroy(FNEActivationHelperWin* self)
	{
		aqs((FNEActivationHelperBase*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AllowNavigation(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
	{
		return true;
	}

	internal static unsafe void ProgInfoDestroy(ProgInfo* self)
	{
		ProductLevelVectorTidy((std.cr*)self);
	}

	internal static unsafe void StringStreamVbaseDestroy(std.ct* self)
	{
		amf((std.ct*)((nint)self + 80));
		BasicIosDestroy((std.df*)((nint)self + 80));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsActivationRequired(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
	{
		if (aks(self, showWarning) != -1)
		{
			return false;
		}
		if (!tryToActivate)
		{
			return true;
		}
		return !akg(self);
	}

	internal static unsafe ActivationReturnValue RunActivation(ActivateCheck* self)
	{
		if (ni)
		{
			return akv(self);
		}
		return aku(self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsActivated(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return akx((ProgInfo*)((nint)self + 96), fastFNECheck);
	}

	internal static unsafe SKUActivated GetActivatedSKU(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return aky((ProgInfo*)((nint)self + 96), fastFNECheck);
	}

	internal static unsafe ProdCode GetProductCode(ActivateCheck* self)
	{
		ProdCode result = (ProdCode)(*(int*)((nint)self + 96 + 12));
		return result;
	}

	internal static unsafe LevCode GetLevelCode(ActivateCheck* self)
	{
		LevCode result = (LevCode)(*(int*)((nint)self + 96 + 16));
		return result;
	}

	internal static unsafe OfficeVer GetVersionCode(ActivateCheck* self)
	{
		OfficeVer result = (OfficeVer)(*(int*)((nint)self + 96 + 20));
		return result;
	}

	internal static unsafe void LicenseVectorDestroy(std.cv* self)
	{
		amm(self);
	}

	internal static unsafe void ProductLevelVectorDestroy(std.cr* self)
	{
		ProductLevelVectorTidy(self);
	}

	internal static unsafe uint StringFind(std.au* self, sbyte* _Ptr, uint _Off)
	{
		std.dk* rep = (std.dk*)self;
		uint needleLength = strlen(_Ptr);
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		uint result = TraitsFind(data, (uint)(*(int*)((nint)rep + 16)), _Off, _Ptr, needleLength);
		return result;
	}

	internal static unsafe sbyte* StringCStr(std.au* self)
	{
		sbyte* data = (sbyte*)self;
		if (16u <= (uint)(*(int*)((nint)self + 20)))
		{
			data = (sbyte*)(*(int*)self);
		}
		return data;
	}

	internal static unsafe std.cy* StringEnd(std.au* self, std.cy* iterator)
	{
		std.dk* rep = (std.dk*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(int*)iterator = (int)((nint)data + *(int*)((nint)rep + 16));
		return iterator;
	}

	internal static unsafe std.cz* StringEnd(std.au* self, std.cz* iterator)
	{
		std.dk* rep = (std.dk*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(int*)iterator = (int)((nint)data + *(int*)((nint)rep + 16));
		return iterator;
	}

	internal static unsafe std.au* StringAppend(std.au* self, std.au* _Right)
	{
		std.dk* rep = (std.dk*)_Right;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		std.au* result = amb(self, data, (uint)(*(int*)((nint)rep + 16)));
		return result;
	}

	internal static unsafe std.au* StringAssign(std.au* self, std.au* _Right)
	{
		if (self != _Right)
		{
			std.dk* rep = (std.dk*)_Right;
			sbyte* data = (sbyte*)rep;
			if (16u <= (uint)(*(int*)((nint)rep + 20)))
			{
				data = (sbyte*)(*(int*)rep);
			}
			ane(self, data, (uint)(*(int*)((nint)rep + 16)));
		}
		return self;
	}

	internal static unsafe void StringAllocatorDestroy(std.dg* self)
	{
	}

	internal static unsafe void WStringAllocatorDestroy(std.dh* self)
	{
	}

	internal static unsafe void ProductLevelVectorTidy(std.cr* self)
	{
		if (*(int*)self != 0)
		{
			uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
			ProgInfo.ValidProductAndLevel* first = (ProgInfo.ValidProductAndLevel*)(*(int*)self);
			aiv(first, capacity, 8u);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	internal static unsafe void ProductLevelDeallocate(std.dl* self, ProgInfo.ValidProductAndLevel* _Ptr, uint _Count)
	{
		aiv((void*)_Ptr, _Count, 8u);
	}

	internal static unsafe void WStringBxtyDestroy(std.dj._Bxty* self)
	{
	}

	internal static unsafe void StringBxtyDestroy(std.dk._Bxty* self)
	{
	}

	internal static unsafe void WStringTidy(std.cu* self)
	{
		std.dj* rep = (std.dj*)self;
		if (8u <= (uint)(*(int*)((nint)rep + 20)))
		{
			char* buffer = (char*)(*(int*)rep);
			uint size = (uint)(*(int*)((nint)rep + 20) + 1);
			aiv(buffer, size, 2u);
		}
		*(int*)((nint)rep + 16) = 0;
		*(int*)((nint)rep + 20) = 7;
		*(char*)rep = '\0';
	}

	internal static unsafe void StringTidy(std.au* self)
	{
		std.dk* rep = (std.dk*)self;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			sbyte* buffer = (sbyte*)(*(int*)rep);
			uint size = (uint)(*(int*)((nint)rep + 20) + 1);
			aiv(buffer, size, 1u);
		}
		*(int*)((nint)rep + 16) = 0;
		*(int*)((nint)rep + 20) = 15;
		*(sbyte*)rep = 0;
	}

	internal static unsafe void StringTidyInit(std.au* self)
	{
		std.dk* rep = (std.dk*)self;
		*(int*)((nint)rep + 16) = 0;
		*(int*)((nint)rep + 20) = 15;
		*(sbyte*)rep = 0;
	}

	internal static unsafe void StringBecomeSmall(std.au* self)
	{
		std.dk* rep = (std.dk*)self;
		sbyte* buffer = (sbyte*)(*(int*)rep);
		uint copyCount = (uint)(*(int*)((nint)rep + 16) + 1);
		memcpy(rep, buffer, copyCount);
		uint size = (uint)(*(int*)((nint)rep + 20) + 1);
		aiv(buffer, size, 1u);
		*(int*)((nint)rep + 20) = 15;
	}

	internal static unsafe void StringBufTidy(std.da* self)
	{
		if ((*(int*)((nint)self + 60) & 1) != 0)
		{
			sbyte* end;
			if (StreamBufPptr((std.de*)self) != null)
			{
				end = StreamBufEpptr((std.de*)self);
			}
			else
			{
				end = StreamBufEgptr((std.de*)self);
			}
			sbyte* start = StreamBufEback((std.de*)self);
			uint count = (uint)(int)((nint)end - (nint)StreamBufEback((std.de*)self));
			aiv(start, count, 1u);
		}
		StreamBufSetg((std.de*)self, null, null, null);
		StreamBufSetp((std.de*)self, null, null);
		*(int*)((nint)self + 56) = 0;
		*(int*)((nint)self + 60) = *(int*)((nint)self + 60) & -2;
	}

	internal static unsafe void LicenseDeallocate(std.dp* self, FNELicense* _Ptr, uint _Count)
	{
		aiv((void*)_Ptr, _Count, 88u);
	}

	internal static unsafe int StringBufGetMode(std.da* self, int _Mode)
	{
		int num = 0;
		if ((_Mode & 1) == 0)
		{
			num |= 4;
		}
		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			num |= 0x10;
		}
		return num;
	}

	internal static unsafe std.dc* WriteString(std.dc* _Ostr, std.au* _Str)
	{
		uint size = (uint)(*(int*)((nint)_Str + 16));
		sbyte* data = (sbyte*)_Str;
		if (16u <= (uint)(*(int*)((nint)_Str + 20)))
		{
			data = (sbyte*)(*(int*)_Str);
		}
		return aom(_Ostr, data, size);
	}

	internal static unsafe ProgInfo.ValidProductAndLevel* ProductLevelAddress(ProgInfo.ValidProductAndLevel* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void ProductLevelDestroyElement(std.dl* __unnamed000, ProgInfo.ValidProductAndLevel* _Ptr)
	{
	}

	internal static unsafe uint TraitsFind(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size)
	{
		if (_Needle_size > _Hay_size || _Start_at > _Hay_size - _Needle_size)
		{
			return uint.MaxValue;
		}
		if (_Needle_size == 0)
		{
			return _Start_at;
		}
		sbyte* possibleMatchesEnd = (sbyte*)((nint)_Haystack + (int)(_Hay_size - _Needle_size) + 1);
		sbyte* candidate = (sbyte*)((nint)_Haystack + (int)_Start_at);
		while (true)
		{
			candidate = (sbyte*)memchr(candidate, *_Needle, (uint)(int)((nint)possibleMatchesEnd - (nint)candidate));
			if (candidate == null)
			{
				return uint.MaxValue;
			}
			if (memcmp(candidate, _Needle, _Needle_size) == 0)
			{
				return (uint)(int)((nint)candidate - (nint)_Haystack);
			}
			candidate = (sbyte*)((nint)candidate + 1);
		}
	}

	internal static unsafe std.cu* WStringReallocPushBack(std.cu* self, uint _Size_increase, std.q.__l2.cf _Fn, [MarshalAs(UnmanagedType.U2)] char ch)
	{
		std.dj* rep = (std.dj*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (aog(self) - oldSize < _Size_increase)
		{
			aoe();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aof(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize * 2u);
			*(char*)((nint)newBuffer + (int)(oldSize * 2u)) = ch;
			*(char*)((nint)newBuffer + (int)((oldSize + 1u) * 2u)) = '\0';
			aiv(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize * 2u);
			*(char*)((nint)newBuffer + (int)(oldSize * 2u)) = ch;
			*(char*)((nint)newBuffer + (int)((oldSize + 1u) * 2u)) = '\0';
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.cu* WStringReallocAssign(std.cu* self, uint _New_size, std.l.__l2.cg _Fn, char* source)
	{
		if (_New_size > aog(self))
		{
			aoe();
		}
		std.dj* rep = (std.dj*)self;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aof(self, _New_size);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)_New_size;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		memcpy(newBuffer, source, _New_size * 2u);
		*(char*)((nint)newBuffer + (int)(_New_size * 2u)) = '\0';
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			aiv(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.au* StringReallocAssign(std.au* self, uint _New_size, std.k.__l2.ci _Fn, sbyte* source)
	{
		if (_New_size > anc(self))
		{
			aoh();
		}
		std.dk* rep = (std.dk*)self;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, _New_size);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)_New_size;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		memcpy(newBuffer, source, _New_size);
		*(sbyte*)((nint)newBuffer + (int)_New_size) = 0;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.au* StringReallocAppend(std.au* self, uint _Size_increase, std.h.__l2.ck _Fn, sbyte* source, uint count)
	{
		std.dk* rep = (std.dk*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (anc(self) - oldSize < _Size_increase)
		{
			aoh();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize);
			memcpy((void*)((nint)newBuffer + (int)oldSize), source, count);
			*(sbyte*)((nint)newBuffer + (int)(oldSize + count)) = 0;
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize);
			memcpy((void*)((nint)newBuffer + (int)oldSize), source, count);
			*(sbyte*)((nint)newBuffer + (int)(oldSize + count)) = 0;
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe void ProductLevelDestroyRange(ProgInfo.ValidProductAndLevel* _First, ProgInfo.ValidProductAndLevel* _Last, std.dl* _Al)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.au* self, sbyte* _Ptr)
	{
		std.dk* rep = (std.dk*)self;
		uint otherLength = strlen(_Ptr);
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		uint size = (uint)(*(int*)((nint)rep + 16));
		return size == otherLength && memcmp(data, _Ptr, size) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.au* self, std.au* _Right)
	{
		std.dk* left = (std.dk*)self;
		std.dk* right = (std.dk*)_Right;
		sbyte* rightData = (sbyte*)right;
		if (16u <= (uint)(*(int*)((nint)right + 20)))
		{
			rightData = (sbyte*)(*(int*)right);
		}
		sbyte* leftData = (sbyte*)left;
		if (16u <= (uint)(*(int*)((nint)left + 20)))
		{
			leftData = (sbyte*)(*(int*)left);
		}
		uint rightSize = (uint)(*(int*)((nint)right + 16));
		uint leftSize = (uint)(*(int*)((nint)left + 16));
		return leftSize == rightSize && memcmp(leftData, rightData, leftSize) == 0;
	}

	internal static unsafe std.au* StringReallocGrow(std.au* self, uint _Size_increase, std.u.__l11.co _Fn)
	{
		std.dk* rep = (std.dk*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (anc(self) - oldSize < _Size_increase)
		{
			aoh();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize + 1u);
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize + 1u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.au* StringReallocInsert(std.au* self, uint _Size_increase, std.m.__l2.cp _Fn, uint offset, sbyte* source, uint count)
	{
		std.dk* rep = (std.dk*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (anc(self) - oldSize < _Size_increase)
		{
			aoh();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, offset);
			memcpy((void*)((nint)newBuffer + (int)offset), source, count);
			memcpy((void*)((nint)newBuffer + (int)offset + (int)count), (void*)((nint)oldBuffer + (int)offset), oldSize - offset + 1u);
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, offset);
			memcpy((void*)((nint)newBuffer + (int)offset), source, count);
			memcpy((void*)((nint)newBuffer + (int)offset + (int)count), (void*)((nint)rep + (int)offset), oldSize - offset + 1u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe FNELicense* LicenseAddress(FNELicense* _Ptr)
	{
		return _Ptr;
	}

	internal static double VersionCodeToVersionDouble(OfficeVer ver)
	{
		return ver switch
		{
			OfficeVer.VER_EXCEL97 => 3.5, 
			OfficeVer.VER_PROJECT98 => 4.0, 
			OfficeVer.VER_WORD98 => 4.5, 
			OfficeVer.VER_EXCEL2000 => 5.0, 
			OfficeVer.VER_EXCEL2007 => 6.0, 
			OfficeVer.VER_EXCEL2008 => 7.0, 
			OfficeVer.VER_EXCEL2009 => 8.0, 
			OfficeVer.VER_EXCEL2010 => 9.0, 
			OfficeVer.VER_EXCEL2011 => 10.0, 
			OfficeVer.VER_EXCEL2012 => 11.0, 
			OfficeVer.VER_EXCEL2013 => 12.0, 
			OfficeVer.VER_EXCEL2014 => 13.0, 
			OfficeVer.VER_EXCEL2015 => 14.0, 
			OfficeVer.VER_EXCEL2016 => 15.0, 
			OfficeVer.VER_EXCEL2017 => 16.0, 
			OfficeVer.VER_EXCEL2018 => 17.0, 
			OfficeVer.VER_EXCEL2019 => 18.0, 
			OfficeVer.VER_UNKNOWN => 0.0, 
			_ => 0.0, 
		};
	}

	internal static OfficeVer VersionDoubleToVersionCode(double ver)
	{
		if (ver < 8.5)
		{
			return OfficeVer.VER_EXCEL2009;
		}
		if (ver < 9.5)
		{
			return OfficeVer.VER_EXCEL2010;
		}
		if (ver < 10.5)
		{
			return OfficeVer.VER_EXCEL2011;
		}
		if (ver < 11.5)
		{
			return OfficeVer.VER_EXCEL2012;
		}
		if (ver < 12.5)
		{
			return OfficeVer.VER_EXCEL2013;
		}
		if (ver < 13.5)
		{
			return OfficeVer.VER_EXCEL2014;
		}
		if (ver < 14.5)
		{
			return OfficeVer.VER_EXCEL2015;
		}
		if (ver < 15.5)
		{
			return OfficeVer.VER_EXCEL2016;
		}
		if (ver < 16.5)
		{
			return OfficeVer.VER_EXCEL2017;
		}
		if (ver < 17.5)
		{
			return OfficeVer.VER_EXCEL2018;
		}
		if (ver < 18.5)
		{
			return OfficeVer.VER_EXCEL2019;
		}
		return OfficeVer.VER_UNKNOWN;
	}

	internal static SKUActivated ProductAndLevelToSKU(ProdCode prod, LevCode lev)
	{
		if (prod == ProdCode.PROD_CHEMOFFICEPROF && lev == LevCode.LEV_STANDARD)
		{
			return SKUActivated.SKU_ChemDrawStandardActivated;
		}
		if (prod == ProdCode.PROD_CHEMDRAWPROF && lev == LevCode.LEV_STANDARD)
		{
			return SKUActivated.SKU_ChemDrawProfessionalActivated;
		}
		if (prod == ProdCode.PROD_CHEMDRAW && lev == LevCode.LEV_FOCUSEDACT)
		{
			return SKUActivated.SKU_FocusedActivation;
		}
		return SKUActivated.SKU_UnknownActivated;
	}

	internal static unsafe void SKUToProductAndLevel(SKUActivated inSKU, ProdCode* outProd, LevCode* outLev)
	{
		switch (inSKU)
		{
		case SKUActivated.SKU_ChemDrawStandardActivated:
			*(int*)outProd = 31;
			*(int*)outLev = 1;
			break;
		case SKUActivated.SKU_ChemDrawProfessionalActivated:
			*(int*)outProd = 30;
			*(int*)outLev = 1;
			break;
		case SKUActivated.SKU_FocusedActivation:
			*(int*)outProd = 0;
			*(int*)outLev = 2;
			break;
		default:
			*(int*)outProd = 91;
			*(int*)outLev = 7;
			break;
		}
	}

	internal static ProdCode ProductCodeToProductFamilyCode(ProdCode prod)
	{
		switch (prod)
		{
		case ProdCode.PROD_CHEMDRAW:
		case ProdCode.PROD_CHEMDRAWSTD:
		case ProdCode.PROD_CHEMDRAWPROF:
			return ProdCode.PROD_CHEMDRAW;
		case ProdCode.PROD_CHEM3D:
		case ProdCode.PROD_CHEM3DPRO:
			return ProdCode.PROD_CHEM3D;
		case ProdCode.PROD_CHEMFINDER:
		case ProdCode.PROD_CHEMFINDERPRO:
			return ProdCode.PROD_CHEMFINDER;
		case ProdCode.PROD_CHEMINFO:
			return ProdCode.PROD_CHEMINFO;
		case ProdCode.PROD_CHEMOFFICE:
		case ProdCode.PROD_CHEMOFFICESTD:
		case ProdCode.PROD_CHEMOFFICEPROF:
			return ProdCode.PROD_CHEMOFFICE;
		case ProdCode.PROD_BIOASSAY:
			return ProdCode.PROD_BIOASSAY;
		case ProdCode.PROD_ENOTEBOOK:
			return ProdCode.PROD_ENOTEBOOK;
		case ProdCode.PROD_CDBLADE:
			return ProdCode.PROD_CDBLADE;
		case ProdCode.PROD_CHEMBIODRAW:
			return ProdCode.PROD_CHEMBIODRAW;
		case ProdCode.PROD_MEDCHEM:
			return ProdCode.PROD_MEDCHEM;
		case ProdCode.PROD_ECOWORK:
			return ProdCode.PROD_ECOWORK;
		case ProdCode.PROD_CFWEB:
			return ProdCode.PROD_CFWEB;
		case ProdCode.PROD_CHEMOFFICEES:
			return ProdCode.PROD_CHEMOFFICEES;
		case ProdCode.PROD_CHEMOFFICEPRO:
			return ProdCode.PROD_CHEMOFFICEPRO;
		case ProdCode.PROD_OFFICEFINDER:
			return ProdCode.PROD_OFFICEFINDER;
		case ProdCode.PROD_CHEMBIOINFO:
			return ProdCode.PROD_CHEMBIOINFO;
		case ProdCode.PROD_CHEMFINDERENT:
		case ProdCode.PROD_MEDCHEMENT:
			return ProdCode.PROD_CHEMFINDERENT;
		case ProdCode.PROD_CHEMBIOKNOW:
			return ProdCode.PROD_CHEMBIOKNOW;
		case ProdCode.PROD_BIOREG:
			return ProdCode.PROD_BIOREG;
		case ProdCode.PROD_CBSIS:
			return ProdCode.PROD_CBSIS;
		case ProdCode.PROD_CCDC:
			return ProdCode.PROD_CCDC;
		case ProdCode.PROD_CBIC:
			return ProdCode.PROD_CBIC;
		case ProdCode.PROD_CAS:
			return ProdCode.PROD_CAS;
		case ProdCode.PROD_CROSSFIRE:
			return ProdCode.PROD_CROSSFIRE;
		case ProdCode.PROD_INCHI:
			return ProdCode.PROD_INCHI;
		case ProdCode.PROD_LIBRARY_ANALYSIS:
			return ProdCode.PROD_LIBRARY_ANALYSIS;
		case ProdCode.PROD_BSDOWNLOADINFO:
			return ProdCode.PROD_BSDOWNLOADINFO;
		}
		return ProdCode.PROD_NONEXISTENTPRODCODE;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsValidatedBy(ProgInfo* whatToActivate, ProdCode potentialParentProd, LevCode potentialParentLev)
	{
		std.cr* entries = (std.cr*)whatToActivate;
		ProgInfo.ValidProductAndLevel* current = (ProgInfo.ValidProductAndLevel*)(*(int*)entries);
		ProgInfo.ValidProductAndLevel* last = (ProgInfo.ValidProductAndLevel*)(*(int*)((nint)entries + 4));
		while (current != last)
		{
			if (IsValidatedBy((ProdCode)(*(int*)current), (LevCode)(*(int*)((nint)current + 4)), potentialParentProd, potentialParentLev))
			{
				ProdCode prodCode = (ProdCode)(*(int*)current);
				*(int*)((nint)whatToActivate + 12) = (int)prodCode;
				LevCode levCode = (LevCode)(*(int*)((nint)current + 4));
				*(int*)((nint)whatToActivate + 16) = (int)levCode;
				return true;
			}
			current = (ProgInfo.ValidProductAndLevel*)((nint)current + 8);
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsValidatedBy(double verToBeChecked, double potentialParentVer)
	{
		return verToBeChecked - 0.01 <= potentialParentVer;
	}

	internal static unsafe std.au* StringReallocReplace(std.au* self, uint _Size_increase, std.r.__l2.ex _Fn, uint offset, uint removedCount, sbyte* source, uint count)
	{
		std.dk* rep = (std.dk*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (anc(self) - oldSize < _Size_increase)
		{
			aoh();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, offset);
			memcpy((void*)((nint)newBuffer + (int)offset), source, count);
			memcpy((void*)((nint)newBuffer + (int)offset + (int)count), (void*)((nint)oldBuffer + (int)offset + (int)removedCount), oldSize - removedCount - offset + 1u);
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, offset);
			memcpy((void*)((nint)newBuffer + (int)offset), source, count);
			memcpy((void*)((nint)newBuffer + (int)offset + (int)count), (void*)((nint)rep + (int)offset + (int)removedCount), oldSize - removedCount - offset + 1u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe void ActivationRegEntryAssign(ActivationRegEntry* self, ActivationRegEntry* rhs)
	{
		UserInfoCopy((UserInfo*)((nint)self + 48), (UserInfo*)((nint)rhs + 48));
		StringAssign((std.au*)((nint)self + 24), (std.au*)((nint)rhs + 24));
		StringAssign((std.au*)self, (std.au*)rhs);
		*(byte*)((nint)self + 144) = *(byte*)((nint)rhs + 144);
		*(byte*)((nint)self + 145) = *(byte*)((nint)rhs + 145);
		*(byte*)((nint)self + 146) = *(byte*)((nint)rhs + 146);
		*(long*)((nint)self + 152) = *(long*)((nint)rhs + 152);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ActivationRegEntryEquals(ActivationRegEntry* self, ActivationRegEntry* rhs)
	{
		return StringEquals((std.au*)((nint)self + 24), (std.au*)((nint)rhs + 24)) && *(byte*)((nint)self + 144) == *(byte*)((nint)rhs + 144) && *(byte*)((nint)self + 146) == *(byte*)((nint)rhs + 146) && *(long*)((nint)self + 152) == *(long*)((nint)rhs + 152);
	}

	internal static unsafe uint StringFind(std.au* self, sbyte _Ch, uint _Off)
	{
		std.dk* rep = (std.dk*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		uint size = (uint)(*(int*)((nint)rep + 16));
		if (_Off < size)
		{
			sbyte* found = (sbyte*)memchr((void*)((nint)data + (int)_Off), _Ch, size - _Off);
			if (found != null)
			{
				return (uint)(int)((nint)found - (nint)data);
			}
		}
		return uint.MaxValue;
	}

	internal static unsafe void UserInfoCopy(UserInfo* self, UserInfo* rhs)
	{
		StringAssign((std.au*)((nint)self + 24), (std.au*)((nint)rhs + 24));
		StringAssign((std.au*)self, (std.au*)rhs);
		StringAssign((std.au*)((nint)self + 72), (std.au*)((nint)rhs + 72));
		StringAssign((std.au*)((nint)self + 48), (std.au*)((nint)rhs + 48));
	}

	internal static unsafe string GetString(std.au* str)
	{
		sbyte* value = (sbyte*)str;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			value = (sbyte*)(*(int*)str);
		}
		return new string(value);
	}

	internal static unsafe string wGetString(std.cu* str)
	{
		char* value = (char*)str;
		if (8u <= (uint)(*(int*)((nint)str + 20)))
		{
			value = (char*)(*(int*)str);
		}
		return new string(value);
	}

	internal static void CreateAndShowActivationHTMLPage(string filename, string name, string version, string serial, string company, string email, string actcode)
	{
		string text = null;
		string text2 = null;
		string text3 = null;
		text = CreateModifiedActivationHTMLPage("registerproductfax.html", name, version, serial, company, email, "", "", actcode);
		if (string.IsNullOrEmpty(text))
		{
			return;
		}
		text2 = CreateModifiedActivationHTMLPage("registerproductemail.html", name, version, serial, company, email, "", "", actcode);
		if (string.IsNullOrEmpty(text2))
		{
			return;
		}
		text3 = CreateModifiedActivationHTMLPage(filename, name, version, serial, company, email, Path.GetFileName(text), Path.GetFileName(text2), actcode);
		if (!string.IsNullOrEmpty(text3))
		{
			ShowWebPage(text3, false);
		}
	}

	internal static DialogResult ShowTopMostMessageBox(string s1, string s2, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
	{
		Form form = null;
		form = new Form();
		form.TopMost = true;
		DialogResult result = MessageBox.Show(form, s1, s2, buttons, icon, defaultButton);
		form.Dispose();
		return result;
	}

	internal static void NameSplit(string name, ref string fname, ref string lname)
	{
		string text = null;
		text = name.Trim();
		int num = text.LastIndexOf(' ');
		if (num > 0)
		{
			fname = text.Substring(0, num);
		}
		else
		{
			fname = "";
		}
		lname = text.Substring(num + 1);
	}

	internal static RegistryKey GetWriteableRegistryBranch()
	{
		switch (sj)
		{
		case 1:
			return Registry.LocalMachine;
		case 2:
			return Registry.CurrentUser;
		case 3:
			return null;
		default:
			if (CheckForWriteableKey(Registry.LocalMachine))
			{
				sj = 1;
				return Registry.LocalMachine;
			}
			if (CheckForWriteableKey(Registry.CurrentUser))
			{
				sj = 2;
				return Registry.CurrentUser;
			}
			sj = 3;
			return null;
		}
	}

	internal static RegistryKey OpenSubkeyIfDataExists(string pathname, [MarshalAs(UnmanagedType.U1)] bool hkcu_first)
	{
		RegistryKey registryKey = null;
		RegistryKey registryKey2 = null;
		if (hkcu_first)
		{
			registryKey2 = Registry.CurrentUser.OpenSubKey(pathname);
			if (registryKey2 != null)
			{
				return registryKey2;
			}
		}
		registryKey = Registry.LocalMachine.OpenSubKey(pathname);
		if (registryKey != null)
		{
			return registryKey;
		}
		if (hkcu_first)
		{
			return registryKey;
		}
		return Registry.CurrentUser.OpenSubKey(pathname);
	}

	internal static RegistryKey OpenSubkeyReadonly(string pathname)
	{
		RegistryKey registryKey = null;
		string text = pathname;
		if (text.StartsWith("HKLM\\"))
		{
			registryKey = Registry.LocalMachine;
			text = text.Substring(5);
		}
		else if (text.StartsWith("HKCU\\"))
		{
			registryKey = Registry.CurrentUser;
			text = text.Substring(5);
		}
		else
		{
			registryKey = Registry.LocalMachine;
		}
		if (registryKey == null)
		{
			return null;
		}
		return registryKey.OpenSubKey(text);
	}

	internal static long GetFNECallHomeTime(OfficeVer ver)
	{
		RegistryKey registryKey = null;
		registryKey = OpenFNECallHomeSecurityKey(ver);
		if (registryKey == null)
		{
			return -1L;
		}
		long num = GetTimeFromOpenKey(registryKey, "FNECallHome", true);
		registryKey.Close();
		if (num == -1 || num == 1)
		{
			return -1L;
		}
		return num;
	}

	internal static void ExtractTagValue(Dictionary<string, string> response, string keyword, string value)
	{
		int num = value.IndexOf("<" + keyword + ">");
		if (num != -1)
		{
			int num2 = value.IndexOf("</" + keyword + ">");
			if (num2 != -1)
			{
				num += keyword.Length + 2;
				response.Remove(keyword);
				response.Add(keyword, value.Substring(num, num2 - num).Trim());
			}
		}
	}

	internal static unsafe int CopyMemorySafe(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null || _DestinationSize < _SourceSize)
		{
			memset(_Destination, 0, _DestinationSize);
			if (_Source == null)
			{
				*_errno() = 22;
				_invalid_parameter_noinfo();
				return 22;
			}
			if (_DestinationSize < _SourceSize)
			{
				*_errno() = 34;
				_invalid_parameter_noinfo();
				return 34;
			}
			return 22;
		}
		memcpy(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LicenseEquals(FNELicense* self, FNELicense* rhs)
	{
		return StringEquals((std.au*)self, (std.au*)rhs) && StringEquals((std.au*)((nint)self + 24), (std.au*)((nint)rhs + 24));
	}

	internal static unsafe void IStringStreamVbaseDestroy(std.fx* self)
	{
		ash((std.fx*)((nint)self + 112));
		BasicIosDestroy((std.df*)((nint)self + 112));
	}

	internal static unsafe void OFStreamVbaseDestroy(std.fy* self)
	{
		asl((std.fy*)((nint)self + 104));
		BasicIosDestroy((std.df*)((nint)self + 104));
	}

	internal static unsafe FNELicense* GetCurrentLicense(FNEActivationHelperBase* self)
	{
		ara(self);
		return (FNELicense*)((nint)self + 28);
	}

	internal static unsafe int GetActivatedLicenseCount(FNEActivationHelperBase* self)
	{
		ara(self);
		std.cv* licenses = (std.cv*)((nint)self + 4);
		return (*(int*)((nint)licenses + 4) - *(int*)licenses) / 88;
	}

	internal static unsafe int GetAvailableLicenseCount(FNEActivationHelperBase* self)
	{
		ara(self);
		std.cv* licenses = (std.cv*)((nint)self + 16);
		return (*(int*)((nint)licenses + 4) - *(int*)licenses) / 88;
	}

	internal static unsafe int FeatureNameToProductAndLevel(std.au* featureName, ProdCode* prod, LevCode* lev)
	{
		if (StringEquals(featureName, FNE_Feature_co_profe))
		{
			*(int*)prod = 31;
			*(int*)lev = 1;
			return 1;
		}
		if (StringEquals(featureName, FNE_Feature_cd_profe))
		{
			*(int*)prod = 30;
			*(int*)lev = 1;
			return 2;
		}
		if (StringEquals(featureName, FNE_Feature_cd_prime))
		{
			*(int*)prod = 0;
			*(int*)lev = 2;
			return 4;
		}
		return 0;
	}

	internal static unsafe void SetServerUrl(FNEActivationHelperBase* self, std.au* inURL)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLicenseActivated(FNEActivationHelperBase* self, FNELicense* feature)
	{
		return ark((std.cv*)((nint)self + 4), feature);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFeatureActivated(FNEActivationHelperBase* self, std.cv* activatedLicenses, std.au* featureName)
	{
		return arl(activatedLicenses, featureName);
	}

	internal static unsafe void IFStreamVbaseDestroy(std.fz* self)
	{
		asf((std.fz*)((nint)self + 104));
		BasicIosDestroy((std.df*)((nint)self + 104));
	}

	internal static unsafe std.fj* LicenseIteratorConstruct(std.fj* self, FNELicense* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe std.cz* StringBegin(std.au* self, std.cz* iterator)
	{
		std.dk* rep = (std.dk*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	internal static unsafe void FileBufResetBack(std.gb* self)
	{
		if ((nint)StreamBufEback((std.de*)self) == (nint)self + 60)
		{
			StreamBufSetg((std.de*)self, (sbyte*)(*(int*)((nint)self + 80)), (sbyte*)(*(int*)((nint)self + 80)), (sbyte*)(*(int*)((nint)self + 84)));
		}
	}

	internal static unsafe std.gb* FileBufClose(std.gb* self)
	{
		std.gb* result = self;
		if (*(int*)((nint)self + 76) == 0)
		{
			result = null;
		}
		else
		{
			if (!asw(self))
			{
				result = null;
			}
			if (fclose((_iobuf*)(*(int*)((nint)self + 76))) != 0)
			{
				result = null;
			}
		}
		asx(self, null, std.gb._Initfl._Closefl);
		return result;
	}

	internal static unsafe std.au* StringReallocPushBack(std.au* self, uint _Size_increase, std.p.__l2.cl _Fn, sbyte ch)
	{
		std.dk* rep = (std.dk*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (anc(self) - oldSize < _Size_increase)
		{
			aoh();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize);
			*(sbyte*)((nint)newBuffer + (int)oldSize) = ch;
			*(sbyte*)((nint)newBuffer + (int)(oldSize + 1u)) = 0;
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize);
			*(sbyte*)((nint)newBuffer + (int)oldSize) = ch;
			*(sbyte*)((nint)newBuffer + (int)(oldSize + 1u)) = 0;
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.au* StringReallocAssignChars(std.au* self, uint _New_size, std.j.__l2.ch _Fn, sbyte ch)
	{
		if (_New_size > anc(self))
		{
			aoh();
		}
		std.dk* rep = (std.dk*)self;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, _New_size);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)_New_size;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		memset(newBuffer, ch, _New_size);
		*(sbyte*)((nint)newBuffer + (int)_New_size) = 0;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.au* StringReallocAppendChars(std.au* self, uint _Size_increase, std.g.__l2.cj _Fn, uint count, sbyte ch)
	{
		std.dk* rep = (std.dk*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (anc(self) - oldSize < _Size_increase)
		{
			aoh();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aoi(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize);
			memset((void*)((nint)newBuffer + (int)oldSize), ch, count);
			*(sbyte*)((nint)newBuffer + (int)(oldSize + count)) = 0;
			aiv(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize);
			memset((void*)((nint)newBuffer + (int)oldSize), ch, count);
			*(sbyte*)((nint)newBuffer + (int)(oldSize + count)) = 0;
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe void ShowHelpFile(FNEActivationHelperWin* self, std.au* helpFilePath)
	{
		ShowWebPage(GetString(helpFilePath), false);
	}

	internal static unsafe void ApplyLevelFiveEntry(ProgInfo* self)
	{
		std.cr* entries = (std.cr*)self;
		ProgInfo.ValidProductAndLevel* current = (ProgInfo.ValidProductAndLevel*)(*(int*)entries);
		ProgInfo.ValidProductAndLevel* last = (ProgInfo.ValidProductAndLevel*)(*(int*)((nint)entries + 4));
		while (current != last)
		{
			if (*(int*)((nint)current + 4) == 5)
			{
				ProdCode prodCode = (ProdCode)(*(int*)current);
				*(int*)((nint)self + 12) = (int)prodCode;
				LevCode levCode = (LevCode)(*(int*)((nint)current + 4));
				*(int*)((nint)self + 16) = (int)levCode;
				return;
			}
			current = (ProgInfo.ValidProductAndLevel*)((nint)current + 8);
		}
	}

	internal static unsafe void ActCodeEncrypt(byte* @in, byte* @out, int numBytes)
	{
		for (int i = 0; i < numBytes; i++)
		{
			@out[i] = byte.MaxValue;
			for (int j = 0; j < numBytes; j++)
			{
				if (i != j)
				{
					@out[i] = (byte)(@out[i] ^ @in[j]);
				}
			}
		}
	}

	internal static unsafe int GetTimebombStatusFromActCode(std.au* actcode)
	{
		long timebombFromActCode = GetTimebombFromActCode(actcode);
		int result = GetTimebombStatus(timebombFromActCode);
		return result;
	}

	internal static void BAResetCache()
	{
		ye = false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BAIsCacheSet()
	{
		bool result = ye;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsActivationCached(ProgInfo* whatToActivate, [MarshalAs(UnmanagedType.U1)] bool overrideToUseLegacy)
	{
		if (!ye || (ni && overrideToUseLegacy))
		{
			return false;
		}
		OfficeVer ver = (OfficeVer)(*(int*)((nint)whatToActivate + 20));
		LevCode lev = (LevCode)(*(int*)((nint)whatToActivate + 16));
		ProdCode prod = (ProdCode)(*(int*)((nint)whatToActivate + 12));
		return yb == ver && yd == lev && yf == prod;
	}

	internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
	{
		RegistryKey registryKey = null;
		object o = null;
		string text = CreateSecurityKeyString(prod, ver, level);
		if (GetWriteableRegistryBranch() == Registry.CurrentUser)
		{
			registryKey = OpenSubkeyReadonly("HKCU\\" + text);
			if (registryKey != null)
			{
				o = registryKey.GetValue("Launch Count");
				if (o == null)
				{
					registryKey.Close();
					registryKey = null;
				}
			}
		}
		if (registryKey == null)
		{
			registryKey = OpenSubkeyReadonly(text);
			if (registryKey == null)
			{
				return -1;
			}
			o = registryKey.GetValue("Launch Count");
			if (o == null)
			{
				registryKey.Close();
				return -1;
			}
		}
		long num = Convert.ToInt64(o);
		registryKey.Close();
		return DecryptLaunchCount(num, prod, level, ver);
	}

	internal static unsafe void SkuLicenseVectorDestroy(std.gm* self)
	{
		SkuLicenseVectorTidy(self);
	}

	internal static unsafe uint StringFind(std.au* self, std.au* _Right, uint _Off)
	{
		std.dk* rep = (std.dk*)self;
		std.dk* needleRep = (std.dk*)_Right;
		sbyte* needle = (sbyte*)needleRep;
		if (16u <= (uint)(*(int*)((nint)needleRep + 20)))
		{
			needle = (sbyte*)(*(int*)needleRep);
		}
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		return TraitsFind(data, (uint)(*(int*)((nint)rep + 16)), _Off, needle, (uint)(*(int*)((nint)needleRep + 16)));
	}

	internal static unsafe void SkuLicenseVectorTidy(std.gm* self)
	{
		if (*(int*)self != 0)
		{
			SKU_FNELicense* last = (SKU_FNELicense*)(*(int*)((nint)self + 4));
			for (SKU_FNELicense* current = (SKU_FNELicense*)(*(int*)self); current != last; current = (SKU_FNELicense*)((nint)current + 104))
			{
				auy(current, 0u);
			}
			uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 104);
			SKU_FNELicense* first = (SKU_FNELicense*)(*(int*)self);
			aiv(first, capacity, 104u);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	internal static unsafe void SkuLicenseVectorChangeArray(std.gm* self, SKU_FNELicense* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		if (*(int*)self != 0)
		{
			SKU_FNELicense* last = (SKU_FNELicense*)(*(int*)((nint)self + 4));
			for (SKU_FNELicense* current = (SKU_FNELicense*)(*(int*)self); current != last; current = (SKU_FNELicense*)((nint)current + 104))
			{
				auy(current, 0u);
			}
			uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 104);
			SKU_FNELicense* first = (SKU_FNELicense*)(*(int*)self);
			aiv(first, capacity, 104u);
		}
		*(int*)self = (int)_Newvec;
		*(int*)((nint)self + 4) = (int)((nint)_Newvec + (int)_Newsize * 104);
		*(int*)((nint)self + 8) = (int)((nint)_Newvec + (int)_Newcapacity * 104);
	}

	internal static unsafe void SkuLicenseDeallocate(std.go* self, SKU_FNELicense* _Ptr, uint _Count)
	{
		aiv((void*)_Ptr, _Count, 104u);
	}

	internal static unsafe std.gl* SkuLicenseIteratorConstruct(std.gl* self, SKU_FNELicense* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe SKU_FNELicense* SkuLicenseAddress(SKU_FNELicense* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void SkuLicenseDestroyElement(std.go* __unnamed000, SKU_FNELicense* _Ptr)
	{
		auy(_Ptr, 0u);
	}

	internal static unsafe void SkuLicenseDestroyRange(SKU_FNELicense* _First, SKU_FNELicense* _Last, std.go* _Al)
	{
		SKU_FNELicense* current = _First;
		while (current != _Last)
		{
			auy(current, 0u);
			current = (SKU_FNELicense*)((nint)current + 104);
		}
	}

	internal static double DiffTime(long _Time1, long _Time2)
	{
		return _difftime64(_Time1, _Time2);
	}

	internal static unsafe long MakeTime(tm* _Tm)
	{
		return _mktime64(_Tm);
	}

	internal static unsafe void CriticalSectionLockerDestroy(cs.CriticalSectionLocker* self)
	{
		if (*(int*)self != 0)
		{
			cs.CriticalSection* section = (cs.CriticalSection*)(*(int*)self);
			LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
		}
	}

	internal static unsafe std.cv* LicenseVectorAssign(std.cv* self, std.cv* _Right)
	{
		if (self != _Right)
		{
			FNELicense* last = (FNELicense*)(*(int*)((nint)_Right + 4));
			FNELicense* first = (FNELicense*)(*(int*)_Right);
			std.forward_iterator_tag category = default(std.forward_iterator_tag);
			awt(self, first, last, category);
		}
		return self;
	}

	internal static unsafe void ContainerBaseDestroy(std._Container_base12* self)
	{
	}

	internal static unsafe void IteratorBaseDestroy(std._Iterator_base12* self)
	{
	}

	internal static unsafe void BitQueueDestroy(BitQueue* self)
	{
		axf((std.hk*)self);
	}

	internal static unsafe void BitQueuePushBits(BitQueue* self, byte bits, int n)
	{
		for (int i = 0; i < n; i++)
		{
			awy(self, (byte)(bits & 1));
			bits = (byte)((uint)bits >> 1);
		}
	}

	internal static unsafe byte BitQueuePopBit(BitQueue* self)
	{
		if (*(int*)((nint)self + 16) == 0)
		{
			return 0;
		}
		byte bit = *axe((std.hk*)self);
		axd((std.hk*)self);
		return bit;
	}

	internal static unsafe void DequeAllocatorDestroy(std.hl* self)
	{
	}

	internal static unsafe void DequeGrowMap(std.hk* self, uint _Count)
	{
		uint mapSize = (uint)(*(int*)((nint)self + 8));
		uint newMapSize = (0u < mapSize) ? mapSize : 1u;
		while ((uint)((int)newMapSize - *(int*)((nint)self + 8)) < _Count || newMapSize < 8u)
		{
			if (uint.MaxValue / 16u - newMapSize < newMapSize)
			{
				axp(self);
			}
			newMapSize *= 2u;
		}
		_Count = newMapSize - (uint)(*(int*)((nint)self + 8));
		uint blockOffset = (uint)(*(int*)((nint)self + 12)) / 16u;
		byte** newMap = (byte**)AllocateBytes((uint)(*(int*)((nint)self + 8)) + _Count, 4u, true);
		byte** oldMap = (byte**)(*(int*)((nint)self + 4));
		byte** next = CopyPointers((byte**)((nint)oldMap + (int)(blockOffset * 4u)), (byte**)((nint)oldMap + *(int*)((nint)self + 8) * 4), (byte**)((nint)newMap + (int)(blockOffset * 4u)));
		if (blockOffset <= _Count)
		{
			next = CopyPointers(oldMap, (byte**)((nint)oldMap + (int)(blockOffset * 4u)), next);
			memset(next, 0, (_Count - blockOffset) * 4u);
			memset(newMap, 0, blockOffset * 4u);
		}
		else
		{
			CopyPointers(oldMap, (byte**)((nint)oldMap + (int)(_Count * 4u)), next);
			next = CopyPointers((byte**)((nint)oldMap + (int)(_Count * 4u)), (byte**)((nint)oldMap + (int)(blockOffset * 4u)), newMap);
			memset(next, 0, _Count * 4u);
		}
		if (*(int*)((nint)self + 4) != 0)
		{
			uint oldMapSize = (uint)(*(int*)((nint)self + 8));
			aiv(oldMap, oldMapSize, 4u);
		}
		*(int*)((nint)self + 4) = (int)newMap;
		*(int*)((nint)self + 8) = *(int*)((nint)self + 8) + (int)_Count;
	}

	internal static unsafe void DequeIteratorDestroy(std.ho* self)
	{
	}

	internal static unsafe void ContainerProxyDelete(std.hn* self)
	{
		std._Container_proxy* proxy = (std._Container_proxy*)(*(int*)self);
		aiv(proxy, 1u, 8u);
		*(int*)self = 0;
	}

	internal static unsafe byte** CopyPointers(byte** _First, byte** _Last, byte** _Dest)
	{
		uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, byteCount);
		return (byte**)((nint)_Dest + (int)byteCount);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MessagePopupOkCancelSuppressable(std.au* message, std.au* title, std.au* guidForSuppression)
	{
		sbyte* guidText = (sbyte*)guidForSuppression;
		if (16u <= (uint)(*(int*)((nint)guidForSuppression + 20)))
		{
			guidText = (sbyte*)(*(int*)guidForSuppression);
		}
		sbyte* titleText = (sbyte*)title;
		if (16u <= (uint)(*(int*)((nint)title + 20)))
		{
			titleText = (sbyte*)(*(int*)title);
		}
		sbyte* messageText = (sbyte*)message;
		if (16u <= (uint)(*(int*)((nint)message + 20)))
		{
			messageText = (sbyte*)(*(int*)message);
		}
		if (SHMessageBoxCheckA(null, messageText, titleText, 65u, 2, guidText) == 1)
		{
			return true;
		}
		return false;
	}

	internal static unsafe void FlcCharToTChar(sbyte* data, sbyte* result, uint size)
	{
		if (data == null || result == null || size == 0)
		{
			return;
		}
		_mbsnbcpy((byte*)result, (byte*)data, size);
	}

	internal static unsafe void TCharToFlcChar(sbyte* data, sbyte* result, uint size)
	{
		if (data == null || result == null || size == 0)
		{
			return;
		}
		_mbsnbcpy((byte*)result, (byte*)data, size);
	}

	internal static unsafe void StringSetSize(std.au* self, uint _Newsize)
	{
		std.dk* rep = (std.dk*)self;
		*(int*)((nint)rep + 16) = (int)_Newsize;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(sbyte*)((nint)data + (int)_Newsize) = 0;
	}

	internal static unsafe _bstr_t* BstrConstruct(_bstr_t* self, char* text)
	{
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(12u);
		bool constructed = false;
		_bstr_t.Data_t* result;
		try
		{
			if (data != null)
			{
				*(int*)((nint)data + 4) = 0;
				*(int*)((nint)data + 8) = 1;
				*(int*)data = (int)SysAllocString(text);
				if (*(int*)data == 0 && text != null)
				{
					_com_issue_error(-2147024882);
				}
				result = data;
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(data, 12u);
			}
		}
		*(int*)self = (int)result;
		if (*(int*)self == 0)
		{
			_com_issue_error(-2147024882);
		}
		return self;
	}

	internal static unsafe void BstrRelease(_bstr_t* self)
	{
		if (*(int*)self != 0)
		{
			ayc((_bstr_t.Data_t*)(*(int*)self));
			*(int*)self = 0;
		}
	}

	internal static unsafe void BstrDataFree(_bstr_t.Data_t* self)
	{
		if (*(int*)self != 0)
		{
			SysFreeString((char*)(*(int*)self));
			*(int*)self = 0;
		}
		if (*(int*)((nint)self + 4) != 0)
		{
			DeleteArray((void*)(*(int*)((nint)self + 4)));
			*(int*)((nint)self + 4) = 0;
		}
	}

	internal static unsafe int CodecvtDoEncoding(std.io* self)
	{
		return 0;
	}

	internal static unsafe int CodecvtDoMaxLength(std.io* self)
	{
		return 6;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CodecvtDoAlwaysNoconv(std.io* self)
	{
		return false;
	}

	internal static unsafe int CodecvtDoUnshift(std.io* self, _Mbstatet* __unnamed000, sbyte* _First2, sbyte* __unnamed002, sbyte** _Mid2)
	{
		*(int*)_Mid2 = (int)_First2;
		return 0;
	}

	internal static unsafe void WStringVectorDestroy(std.ip* self)
	{
		azc(self);
	}

	internal static unsafe void WStringDeallocate(std.iq* self, std.cu* _Ptr, uint _Count)
	{
		aiv((void*)_Ptr, _Count, 24u);
	}

	internal static unsafe std.cu* WStringAssign(std.cu* self, std.cu* _Right)
	{
		std.dj* rep = (std.dj*)_Right;
		char* data = (char*)rep;
		if (8u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (char*)(*(int*)rep);
		}
		std.cu* result = azh(self, data, (uint)(*(int*)((nint)rep + 16)));
		return result;
	}

	internal static unsafe std.cu* WStringAddress(std.cu* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.cu* WStringReallocAppend(std.cu* self, uint _Size_increase, std.i.__l2.cm _Fn, char* source, uint count)
	{
		std.dj* rep = (std.dj*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (aog(self) - oldSize < _Size_increase)
		{
			aoe();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aof(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize * 2u);
			memcpy((void*)((nint)newBuffer + (int)(oldSize * 2u)), source, count * 2u);
			*(char*)((nint)newBuffer + (int)((oldSize + count) * 2u)) = '\0';
			aiv(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize * 2u);
			memcpy((void*)((nint)newBuffer + (int)(oldSize * 2u)), source, count * 2u);
			*(char*)((nint)newBuffer + (int)((oldSize + count) * 2u)) = '\0';
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe void WStringBecomeSmall(std.cu* self)
	{
		std.dj* rep = (std.dj*)self;
		char* buffer = (char*)(*(int*)rep);
		uint copyCount = (uint)(*(int*)((nint)rep + 16) + 1);
		memcpy(rep, buffer, copyCount * 2u);
		uint size = (uint)(*(int*)((nint)rep + 20) + 1);
		aiv(buffer, size, 2u);
		*(int*)((nint)rep + 20) = 7;
	}

	internal static unsafe char* UIntegralToBuffer(char* _RNext, uint _UVal)
	{
		uint num = _UVal;
		do
		{
			_RNext = (char*)((nint)_RNext - 2);
			*(short*)_RNext = (short)((int)(num % 10u) + 48);
			num /= 10u;
		}
		while (num != 0);
		return _RNext;
	}

	internal static unsafe std.cu* WStringReallocGrow(std.cu* self, uint _Size_increase, std.w.__l11.ik _Fn)
	{
		std.dj* rep = (std.dj*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (aog(self) - oldSize < _Size_increase)
		{
			aoe();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aof(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, (oldSize + 1u) * 2u);
			aiv(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, (oldSize + 1u) * 2u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.cu* WStringReallocInsert(std.cu* self, uint _Size_increase, std.o.__l2.il _Fn, uint offset, char* source, uint count)
	{
		std.dj* rep = (std.dj*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (aog(self) - oldSize < _Size_increase)
		{
			aoe();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = aof(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, offset * 2u);
			memcpy((void*)((nint)newBuffer + (int)(offset * 2u)), source, count * 2u);
			memcpy((void*)((nint)newBuffer + (int)(offset * 2u) + (int)(count * 2u)), (void*)((nint)oldBuffer + (int)(offset * 2u)), (oldSize - offset + 1u) * 2u);
			aiv(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, offset * 2u);
			memcpy((void*)((nint)newBuffer + (int)(offset * 2u)), source, count * 2u);
			memcpy((void*)((nint)newBuffer + (int)(offset * 2u) + (int)(count * 2u)), (void*)((nint)rep + (int)(offset * 2u)), (oldSize - offset + 1u) * 2u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		return __scrt_native_dllmain_reason > 1u;
	}

	[SecuritySafeCritical]
	internal static unsafe int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeInitializationPending()
	{
		return (bag() && !ahu) || (bah() && !aib && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleInitialized()
	{
		return ahs;
	}

	[SecuritySafeCritical]
	internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
	{
		GcRootSetString((iw*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bak();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void InitializeUninitializer(b.LanguageSupport* self)
	{
		GcRootSetString((iw*)self, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int NativeExitCallback(void* cookie)
	{
		_exit_callback();
		ahu = false;
		if (ahy)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			ahy = false;
		}
		aib = false;
		return 0;
	}

	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		if (ahw != 0 && Interlocked.Exchange(ref ahq, 1) == 0)
		{
			bool isLastDomain = Interlocked.Decrement(ref ahv) == 0;
			RunAppExitCallbacks();
			if (isLastDomain)
			{
				bau();
			}
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Cleanup(b.LanguageSupport* self, Exception innerException)
	{
		try
		{
			bool isLastDomain = Interlocked.Decrement(ref ahv) == 0;
			RunAppExitCallbacks();
			if (isLastDomain)
			{
				bau();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal static unsafe b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* self)
	{
		GcRootConstruct((iw*)self);
		return self;
	}

	[SecurityCritical]
	internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* self)
	{
		GcRootFree((iw*)self);
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static unsafe void Initialize(b.LanguageSupport* self)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			GcRootSetString((iw*)self, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref ahv);
				counted = true;
			}
			bar(self);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				Cleanup(self, ex);
			}
			ThrowModuleLoadException(GcRootGetString((iw*)self), ex);
		}
		catch
		{
			if (counted)
			{
				Cleanup(self, null);
			}
			ThrowModuleLoadException(GcRootGetString((iw*)self), (Exception)null);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string GcRootGetString(iw* self)
	{
		nint ptr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)ptr;
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe iw* GcRootSetString(iw* self, string text)
	{
		nint ptr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Target = text;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void GcRootFree(iw* self)
	{
		nint ptr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe iw* GcRootConstruct(iw* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetLockHandle()
	{
		if (aii != null)
		{
			nint ptr = new IntPtr(aii);
			return GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetLockObject(object value)
	{
		aii = null;
		bbh(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return bbi() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		if (!IsLockInitialized())
		{
			object value = new object();
			SetLockObject(value);
			aij = 0;
		}
		aij++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		aij--;
		if (aij == 0)
		{
			bbj();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(bbi());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(bbi());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockInitialized())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return IsLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLock()
	{
		RemoveLockReference();
	}

	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, void** __ponexitend_e, void** __ponexitbegin_e)
	{
		delegate*<void> registered = null;
		if (func == null)
		{
			return -1;
		}
		if (TryEnterLock())
		{
			try
			{
				try
				{
					void** begin = (void**)DecodePointer(*__ponexitbegin_e);
					void** end = (void**)DecodePointer(*__ponexitend_e);
					int usedBytes = (int)((nint)end - (nint)begin);
					if (*__pexit_list_size - 1u < (uint)usedBytes >> 2)
					{
						try
						{
							uint listBytes = *__pexit_list_size * 4u;
							uint increment = (listBytes < 2048u) ? listBytes : 2048u;
							IntPtr newList = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(listBytes + increment)));
							end = (void**)((nint)newList.ToPointer() + usedBytes);
							begin = (void**)newList.ToPointer();
							uint listSize = *__pexit_list_size;
							uint growth = (512u < listSize) ? 512u : listSize;
							*__pexit_list_size = listSize + growth;
						}
						catch (OutOfMemoryException)
						{
							IntPtr newList = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4u + 16u)));
							end = (void**)((nint)newList.ToPointer() - (nint)begin + (nint)end);
							begin = (void**)newList.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4u;
						}
					}
					*end = func;
					end = (void**)((nint)end + 4);
					registered = func;
					*__ponexitbegin_e = EncodePointer(begin);
					*__ponexitend_e = EncodePointer(end);
				}
				catch (OutOfMemoryException)
				{
				}
			}
			finally
			{
				TryExitLock();
			}
			if (registered != null)
			{
				return 0;
			}
		}
		return -1;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			aig = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			aik = aig;
			aih = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (InitializeLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	internal static unsafe void RegisterAtExit()
	{
		_atexit_m(&bbu);
	}

	internal static unsafe void FacetRegister(std._Facet_base* _This)
	{
		std._Fac_node* node = (std._Fac_node*)@new(8u);
		bool constructed = false;
		std._Fac_node* result;
		try
		{
			if (node != null)
			{
				*(int*)node = (int)ain;
				*(int*)((nint)node + 4) = (int)_This;
				result = node;
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(node, 8u);
			}
		}
		ain = result;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		RuntimeMethodHandle methodHandle = GetThisModuleHandle().ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
