/*
 * Declares the native entry points this code calls and implements activation checks, native
 * container routines and module start-up on top of them. The entry points cover the C runtime,
 * standard streams, Win32, COM and the Flc licensing functions. Every NarrowString helper shares
 * one 24-byte layout: a 16-byte inline buffer or a heap pointer at offset 0, the size at 16 and
 * the capacity at 20. A capacity below 16 (below 8 for wide strings) means the text is inline. The
 * Realloc helpers get memory from AllocateBytes and free the old block only after copying out of
 * it. Activation queries read a ProgInfo embedded 96 bytes into ActivateCheck, with product, level
 * and version at offsets 12, 16 and 20.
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
	/// Start of this application domain's list of exit callbacks. _initatexit_app_domain stores it
	/// through EncodePointer, so it must go through DecodePointer before it is dereferenced.
	/// FixedAddressValueType keeps the field at one address, so a pointer to it stays valid while
	/// the list is grown.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __onexitend_app_domain;

	/// <summary>
	/// Capacity of that list, counted in entries rather than bytes. It starts at 32 to match the
	/// 128-byte block allocated with it, and _atexit_helper raises it whenever it enlarges the
	/// block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// End of the used part of the list, encoded like the start. It begins equal to the start,
	/// which means the list is empty, and moves forward one 4-byte slot per registered callback.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __onexitbegin_app_domain;

	/// <summary>
	/// The stream wrappers here use ThisCall, so p0 is always the object the member acts on.
	/// Returned stream pointers are that same object, which lets calls be chained.
	/// </summary>
	[DllImport("stubs", EntryPoint = "IosBaseGood", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosBaseGood(std.ios_base* p0);

	[DllImport("stubs", EntryPoint = "IosBaseFlags", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int IosBaseFlags(std.ios_base* p0);

	/// <summary>
	/// IosBaseWidth is declared twice against one entry point. The one-argument form only reads the
	/// field width, and the form with p1 also passes a new width in.
	/// </summary>
	[DllImport("stubs", EntryPoint = "IosBaseWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBaseWidth(std.ios_base* p0);

	[DllImport("stubs", EntryPoint = "IosBaseWidth", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long IosBaseWidth(std.ios_base* p0, long p1);

	/// <summary>
	/// OStreamInsert is declared three times (int here, double and StreamBuf* further down), all
	/// naming the same entry point. The C# overload is picked by the argument type, so inserting
	/// another type needs its own declaration.
	/// </summary>
	[DllImport("stubs", EntryPoint = "OStreamInsert", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* OStreamInsert(std.OStream* p0, int p1);

	[DllImport("stubs", EntryPoint = "OStreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OStreamDestroy(std.OStream* p0);

	[DllImport("stubs", EntryPoint = "StreamBufDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufDestroy(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "BasicIosDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BasicIosDestroy(std.BasicIos* p0);

	[DllImport("stubs", EntryPoint = "OStreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* OStreamConstruct(std.OStream* p0, std.StreamBuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	/// <summary>
	/// StreamBufSetp has a three-pointer and a two-pointer form. StringBufTidy uses the two-pointer
	/// form with nulls to drop the put area.
	/// </summary>
	[DllImport("stubs", EntryPoint = "StreamBufSetp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufSetp(std.StreamBuf* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("stubs", EntryPoint = "StreamBufSetp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufSetp(std.StreamBuf* p0, sbyte* p1, sbyte* p2);

	[DllImport("stubs", EntryPoint = "StreamBufEpptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufEpptr(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "StreamBufSetg", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufSetg(std.StreamBuf* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("stubs", EntryPoint = "StreamBufEgptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufEgptr(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "StreamBufPptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufPptr(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "StreamBufPbase", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufPbase(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "StreamBufGptr", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufGptr(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "StreamBufEback", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* StreamBufEback(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "BasicIosConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.BasicIos* BasicIosConstruct(std.BasicIos* p0);

	[DllImport("stubs", EntryPoint = "BasicIosFill", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte BasicIosFill(std.BasicIos* p0);

	[DllImport("stubs", EntryPoint = "BasicIosRdbuf", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.StreamBuf* BasicIosRdbuf(std.BasicIos* p0);

	[DllImport("stubs", EntryPoint = "BasicIosSetstate", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void BasicIosSetstate(std.BasicIos* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("stubs", EntryPoint = "OStreamFlush", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* OStreamFlush(std.OStream* p0);

	[DllImport("stubs", EntryPoint = "OStreamOsfx", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void OStreamOsfx(std.OStream* p0);

	[DllImport("stubs", EntryPoint = "StreamBufConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.StreamBuf* StreamBufConstruct(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "BasicIosTie", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* BasicIosTie(std.BasicIos* p0);

	[DllImport("stubs", EntryPoint = "StreamBufSputc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int StreamBufSputc(std.StreamBuf* p0, sbyte p1);

	[DllImport("stubs", EntryPoint = "StreamBufSputn", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe long StreamBufSputn(std.StreamBuf* p0, sbyte* p1, long p2);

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

	/// <summary>
	/// The libc memory routines take 32-bit uint lengths, matching the 4-byte pointer arithmetic
	/// used throughout the class. TraitsFind and StringFind depend on memchr returning null when
	/// the byte is not in range.
	/// </summary>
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

	/// <summary>
	/// Raw allocation used by AllocateBytes, BstrConstruct and FacetRegister. Each of them checks
	/// the result for null before using it.
	/// </summary>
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
	internal static extern unsafe std.OStream* OStreamInsert(std.OStream* p0, double p1);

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
	internal static extern unsafe void IStreamDestroy(std.IStream* p0);

	[DllImport("stubs", EntryPoint = "IOStreamDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void IOStreamDestroy(std.IOStream* p0);

	[DllImport("stubs", EntryPoint = "IStreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.IStream* IStreamConstruct(std.IStream* p0, std.StreamBuf* p1, int p2);

	[DllImport("stubs", EntryPoint = "IOStreamConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.IOStream* IOStreamConstruct(std.IOStream* p0, std.StreamBuf* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("stubs", EntryPoint = "CodecvtUnshift", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtUnshift(std.Codecvt* p0, _Mbstatet* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("stubs", EntryPoint = "StreamBufInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufInit(std.StreamBuf* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("stubs", EntryPoint = "StreamBufInit", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void StreamBufInit(std.StreamBuf* p0);

	[DllImport("stubs", EntryPoint = "StreamBufGetloc", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.locale* StreamBufGetloc(std.StreamBuf* p0, std.locale* p1);

	[DllImport("stubs", EntryPoint = "CodecvtGetcat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint CodecvtGetcat(std.locale.facet** p0, std.locale* p1);

	[DllImport("stubs", EntryPoint = "OStreamInsert", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.OStream* OStreamInsert(std.OStream* p0, std.StreamBuf* p1);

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
	internal static extern unsafe std.NarrowString* CreateTempFilename(std.NarrowString* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int ReplaceString(std.NarrowString* p0, std.NarrowString* p1, std.NarrowString* p2, cs.csMatchCase p3, cs.csWholeWordOnly p4, sbyte* p5, int p6);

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

	/// <summary>
	/// Each Flc call here reports failure details through the trailing flcError* argument, which
	/// FlcErrorCreate creates and FlcErrorDelete releases. The int result is the call's own status.
	/// </summary>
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

	/// <summary>
	/// The Create and Delete pairs pass the address of a handle, so one handle variable receives
	/// the new object and is later handed back for release.
	/// </summary>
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

	/// <summary>
	/// Win32 critical-section calls. CriticalSectionLockerDestroy uses LeaveCriticalSection to
	/// release a held section when its locker goes away.
	/// </summary>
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
	internal static extern unsafe int CodecvtOut(std.WideCodecvt* p0, _Mbstatet* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("stubs", EntryPoint = "CodecvtConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.WideCodecvt* CodecvtConstruct(std.WideCodecvt* p0, uint p1);

	[DllImport("stubs", EntryPoint = "CodecvtDestroy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void CodecvtDestroy(std.WideCodecvt* p0);

	[DllImport("stubs", EntryPoint = "RuntimeErrorConstruct", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe std.runtime_error* RuntimeErrorConstruct(std.runtime_error* p0, sbyte* p1);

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

	/// <summary>
	/// The exit-list code always stores list pointers through EncodePointer and reads them back
	/// through DecodePointer. Mixing an encoded and a raw pointer would corrupt the list.
	/// </summary>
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

	/// <summary>
	/// Returns storage for _Count elements of _Sz bytes each and never returns null for a nonzero
	/// count. A failed allocation ends in _invalid_parameter_noinfo_noreturn, and an oversize
	/// request ends in ThrowBadArrayNewLength. When the flag is set, large blocks are aligned and
	/// carry their raw address just below the returned pointer.
	/// </summary>
	internal static unsafe void* AllocateBytes(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
	{
		void* result;
		// A zero count returns null without calling @new, so callers must not dereference the
		// result of an empty request.
		if (_Count == 0)
		{
			result = null;
		}
		else
		{
			// The division test rejects any product that would wrap a 32-bit uint. With _Sz 8 the
			// largest count allowed is 536870911, because 4294967295 / 8 = 536870911, which is
			// less than 536870912. An _Sz of 0 would divide by zero, so callers must pass a
			// positive element size.
			if (uint.MaxValue / _Sz < _Count)
			{
				ThrowBadArrayNewLength();
			}
			uint size = _Count * _Sz;
			// Only blocks of 4096 bytes or more take the aligned path, and only when the caller
			// asks for it. Smaller blocks come straight from @new.
			if (_Try_aligned_allocation && 4096u <= size)
			{
				// The 35 extra bytes are 31 bytes of slack for rounding up to a 32-byte boundary
				// plus 4 bytes for the saved raw pointer. If size is within 35 of uint.MaxValue
				// the sum wraps and ends up no larger than size, which the check catches.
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
				// Rounds up and keeps the raw address in the slot just below the result. With raw
				// 0x1004: 0x1004 + 35 = 0x1027, and masking the low five bits gives 0x1020. The
				// raw pointer is stored at 0x101C, which is still inside the block, and 0x1020 +
				// size stays within raw + size + 35.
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
		// Reads the size field (offset + 16) of the strings at offsets 24, 0 and 48. The string at
		// 72 is not consulted, so a UserInfo whose only text is in that field counts as having no
		// data.
		return *(int*)((nint)self + 24 + 16) != 0 || *(int*)((nint)self + 16) != 0 || *(int*)((nint)self + 48 + 16) != 0;
	}

	internal static unsafe UserInfo* UserInfoAssign(UserInfo* self, UserInfo* rhs)
	{
		// UserInfo holds four 24-byte strings at offsets 0, 24, 48 and 72. StringAssign skips
		// self-assignment field by field, so assigning an object to itself leaves it unchanged.
		StringAssign((std.NarrowString*)self, (std.NarrowString*)rhs);
		StringAssign((std.NarrowString*)((nint)self + 24), (std.NarrowString*)((nint)rhs + 24));
		StringAssign((std.NarrowString*)((nint)self + 48), (std.NarrowString*)((nint)rhs + 48));
		StringAssign((std.NarrowString*)((nint)self + 72), (std.NarrowString*)((nint)rhs + 72));
		return self;
	}

	internal static unsafe void FNEActivationHelperWinDestroy(FNEActivationHelperWin* self)
	{
		// The cast carries no offset, so the base part is taken to start at the same address as
		// the derived helper.
		DestroyActivationHelper((FNEActivationHelperBase*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AllowNavigation(string url, [MarshalAs(UnmanagedType.U1)] bool initial)
	{
		// Accepts every URL, whether or not this is the initial navigation.
		return true;
	}

	internal static unsafe void ProgInfoDestroy(ProgInfo* self)
	{
		// ProgInfo begins with its product/level vector, so tidying that vector releases
		// everything ProgInfo owns here.
		ProductLevelVectorTidy((std.ProductLevelVector*)self);
	}

	internal static unsafe void StringStreamVbaseDestroy(std.StringStream* self)
	{
		// The stream part is found 80 bytes into self. It is destroyed first, and then the
		// basic_ios part at the same address is torn down.
		StringStreamDestroy((std.StringStream*)((nint)self + 80));
		BasicIosDestroy((std.BasicIos*)((nint)self + 80));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsActivationRequired(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool showWarning, [MarshalAs(UnmanagedType.U1)] bool tryToActivate)
	{
		// Any result from CheckActivation other than -1 means no activation is needed. The warning
		// flag goes through to that check unchanged.
		if (CheckActivation(self, showWarning) != -1)
		{
			return false;
		}
		// When the caller does not want an attempt, a -1 check already means activation is
		// required.
		if (!tryToActivate)
		{
			return true;
		}
		// Otherwise activation is still required only if TryToActivate fails.
		return !TryToActivate(self);
	}

	internal static unsafe ActivationReturnValue RunActivation(ActivateCheck* self)
	{
		// useLegacyActivation is static and shared with IsActivationCached, so changing it
		// switches both the path taken here and how cached answers are trusted.
		if (useLegacyActivation)
		{
			return RunLegacyActivation(self);
		}
		return RunFNEActivation(self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsActivated(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		// Both overloads that take ActivateCheck forward to the ProgInfo embedded 96 bytes into
		// it.
		return IsActivated((ProgInfo*)((nint)self + 96), fastFNECheck);
	}

	internal static unsafe SKUActivated GetActivatedSKU(ActivateCheck* self, [MarshalAs(UnmanagedType.U1)] bool fastFNECheck)
	{
		return GetActivatedSKU((ProgInfo*)((nint)self + 96), fastFNECheck);
	}

	internal static unsafe ProdCode GetProductCode(ActivateCheck* self)
	{
		// Product, level and version sit at offsets 12, 16 and 20 of the embedded ProgInfo. These
		// are the same fields that IsValidatedBy and ApplyLevelFiveEntry write and
		// IsActivationCached reads.
		return (ProdCode)(*(int*)((nint)self + 96 + 12));
	}

	internal static unsafe LevCode GetLevelCode(ActivateCheck* self)
	{
		return (LevCode)(*(int*)((nint)self + 96 + 16));
	}

	internal static unsafe OfficeVer GetVersionCode(ActivateCheck* self)
	{
		return (OfficeVer)(*(int*)((nint)self + 96 + 20));
	}

	internal static unsafe void LicenseVectorDestroy(std.LicenseVector* self)
	{
		TidyLicenseVector(self);
	}

	internal static unsafe void ProductLevelVectorDestroy(std.ProductLevelVector* self)
	{
		ProductLevelVectorTidy(self);
	}

	internal static unsafe uint StringFind(std.NarrowString* self, sbyte* _Ptr, uint _Off)
	{
		// The needle length comes from strlen, so the needle must be null-terminated and cannot
		// contain a null. The haystack length is the stored size, so embedded nulls there are
		// searched. An _Off past the end yields uint.MaxValue through TraitsFind.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint needleLength = strlen(_Ptr);
		sbyte* data = (sbyte*)rep;
		// This is the small-string rule every NarrowString helper repeats. With a capacity below
		// 16 the characters are inline in the first 16 bytes. With 16 or more, the first 4 bytes
		// hold a heap pointer. For example, "hello" at capacity 15 is inline, and a 20-character
		// string has a capacity of at least 20 and lives on the heap.
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		return TraitsFind(data, (uint)(*(int*)((nint)rep + 16)), _Off, _Ptr, needleLength);
	}

	internal static unsafe sbyte* StringCStr(std.NarrowString* self)
	{
		// The pointer stays valid only until the next call that reallocates or tidies the string.
		sbyte* data = (sbyte*)self;
		if (16u <= (uint)(*(int*)((nint)self + 20)))
		{
			data = (sbyte*)(*(int*)self);
		}
		return data;
	}

	/// <summary>
	/// Writes the address one past the last character (data + size) into the iterator and returns
	/// it. The two overloads differ only in the iterator type.
	/// </summary>
	internal static unsafe std.cy* StringEnd(std.NarrowString* self, std.cy* iterator)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(int*)iterator = (int)((nint)data + *(int*)((nint)rep + 16));
		return iterator;
	}

	internal static unsafe std.NarrowStringIterator* StringEnd(std.NarrowString* self, std.NarrowStringIterator* iterator)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(int*)iterator = (int)((nint)data + *(int*)((nint)rep + 16));
		return iterator;
	}

	internal static unsafe std.NarrowString* StringAppend(std.NarrowString* self, std.NarrowString* _Right)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)_Right;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		// Passes the right string's stored size rather than using strlen, so embedded nulls are
		// appended as well.
		return StringAppend(self, data, (uint)(*(int*)((nint)rep + 16)));
	}

	internal static unsafe std.NarrowString* StringAssign(std.NarrowString* self, std.NarrowString* _Right)
	{
		// The guard makes self-assignment a no-op instead of copying the string onto itself.
		if (self != _Right)
		{
			std.NarrowStringVal* rep = (std.NarrowStringVal*)_Right;
			sbyte* data = (sbyte*)rep;
			if (16u <= (uint)(*(int*)((nint)rep + 20)))
			{
				data = (sbyte*)(*(int*)rep);
			}
			StringAssign(self, data, (uint)(*(int*)((nint)rep + 16)));
		}
		return self;
	}

	/// <summary>
	/// Nothing to release: the allocator holds no state.
	/// </summary>
	internal static unsafe void StringAllocatorDestroy(std.NarrowStringAllocator* self)
	{
	}

	internal static unsafe void WStringAllocatorDestroy(std.WideStringAllocator* self)
	{
	}

	internal static unsafe void ProductLevelVectorTidy(std.ProductLevelVector* self)
	{
		// The vector stores first, last and end pointers at offsets 0, 4 and 8. Elements are 8
		// bytes (a product int and a level int), so capacity = (end - first) >> 3; for example
		// 0x2000 to 0x2028 gives 5. A null first means nothing was ever allocated. Elements need
		// no per-item destruction, and zeroing all three pointers makes a repeated tidy do
		// nothing.
		if (*(int*)self != 0)
		{
			uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
			ProgInfo.ValidProductAndLevel* first = (ProgInfo.ValidProductAndLevel*)(*(int*)self);
			DeallocateBytes(first, capacity, 8u);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	internal static unsafe void ProductLevelDeallocate(std.ProductLevelAllocator* self, ProgInfo.ValidProductAndLevel* _Ptr, uint _Count)
	{
		// Uses the same 8-byte element size as ProductLevelVectorTidy, so allocation and release
		// agree on the block length.
		DeallocateBytes((void*)_Ptr, _Count, 8u);
	}

	/// <summary>
	/// Nothing to release: the buffer union owns no resources of its own.
	/// </summary>
	internal static unsafe void WStringBxtyDestroy(std.WideStringVal._Bxty* self)
	{
	}

	internal static unsafe void StringBxtyDestroy(std.NarrowStringVal._Bxty* self)
	{
	}

	internal static unsafe void WStringTidy(std.WideString* self)
	{
		std.WideStringVal* rep = (std.WideStringVal*)self;
		// The wide threshold is 8 because the 16-byte inline buffer holds 7 two-byte characters
		// plus the terminator. A heap buffer is freed as capacity + 1 characters, and the string
		// is then reset to an empty inline string with capacity 7.
		if (8u <= (uint)(*(int*)((nint)rep + 20)))
		{
			char* buffer = (char*)(*(int*)rep);
			uint size = (uint)(*(int*)((nint)rep + 20) + 1);
			DeallocateBytes(buffer, size, 2u);
		}
		*(int*)((nint)rep + 16) = 0;
		*(int*)((nint)rep + 20) = 7;
		*(char*)rep = '\0';
	}

	internal static unsafe void StringTidy(std.NarrowString* self)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		// A heap buffer of capacity + 1 bytes is freed, and the string is left as an empty inline
		// string with capacity 15. A later tidy therefore frees nothing.
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			sbyte* buffer = (sbyte*)(*(int*)rep);
			uint size = (uint)(*(int*)((nint)rep + 20) + 1);
			DeallocateBytes(buffer, size, 1u);
		}
		*(int*)((nint)rep + 16) = 0;
		*(int*)((nint)rep + 20) = 15;
		*(sbyte*)rep = 0;
	}

	internal static unsafe void StringTidyInit(std.NarrowString* self)
	{
		// Sets the empty inline state without freeing anything. Use it only on a string that owns
		// no heap buffer, because any pointer at offset 0 is overwritten.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		*(int*)((nint)rep + 16) = 0;
		*(int*)((nint)rep + 20) = 15;
		*(sbyte*)rep = 0;
	}

	internal static unsafe void StringBecomeSmall(std.NarrowString* self)
	{
		// Requires heap mode and a size of at most 15. The heap pointer is read before the memcpy
		// because the copy writes size + 1 bytes, terminator included, over the bytes that held
		// it.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		sbyte* buffer = (sbyte*)(*(int*)rep);
		uint copyCount = (uint)(*(int*)((nint)rep + 16) + 1);
		memcpy(rep, buffer, copyCount);
		uint size = (uint)(*(int*)((nint)rep + 20) + 1);
		DeallocateBytes(buffer, size, 1u);
		*(int*)((nint)rep + 20) = 15;
	}

	internal static unsafe void StringBufTidy(std.StringBuf* self)
	{
		// Bit 0 of the mode word at offset 60 marks a buffer the stringbuf allocated itself. The
		// buffer runs from eback to epptr when a put area exists and to egptr otherwise, and that
		// length is what gets freed.
		if ((*(int*)((nint)self + 60) & 1) != 0)
		{
			sbyte* end;
			if (StreamBufPptr((std.StreamBuf*)self) != null)
			{
				end = StreamBufEpptr((std.StreamBuf*)self);
			}
			else
			{
				end = StreamBufEgptr((std.StreamBuf*)self);
			}
			sbyte* start = StreamBufEback((std.StreamBuf*)self);
			uint count = (uint)((nint)end - (nint)StreamBufEback((std.StreamBuf*)self));
			DeallocateBytes(start, count, 1u);
		}
		// The pointers are cleared and the ownership bit and the word at offset 56 are reset, so a
		// second tidy finds nothing to free.
		StreamBufSetg((std.StreamBuf*)self, null, null, null);
		StreamBufSetp((std.StreamBuf*)self, null, null);
		*(int*)((nint)self + 56) = 0;
		*(int*)((nint)self + 60) = *(int*)((nint)self + 60) & -2;
	}

	internal static unsafe void LicenseDeallocate(std.LicenseAllocator* self, FNELicense* _Ptr, uint _Count)
	{
		// Licenses are 88 bytes each, the same divisor GetActivatedLicenseCount and
		// GetAvailableLicenseCount use to count elements.
		DeallocateBytes((void*)_Ptr, _Count, 88u);
	}

	internal static unsafe int StringBufGetMode(std.StringBuf* self, int _Mode)
	{
		// Translates open-mode bits into the stringbuf's state bits. Missing bit 1 adds 4, missing
		// bit 2 adds 2, bit 8 passes through as 8, and bit 4 becomes 0x10. Examples: mode 3 gives
		// 0, mode 1 gives 2, and mode 10 gives 4 | 8 = 12.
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

	internal static unsafe std.OStream* WriteString(std.OStream* _Ostr, std.NarrowString* _Str)
	{
		// Writes exactly the stored size, so embedded nulls reach the stream instead of ending the
		// output.
		uint size = (uint)(*(int*)((nint)_Str + 16));
		sbyte* data = (sbyte*)_Str;
		if (16u <= (uint)(*(int*)((nint)_Str + 20)))
		{
			data = (sbyte*)(*(int*)_Str);
		}
		return OStreamWrite(_Ostr, data, size);
	}

	internal static unsafe ProgInfo.ValidProductAndLevel* ProductLevelAddress(ProgInfo.ValidProductAndLevel* _Ptr)
	{
		// Returns its argument unchanged; the element type has no address-of override to work
		// around.
		return _Ptr;
	}

	/// <summary>
	/// Elements are plain integer pairs, so there is nothing to destroy.
	/// </summary>
	internal static unsafe void ProductLevelDestroyElement(std.ProductLevelAllocator* __unnamed000, ProgInfo.ValidProductAndLevel* _Ptr)
	{
	}

	internal static unsafe uint TraitsFind(sbyte* _Haystack, uint _Hay_size, uint _Start_at, sbyte* _Needle, uint _Needle_size)
	{
		// Returns uint.MaxValue when the needle is longer than the haystack or too little room is
		// left after _Start_at. The subtraction cannot wrap because the first test short-circuits.
		// For a haystack of 6, a needle of 2 and a start of 5, 5 > 4 gives no match.
		if (_Needle_size > _Hay_size || _Start_at > _Hay_size - _Needle_size)
		{
			return uint.MaxValue;
		}
		// An empty needle matches at the start offset itself, even when that offset equals the
		// haystack size.
		if (_Needle_size == 0)
		{
			return _Start_at;
		}
		// One past the last position where a match could begin. For a haystack of 6 and a needle
		// of 2 this is haystack + 5, so candidates 0 to 4 are searched.
		sbyte* possibleMatchesEnd = (sbyte*)((nint)_Haystack + (int)(_Hay_size - _Needle_size) + 1);
		sbyte* candidate = (sbyte*)((nint)_Haystack + (int)_Start_at);
		while (true)
		{
			// memchr jumps to the next occurrence of the needle's first byte, and memcmp confirms
			// the rest; on a mismatch the search resumes one byte later. In "abcabc", "ca" is
			// found at 2. "cx" fails at 2, and the next 'c', at 5, lies past the last candidate,
			// so the result is uint.MaxValue.
			candidate = (sbyte*)memchr(candidate, *_Needle, (uint)((nint)possibleMatchesEnd - (nint)candidate));
			if (candidate == null)
			{
				return uint.MaxValue;
			}
			if (memcmp(candidate, _Needle, _Needle_size) == 0)
			{
				return (uint)((nint)candidate - (nint)_Haystack);
			}
			candidate = (sbyte*)((nint)candidate + 1);
		}
	}

	internal static unsafe std.WideString* WStringReallocPushBack(std.WideString* self, uint _Size_increase, std.WideStringPushBackLambda.__l2.cf _Fn, [MarshalAs(UnmanagedType.U2)] char ch)
	{
		std.WideStringVal* rep = (std.WideStringVal*)self;
		// Grows by _Size_increase, throws once the maximum size would be exceeded, and never uses
		// _Fn. The size and capacity are written before copying. This is safe because offsets 16
		// and 20 lie past the 16-byte inline buffer, so inline characters survive until copied,
		// and only the final write at offset 0 replaces them with the heap pointer.
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (WideStringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowWideStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = WideStringCalculateGrowth(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		// An old capacity of 8 or more means the characters come from a heap block that must be
		// freed. Otherwise they are copied out of the inline buffer, which needs no release.
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize * 2u);
			*(char*)((nint)newBuffer + (int)(oldSize * 2u)) = ch;
			*(char*)((nint)newBuffer + (int)((oldSize + 1u) * 2u)) = '\0';
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 2u);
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

	internal static unsafe std.WideString* WStringReallocAssign(std.WideString* self, uint _New_size, std.WideStringAssignLambda.__l2.cg _Fn, char* source)
	{
		// The source is copied into the new block before the old block is freed, so the source may
		// point into this string's own heap buffer.
		if (_New_size > WideStringMaxSize(self))
		{
			ThrowWideStringTooLong();
		}
		std.WideStringVal* rep = (std.WideStringVal*)self;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = WideStringCalculateGrowth(self, _New_size);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)_New_size;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		memcpy(newBuffer, source, _New_size * 2u);
		*(char*)((nint)newBuffer + (int)(_New_size * 2u)) = '\0';
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.NarrowString* StringReallocAssign(std.NarrowString* self, uint _New_size, std.NarrowStringAssignLambda.__l2.ci _Fn, sbyte* source)
	{
		// Same order as the wide version: copy from the source first, then free the old heap
		// block, so the string can be assigned from part of itself.
		if (_New_size > StringMaxSize(self))
		{
			ThrowStringTooLong();
		}
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, _New_size);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)_New_size;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		memcpy(newBuffer, source, _New_size);
		*(sbyte*)((nint)newBuffer + (int)_New_size) = 0;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.NarrowString* StringReallocAppend(std.NarrowString* self, uint _Size_increase, std.NarrowStringAppendLambda.__l2.ck _Fn, sbyte* source, uint count)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (StringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize);
			memcpy((void*)((nint)newBuffer + (int)oldSize), source, count);
			*(sbyte*)((nint)newBuffer + (int)(oldSize + count)) = 0;
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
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

	/// <summary>
	/// The elements need no destruction, so the range is left as it is.
	/// </summary>
	internal static unsafe void ProductLevelDestroyRange(ProgInfo.ValidProductAndLevel* _First, ProgInfo.ValidProductAndLevel* _Last, std.ProductLevelAllocator* _Al)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.NarrowString* self, sbyte* _Ptr)
	{
		// The lengths are compared before any bytes. A stored "abc" is not equal to the C string
		// "ab" even though their first two bytes match.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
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
	internal static unsafe bool StringEquals(std.NarrowString* self, std.NarrowString* _Right)
	{
		// Both sides use their stored sizes. Two empty strings compare equal because memcmp of
		// zero bytes returns 0.
		std.NarrowStringVal* left = (std.NarrowStringVal*)self;
		std.NarrowStringVal* right = (std.NarrowStringVal*)_Right;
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

	internal static unsafe std.NarrowString* StringReallocGrow(std.NarrowString* self, uint _Size_increase, std.NarrowStringReallocGrowLambda.__l11.co _Fn)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (StringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize + 1u);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, oldSize + 1u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.NarrowString* StringReallocInsert(std.NarrowString* self, uint _Size_increase, std.NarrowStringInsertLambda.__l2.cp _Fn, uint offset, sbyte* source, uint count)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (StringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, offset);
			memcpy((void*)((nint)newBuffer + (int)offset), source, count);
			memcpy((void*)((nint)newBuffer + (int)offset + (int)count), (void*)((nint)oldBuffer + (int)offset), oldSize - offset + 1u);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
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
		// Maps each known version code to a number between 3.5 and 18.0. VER_UNKNOWN and any code
		// not listed give 0.0.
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
		// Rounds to the nearest whole number at .5 boundaries: 9.4 maps to the 9.0 code and 9.5 to
		// the 10.0 code. Every value below 8.5, including 0.0 and 3.5, maps to the code for 8.0,
		// and 18.5 or more gives VER_UNKNOWN. A round trip through VersionCodeToVersionDouble
		// therefore keeps only the codes from 8.0 to 18.0.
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
		// Only three exact product and level pairs give a named SKU; every other combination is
		// unknown. SKUToProductAndLevel goes the other way but writes raw integers.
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
		// Both out pointers must be valid. The raw pairs written are the same ones
		// FeatureNameToProductAndLevel writes for its three feature names. Any other SKU writes 91
		// and 7.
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
		// Collapses variant codes onto one family code; codes without variants map to themselves.
		// Anything unlisted returns PROD_NONEXISTENTPRODCODE, so callers can tell an unmapped code
		// from a real family.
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
		// Walks the product/level vector in 8-byte steps. The first entry that the parent
		// validates is copied into the current product and level at offsets 12 and 16, so entry
		// order decides which entry wins and ProgInfo changes as a side effect. An empty vector
		// returns false and leaves ProgInfo unchanged.
		std.ProductLevelVector* entries = (std.ProductLevelVector*)whatToActivate;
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
		// The 0.01 tolerance absorbs rounding in the stored numbers. 9.005 checked against 9.0
		// gives 8.995 <= 9.0, which is true. 10.0 against 9.0 is false, so a parent validates only
		// its own version or older ones.
		return verToBeChecked - 0.01 <= potentialParentVer;
	}

	internal static unsafe std.NarrowString* StringReallocReplace(std.NarrowString* self, uint _Size_increase, std.NarrowStringReplaceLambda.__l2.ex _Fn, uint offset, uint removedCount, sbyte* source, uint count)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (StringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, offset);
			memcpy((void*)((nint)newBuffer + (int)offset), source, count);
			memcpy((void*)((nint)newBuffer + (int)offset + (int)count), (void*)((nint)oldBuffer + (int)offset + (int)removedCount), oldSize - removedCount - offset + 1u);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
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
		// Layout: strings at 0 and 24, a UserInfo at 48 (four strings, 96 bytes, ending at 144),
		// single bytes at 144, 145 and 146, and an 8-byte value at 152. Every one of these fields
		// is copied.
		UserInfoCopy((UserInfo*)((nint)self + 48), (UserInfo*)((nint)rhs + 48));
		StringAssign((std.NarrowString*)((nint)self + 24), (std.NarrowString*)((nint)rhs + 24));
		StringAssign((std.NarrowString*)self, (std.NarrowString*)rhs);
		*(byte*)((nint)self + 144) = *(byte*)((nint)rhs + 144);
		*(byte*)((nint)self + 145) = *(byte*)((nint)rhs + 145);
		*(byte*)((nint)self + 146) = *(byte*)((nint)rhs + 146);
		*(long*)((nint)self + 152) = *(long*)((nint)rhs + 152);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ActivationRegEntryEquals(ActivationRegEntry* self, ActivationRegEntry* rhs)
	{
		// Compares only the string at 24, the bytes at 144 and 146 and the value at 152. Entries
		// that differ only in the string at 0, the byte at 145 or the UserInfo compare equal.
		return StringEquals((std.NarrowString*)((nint)self + 24), (std.NarrowString*)((nint)rhs + 24)) && *(byte*)((nint)self + 144) == *(byte*)((nint)rhs + 144) && *(byte*)((nint)self + 146) == *(byte*)((nint)rhs + 146) && *(long*)((nint)self + 152) == *(long*)((nint)rhs + 152);
	}

	internal static unsafe uint StringFind(std.NarrowString* self, sbyte _Ch, uint _Off)
	{
		// An offset at or past the size, which includes every offset on an empty string, returns
		// uint.MaxValue without searching. The index returned counts from the start of the string,
		// not from _Off: finding 'l' in "hello" from offset 3 gives 3.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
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
				return (uint)((nint)found - (nint)data);
			}
		}
		return uint.MaxValue;
	}

	internal static unsafe void UserInfoCopy(UserInfo* self, UserInfo* rhs)
	{
		// Copies the same four fields as UserInfoAssign in a different order and returns nothing.
		StringAssign((std.NarrowString*)((nint)self + 24), (std.NarrowString*)((nint)rhs + 24));
		StringAssign((std.NarrowString*)self, (std.NarrowString*)rhs);
		StringAssign((std.NarrowString*)((nint)self + 72), (std.NarrowString*)((nint)rhs + 72));
		StringAssign((std.NarrowString*)((nint)self + 48), (std.NarrowString*)((nint)rhs + 48));
	}

	internal static unsafe string GetString(std.NarrowString* str)
	{
		// The managed string stops at the first null byte and ignores the stored size, so an
		// embedded null cuts the result short.
		sbyte* value = (sbyte*)str;
		if (16u <= (uint)(*(int*)((nint)str + 20)))
		{
			value = (sbyte*)(*(int*)str);
		}
		return new string(value);
	}

	internal static unsafe string wGetString(std.WideString* str)
	{
		char* value = (char*)str;
		// The inline limit for wide strings is 8 characters of capacity, not the 16 used for
		// narrow strings.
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
		// The fax page is generated first and the email page second. If either comes back empty
		// the method stops silently and shows nothing.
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
		// The main page receives only the file names of the two generated pages, not their full
		// paths, so its links depend on all three pages sitting in one folder.
		text3 = CreateModifiedActivationHTMLPage(filename, name, version, serial, company, email, Path.GetFileName(text), Path.GetFileName(text2), actcode);
		if (!string.IsNullOrEmpty(text3))
		{
			ShowWebPage(text3, false);
		}
	}

	internal static DialogResult ShowTopMostMessageBox(string s1, string s2, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
	{
		// An invisible TopMost form serves as the owner, so the box appears above other windows.
		// The form is disposed once the user has answered.
		Form form = null;
		form = new Form();
		form.TopMost = true;
		DialogResult result = MessageBox.Show(form, s1, s2, buttons, icon, defaultButton);
		form.Dispose();
		return result;
	}

	internal static void NameSplit(string name, ref string fname, ref string lname)
	{
		// Splits at the last space after trimming. "Ada King Lovelace" gives "Ada King" and
		// "Lovelace". A name with no space gives an empty first name and the whole text as the
		// last name. The name must not be null.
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
		// The probe result is cached in writeableBranch: 1 for LocalMachine, 2 for CurrentUser and
		// 3 for neither. Any other value makes the next call probe again. Once 3 is stored, later
		// calls return null without probing.
		switch (writeableBranch)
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
				writeableBranch = 1;
				return Registry.LocalMachine;
			}
			if (CheckForWriteableKey(Registry.CurrentUser))
			{
				writeableBranch = 2;
				return Registry.CurrentUser;
			}
			writeableBranch = 3;
			return null;
		}
	}

	internal static RegistryKey OpenSubkeyIfDataExists(string pathname, [MarshalAs(UnmanagedType.U1)] bool hkcu_first)
	{
		// With hkcu_first, CurrentUser is tried before LocalMachine; otherwise LocalMachine is
		// tried first and CurrentUser second. Either way each hive is tried at most once, and null
		// means neither key exists. The returned key is open and the caller must close it.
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
		// A "HKLM\\" or "HKCU\\" prefix picks the hive and is removed with its five characters.
		// Any other path, including a lower-case prefix, is opened under LocalMachine as written.
		// "HKCU\\Software\\X" opens "Software\\X" under CurrentUser.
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
		// Returns -1 when the key is missing or the stored value is -1 or 1, so 1 can never come
		// back as a real time. The key is closed before the result is returned.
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
		// Uses the first opening tag and the first closing tag, replacing any entry already stored
		// for the keyword. For "<a> x </a>" and keyword "a", the start is 0 + 3 = 3, the end is 7,
		// and " x " trimmed to "x" is stored. If either tag is missing the dictionary is left as
		// it was.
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
		// A zero source size succeeds at once, even with null pointers.
		if (_SourceSize == 0)
		{
			return 0;
		}
		// A null destination returns 22 without writing any memory, because there is nowhere to
		// write.
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		// A null source or a destination smaller than the source zeroes the whole destination
		// before returning 22 or 34, so a failed copy never leaves partial data behind.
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

	/// <summary>
	/// Placement delete: there is nothing to free because the object lives in memory the caller
	/// owns.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LicenseEquals(FNELicense* self, FNELicense* rhs)
	{
		// Two licenses are equal when the strings at offsets 0 and 24 both match. Other fields of
		// the 88-byte record are ignored.
		return StringEquals((std.NarrowString*)self, (std.NarrowString*)rhs) && StringEquals((std.NarrowString*)((nint)self + 24), (std.NarrowString*)((nint)rhs + 24));
	}

	internal static unsafe void IStringStreamVbaseDestroy(std.IStringStream* self)
	{
		// Same pattern as StringStreamVbaseDestroy, with the stream part at offset 112. The
		// ofstream and ifstream versions below use offset 104.
		IStringStreamDestroy((std.IStringStream*)((nint)self + 112));
		BasicIosDestroy((std.BasicIos*)((nint)self + 112));
	}

	internal static unsafe void OFStreamVbaseDestroy(std.OFStream* self)
	{
		OFStreamDestroy((std.OFStream*)((nint)self + 104));
		BasicIosDestroy((std.BasicIos*)((nint)self + 104));
	}

	internal static unsafe FNELicense* GetCurrentLicense(FNEActivationHelperBase* self)
	{
		// Reloads before every read and returns a pointer to the license embedded at offset 28,
		// not a copy. Callers see its contents change if a later reload rewrites it.
		ReloadLicenses(self);
		return (FNELicense*)((nint)self + 28);
	}

	internal static unsafe int GetActivatedLicenseCount(FNEActivationHelperBase* self)
	{
		// Counts the 88-byte records between the first and last pointers of the vector at offset
		// 4. For example, 0x3000 to 0x30B0 is 176 bytes, which is 2 licenses.
		// GetAvailableLicenseCount does the same with the vector at offset 16.
		ReloadLicenses(self);
		std.LicenseVector* licenses = (std.LicenseVector*)((nint)self + 4);
		return (*(int*)((nint)licenses + 4) - *(int*)licenses) / 88;
	}

	internal static unsafe int GetAvailableLicenseCount(FNEActivationHelperBase* self)
	{
		ReloadLicenses(self);
		std.LicenseVector* licenses = (std.LicenseVector*)((nint)self + 16);
		return (*(int*)((nint)licenses + 4) - *(int*)licenses) / 88;
	}

	internal static unsafe int FeatureNameToProductAndLevel(std.NarrowString* featureName, ProdCode* prod, LevCode* lev)
	{
		// Returns 1, 2 or 4, distinct bits, so the results for several feature names can be OR-ed
		// into one mask. An unknown name returns 0 and leaves *prod and *lev untouched.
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

	/// <summary>
	/// Ignores both arguments; setting a server URL has no effect.
	/// </summary>
	internal static unsafe void SetServerUrl(FNEActivationHelperBase* self, std.NarrowString* inURL)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLicenseActivated(FNEActivationHelperBase* self, FNELicense* feature)
	{
		// Checks only the activated-license vector at offset 4, not the available one at 16.
		return ContainsLicense((std.LicenseVector*)((nint)self + 4), feature);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFeatureActivated(FNEActivationHelperBase* self, std.LicenseVector* activatedLicenses, std.NarrowString* featureName)
	{
		// Searches the vector the caller passes in; self is not used.
		return ContainsFeature(activatedLicenses, featureName);
	}

	internal static unsafe void IFStreamVbaseDestroy(std.IFStream* self)
	{
		IFStreamDestroy((std.IFStream*)((nint)self + 104));
		BasicIosDestroy((std.BasicIos*)((nint)self + 104));
	}

	/// <summary>
	/// Stores the element pointer as the whole iterator. The container argument is ignored.
	/// </summary>
	internal static unsafe std.LicenseVectorIterator* LicenseIteratorConstruct(std.LicenseVectorIterator* self, FNELicense* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe std.NarrowStringIterator* StringBegin(std.NarrowString* self, std.NarrowStringIterator* iterator)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		sbyte* data = (sbyte*)rep;
		if (16u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (sbyte*)(*(int*)rep);
		}
		*(int*)iterator = (int)data;
		return iterator;
	}

	internal static unsafe void FileBufResetBack(std.FileBuf* self)
	{
		// If eback points at the single-slot area inside the filebuf at offset 60, the get area is
		// moved back to the saved range at offsets 80 and 84. Both begin and current are set to
		// the saved start.
		if ((nint)StreamBufEback((std.StreamBuf*)self) == (nint)self + 60)
		{
			StreamBufSetg((std.StreamBuf*)self, (sbyte*)(*(int*)((nint)self + 80)), (sbyte*)(*(int*)((nint)self + 80)), (sbyte*)(*(int*)((nint)self + 84)));
		}
	}

	internal static unsafe std.FileBuf* FileBufClose(std.FileBuf* self)
	{
		// Returns null when no file is open (offset 76 is zero). Otherwise it tries both EndWrite
		// and fclose even if the first fails, returning null when either fails. FileBufInit runs
		// in every case, so the object always ends up closed.
		std.FileBuf* result = self;
		if (*(int*)((nint)self + 76) == 0)
		{
			result = null;
		}
		else
		{
			if (!FileBufEndWrite(self))
			{
				result = null;
			}
			if (fclose((_iobuf*)(*(int*)((nint)self + 76))) != 0)
			{
				result = null;
			}
		}
		FileBufInit(self, null, std.FileBuf._Initfl._Closefl);
		return result;
	}

	internal static unsafe std.NarrowString* StringReallocPushBack(std.NarrowString* self, uint _Size_increase, std.NarrowStringPushBackLambda.__l2.cl _Fn, sbyte ch)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (StringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize);
			*(sbyte*)((nint)newBuffer + (int)oldSize) = ch;
			*(sbyte*)((nint)newBuffer + (int)(oldSize + 1u)) = 0;
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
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

	internal static unsafe std.NarrowString* StringReallocAssignChars(std.NarrowString* self, uint _New_size, std.NarrowStringAssignCharsLambda.__l2.ch _Fn, sbyte ch)
	{
		if (_New_size > StringMaxSize(self))
		{
			ThrowStringTooLong();
		}
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, _New_size);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)_New_size;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		memset(newBuffer, ch, _New_size);
		*(sbyte*)((nint)newBuffer + (int)_New_size) = 0;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.NarrowString* StringReallocAppendChars(std.NarrowString* self, uint _Size_increase, std.NarrowStringAppendCharsLambda.__l2.cj _Fn, uint count, sbyte ch)
	{
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (StringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = StringCalculateGrowth(self, newSize);
		sbyte* newBuffer = (sbyte*)AllocateBytes(newCapacity + 1u, 1u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (16u <= oldCapacity)
		{
			sbyte* oldBuffer = (sbyte*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize);
			memset((void*)((nint)newBuffer + (int)oldSize), ch, count);
			*(sbyte*)((nint)newBuffer + (int)(oldSize + count)) = 0;
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 1u);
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

	internal static unsafe void ShowHelpFile(FNEActivationHelperWin* self, std.NarrowString* helpFilePath)
	{
		// Converts the native path to a managed string and shows it. The helper object is not
		// used.
		ShowWebPage(GetString(helpFilePath), false);
	}

	internal static unsafe void ApplyLevelFiveEntry(ProgInfo* self)
	{
		// Copies the first entry whose level is 5 into the current product and level at offsets 12
		// and 16. If no entry has level 5, ProgInfo is left unchanged.
		std.ProductLevelVector* entries = (std.ProductLevelVector*)self;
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
		// Each output byte is 0xFF XOR-ed with every input byte except the one at the same index,
		// an O(n²) loop. For the input {1, 2, 4}, out[0] = 0xFF ^ 2 ^ 4 = 0xF9, out[1] = 0xFA and
		// out[2] = 0xFC. For an even byte count, applying it twice restores the input. @in and
		// @out must not overlap, because each output byte is written while later inputs are still
		// being read.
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

	internal static unsafe int GetTimebombStatusFromActCode(std.NarrowString* actcode)
	{
		// Extracts the timebomb time from the code, then classifies it with GetTimebombStatus.
		long timebombFromActCode = GetTimebombFromActCode(actcode);
		return GetTimebombStatus(timebombFromActCode);
	}

	internal static void BAResetCache()
	{
		// Clears only the flag. The cached product, level and version remain, but
		// IsActivationCached ignores them until the flag is set again.
		cacheIsSet = false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool BAIsCacheSet()
	{
		return cacheIsSet;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsActivationCached(ProgInfo* whatToActivate, [MarshalAs(UnmanagedType.U1)] bool overrideToUseLegacy)
	{
		// Returns no cached answer when the cache is unset, or when legacy activation is on and
		// the caller asks for the legacy override. Otherwise it hits only if all three cached
		// codes match ProgInfo's offsets 12, 16 and 20.
		if (!cacheIsSet || (useLegacyActivation && overrideToUseLegacy))
		{
			return false;
		}
		OfficeVer ver = (OfficeVer)(*(int*)((nint)whatToActivate + 20));
		LevCode lev = (LevCode)(*(int*)((nint)whatToActivate + 16));
		ProdCode prod = (ProdCode)(*(int*)((nint)whatToActivate + 12));
		return cachedOfficeVer == ver && cachedLev == lev && cachedProd == prod;
	}

	internal static int GetLaunchCountValue(ProdCode prod, LevCode level, OfficeVer ver)
	{
		RegistryKey registryKey = null;
		object o = null;
		// When the writable branch is CurrentUser, that hive is tried first. A missing key or
		// value there falls back to the unprefixed path, which opens under LocalMachine. -1 means
		// no stored count was found anywhere, and the raw value is decrypted with the same
		// product, level and version that built the key.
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

	internal static unsafe void SkuLicenseVectorDestroy(std.SkuVector* self)
	{
		// Destroys every element and frees the storage through SkuLicenseVectorTidy.
		SkuLicenseVectorTidy(self);
	}

	internal static unsafe uint StringFind(std.NarrowString* self, std.NarrowString* _Right, uint _Off)
	{
		// Uses both strings' stored sizes, so embedded nulls in the needle or the haystack take
		// part in the match.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
		std.NarrowStringVal* needleRep = (std.NarrowStringVal*)_Right;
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

	internal static unsafe void SkuLicenseVectorTidy(std.SkuVector* self)
	{
		// Elements are 104 bytes. Each one gets DeleteSku with flag 0 before the whole block is
		// returned. Capacity is (end - first) / 104; for example, 0x4000 to 0x40D0 is 208 bytes,
		// giving 2. Zeroing the pointers afterwards makes a second tidy a no-op.
		if (*(int*)self != 0)
		{
			SKU_FNELicense* last = (SKU_FNELicense*)(*(int*)((nint)self + 4));
			for (SKU_FNELicense* current = (SKU_FNELicense*)(*(int*)self); current != last; current = (SKU_FNELicense*)((nint)current + 104))
			{
				DeleteSku(current, 0u);
			}
			uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 104);
			SKU_FNELicense* first = (SKU_FNELicense*)(*(int*)self);
			DeallocateBytes(first, capacity, 104u);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	internal static unsafe void SkuLicenseVectorChangeArray(std.SkuVector* self, SKU_FNELicense* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		// Destroys and frees the current array, then takes over _Newvec. With _Newvec at 0x1000, a
		// size of 2 and a capacity of 4, last becomes 0x10D0 and end becomes 0x11A0. The new array
		// must already hold _Newsize constructed elements.
		if (*(int*)self != 0)
		{
			SKU_FNELicense* last = (SKU_FNELicense*)(*(int*)((nint)self + 4));
			for (SKU_FNELicense* current = (SKU_FNELicense*)(*(int*)self); current != last; current = (SKU_FNELicense*)((nint)current + 104))
			{
				DeleteSku(current, 0u);
			}
			uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 104);
			SKU_FNELicense* first = (SKU_FNELicense*)(*(int*)self);
			DeallocateBytes(first, capacity, 104u);
		}
		*(int*)self = (int)_Newvec;
		*(int*)((nint)self + 4) = (int)((nint)_Newvec + (int)_Newsize * 104);
		*(int*)((nint)self + 8) = (int)((nint)_Newvec + (int)_Newcapacity * 104);
	}

	internal static unsafe void SkuLicenseDeallocate(std.SkuAllocator* self, SKU_FNELicense* _Ptr, uint _Count)
	{
		// Uses the 104-byte element size, matching SkuLicenseVectorTidy.
		DeallocateBytes((void*)_Ptr, _Count, 104u);
	}

	internal static unsafe std.SkuLicenseVectorIterator* SkuLicenseIteratorConstruct(std.SkuLicenseVectorIterator* self, SKU_FNELicense* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal static unsafe SKU_FNELicense* SkuLicenseAddress(SKU_FNELicense* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void SkuLicenseDestroyElement(std.SkuAllocator* __unnamed000, SKU_FNELicense* _Ptr)
	{
		// Each element owns resources, so it is destroyed through DeleteSku, unlike the plain
		// product/level pairs.
		DeleteSku(_Ptr, 0u);
	}

	internal static unsafe void SkuLicenseDestroyRange(SKU_FNELicense* _First, SKU_FNELicense* _Last, std.SkuAllocator* _Al)
	{
		// Destroys each element from _First up to but not including _Last, stepping 104 bytes at a
		// time. No memory is freed here.
		SKU_FNELicense* current = _First;
		while (current != _Last)
		{
			DeleteSku(current, 0u);
			current = (SKU_FNELicense*)((nint)current + 104);
		}
	}

	internal static double DiffTime(long _Time1, long _Time2)
	{
		// Returns _Time1 - _Time2 in seconds as a double.
		return _difftime64(_Time1, _Time2);
	}

	internal static unsafe long MakeTime(tm* _Tm)
	{
		// _mktime64 may normalise the fields of *_Tm in place, so the caller's struct can change.
		return _mktime64(_Tm);
	}

	internal static unsafe void CriticalSectionLockerDestroy(cs.CriticalSectionLocker* self)
	{
		// The locker holds the section pointer at offset 0; null means it holds nothing. The cast
		// assumes the Win32 critical section sits at the start of cs.CriticalSection.
		if (*(int*)self != 0)
		{
			cs.CriticalSection* section = (cs.CriticalSection*)(*(int*)self);
			LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
		}
	}

	internal static unsafe std.LicenseVector* LicenseVectorAssign(std.LicenseVector* self, std.LicenseVector* _Right)
	{
		// Self-assignment is skipped. Otherwise the right vector's first-to-last range is copied
		// in through the forward-iterator path.
		if (self != _Right)
		{
			FNELicense* last = (FNELicense*)(*(int*)((nint)_Right + 4));
			FNELicense* first = (FNELicense*)(*(int*)_Right);
			std.forward_iterator_tag category = default(std.forward_iterator_tag);
			AssignLicenses(self, first, last, category);
		}
		return self;
	}

	/// <summary>
	/// Nothing to release for the container base.
	/// </summary>
	internal static unsafe void ContainerBaseDestroy(std._Container_base12* self)
	{
	}

	internal static unsafe void IteratorBaseDestroy(std._Iterator_base12* self)
	{
	}

	internal static unsafe void BitQueueDestroy(BitQueue* self)
	{
		// The deque sits at the start of BitQueue, so tidying it frees every stored bit.
		DequeTidy((std.BitDeque*)self);
	}

	internal static unsafe void BitQueuePushBits(BitQueue* self, byte bits, int n)
	{
		// Pushes the n low bits of bits, least significant first. bits = 0b101 with n = 3 pushes
		// 1, 0, 1. For n over 8 the extra pushes are 0, since the shifted byte is then empty.
		for (int i = 0; i < n; i++)
		{
			DequePushBack(self, (byte)(bits & 1));
			bits = (byte)((uint)bits >> 1);
		}
	}

	internal static unsafe byte BitQueuePopBit(BitQueue* self)
	{
		// An empty queue (size at offset 16 is zero) returns 0, the same value as a stored 0 bit,
		// so callers must track how many bits remain.
		if (*(int*)((nint)self + 16) == 0)
		{
			return 0;
		}
		byte bit = *DequeFront((std.BitDeque*)self);
		DequePopFront((std.BitDeque*)self);
		return bit;
	}

	internal static unsafe void DequeAllocatorDestroy(std.BitDequeAllocator* self)
	{
	}

	internal static unsafe void DequeGrowMap(std.BitDeque* self, uint _Count)
	{
		// The map of 16-element blocks lives at offset 4, its size in entries at 8, and the offset
		// of the first element at 12.
		uint mapSize = (uint)(*(int*)((nint)self + 8));
		uint newMapSize = (0u < mapSize) ? mapSize : 1u;
		// Doubles the map size, starting from 1 if the map is empty, until it has grown by at
		// least _Count and holds at least 8 entries. The guard throws before a doubling could
		// overflow once the size is multiplied by 16 elements per block.
		while ((uint)((int)newMapSize - *(int*)((nint)self + 8)) < _Count || newMapSize < 8u)
		{
			if (uint.MaxValue / 16u - newMapSize < newMapSize)
			{
				ThrowDequeTooLong(self);
			}
			newMapSize *= 2u;
		}
		// _Count becomes the real number of added entries. For example, growing an empty map gives
		// 8.
		_Count = newMapSize - (uint)(*(int*)((nint)self + 8));
		uint blockOffset = (uint)(*(int*)((nint)self + 12)) / 16u;
		byte** newMap = (byte**)AllocateBytes((uint)(*(int*)((nint)self + 8)) + _Count, 4u, true);
		byte** oldMap = (byte**)(*(int*)((nint)self + 4));
		// The blocks from blockOffset to the old end keep their index in the new map.
		byte** next = CopyPointers((byte**)((nint)oldMap + (int)(blockOffset * 4u)), (byte**)((nint)oldMap + *(int*)((nint)self + 8) * 4), (byte**)((nint)newMap + (int)(blockOffset * 4u)));
		// When the wrapped-around front blocks fit in the new space, they are placed right after
		// the old end so the used blocks stay contiguous, and every other new entry is zeroed.
		// Example: size 8, blockOffset 6, 8 added: old[6..8] go to new[6..8], old[0..6] go to
		// new[8..14], and new[14..16] and new[0..6] are zeroed.
		if (blockOffset <= _Count)
		{
			next = CopyPointers(oldMap, (byte**)((nint)oldMap + (int)(blockOffset * 4u)), next);
			memset(next, 0, (_Count - blockOffset) * 4u);
			memset(newMap, 0, blockOffset * 4u);
		}
		else
		{
			// Otherwise the first _Count front blocks fill the new space after the old end, and
			// the remaining front blocks move to the start of the new map.
			CopyPointers(oldMap, (byte**)((nint)oldMap + (int)(_Count * 4u)), next);
			next = CopyPointers((byte**)((nint)oldMap + (int)(_Count * 4u)), (byte**)((nint)oldMap + (int)(blockOffset * 4u)), newMap);
			memset(next, 0, _Count * 4u);
		}
		// The old map is freed only if one existed, with its old entry count, before the new
		// pointer and size are stored.
		if (*(int*)((nint)self + 4) != 0)
		{
			uint oldMapSize = (uint)(*(int*)((nint)self + 8));
			DeallocateBytes(oldMap, oldMapSize, 4u);
		}
		*(int*)((nint)self + 4) = (int)newMap;
		*(int*)((nint)self + 8) = *(int*)((nint)self + 8) + (int)_Count;
	}

	internal static unsafe void DequeIteratorDestroy(std.BitDequeIterator* self)
	{
	}

	internal static unsafe void ContainerProxyDelete(std.ContainerProxyOwner* self)
	{
		// The proxy is a single 8-byte object. The owner's pointer is cleared so it cannot be
		// freed twice.
		std._Container_proxy* proxy = (std._Container_proxy*)(*(int*)self);
		DeallocateBytes(proxy, 1u, 8u);
		*(int*)self = 0;
	}

	internal static unsafe byte** CopyPointers(byte** _First, byte** _Last, byte** _Dest)
	{
		// memmove tolerates overlapping ranges. The return value is the end of the destination, so
		// copies can be chained as DequeGrowMap does.
		uint byteCount = (uint)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, byteCount);
		return (byte**)((nint)_Dest + (int)byteCount);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MessagePopupOkCancelSuppressable(std.NarrowString* message, std.NarrowString* title, std.NarrowString* guidForSuppression)
	{
		// Pulls the C-string pointer out of each of the three strings using the inline/heap rule.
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
		// Only a return of 1 counts as acceptance. Any other return, including the 2 passed as the
		// default for a suppressed box, gives false.
		if (SHMessageBoxCheckA(null, messageText, titleText, 65u, 2, guidText) == 1)
		{
			return true;
		}
		return false;
	}

	internal static unsafe void FlcCharToTChar(sbyte* data, sbyte* result, uint size)
	{
		// Does nothing when either pointer is null or the size is 0. _mbsnbcpy copies at most size
		// bytes, so the caller must make sure the result ends in a terminator. TCharToFlcChar
		// below is identical.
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

	internal static unsafe void StringSetSize(std.NarrowString* self, uint _Newsize)
	{
		// Records the new size and writes the terminator there. There is no bounds check, so
		// _Newsize must not exceed the current capacity.
		std.NarrowStringVal* rep = (std.NarrowStringVal*)self;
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
		// The 12-byte record holds the BSTR at offset 0, a second text pointer at 4 that
		// BstrDataFree releases with DeleteArray, and a reference count at 8 that starts at 1.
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
				// An allocation failure for non-null text is reported through _com_issue_error. A
				// null text legitimately yields a null BSTR.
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
			// If an exception leaves the try block before it completes, the record is freed here
			// so it does not leak.
			if (!constructed)
			{
				delete(data, 12u);
			}
		}
		*(int*)self = (int)result;
		// A failed @new, which leaves result null, is also reported through _com_issue_error.
		if (*(int*)self == 0)
		{
			_com_issue_error(-2147024882);
		}
		return self;
	}

	internal static unsafe void BstrRelease(_bstr_t* self)
	{
		// Clears the pointer after releasing it, so releasing twice does nothing.
		if (*(int*)self != 0)
		{
			BstrDataRelease((_bstr_t.Data_t*)(*(int*)self));
			*(int*)self = 0;
		}
	}

	internal static unsafe void BstrDataFree(_bstr_t.Data_t* self)
	{
		// Each of the two text forms is freed only if present, and each pointer is zeroed so a
		// repeat call frees nothing.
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

	internal static unsafe int CodecvtDoEncoding(std.Utf8Codecvt* self)
	{
		// Returning 0 reports a variable number of bytes per character.
		return 0;
	}

	internal static unsafe int CodecvtDoMaxLength(std.Utf8Codecvt* self)
	{
		// A single character may need up to 6 bytes.
		return 6;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CodecvtDoAlwaysNoconv(std.Utf8Codecvt* self)
	{
		return false;
	}

	internal static unsafe int CodecvtDoUnshift(std.Utf8Codecvt* self, _Mbstatet* __unnamed000, sbyte* _First2, sbyte* __unnamed002, sbyte** _Mid2)
	{
		*(int*)_Mid2 = (int)_First2;
		return 0;
	}

	internal static unsafe void WStringVectorDestroy(std.WideStringVector* self)
	{
		WStringVectorTidy(self);
	}

	internal static unsafe void WStringDeallocate(std.WideStringVectorAllocator* self, std.WideString* _Ptr, uint _Count)
	{
		// Each element is a 24-byte WideString.
		DeallocateBytes((void*)_Ptr, _Count, 24u);
	}

	internal static unsafe std.WideString* WStringAssign(std.WideString* self, std.WideString* _Right)
	{
		// No self-assignment guard here, unlike StringAssign. The right string's stored size is
		// passed along, so embedded nulls are kept.
		std.WideStringVal* rep = (std.WideStringVal*)_Right;
		char* data = (char*)rep;
		if (8u <= (uint)(*(int*)((nint)rep + 20)))
		{
			data = (char*)(*(int*)rep);
		}
		return WideStringAssign(self, data, (uint)(*(int*)((nint)rep + 16)));
	}

	internal static unsafe std.WideString* WStringAddress(std.WideString* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.WideString* WStringReallocAppend(std.WideString* self, uint _Size_increase, std.WideStringAppendLambda.__l2.cm _Fn, char* source, uint count)
	{
		// Same steps as the narrow append, except every length and offset is in 2-byte characters;
		// appending 3 characters copies 6 bytes.
		std.WideStringVal* rep = (std.WideStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (WideStringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowWideStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = WideStringCalculateGrowth(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, oldSize * 2u);
			memcpy((void*)((nint)newBuffer + (int)(oldSize * 2u)), source, count * 2u);
			*(char*)((nint)newBuffer + (int)((oldSize + count) * 2u)) = '\0';
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 2u);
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

	internal static unsafe void WStringBecomeSmall(std.WideString* self)
	{
		// Requires heap mode and a size of at most 7. It copies (size + 1) × 2 bytes, including
		// the terminator, into the inline buffer, frees the heap block and sets capacity 7.
		std.WideStringVal* rep = (std.WideStringVal*)self;
		char* buffer = (char*)(*(int*)rep);
		uint copyCount = (uint)(*(int*)((nint)rep + 16) + 1);
		memcpy(rep, buffer, copyCount * 2u);
		uint size = (uint)(*(int*)((nint)rep + 20) + 1);
		DeallocateBytes(buffer, size, 2u);
		*(int*)((nint)rep + 20) = 7;
	}

	internal static unsafe char* UIntegralToBuffer(char* _RNext, uint _UVal)
	{
		// Writes decimal digits backwards, ending just before _RNext, and returns a pointer to the
		// first digit. 305 writes '5', '0', '3' in that order. The do-while makes 0 produce "0".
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

	internal static unsafe std.WideString* WStringReallocGrow(std.WideString* self, uint _Size_increase, std.WideStringReallocGrowLambda.__l11.ik _Fn)
	{
		// Copies the old text and terminator, (oldSize + 1) × 2 bytes, and records the larger
		// size. The characters after the old terminator are left for the caller to fill and
		// terminate.
		std.WideStringVal* rep = (std.WideStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (WideStringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowWideStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = WideStringCalculateGrowth(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, (oldSize + 1u) * 2u);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 2u);
			*(int*)rep = (int)newBuffer;
		}
		else
		{
			memcpy(newBuffer, rep, (oldSize + 1u) * 2u);
			*(int*)rep = (int)newBuffer;
		}
		return self;
	}

	internal static unsafe std.WideString* WStringReallocInsert(std.WideString* self, uint _Size_increase, std.WideStringInsertLambda.__l2.il _Fn, uint offset, char* source, uint count)
	{
		// Inserts in three copies, each in bytes: prefix offset × 2, new text count × 2, and the
		// old tail with its terminator, (oldSize - offset + 1) × 2.
		std.WideStringVal* rep = (std.WideStringVal*)self;
		uint oldSize = (uint)(*(int*)((nint)rep + 16));
		if (WideStringMaxSize(self) - oldSize < _Size_increase)
		{
			ThrowWideStringTooLong();
		}
		uint newSize = oldSize + _Size_increase;
		uint oldCapacity = (uint)(*(int*)((nint)rep + 20));
		uint newCapacity = WideStringCalculateGrowth(self, newSize);
		char* newBuffer = (char*)AllocateBytes(newCapacity + 1u, 2u, true);
		*(int*)((nint)rep + 16) = (int)newSize;
		*(int*)((nint)rep + 20) = (int)newCapacity;
		if (8u <= oldCapacity)
		{
			char* oldBuffer = (char*)(*(int*)rep);
			memcpy(newBuffer, oldBuffer, offset * 2u);
			memcpy((void*)((nint)newBuffer + (int)(offset * 2u)), source, count * 2u);
			memcpy((void*)((nint)newBuffer + (int)(offset * 2u) + (int)(count * 2u)), (void*)((nint)oldBuffer + (int)(offset * 2u)), (oldSize - offset + 1u) * 2u);
			DeallocateBytes(oldBuffer, oldCapacity + 1u, 2u);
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
		// Wraps both the exception that made the module fail and the one raised later while
		// cleaning up, so neither is lost.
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
		// DomainUnload is registered through this when the domain initialises.
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		// Reads the native GUID layout: a 4-byte first field, two 2-byte fields, then 8 single
		// bytes at offsets 8 to 15.
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// True only once the recorded native DllMain reason is greater than 1.
		return __scrt_native_dllmain_reason > 1u;
	}

	[SecuritySafeCritical]
	internal static unsafe int DoNothing(void* cookie)
	{
		// Ignores the cookie and returns 0; it has no observable effect.
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsNativeInitializationPending()
	{
		// Pending means the per-process part exists but has not run, or the native part exists,
		// has not run, and the native start-up state is still uninitialized.
		return (HasPerProcess() && !initializedPerProcess) || (HasNative() && !initializedNative && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsModuleInitialized()
	{
		return moduleInitialized;
	}

	[SecuritySafeCritical]
	internal static unsafe void InitializeDefaultAppDomain(b.LanguageSupport* self)
	{
		// The failure message is set before the work, so an exception from InitializeDefaultDomain
		// is reported with this stage's text.
		GcRootSetString((iw*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void InitializeUninitializer(b.LanguageSupport* self)
	{
		// Again the message is set first, so a failure while registering DomainUnload names this
		// stage.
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
		// Runs the exit callbacks, then marks per-process state as torn down. The C runtime exit
		// runs only when nativeExitPending is set; it then resets the native start-up state and
		// the pending flag before native initialisation is marked undone.
		_exit_callback();
		initializedPerProcess = false;
		if (nativeExitPending)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			nativeExitPending = false;
		}
		initializedNative = false;
		return 0;
	}

	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		// exitGuard goes from 0 to 1 atomically, so the callbacks run at most once per domain even
		// if unload is raised twice. The domain that brings domainCount to zero also uninitialises
		// the default domain.
		if (exitCallbackEnabled != 0 && Interlocked.Exchange(ref exitGuard, 1) == 0)
		{
			bool isLastDomain = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallbacks();
			if (isLastDomain)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Cleanup(b.LanguageSupport* self, Exception innerException)
	{
		// Undoes the count taken in Initialize. Any failure here is rethrown together with the
		// original exception as a nested module-load exception.
		try
		{
			bool isLastDomain = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallbacks();
			if (isLastDomain)
			{
				UninitializeDefaultDomain();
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
		// Allocates the GCHandle that later holds the current failure message.
		GcRootConstruct((iw*)self);
		return self;
	}

	[SecurityCritical]
	internal static unsafe void LanguageSupportDestroy(b.LanguageSupport* self)
	{
		// Frees that handle and zeroes the slot.
		GcRootFree((iw*)self);
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal static unsafe void Initialize(b.LanguageSupport* self)
	{
		// counted records whether domainCount was incremented, so Cleanup runs only when there is
		// a count to undo.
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
				// The increment and the flag are set in an empty try's finally block, a
				// constrained region, so a thread abort cannot separate them.
				Interlocked.Increment(ref domainCount);
				counted = true;
			}
			InitializeCurrentDomain(self);
		}
		catch (Exception ex)
		{
			if (counted)
			{
				Cleanup(self, ex);
			}
			// The message reported is whatever the last GcRootSetString call stored, so it names
			// the stage that failed.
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
		// The first 4 bytes of self hold a GCHandle created by GcRootConstruct; its target is the
		// current message string.
		nint ptr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)ptr;
		return (string)gCHandle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe iw* GcRootSetString(iw* self, string text)
	{
		// Replaces the target of the existing handle; no new handle is allocated.
		nint ptr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Target = text;
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void GcRootFree(iw* self)
	{
		// Frees the handle and zeroes the slot so GcRootGetString cannot reach a freed handle
		// afterwards.
		nint ptr = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)ptr;
		gCHandle.Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe iw* GcRootConstruct(iw* self)
	{
		// Allocates a normal handle with a null target. The handle value is stored in 4 bytes.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)self = (int)intPtr.ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetLockHandle()
	{
		// Returns the boxed GCHandle for managedHandle, or null when no lock has been allocated.
		if (managedHandle != null)
		{
			nint ptr = new IntPtr(managedHandle);
			return GCHandle.FromIntPtr(ptr);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetLockObject(object value)
	{
		// Drops the old handle reference before allocating a new handle around value.
		managedHandle = null;
		AllocLockHandle(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockInitialized()
	{
		return GetLockObject() != null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		// The first reference creates the lock object and resets the count, so counting restarts
		// at 1.
		if (!IsLockInitialized())
		{
			object value = new object();
			SetLockObject(value);
			initLockCount = 0;
		}
		initLockCount++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		// The handle is freed only when the last reference is removed, so InitializeLock and
		// ReleaseLock calls must be paired.
		initLockCount--;
		if (initLockCount == 0)
		{
			FreeLockHandle();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		// Enters only when a lock exists, so callers must check the result before assuming they
		// hold it.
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
		// Exits only when a lock exists; the result says whether Monitor.Exit ran.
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
		// Adds a reference, creating the lock if needed, and reports whether a lock object now
		// exists.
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
		// Appends func to the encoded list and returns 0. It returns -1 for a null func, when no
		// lock exists, or when memory cannot be found. registered stays null unless the append
		// completes, which is how success is detected after the lock is released.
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
					// usedBytes / 4 is the number of entries in use. The list is full when that
					// count is at least the capacity, *__pexit_list_size - 1 < used. With capacity
					// 32, the 32nd callback still fits and the 33rd triggers growth.
					int usedBytes = (int)((nint)end - (nint)begin);
					if (*__pexit_list_size - 1u < (uint)usedBytes >> 2)
					{
						try
						{
							// Grows by the current byte size, capped at 2048 bytes, with the entry
							// count raised by the matching 512 cap. 128 bytes become 256 and 32
							// entries become 64. At 1024 entries, 4096 bytes become 6144 and the
							// count becomes 1536.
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
							// If the large growth fails, the list gets just 16 more bytes, which
							// is 4 entries. end is rebased onto the new block by its distance from
							// the old begin.
							IntPtr newList = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4u + 16u)));
							end = (void**)((nint)newList.ToPointer() - (nint)begin + (nint)end);
							begin = (void**)newList.ToPointer();
							*__pexit_list_size = *__pexit_list_size + 4u;
						}
					}
					*end = func;
					// Each entry is a 4-byte pointer. Both ends are stored back encoded after the
					// append.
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
				// Releases the lock even when an exception escapes, so a failed registration does
				// not leave the lock held.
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
			// 128 bytes hold 32 4-byte entries, matching the capacity of 32. Begin and end start
			// equal, which means the list is empty, and the result is 1 only if the lock could be
			// set up.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		// Same set-up as _initatexit_m but for the application-domain list. It returns 1 even when
		// the lock could not be initialised.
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
		// Registers _Fac_tidy_m so the facet list is cleaned up at exit.
		_atexit_m(&_Fac_tidy_m);
	}

	internal static unsafe void FacetRegister(std._Facet_base* _This)
	{
		// Pushes an 8-byte node (next pointer, facet pointer) onto the front of the _Fac_head
		// list. The node is freed if construction throws before it completes.
		std._Fac_node* node = (std._Fac_node*)@new(8u);
		bool constructed = false;
		std._Fac_node* result;
		try
		{
			if (node != null)
			{
				*(int*)node = (int)_Fac_head;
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
		_Fac_head = result;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// The handle comes from the module that defines b.ThisModule, so tokens are resolved in
		// this module.
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		// The value passed in is a method metadata token, not a callable address. It is resolved
		// in this module and the resolved method's real entry address is returned.
		RuntimeMethodHandle methodHandle = GetThisModuleHandle().ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
