// The FlexNet Embedded client functions (the licence service, stubs/native/flexnet.c) that the
// builds of the activation library without declarations of their own call; compiled into each.
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	[DllImport("stubs", EntryPoint = "FlcErrorCreate", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcErrorCreate(flcError** p0);

	[DllImport("stubs", EntryPoint = "FlcErrorDelete", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcErrorDelete(flcError** p0);

	[DllImport("stubs", EntryPoint = "FlcLicensingCreate", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicensingCreate(flcLicensing** p0, byte* p1, uint p2, sbyte* p3, sbyte* p4, flcError* p5);

	[DllImport("stubs", EntryPoint = "FlcLicensingDelete", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcLicensingDelete(flcLicensing** p0, flcError* p1);

	[DllImport("stubs", EntryPoint = "FlcAddTrustedStorageLicenseSource", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAddTrustedStorageLicenseSource(flcLicensing* p0, flcError* p1);

	[DllImport("stubs", EntryPoint = "FlcAcquireLicenses", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcAcquireLicenses(flcLicensing* p0, flcLicense** p1, sbyte* p2, sbyte* p3, uint p4, flcError* p5);

	[DllImport("stubs", EntryPoint = "FlcCommCreate", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommCreate(flcComm** p0, flcError* p1);

	[DllImport("stubs", EntryPoint = "FlcCommDelete", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommDelete(flcComm** p0, flcError* p1);

	[DllImport("stubs", EntryPoint = "FlcCommSendBinaryMessage", CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int FlcCommSendBinaryMessage(flcComm* p0, void* p1, uint p2, void** p3, uint* p4, flcError* p5);
}
