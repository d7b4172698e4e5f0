using System;
using System.Runtime.InteropServices;

// The native types and enums of the activation library that the parts use and none declares.
// Structs stay opaque (the code reaches their fields by byte offsets in the 32-bit layout)
// unless a local, a by-value copy or sizeof needs their size.

public enum ProdCode
{
	ChemUnknown = 0,
	ChemDraw = 1,
	ChemDrawPro = 2,
	ChemInk = 3,
	ChemDraw3D = 4,
	ChemOffice = 5,
	ChemFinder = 6,
	OpenIt = 7,
	eChemStandAlone = 8,
	eChemDrawPro = 9,
	eChemInkPro = 10,
	eChemStudent = 11,
	eChemDrawPro3D = 12,
	ChemDrawPro3D = 13,
	ChemDrawPro3DandOffice = 14,
	ChemDrawPro3Dx64 = 15,
	Draw2DX64 = 16,
	ThreeD32 = 17,
	ChemDrawPro3D32 = 18,
	ChemOffice32 = 19,
	Product14 = 20,
	Product15 = 21,
	Product16 = 22,
	ChemDraw3DandOffice = 23,
	ChemDraw3DandOffice32 = 24,
	Product18 = 25,
	Product19 = 26,
	Product20 = 27,
	Product21 = 28,
	Product22 = 29,
	Product23 = 30,
	Product25 = 31,
	Product26 = 32,
	Product29 = 33,
	ProEno = 34,
	CD = 35,
	CO = 36,
}

public enum LevCode
{
	Ent = 0,
	StOf = 1,
	Prof = 2,
	Mbrowser = 5,
	Professional = 6,
	Prime = 7,
}

public enum OfficeVer
{
	OfficeANY = 0,
	OfficeV35 = 1,
	OfficeV40 = 2,
	OfficeV45 = 3,
	OfficeV50 = 4,
	OfficeV60 = 5,
	Office95 = 6,
	Office97 = 7,
	Office2000 = 8,
	Office2002 = 9,
	Office2003 = 10,
	Office2007 = 11,
	OfficeV13 = 12,
	Office2010 = 13,
	Office2013 = 14,
	Office2016 = 15,
	OfficeV17 = 16,
	OfficeV18 = 17,
	OfficeV19 = 18,
	OfficeV20 = 19,
}

public enum ActivationReturnValue
{
	CANCEL_BUTTON,
	ACTIVATE_ONLINE,
	ACTIVATE_EMAIL,
	ACTIVATE_UPLOAD,
	ACTIVATE_LATER,
	DEACTIVATE_ONLINE,
	DEACTIVATE_EMAIL,
	DEACTIVATE_UPLOAD,
	DEACTIVATE_LATER,
}

public enum SKUActivated
{
	Enterprise = 0,
	Standard = 1,
	Professional = 2,
	ProfessionalOffice = 3,
}

public struct ProgInfo
{
	public struct ValidProductAndLevel { }
}

public struct UserInfo { }
public struct ActivationRegEntry { }
public struct FNELicense { }
public struct SKU_FNELicense { }
public struct FNEActivation { }
public struct FNEActivationHelperBase { }
public struct FNEActivationHelperWin { }
public struct ActivateCheck { }
public struct BitQueue { }
public struct CBlowFish { }
public struct HandleSlot { }
public struct SBlock { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
public struct tm { }
public struct _RTL_CRITICAL_SECTION { }
public struct _EXCEPTION_POINTERS { }

// The FlexNet Embedded client's objects.
public struct flcComm { }
public struct flcError { }
public struct flcLicense { }
public struct flcLicensing { }
public struct _s__ThrowInfo { }

public enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized,
}

// The C++/CLI runtime support of a mixed-mode module.
namespace b
{
	public struct LanguageSupport { }
	public class ThisModule { }

	// The list of a module's uninitializers: each runs when its domain unloads or, in the default
	// domain, when the process exits.
	public class ModuleUninitializer
	{
		public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		public void AddHandler(System.EventHandler handler)
		{
			if (System.AppDomain.CurrentDomain.IsDefaultAppDomain())
				System.AppDomain.CurrentDomain.ProcessExit += handler;
			else
				System.AppDomain.CurrentDomain.DomainUnload += handler;
		}
	}
	public class Progress
	{
		public enum State { Uninitialized, Started, Succeeded }
	}
}

namespace cs
{
	public struct CriticalSection { }
	public struct CriticalSectionLocker { }
}

namespace af
{
	public struct __clr_placement_new_t { }
}

namespace i
{
	public struct __clr_placement_new_t { }
}

namespace std
{
	public struct ak { }
	public struct am { }
	public struct AssignOps { }
	public struct at { public struct sentry { } }
	public struct au { }
	public struct _Aux_cont { }
	public struct av { }
	public struct az { public struct __l2 { public struct oi { } } }
	public struct bx { }
	public struct ce { }
	public struct _Container_base0 { }
	public struct _Container_base12 { }
	public struct _Container_base_aux { }
	public struct _Container_proxy { }
	public struct CopyOps { }
	public struct cv { }
	public struct cw { }
	public struct cz { }
	public struct db { }
	public struct dt { }
	public struct du { }
	public struct ei { }
	public struct ej { }
	public struct exception { }
	public struct _Fac_node { }
	public struct forward_iterator_tag { }
	public struct ForwardOps { }
	public struct fs { }
	public struct fx { }
	public struct fy { }
	public struct fz { }
	public struct ga { }
	public struct gb { }
	public struct gc { }
	public struct gd { }
	public struct ge { }
	public struct gf { }
	public struct gj { }
	public struct hq { }
	public struct ht { }
	public struct hu { }
	public struct hv { }
	public struct hx { }
	public struct hy { }
	public struct ie { }
	public struct ios_base { }
	public struct _Iterator_base0 { }
	public struct _Iterator_base12 { }
	public struct _Iterator_base_aux { }
	public struct kd { }
	public struct ke { }
	public struct kf { }
	public struct kg { }
	public struct ki { }
	public struct kp { }
	public struct kr { }
	public struct kv { }
	public struct kw { }
	public struct kz { }
	public struct la { }
	public struct locale { public struct facet { } }
	public struct logic_error { }
	public struct _Nonscalar_ptr_iterator_tag { }
	public struct nr { }
	public struct pk { }
	public struct pl { }
	public struct pm { }
	public struct pn { }
	public struct random_access_iterator_tag { }
	public struct _Range_checked_iterator_tag { }
	public struct runtime_error { }
	public struct _Scalar_ptr_iterator_tag { }
	public struct _Unchanged_checked_iterator_base_type_tag { }
	public struct ValueLifetimeOps { }
}

namespace System.Runtime.CompilerServices
{
	// Marks the method that runs when a part's module loads, as a C++/CLI module initializer does.
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	public sealed class ModuleInitializerAttribute : Attribute { }
}
